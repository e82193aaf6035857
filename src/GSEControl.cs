/*
 * Decodes a GSE control's type, its required appID and a fixedOffs flag, after ControlWithIEDName
 * has read name, datSet, confRev and the IEDName children.
 */
using System;
using System.Xml;

namespace SCLLib
{
    public class GSEControl : ControlWithIEDName
    {
        public GSEControlTypeEnum Type { get; set; }

        public string AppID { get; set; }

        public bool FixedOffs { get; set; }

        public GSEControl(XmlNode node) : base(node)
        {
            // A missing type falls back to "GOOSE" before a case-sensitive parse into
            // GSEControlTypeEnum.
            Type = (GSEControlTypeEnum)Enum.Parse(typeof(GSEControlTypeEnum), XmlUtils.GetAttribute(node, "type", false, "GOOSE", null));
            AppID = XmlUtils.GetAttribute(node, "appID", true, null, null);
            FixedOffs = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "fixedOffs", false, "false", null));
        }
    }
}

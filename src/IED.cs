/*
 * Decodes an IED element. Its descriptive attributes are kept as strings and engRight is parsed
 * into RightEnum. Its AccessPoint children are requested with a lower bound of one. Each
 * AccessPoint decodes its own optional Server child as it is built, and optional attributes stay
 * null when absent.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class IED : Decoder
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public string Manufacturer { get; set; }

        public string ConfigVersion { get; set; }

        public string OriginalSclVersion { get; set; }

        public string OriginalSclRevision { get; set; }

        public RightEnum EngRight { get; set; }

        public string Owner { get; set; }

        public List<AccessPoint> AccessPointList { get; set; }

        public IED(XmlNode node) : base(node)
        {
            Name = XmlUtils.GetAttribute(node, "name", true, null, null);
            Type = XmlUtils.GetAttribute(node, "type", false, null, null);
            Manufacturer = XmlUtils.GetAttribute(node, "manufacturer", false, null, null);
            ConfigVersion = XmlUtils.GetAttribute(node, "configVersion", false, null, null);
            OriginalSclVersion = XmlUtils.GetAttribute(node, "originalSclVersion", false, null, null);
            OriginalSclRevision = XmlUtils.GetAttribute(node, "originalSclRevision", false, null, null);
            // engRight falls back to "full"; parsing is case-sensitive, so a value matching no
            // RightEnum member exactly throws.
            EngRight = (RightEnum)Enum.Parse(typeof(RightEnum), XmlUtils.GetAttribute(node, "engRight", false, "full", null));
            Owner = XmlUtils.GetAttribute(node, "owner", false, null, null);
            AccessPointList = XmlUtils.GetChildrenWithTag<AccessPoint>(node, "AccessPoint", "1", "unbounded");
        }
    }
}

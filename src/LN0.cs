/*
 * Decodes the LN0 element of an LDevice: lnClass and inst, both passed as required, plus lists of
 * GSEControl and SampledValueControl children that may be empty and an optional SettingControl.
 * The lists from AnyLN, such as data sets and report controls, are already filled by the base
 * constructor. Unlike LN, it reads no prefix.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class LN0 : AnyLN
    {
        public string LnClass { get; set; }

        public string Inst { get; set; }

        public List<GSEControl> GSEControlList { get; set; }

        public List<SampledValueControl> SampledValueControlList { get; set; }

        public SettingControl SettingControl { get; set; }

        public LN0(XmlNode node) : base(node)
        {
            LnClass = XmlUtils.GetAttribute(node, "lnClass", true, null, "LLN0");
            Inst = XmlUtils.GetAttribute(node, "inst", true, null, string.Empty);

            GSEControlList = XmlUtils.GetChildrenWithTag<GSEControl>(node, "GSEControl", "0", "unbounded");
            SampledValueControlList = XmlUtils.GetChildrenWithTag<SampledValueControl>(node, "SampledValueControl", "0", "unbounded");
            SettingControl = XmlUtils.GetChildWithTag<SettingControl>(node, "SettingControl", false);
        }
    }
}

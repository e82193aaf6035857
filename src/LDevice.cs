/*
 * Decodes an LDevice element: a required inst, an optional ldName, a single LN0 child passed as
 * required, and any number of LN children.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class LDevice : Decoder
    {
        public string Inst { get; set; }

        public string LdName { get; set; }

        public LN0 LN0 { get; set; }

        public List<LN> LNList { get; set; }

        public LDevice(XmlNode node) : base(node)
        {
            Inst = XmlUtils.GetAttribute(node, "inst", true, null, null);
            LdName = XmlUtils.GetAttribute(node, "ldName", false, null, null);

            LN0 = XmlUtils.GetChildWithTag<LN0>(node, "LN0", true);
            LNList = XmlUtils.GetChildrenWithTag<LN>(node, "LN", "0", "unbounded");
        }
    }
}

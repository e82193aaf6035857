/*
 * An LN element that adds prefix, lnClass and inst to what AnyLN reads. prefix falls back to an
 * empty string, while lnClass and inst are required.
 */
using System.Xml;

namespace SCLLib
{
    public class LN : AnyLN
    {
        public string Prefix { get; set; }

        public string LnClass { get; set; }

        public string Inst { get; set; }

        public LN(XmlNode node) : base(node)
        {
            Prefix = XmlUtils.GetAttribute(node, "prefix", false, string.Empty, null);
            LnClass = XmlUtils.GetAttribute(node, "lnClass", true, null, null);
            Inst = XmlUtils.GetAttribute(node, "inst", true, null, null);
        }
    }
}

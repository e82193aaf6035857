/*
 * Decodes an IEDName element: five optional attributes kept as strings, null when absent, plus the
 * element's inner text as Value.
 */
using System.Xml;

namespace SCLLib
{
    public class IEDName : Decoder
    {
        public string ApRef { get; set; }

        public string LdInst { get; set; }

        public string Prefix { get; set; }

        public string LnClass { get; set; }

        public string LnInst { get; set; }

        public string Value { get; set; }

        public IEDName(XmlNode node) : base(node)
        {
            ApRef = XmlUtils.GetAttribute(node, "apRef", false, null, null);
            LdInst = XmlUtils.GetAttribute(node, "ldInst", false, null, null);
            Prefix = XmlUtils.GetAttribute(node, "prefix", false, null, null);
            LnClass = XmlUtils.GetAttribute(node, "lnClass", false, null, null);
            LnInst = XmlUtils.GetAttribute(node, "lnInst", false, null, null);
            // InnerText joins all descendant text, including any surrounding whitespace, without
            // trimming.
            Value = node.InnerText;
        }
    }
}

/*
 * Decodes a ClientLN element, copying its seven attributes as raw strings with no parsing or
 * checking of their content.
 */
using System.Xml;

namespace SCLLib
{
    public class ClientLN : Decoder
    {
        public string Prefix { get; set; }

        public string LnClass { get; set; }

        public string LnInst { get; set; }

        public string ApRef { get; set; }

        public string IedName { get; set; }

        public string LdInst { get; set; }

        public string Desc { get; set; }

        public ClientLN(XmlNode node) : base(node)
        {
            Prefix = XmlUtils.GetAttribute(node, "prefix", false, null, null);
            // lnClass, lnInst, iedName and ldInst are passed as required; prefix, apRef and desc
            // pass null as their fallback and stay null when absent.
            LnClass = XmlUtils.GetAttribute(node, "lnClass", true, null, null);
            LnInst = XmlUtils.GetAttribute(node, "lnInst", true, null, null);
            ApRef = XmlUtils.GetAttribute(node, "apRef", false, null, null);
            IedName = XmlUtils.GetAttribute(node, "iedName", true, null, null);
            LdInst = XmlUtils.GetAttribute(node, "ldInst", true, null, null);
            Desc = XmlUtils.GetAttribute(node, "desc", false, null, null);
        }
    }
}

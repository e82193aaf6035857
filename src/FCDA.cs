/*
 * Decodes one data set member reference. Only fc is required, and it is parsed case-sensitively
 * into FCEnum.
 */
using System;
using System.Xml;

namespace SCLLib
{
    public class FCDA : Decoder
    {
        public string LdInst { get; set; }

        public string Prefix { get; set; }

        public string LnClass { get; set; }

        public string LnInst { get; set; }

        public string DoName { get; set; }

        public string DaName { get; set; }

        public FCEnum FC { get; set; }

        public int? Ix { get; set; }

        public FCDA(XmlNode node) : base(node)
        {
            LdInst = XmlUtils.GetAttribute(node, "ldInst", false, null, null);
            // prefix alone falls back to an empty string; the other reference parts pass null as
            // their fallback.
            Prefix = XmlUtils.GetAttribute(node, "prefix", false, string.Empty, null);
            LnClass = XmlUtils.GetAttribute(node, "lnClass", false, null, null);
            LnInst = XmlUtils.GetAttribute(node, "lnInst", false, null, null);
            DoName = XmlUtils.GetAttribute(node, "doName", false, null, null);
            DaName = XmlUtils.GetAttribute(node, "daName", false, null, null);
            FC = (FCEnum)Enum.Parse(typeof(FCEnum), XmlUtils.GetAttribute(node, "fc", true, null, null));

            var ix = XmlUtils.GetAttribute(node, "ix", false, null, null);
            // A missing or empty ix yields null; otherwise int.Parse throws on non-numeric text.
            Ix = string.IsNullOrEmpty(ix) ? null : int.Parse(ix);
        }
    }
}

/*
 * Decodes an external reference whose attributes are all optional. Each is stored as a raw string
 * except serviceType, which is parsed into a nullable enum. The attributes fall into two groups:
 * the referenced data, iedName through intAddr, and the source control block, the src attributes.
 * No combination is checked here, so any subset may be null.
 */
using System;
using System.Xml;

namespace SCLLib
{
    public class ExtRef : Decoder
    {
        public string Desc { get; set; }

        public string IedName { get; set; }

        public string LdInst { get; set; }

        public string Prefix { get; set; }

        public string LnClass { get; set; }

        public string LnInst { get; set; }

        public string DoName { get; set; }

        public string DaName { get; set; }

        public string IntAddr { get; set; }

        public ServiceType? ServiceType { get; set; }

        public string SrcLDInst { get; set; }

        public string SrcPrefix { get; set; }

        public string SrcLNClass { get; set; }

        public string SrcLNInst { get; set; }

        public string SrcCBName { get; set; }

        public ExtRef(XmlNode node) : base(node)
        {
            Desc = XmlUtils.GetAttribute(node, "desc", false, null, null);

            // Each of these passes null as its fallback; none falls back to an empty string.
            IedName = XmlUtils.GetAttribute(node, "iedName", false, null, null);
            LdInst = XmlUtils.GetAttribute(node, "ldInst", false, null, null);
            Prefix = XmlUtils.GetAttribute(node, "prefix", false, null, null);
            LnClass = XmlUtils.GetAttribute(node, "lnClass", false, null, null);
            LnInst = XmlUtils.GetAttribute(node, "lnInst", false, null, null);
            DoName = XmlUtils.GetAttribute(node, "doName", false, null, null);
            DaName = XmlUtils.GetAttribute(node, "daName", false, null, null);
            IntAddr = XmlUtils.GetAttribute(node, "intAddr", false, null, null);

            var serviceType = XmlUtils.GetAttribute(node, "serviceType", false, null, null);
            // Enum.Parse returns a boxed value that unboxes through the nullable cast. A missing
            // or empty attribute yields null, while a value not matching a ServiceType member
            // exactly, including in case, throws.
            ServiceType = (ServiceType?)(string.IsNullOrEmpty(serviceType) ? null : Enum.Parse(typeof(ServiceType), serviceType));
            SrcLDInst = XmlUtils.GetAttribute(node, "srcLDInst", false, null, null);
            SrcPrefix = XmlUtils.GetAttribute(node, "srcPrefix", false, null, null);
            SrcLNClass = XmlUtils.GetAttribute(node, "srcLNClass", false, null, null);
            SrcLNInst = XmlUtils.GetAttribute(node, "srcLNInst", false, null, null);
            SrcCBName = XmlUtils.GetAttribute(node, "srcCBName", false, null, null);
        }
    }
}

/*
 * A node type definition with an optional iedType that falls back to an empty string, a required
 * lnClass, and its DO children, requested with a lower bound of one.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class LNodeType : IDNaming
    {
        public string IedType { get; set; }

        public string LnClass { get; set; }

        public List<DO> DOList { get; set; }

        public LNodeType(XmlNode node) : base(node)
        {
            IedType = XmlUtils.GetAttribute(node, "iedType", false, string.Empty, null);
            LnClass = XmlUtils.GetAttribute(node, "lnClass", true, null, null);
            DOList = XmlUtils.GetChildrenWithTag<DO>(node, "DO", "1", "unbounded");
        }
    }
}

/*
 * Reads a PhysConn element's required type attribute and any number of P children. Each P child is
 * built as a P_PhysConn that holds its own type attribute and its text.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class PhysConn : Decoder
    {
        public string Type { get; set; }
        private List<P_PhysConn> PList { get; set; }

        public PhysConn(XmlNode node) : base(node)
        {
            Type = XmlUtils.GetAttribute(node, "type", required: true);
            // minOccurs "0" lets a PhysConn with no P children parse to an empty list.
            PList = XmlUtils.GetChildrenWithTag<P_PhysConn>(node, "P", minOccurs: "0", maxOccurs: "unbounded");
        }
    }

    public class P_PhysConn : Decoder
    {
        public string Type { get; set; }
        public string Value { get; set; }
        public P_PhysConn(XmlNode node) : base(node)
        {
            Type = XmlUtils.GetAttribute(node, "type", required: true);
            Value = node.InnerText;
        }
    }
}

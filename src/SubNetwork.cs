/*
 * Reads a subnetwork's required name, its optional desc and type (null when missing), and its
 * ConnectedAP children.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class SubNetwork : Decoder
    {
        public string Name { get; set; }
        public string Desc { get; set; }
        public string Type { get; set; }
        public List<ConnectedAP> ConnectedAPs { get; set; }

        public SubNetwork(XmlNode node) : base(node)
        {
            Name = XmlUtils.GetAttribute(node, "name", required: true);
            Desc = XmlUtils.GetAttribute(node, "desc", required: false);
            Type = XmlUtils.GetAttribute(node, "type", required: false);
            // minOccurs "1" means a subnetwork with no ConnectedAP element throws
            // SCLFormatException carrying this node.
            ConnectedAPs = XmlUtils.GetChildrenWithTag<ConnectedAP>(node, "ConnectedAP", minOccurs: "1", maxOccurs: "unbounded");
        }
    }
}

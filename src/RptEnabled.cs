/*
 * Reads the max attribute as a uint, defaulting to 1, and collects any number of ClientLN
 * children, giving an empty list when there are none.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class RptEnabled : Decoder
    {
        public uint Max { get; set; }
        public List<ClientLN> ClientLNList { get; set; }

        public RptEnabled(XmlNode node) : base(node)
        {
            Max = uint.Parse(XmlUtils.GetAttribute(node, "max", required: false, defaultValue: "1"));
            ClientLNList = XmlUtils.GetChildrenWithTag<ClientLN>(node, "ClientLN", minOccurs: "0", maxOccurs: "unbounded");
        }
    }
}

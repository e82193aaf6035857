/*
 * Collects the SubNetwork children of a Communication element in document order, requested with a
 * lower bound of one.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class Communication : Decoder
    {
        public List<SubNetwork> SubNetworkList { get; set; }

        public Communication(XmlNode node) : base(node)
        {
            SubNetworkList = XmlUtils.GetChildrenWithTag<SubNetwork>(node, "SubNetwork", "1", "unbounded");
        }
    }
}

/*
 * A named attribute type holding its BDA children, requested with a lower bound of one; id and
 * desc come from IDNaming.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class DAType : IDNaming
    {
        public List<BDA> BDAList { get; set; }

        public DAType(XmlNode node) : base(node)
        {
            BDAList = XmlUtils.GetChildrenWithTag<BDA>(node, "BDA", "1", "unbounded");
        }
    }
}

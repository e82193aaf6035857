/*
 * A named enumeration type holding its EnumVal children, requested with a lower bound of one; id
 * and desc come from IDNaming.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class EnumType : IDNaming
    {
        public List<EnumVal> EnumValList { get; set; }

        public EnumType(XmlNode node) : base(node)
        {
            EnumValList = XmlUtils.GetChildrenWithTag<EnumVal>(node, "EnumVal", "1", "unbounded");
        }
    }
}

/*
 * Collects the four kinds of type definitions in document order. LNodeType and DOType are
 * requested with a lower bound of one, DAType and EnumType with zero. Each DOType completes its SE
 * and SG pairing as it is decoded here.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class DataTypeTemplates : Decoder
    {
        public List<LNodeType> LNodeTypeList { get; set; }

        public List<DOType> DOTypeList { get; set; }

        public List<DAType> DATypeList { get; set; }

        public List<EnumType> EnumTypeList { get; set; }

        public DataTypeTemplates(XmlNode node) : base(node)
        {
            LNodeTypeList = XmlUtils.GetChildrenWithTag<LNodeType>(node, "LNodeType", "1", "unbounded");
            DOTypeList = XmlUtils.GetChildrenWithTag<DOType>(node, "DOType", "1", "unbounded");
            DATypeList = XmlUtils.GetChildrenWithTag<DAType>(node, "DAType", "0", "unbounded");
            EnumTypeList = XmlUtils.GetChildrenWithTag<EnumType>(node, "EnumType", "0", "unbounded");
        }
    }
}

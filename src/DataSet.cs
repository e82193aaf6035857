/*
 * Decodes a named data set and its FCDA children in document order, requested with a lower bound
 * of one.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class DataSet : Decoder
    {
        public string Name { get; set; }

        public List<FCDA> FCDAList { get; set; }

        public DataSet(XmlNode node) : base(node)
        {
            Name = XmlUtils.GetAttribute(node, "name", true, null, null);
            FCDAList = XmlUtils.GetChildrenWithTag<FCDA>(node, "FCDA", "1", "unbounded");
        }
    }
}

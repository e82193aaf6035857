/*
 * Holds the P children of an Address element in document order, requested with a lower bound of
 * one.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class Address : Decoder
    {
        public List<P> PList { get; set; }

        public Address(XmlNode node) : base(node)
        {
            PList = XmlUtils.GetChildrenWithTag<P>(node, "P", "1", "unbounded");
        }
    }
}

/*
 * Holds the ExtRef children of an Inputs element in document order, requested with a lower bound
 * of one.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class Inputs : Decoder
    {
        public List<ExtRef> ExtRefList { get; set; }

        public Inputs(XmlNode node) : base(node)
        {
            ExtRefList = XmlUtils.GetChildrenWithTag<ExtRef>(node, "ExtRef", "1", "unbounded");
        }
    }
}

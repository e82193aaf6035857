/*
 * Reads an SDI element: a required name, an optional integer ix, and nested SDI and DAI children,
 * so building one SDI recurses through its whole SDI subtree.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class SDI : Decoder
    {
        public string Name { get; set; }
        public int? Ix { get; set; }
        public List<SDI> SDIList { get; set; }
        public List<DAI> DAIList { get; set; }

        public SDI(XmlNode node) : base(node)
        {
            Name = XmlUtils.GetAttribute(node, "name", required: true);
            string sIx = XmlUtils.GetAttribute(node, "ix", required: false);
            // A missing or empty ix becomes null rather than 0; any other text that is not an
            // integer makes int.Parse throw.
            Ix = (string.IsNullOrEmpty(sIx)) ? null : int.Parse(sIx);
            SDIList = XmlUtils.GetChildrenWithTag<SDI>(node, "SDI", minOccurs: "0", maxOccurs: "unbounded");
            DAIList = XmlUtils.GetChildrenWithTag<DAI>(node, "DAI", minOccurs: "0", maxOccurs: "unbounded");
        }
    }
}

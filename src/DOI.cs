/*
 * Decodes a DOI element with its name, an optional ix and accessControl, and its nested SDI and
 * DAI children, either of which may be empty.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class DOI : Decoder
    {
        public string Name { get; set; }

        public int? Ix { get; set; }

        public string AccessControl { get; set; }

        public List<SDI> SDIList { get; set; }

        public List<DAI> DAIList { get; set; }

        public DOI(XmlNode node) : base(node)
        {
            Name = XmlUtils.GetAttribute(node, "name", true, null, null);

            var ix = XmlUtils.GetAttribute(node, "ix", false, null, null);
            // A missing or empty ix gives null, so an absent index stays distinct from an explicit
            // zero.
            Ix = string.IsNullOrEmpty(ix) ? null : int.Parse(ix);

            AccessControl = XmlUtils.GetAttribute(node, "accessControl", false, null, null);

            SDIList = XmlUtils.GetChildrenWithTag<SDI>(node, "SDI", "0", "unbounded");
            DAIList = XmlUtils.GetChildrenWithTag<DAI>(node, "DAI", "0", "unbounded");
        }
    }
}

/*
 * Decodes a DAI element: a required name, an optional sAddr, an optional valKind and ix, and the
 * inner text of its Val children in document order.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class DAI : Decoder
    {
        public string Name { get; set; }

        public string SAddr { get; set; }

        public ValKindEnum? ValKind { get; set; }

        public int? Ix { get; set; }

        public List<string> ValList { get; set; }

        public DAI(XmlNode node) : base(node)
        {
            Name = XmlUtils.GetAttribute(node, "name", true, null, null);
            SAddr = XmlUtils.GetAttribute(node, "sAddr", false, null, null);

            var valKind = XmlUtils.GetAttribute(node, "valKind", false, null, null);
            // An absent or empty valKind gives null. Otherwise parsing is case-sensitive, unlike
            // in AbstractDataAttribute, and an unknown value throws.
            ValKind = (ValKindEnum?)(string.IsNullOrEmpty(valKind) ? null : Enum.Parse(typeof(ValKindEnum), valKind));

            var ix = XmlUtils.GetAttribute(node, "ix", false, null, null);
            // ix follows the same rule: null when missing or empty, int.Parse otherwise.
            Ix = string.IsNullOrEmpty(ix) ? null : int.Parse(ix);

            ValList = new List<string>();
            var valNodeList = XmlUtils.GetChildrenWithTag(node, "Val", "0", "unbounded");
            foreach (var valNode in valNodeList)
            {
                ValList.Add(valNode.InnerText);
            }
        }
    }
}

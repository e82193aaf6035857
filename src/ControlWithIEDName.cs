/*
 * Extends Control with an optional confRev and the IEDName children, which may be empty.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class ControlWithIEDName : Control
    {
        public uint? ConfRev { get; set; }

        public List<IEDName> IEDNameList { get; set; }

        public ControlWithIEDName(XmlNode node) : base(node)
        {
            var confRev = XmlUtils.GetAttribute(node, "confRev", false, null, null);
            // A missing or empty confRev leaves ConfRev null; a negative or non-numeric value
            // makes uint.Parse throw.
            ConfRev = string.IsNullOrEmpty(confRev) ? null : uint.Parse(confRev);

            IEDNameList = XmlUtils.GetChildrenWithTag<IEDName>(node, "IEDName", "0", "unbounded");
        }
    }
}

/*
 * Shared base for attribute elements that reads the common XML attributes and the inner text of
 * each Val child into properties. BDA and DA both derive from it, so this constructor runs before
 * theirs.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public abstract class AbstractDataAttribute : Decoder
    {
        public string Name { get; set; }

        public string SAddr { get; set; }

        public BasicTypeEnum BType { get; set; }

        public ValKindEnum ValKind { get; set; }

        public string Type { get; set; }

        public int Count { get; set; }

        public List<string> ValList { get; set; }

        protected AbstractDataAttribute(XmlNode node) : base(node)
        {
            Name = XmlUtils.GetAttribute(node, "name", true, null, null);
            SAddr = XmlUtils.GetAttribute(node, "sAddr", false, null, null);
            // bType is required and parsed ignoring case; a value matching no BasicTypeEnum member
            // makes Enum.Parse throw.
            BType = (BasicTypeEnum)Enum.Parse(typeof(BasicTypeEnum), XmlUtils.GetAttribute(node, "bType", true, null, null), true);
            // A missing valKind falls back to "Set" before parsing, also ignoring case.
            ValKind = (ValKindEnum)Enum.Parse(typeof(ValKindEnum), XmlUtils.GetAttribute(node, "valKind", false, "Set", null), true);
            Type = XmlUtils.GetAttribute(node, "type", false, null, null);
            // count falls back to "0" when absent; a non-numeric value makes int.Parse throw
            // FormatException.
            Count = int.Parse(XmlUtils.GetAttribute(node, "count", false, "0", null));

            // Only each Val's inner text is kept, in document order; any attributes on Val
            // elements are not stored.
            var valNodeList = XmlUtils.GetChildrenWithTag(node, "Val", "0", "unbounded");
            ValList = new List<string>();
            foreach (var valNode in valNodeList)
            {
                ValList.Add(valNode.InnerText);
            }
        }
    }
}

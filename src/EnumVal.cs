/*
 * Maps one enumeration entry: the required ord attribute parsed as an int, which throws if
 * non-numeric, with the element's inner text as its value.
 */
using System;
using System.Xml;

namespace SCLLib
{
    public class EnumVal : Decoder
    {
        public int Ord { get; set; }

        public string Value { get; set; }

        public EnumVal(XmlNode node) : base(node)
        {
            Ord = Int32.Parse(XmlUtils.GetAttribute(node, "ord", true, null, null));
            Value = node.InnerText;
        }
    }
}

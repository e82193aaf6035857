/*
 * Reads a P element: its required type attribute, plus its InnerText (all descendant text joined)
 * as the value.
 */
using System.Xml;

namespace SCLLib
{
    public class P : Decoder
    {
        public string Type { get; set; }
        public string Value { get; set; }
        public P(XmlNode node) : base(node)
        {
            Type = XmlUtils.GetAttribute(node, "type", required: true);
            Value = node.InnerText;
        }
    }
}

/*
 * Reads the required name and type and an optional count that is 0 when absent; a non-integer
 * count makes int.Parse throw.
 */
using System.Xml;

namespace SCLLib
{
    public class SDO : Decoder
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public int Count { get; set; }

        public SDO(XmlNode node) : base(node)
        {
            Name = XmlUtils.GetAttribute(node, "name", required: true);
            Type = XmlUtils.GetAttribute(node, "type", required: true);
            Count = int.Parse(XmlUtils.GetAttribute(node, "count", required: false, defaultValue: "0"));
        }
    }
}

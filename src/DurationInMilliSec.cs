/*
 * Decodes a duration element whose numeric value is its inner text.
 */
using System.Globalization;
using System.Xml;

namespace SCLLib
{
    public class DurationInMilliSec : Decoder
    {
        public string Unit { get; set; }

        public string Multiplier { get; set; }

        public double Value { get; set; }

        public DurationInMilliSec(XmlNode node) : base(node)
        {
            Unit = XmlUtils.GetAttribute(node, "unit", false, null, "s");
            Multiplier = XmlUtils.GetAttribute(node, "multiplier", false, null, "m");
            // Parsing uses the invariant culture, so "1.5" reads as 1.5 under any system locale;
            // empty or non-numeric text makes double.Parse throw.
            Value = double.Parse(node.InnerText, CultureInfo.InvariantCulture);
        }
    }
}

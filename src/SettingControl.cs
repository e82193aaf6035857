/*
 * Reads numOfSGs (required) and actSG (default 1) as bytes, so text outside 0..255 or not numeric
 * makes byte.Parse throw.
 */
using System.Xml;

namespace SCLLib
{
    public class SettingControl : Decoder
    {
        public byte NumOfSGs { get; set; }
        public byte ActSG { get; set; }

        public SettingControl(XmlNode node) : base(node)
        {
            NumOfSGs = byte.Parse(XmlUtils.GetAttribute(node, "numOfSGs", required: true));
            ActSG = byte.Parse(XmlUtils.GetAttribute(node, "actSG", required: false, defaultValue: "1"));
        }
    }
}

/*
 * Decodes a Log element, keeping only its optional name, which stays null when absent.
 */
using System.Xml;

namespace SCLLib
{
    public class Log : Decoder
    {
        public string Name { get; set; }

        public Log(XmlNode node) : base(node)
        {
            Name = XmlUtils.GetAttribute(node, "name", false, null, null);
        }
    }
}

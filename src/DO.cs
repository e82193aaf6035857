/*
 * Decodes a DO element: a required name and type, an optional accessControl, and a transient flag
 * read as "false" when absent.
 */
using System.Xml;

namespace SCLLib
{
    public class DO : Decoder
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public string AccessControl { get; set; }

        public bool Transient { get; set; }

        public DO(XmlNode node) : base(node)
        {
            Name = XmlUtils.GetAttribute(node, "name", true, null, null);
            Type = XmlUtils.GetAttribute(node, "type", true, null, null);
            AccessControl = XmlUtils.GetAttribute(node, "accessControl", false, null, null);
            Transient = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "transient", false, "false", null));
        }
    }
}

/*
 * Decodes an access point: its required name, two boolean flags, and an optional Server child.
 */
using System.Xml;

namespace SCLLib
{
    public class AccessPoint : Decoder
    {
        public string Name { get; set; }

        public bool Router { get; set; }

        public bool Clock { get; set; }

        public Server Server { get; set; }

        public AccessPoint(XmlNode node) : base(node)
        {
            Name = XmlUtils.GetAttribute(node, "name", true, null, null);
            // A missing router or clock attribute is read as "false" before ParseBool.
            Router = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "router", false, "false", null));
            Clock = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "clock", false, "false", null));

            Server = XmlUtils.GetChildWithTag<Server>(node, "Server", false);
        }
    }
}

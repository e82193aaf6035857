/*
 * Reads five boolean authentication flags from the element's attributes.
 */
using System.Xml;

namespace SCLLib
{
    public class Authentication : Decoder
    {
        public bool None { get; set; }

        public bool Password { get; set; }

        public bool Weak { get; set; }

        public bool Strong { get; set; }

        public bool Certificate { get; set; }

        public Authentication(XmlNode node) : base(node)
        {
            // Unlike the other four flags, none falls back to "true", so an element with no
            // attributes decodes with None set and every other flag cleared.
            None = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "none", false, "true", null));
            Password = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "password", false, "false", null));
            Weak = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "weak", false, "false", null));
            Strong = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "strong", false, "false", null));
            Certificate = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "certificate", false, "false", null));
        }
    }
}

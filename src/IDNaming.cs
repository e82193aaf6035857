/*
 * Base for type definitions named by id: id is required, and desc falls back to an empty string
 * rather than null.
 */
using System.Xml;

namespace SCLLib
{
    public abstract class IDNaming : Decoder
    {
        public string Id { get; set; }

        public string Desc { get; set; }

        protected IDNaming(XmlNode node) : base(node)
        {
            Id = XmlUtils.GetAttribute(node, "id", true, null, null);
            Desc = XmlUtils.GetAttribute(node, "desc", false, string.Empty, null);
        }
    }
}

/*
 * Reads the header attributes as strings. Only id is passed as required; version, revision, toolID
 * and nameStructure stay null when absent. No value is parsed or checked, so any version text
 * passes through unchanged.
 */
using System.Xml;

namespace SCLLib
{
    public class Header : Decoder
    {
        public string ID { get; set; }

        public string Version { get; set; }

        public string Revision { get; set; }

        public string ToolID { get; set; }

        public string NameStructure { get; set; }

        public Header(XmlNode node) : base(node)
        {
            ID = XmlUtils.GetAttribute(node, "id", true, null, null);
            Version = XmlUtils.GetAttribute(node, "version", false, null, null);
            Revision = XmlUtils.GetAttribute(node, "revision", false, null, null);
            ToolID = XmlUtils.GetAttribute(node, "toolID", false, null, null);
            NameStructure = XmlUtils.GetAttribute(node, "nameStructure", false, null, null);
        }
    }
}

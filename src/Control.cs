/*
 * Base for control elements: name is required, while datSet and desc stay null when absent.
 * Derived constructors read their own attributes afterwards.
 */
using System.Xml;

namespace SCLLib
{
    public abstract class Control : Decoder
    {
        public string Name { get; set; }

        public string DatSet { get; set; }

        public string Desc { get; set; }

        protected Control(XmlNode node) : base(node)
        {
            Name = XmlUtils.GetAttribute(node, "name", true, null, null);
            DatSet = XmlUtils.GetAttribute(node, "datSet", false, null, null);
            Desc = XmlUtils.GetAttribute(node, "desc", false, null, null);
        }
    }
}

/*
 * Adds nothing to AbstractDataAttribute; every property comes from its base constructor.
 */
using System.Xml;

namespace SCLLib
{
    public class BDA : AbstractDataAttribute
    {
        public BDA(XmlNode node) : base(node)
        {
        }
    }
}

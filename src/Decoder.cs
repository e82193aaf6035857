/*
 * Base of every decoded element; it keeps the source XML node so subclasses can reread it, as
 * DA.Clone does.
 */
using System.Xml;

namespace SCLLib
{
    public abstract class Decoder
    {
        protected readonly XmlNode Node;

        protected Decoder(XmlNode node)
        {
            Node = node;
        }
    }
}

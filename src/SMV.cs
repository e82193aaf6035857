/*
 * A ControlBlock subclass that adds nothing; its constructor only passes the node to the base.
 */
using System.Xml;

namespace SCLLib
{
    public class SMV : ControlBlock
    {
        public SMV(XmlNode node) : base(node)
        {
        }
    }
}

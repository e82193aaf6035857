/*
 * Base for communication control block entries such as GSE: reads the required ldInst and cbName
 * and an optional Address child before the derived constructor runs.
 */
using System.Xml;

namespace SCLLib
{
    public abstract class ControlBlock : Decoder
    {
        public string LdInst { get; set; }

        public string CbName { get; set; }

        public Address Address { get; set; }

        protected ControlBlock(XmlNode node) : base(node)
        {
            LdInst = XmlUtils.GetAttribute(node, "ldInst", true, null, null);
            CbName = XmlUtils.GetAttribute(node, "cbName", true, null, null);

            Address = XmlUtils.GetChildWithTag<Address>(node, "Address", false);
        }
    }
}

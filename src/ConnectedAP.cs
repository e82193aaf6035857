/*
 * Decodes a ConnectedAP element: the required iedName and apName, an optional Address child, and
 * lists of GSE, SMV and PhysConn children that may be empty.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class ConnectedAP : Decoder
    {
        public string IedName { get; set; }

        public string ApName { get; set; }

        public Address Address { get; set; }

        public List<GSE> GSEList { get; set; }

        public List<SMV> SMVList { get; set; }

        public List<PhysConn> PhysConnList { get; set; }

        public ConnectedAP(XmlNode node) : base(node)
        {
            IedName = XmlUtils.GetAttribute(node, "iedName", true, null, null);
            ApName = XmlUtils.GetAttribute(node, "apName", true, null, null);

            // Address is the same type GSE entries read through ControlBlock, so both decode their
            // P children the same way.
            Address = XmlUtils.GetChildWithTag<Address>(node, "Address", false);
            GSEList = XmlUtils.GetChildrenWithTag<GSE>(node, "GSE", "0", "unbounded");
            SMVList = XmlUtils.GetChildrenWithTag<SMV>(node, "SMV", "0", "unbounded");
            PhysConnList = XmlUtils.GetChildrenWithTag<PhysConn>(node, "PhysConn", "0", "unbounded");
        }
    }
}

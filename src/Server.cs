/*
 * Reads a server element: timeout defaults to 30, an Authentication child is required, and at
 * least one LDevice child must exist. With zero LDevice children, SCLFormatException is thrown
 * with the server node attached.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public class Server : Decoder
    {
        public int Timeout { get; set; }
        public Authentication Authentication { get; set; }
        public List<LDevice> LDeviceList { get; set; }

        public Server(XmlNode node) : base(node)
        {
            Timeout = int.Parse(XmlUtils.GetAttribute(node, "timeout", required: false, defaultValue: "30"));
            Authentication = XmlUtils.GetChildWithTag<Authentication>(node, "Authentication", @required: true);
            LDeviceList = XmlUtils.GetChildrenWithTag<LDevice>(node, "LDevice", minOccurs: "1", maxOccurs: "unbounded");
        }
    }
}

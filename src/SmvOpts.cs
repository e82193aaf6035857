/*
 * Reads sampled value option flags from the element's attributes into booleans through
 * XmlUtils.ParseBool. Every flag defaults to false except sampleSynchronized.
 */
using System.Xml;
using static System.Boolean;

namespace SCLLib
{
    public class SmvOpts : Decoder
    {
        public bool RefreshTime { get; set; }
        public bool SampleSynchronized { get; set; }
        public bool SampleRate { get; set; }
        public bool DataSet { get; set; }
        public bool Security { get; set; }

        public SmvOpts(XmlNode node) : base(node)
        {

            RefreshTime = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "refreshTime", required: false, defaultValue: "false"));
            // sampleSynchronized is given fix "true": an absent attribute reads as true and "true"
            // passes. Any other text, even "1" or "True", throws SCLFormatException, because the
            // raw strings are compared before parsing.
            SampleSynchronized = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "sampleSynchronized", required: false, fix: "true"));
            SampleRate = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "sampleRate", required: false, defaultValue: "false"));
            DataSet = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "dataSet", required: false, defaultValue: "false"));
            Security = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "security", required: false, defaultValue: "false"));
        }
    }
}

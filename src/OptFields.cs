/*
 * Reads the optional-field flags of a report control from an XML element's attributes into boolean
 * properties. Each flag is looked up by its attribute name and falls back to a default string when
 * the attribute is absent. XmlUtils.ParseBool then turns that string into a bool, so "1" or "True"
 * reads as true and text it cannot parse reads as false.
 */
using System.Xml;

namespace SCLLib
{
    public class OptFields : Decoder
    {
        public bool SeqNum { get; set; }
        public bool TimeStamp { get; set; }
        public bool DataSet { get; set; }
        public bool ReasonCode { get; set; }
        public bool DataRef { get; set; }
        public bool EntryID { get; set; }
        public bool ConfigRef { get; set; }
        public bool BufOvfl { get; set; }

        /// <summary>
        /// None of these attributes is required, so a bare element leaves every flag false except
        /// BufOvfl.
        /// </summary>
        public OptFields(XmlNode node) : base(node)
        {

            SeqNum = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "seqNum", required: false, defaultValue: "false"));
            TimeStamp = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "timeStamp", required: false, defaultValue: "false"));
            DataSet = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "dataSet", required: false, defaultValue: "false"));
            ReasonCode = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "reasonCode", required: false, defaultValue: "false"));
            DataRef = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "dataRef", required: false, defaultValue: "false"));
            EntryID = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "entryID", required: false, defaultValue: "false"));
            ConfigRef = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "configRef", required: false, defaultValue: "false"));
            // bufOvfl is the only flag here that defaults to true; the other seven default to
            // false.
            BufOvfl = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "bufOvfl", required: false, defaultValue: "true"));

        }
    }
}

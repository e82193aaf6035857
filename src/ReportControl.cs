/*
 * Builds a report control from its element after handing the node to ControlWithTriggerOpt. It
 * reads the identification, revision, buffering and indexing attributes, an OptFields child that
 * must exist, and an RptEnabled child that stays null when absent.
 */
using System.Xml;

namespace SCLLib
{
    public class ReportControl : ControlWithTriggerOpt
    {
        public string RptID { get; set; }
        public uint ConfRev { get; set; }
        public bool Buffered { get; set; }
        public uint BufTime { get; set; }
        public bool Indexed { get; set; }
        public OptFields OptFields { get; set; }
        public RptEnabled RptEnabled { get; set; }

        public ReportControl(XmlNode node) : base(node)
        {
            RptID = XmlUtils.GetAttribute(node, "rptID", required: false);
            // confRev is required, and uint.Parse throws on text that is not a whole number in the
            // uint range, such as "-1" or "4294967296".
            ConfRev = uint.Parse(XmlUtils.GetAttribute(node, "confRev", required: true));
            Buffered = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "buffered", required: false, defaultValue: "false"));
            BufTime = uint.Parse(XmlUtils.GetAttribute(node, "bufTime", required: false, defaultValue: "0"));
            // indexed defaults to true while buffered defaults to false.
            Indexed = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "indexed", required: false, defaultValue: "true"));
            OptFields = XmlUtils.GetChildWithTag<OptFields>(node, "OptFields", @required: true);
            RptEnabled = XmlUtils.GetChildWithTag<RptEnabled>(node, "RptEnabled", @required: false);
        }
    }
}

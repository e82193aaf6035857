/*
 * Reads trigger option flags from the element's attributes into booleans through
 * XmlUtils.ParseBool.
 */
using System.Xml;

namespace SCLLib
{
    public class TrgOps : Decoder
    {
        public bool Dchg { get; set; }
        public bool Qchg { get; set; }
        public bool Dupd { get; set; }
        public bool Period { get; set; }
        public bool Gi { get; set; }

        public TrgOps(XmlNode node) : base(node)
        {
            Dchg = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "dchg", required: false, defaultValue: "false"));
            Qchg = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "qchg", required: false, defaultValue: "false"));
            Dupd = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "dupd", required: false, defaultValue: "false"));
            Period = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "period", required: false, defaultValue: "false"));
            // gi is the only trigger that defaults to true; dchg, qchg, dupd and period default to
            // false, so a bare element enables only Gi.
            Gi = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "gi", required: false, defaultValue: "true"));
        }
    }
}

/*
 * Decodes a log control: an optional target node reference, the required logName, two flags and a
 * buffer time. These sit on top of the name, datSet, intgPd and TrgOps read by its base classes.
 */
using System.Xml;

namespace SCLLib
{
    public class LogControl : ControlWithTriggerOpt
    {
        public string LdInst { get; set; }

        public string Prefix { get; set; }

        public string LnClass { get; set; }

        public string LnInst { get; set; }

        public string LogName { get; set; }

        public bool LogEna { get; set; }

        public bool ReasonCode { get; set; }

        public int BufTime { get; set; }

        public LogControl(XmlNode node) : base(node)
        {
            LdInst = XmlUtils.GetAttribute(node, "ldInst", false, null, null);
            Prefix = XmlUtils.GetAttribute(node, "prefix", false, string.Empty, null);
            // A missing lnClass falls back to "LLN0" and a missing prefix to an empty string,
            // while ldInst and lnInst stay null.
            LnClass = XmlUtils.GetAttribute(node, "lnClass", false, "LLN0", null);
            LnInst = XmlUtils.GetAttribute(node, "lnInst", false, null, null);
            LogName = XmlUtils.GetAttribute(node, "logName", true, null, null);
            // logEna and reasonCode fall back to "true", unlike most boolean attributes in these
            // classes, which fall back to "false".
            LogEna = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "logEna", false, "true", null));
            ReasonCode = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "reasonCode", false, "true", null));
            // bufTime falls back to "0" and, unlike intgPd, is parsed as a signed int, so a
            // negative value is accepted.
            BufTime = int.Parse(XmlUtils.GetAttribute(node, "bufTime", false, "0", null));
        }
    }
}

/*
 * Adds optional MinTime and MaxTime children, each decoded as a DurationInMilliSec, to the ldInst,
 * cbName and Address read by ControlBlock.
 */
using System.Xml;

namespace SCLLib
{
    public class GSE : ControlBlock
    {
        public DurationInMilliSec MinTime { get; set; }

        public DurationInMilliSec MaxTime { get; set; }

        public GSE(XmlNode node) : base(node)
        {
            MinTime = XmlUtils.GetChildWithTag<DurationInMilliSec>(node, "MinTime", false);
            MaxTime = XmlUtils.GetChildWithTag<DurationInMilliSec>(node, "MaxTime", false);
        }
    }
}

/*
 * Common base for LN and LN0 that reads the required lnType and collects the DataSet,
 * ReportControl, LogControl, DOI and Log children and an optional Inputs child of a node element.
 * Derived constructors run after this one, so these lists are already filled when LN or LN0 read
 * their own attributes. Lists requested with a lower bound of zero may come back empty.
 */
using System.Collections.Generic;
using System.Xml;

namespace SCLLib
{
    public abstract class AnyLN : Decoder
    {
        public string LNType { get; set; }

        public List<DataSet> DataSetList { get; set; }

        public List<ReportControl> ReportControlList { get; set; }

        public List<LogControl> LogControlList { get; set; }

        public List<DOI> DOIList { get; set; }

        public Inputs Inputs { get; set; }

        public List<Log> LogList { get; set; }

        protected AnyLN(XmlNode node) : base(node)
        {
            LNType = XmlUtils.GetAttribute(node, "lnType", true, null, null);

            DataSetList = XmlUtils.GetChildrenWithTag<DataSet>(node, "DataSet", "0", "unbounded");
            ReportControlList = XmlUtils.GetChildrenWithTag<ReportControl>(node, "ReportControl", "0", "unbounded");
            LogControlList = XmlUtils.GetChildrenWithTag<LogControl>(node, "LogControl", "0", "unbounded");
            DOIList = XmlUtils.GetChildrenWithTag<DOI>(node, "DOI", "0", "unbounded");
            Inputs = XmlUtils.GetChildWithTag<Inputs>(node, "Inputs", false);
            LogList = XmlUtils.GetChildrenWithTag<Log>(node, "Log", "0", "unbounded");
        }
    }
}

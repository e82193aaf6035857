/*
 * Adds intgPd and an optional TrgOps child to what Control reads.
 */
using System.Xml;

namespace SCLLib
{
    public abstract class ControlWithTriggerOpt : Control
    {
        public uint IntgPd { get; set; }

        public TrgOps TrgOps { get; set; }

        protected ControlWithTriggerOpt(XmlNode node) : base(node)
        {
            // intgPd falls back to "0"; because it is parsed as uint, a negative value throws.
            IntgPd = uint.Parse(XmlUtils.GetAttribute(node, "intgPd", false, "0", null));
            TrgOps = XmlUtils.GetChildWithTag<TrgOps>(node, "TrgOps", false);
        }
    }
}

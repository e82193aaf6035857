/*
 * Builds a sampled value control on top of ControlWithIEDName. It reads the required smvID,
 * smpRate and nofASDU attributes, the optional multicast and smpMod attributes, and a required
 * SmvOpts child.
 */
using System;
using System.Xml;

namespace SCLLib
{
    public class SampledValueControl : ControlWithIEDName
    {
        public string SmvID { get; set; }
        public bool Multicast { get; set; }
        public ushort SmpRate { get; set; }
        public uint NofASDU { get; set; }
        public SmpMod SmpMod { get; set; }
        public SmvOpts SmvOpts { get; set; }

        public SampledValueControl(XmlNode node) : base(node)
        {

            SmvID = XmlUtils.GetAttribute(node, "smvID", required: true);
            Multicast = XmlUtils.ParseBool(XmlUtils.GetAttribute(node, "multicast", required: false, defaultValue: "true"));
            // smpRate is parsed as ushort, so a value above 65535 throws.
            SmpRate = ushort.Parse(XmlUtils.GetAttribute(node, "smpRate", required: true));
            NofASDU = uint.Parse(XmlUtils.GetAttribute(node, "nofASDU", required: true));
            // Enum.Parse<SmpMod> matches member names case-sensitively and throws on an unknown
            // name; a missing attribute gives SmpPerPeriod.
            SmpMod = Enum.Parse<SmpMod>(XmlUtils.GetAttribute(node, "smpMod", required: false, defaultValue: "SmpPerPeriod"));
            SmvOpts = XmlUtils.GetChildWithTag<SmvOpts>(node, "SmvOpts", @required: true);

        }
    }
}

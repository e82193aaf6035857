/*
 * Integration tests that parse example/sample.scd once and check each part of the resulting object
 * model: root and header, communication, IEDs with their logical devices and control blocks, data
 * type templates, id lookups and DA cloning. The parsed SCL is kept in one static field that the
 * tests only read, and RuleTests reuses it for its lookup failures. Many checks index lists by
 * position, so they depend on the element order in the sample file.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace SCLLib.Tests
{
    /// <summary>
    /// One test for each job, read from example/sample.scd.
    /// </summary>
    public class SampleTests
    {
        /// <summary>
        /// Built in the type initializer, so a parse failure here surfaces as a
        /// TypeInitializationException in every test that reads Scl.
        /// </summary>
        internal static readonly SCL Scl = Load();

        private static SCL Load()
        {
            var doc = new XmlDocument();
            // The file is resolved against the test output directory rather than the working
            // directory, so the build has to copy sample.scd there.
            doc.Load(Path.Combine(System.AppContext.BaseDirectory, "sample.scd"));
            return new SCL(doc.DocumentElement);
        }

        [Fact]
        public void ParsesRootAndHeader()
        {
            // Version and Revision come from the root element and are separate from the Header's
            // own version and revision.
            Assert.Equal("2007", Scl.Version);
            Assert.Equal("B", Scl.Revision);
            Assert.Equal("SampleStation", Scl.Header.ID);
            Assert.Equal("1", Scl.Header.Version);
            Assert.Equal("A", Scl.Header.Revision);
            Assert.Equal("hand-written", Scl.Header.ToolID);
            Assert.Equal("IEDName", Scl.Header.NameStructure);
        }

        [Fact]
        public void ParsesCommunication()
        {
            var subNetwork = Assert.Single(Scl.Communication.SubNetworkList);
            Assert.Equal(("StationBus", "8-MMS"), (subNetwork.Name, subNetwork.Type));
            Assert.Equal(new[] { "PROT1", "CTRL1" }, subNetwork.ConnectedAPs.Select(ap => ap.IedName));

            var ap = subNetwork.ConnectedAPs[0];
            Assert.Equal("AP1", ap.ApName);
            // PList keeps the order of the address's P entries, so index 0 is the first entry,
            // here of type IP.
            Assert.Equal(("IP", "192.0.2.11"), (ap.Address.PList[0].Type, ap.Address.PList[0].Value));

            var gse = Assert.Single(ap.GSEList);
            Assert.Equal(("LD0", "GoCB1"), (gse.LdInst, gse.CbName));
            Assert.Equal("01-0C-CD-01-00-01", gse.Address.PList[0].Value);
            // MinTime is split into a numeric value, a unit and a multiplier, here 4, s and m.
            Assert.Equal((4d, "s", "m"), (gse.MinTime.Value, gse.MinTime.Unit, gse.MinTime.Multiplier));
            Assert.Equal(1000d, gse.MaxTime.Value);

            // A fractional time reads the same where the decimal mark is a comma.
            var culture = CultureInfo.CurrentCulture;
            // de-DE uses a comma as its decimal mark, so getting 4.5 back from "4.5" shows the
            // value is parsed independently of the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml("<MinTime>4.5</MinTime>");
                Assert.Equal(4.5, new DurationInMilliSec(doc.DocumentElement).Value);
            }
            finally
            {
                // Restoring in finally keeps the changed culture from leaking into later tests on
                // the same thread even when the assertion fails.
                CultureInfo.CurrentCulture = culture;
            }

            Assert.Equal("MSVCB1", Assert.Single(ap.SMVList).CbName);
            Assert.Equal("4001", ap.SMVList[0].Address.PList[1].Value);
            Assert.Equal("Connection", Assert.Single(ap.PhysConnList).Type);
        }

        [Fact]
        public void ParsesIeds()
        {
            Assert.Equal(new[] { "PROT1", "CTRL1" }, Scl.IEDList.Select(i => i.Name));
            var ied = Scl.IEDList[0];
            Assert.Equal(RightEnum.fix, ied.EngRight);
            var ap = Assert.Single(ied.AccessPointList);
            Assert.True(ap.Clock);
            Assert.Equal(60, ap.Server.Timeout);
            Assert.True(ap.Server.Authentication.Password);

            var ld = Assert.Single(ap.Server.LDeviceList);
            var ln0 = ld.LN0;
            Assert.Equal(("LD0", "LLN0", "LLN0_T"), (ld.Inst, ln0.LnClass, ln0.LNType));

            Assert.Equal(new[] { "Events", "Currents" }, ln0.DataSetList.Select(d => d.Name));
            var fcda = ln0.DataSetList[0].FCDAList[0];
            Assert.Equal(("Q0", "XCBR", "Pos", "stVal", FCEnum.ST), (fcda.Prefix, fcda.LnClass, fcda.DoName, fcda.DaName, fcda.FC));
            Assert.Equal(0, ln0.DataSetList[1].FCDAList[0].Ix);

            var rc = Assert.Single(ln0.ReportControlList);
            // A buffered report with bufTime 50 and integrity period 1000; confRev, bufTime and
            // intgPd are compared as unsigned values.
            Assert.Equal(("brcbEvents", "Events", 1u, true, 50u, 1000u), (rc.Name, rc.DatSet, rc.ConfRev, rc.Buffered, rc.BufTime, rc.IntgPd));
            Assert.True(rc.TrgOps.Dchg && rc.TrgOps.Period && !rc.TrgOps.Dupd);
            Assert.True(rc.OptFields.SeqNum && rc.OptFields.EntryID && !rc.OptFields.DataRef);
            Assert.Equal(2u, rc.RptEnabled.Max);
            var client = Assert.Single(rc.RptEnabled.ClientLNList);
            // A ClientLN names its client by IED, access point, lnClass and lnInst, all kept as
            // strings.
            Assert.Equal(("CTRL1", "AP1", "IHMI", "1"), (client.IedName, client.ApRef, client.LnClass, client.LnInst));

            var logControl = Assert.Single(ln0.LogControlList);
            Assert.Equal(("EventLog", false), (logControl.LogName, logControl.ReasonCode));
            Assert.True(logControl.TrgOps.Dchg);
            Assert.Equal("EventLog", Assert.Single(ln0.LogList).Name);

            var dai = Assert.Single(Assert.Single(ln0.DOIList).DAIList);
            // A DAI keeps its valKind and its Val texts in document order, so ValList[0] is the
            // first Val.
            Assert.Equal(("vendor", ValKindEnum.RO, "Sample"), (dai.Name, dai.ValKind, dai.ValList[0]));
            // LNList[1] is the device's second LN; its DOI holds an SDI whose single DAI has two
            // Val children, read as two list entries in order.
            var sdi = Assert.Single(ld.LNList[1].DOIList[0].SDIList);
            Assert.Equal("setMag", sdi.Name);
            Assert.Equal(new[] { "120", "150" }, Assert.Single(sdi.DAIList).ValList);

            var gse = Assert.Single(ln0.GSEControlList);
            Assert.Equal(("GoCB1", "PROT1/GoCB1", GSEControlTypeEnum.GOOSE, 1u), (gse.Name, gse.AppID, gse.Type, gse.ConfRev));
            var iedName = Assert.Single(gse.IEDNameList);
            Assert.Equal(("CTRL1", "AP1"), (iedName.Value, iedName.ApRef));

            var svc = Assert.Single(ln0.SampledValueControlList);
            Assert.Equal(("PROT1/MSVCB1", (ushort)80, 1u), (svc.SmvID, svc.SmpRate, svc.NofASDU));
            Assert.True(svc.SmvOpts.RefreshTime && svc.SmvOpts.SampleRate && !svc.SmvOpts.Security);
            // NumOfSGs and ActSG are cast to int only so they can be compared with a tuple of int
            // literals.
            Assert.Equal((2, 1), ((int)ln0.SettingControl.NumOfSGs, (int)ln0.SettingControl.ActSG));

            Assert.Equal(("Q0", "XCBR", "1"), (ld.LNList[0].Prefix, ld.LNList[0].LnClass, ld.LNList[0].Inst));

            // The second IED subscribes to the first: its ExtRef points back at PROT1's Pos
            // through the GOOSE control block GoCB1 checked above.
            var extRef = Assert.Single(Scl.IEDList[1].AccessPointList[0].Server.LDeviceList[0].LN0.Inputs.ExtRefList);
            Assert.Equal(("PROT1", "Pos", ServiceType.GOOSE, "GoCB1"), (extRef.IedName, extRef.DoName, extRef.ServiceType, extRef.SrcCBName));
        }

        [Fact]
        public void ParsesDataTypeTemplates()
        {
            var templates = Scl.DataTypeTemplates;
            // Index 1 relies on XCBR_T being the second LNodeType in the sample.
            var lnType = templates.LNodeTypeList[1];
            Assert.Equal(("XCBR_T", "XCBR"), (lnType.Id, lnType.LnClass));
            Assert.Equal(new[] { "Mod", "Pos" }, lnType.DOList.Select(d => d.Name));
            Assert.Equal("DPC_T", lnType.DOList[1].Type);

            var mod = templates.DOTypeList[0];
            Assert.Equal(("ENC_Mod", "ENC"), (mod.Id, mod.CDC));
            var stVal = mod.DAList[0];
            // An Enum attribute names its EnumType in Type, here Mod_E, which EnumTypeList and
            // GetEnumType resolve.
            Assert.Equal((BasicTypeEnum.Enum, "Mod_E", FCEnum.ST, true), (stVal.BType, stVal.Type, stVal.FC, stVal.Dchg));
            Assert.Equal((ValKindEnum.RO, "status-only"), (mod.DAList[3].ValKind, mod.DAList[3].ValList[0]));
            Assert.Equal(BasicTypeEnum.VisString65, templates.DOTypeList[1].DAList[1].BType);

            var asg = templates.DOTypeList.Single(t => t.CDC == "ASG");
            // setMag appears as SE and then SG, the twin order from
            // SettingAttributesGetTheirTwinOnce.
            Assert.Equal(new[] { (FCEnum.SE, "setMag"), (FCEnum.SG, "setMag") }, asg.DAList.Select(d => (d.FC, d.Name)));

            var wye = templates.DOTypeList.Single(t => t.CDC == "WYE");
            Assert.Equal(new[] { "phsA", "phsB", "phsC" }, wye.SDOList.Select(s => s.Name));
            Assert.Equal("CMV_T", wye.SDOList[0].Type);

            var vector = templates.DATypeList[1];
            Assert.Equal(new[] { "mag", "ang" }, vector.BDAList.Select(b => b.Name));
            Assert.Equal(BasicTypeEnum.Float32, templates.DATypeList[0].BDAList[0].BType);

            var enumType = templates.EnumTypeList[0];
            Assert.Equal("Mod_E", enumType.Id);
            // The fourth entry has ord 4 and text test/blocked, both read from its EnumVal.
            Assert.Equal((4, "test/blocked"), (enumType.EnumValList[3].Ord, enumType.EnumValList[3].Value));
        }

        [Fact]
        public void LooksUpTypesById()
        {
            Assert.Equal("PTOC", Scl.GetLNodeType("PTOC_T").LnClass);
            Assert.Equal("DPC", Scl.GetDOType("DPC_T").CDC);
            Assert.Equal("f", Scl.GetDAType("AnalogueValue_T").BDAList[0].Name);
            // Lookups go by id, so they do not depend on where a type sits in its list.
            Assert.Equal(3, Scl.GetEnumType("CtlModel_E").EnumValList.Count);
        }

        [Fact]
        public void CloneKeepsChangedFcAndOwnsItsValues()
        {
            // The SG twin was cloned from the SE element, then given FC SG after parsing.
            var setMagSg = Scl.GetDOType("ASG_T").DAList[1];
            // Clone copies the FC the object holds now, so cloning the twin yields SG.
            Assert.Equal(FCEnum.SG, setMagSg.Clone().FC);

            var ctlModel = Scl.GetDOType("ENC_Mod").DAList[3];
            var clone = ctlModel.Clone();
            Assert.Equal((ctlModel.Name, ctlModel.BType, ctlModel.Type, ctlModel.ValKind, FCEnum.CF), (clone.Name, clone.BType, clone.Type, clone.ValKind, clone.FC));
            // Adding to the clone's ValList leaves the source list unchanged, so each clone owns
            // its own list of values.
            clone.ValList.Add("direct");
            Assert.Equal(new[] { "status-only" }, ctlModel.ValList);
        }
    }
}

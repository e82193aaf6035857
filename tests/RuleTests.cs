/*
 * Unit tests that build small SCL fragments in memory and check the parser's validation rules, its
 * defaults for absent attributes, the twin rule for setting attributes, and the XmlUtils helpers
 * these rules use. Xml turns a string into an element, Parse wraps a body in a root that already
 * has the required Header, and Innermost digs through nested exception wrappers. Type lookups
 * reuse the document SampleTests loads instead of building their own.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml;
using Xunit;

namespace SCLLib.Tests
{
    /// <summary>
    /// The rules and error paths the jobs rest on, on small inline documents.
    /// </summary>
    public class RuleTests
    {
        private static XmlElement Xml(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        /// <summary>
        /// The Header with an id is added because the root does not parse without one, as
        /// MalformedDocumentsAreRejected shows, so a body only needs the elements under test.
        /// </summary>
        private static SCL Parse(string body) => new SCL(Xml($"<SCL><Header id=\"h\"/>{body}</SCL>"));

        /// <summary>
        /// Recurses until InnerException is null, because an error several elements deep can be
        /// wrapped more than once.
        /// </summary>
        private static Exception Innermost(Exception e) => e.InnerException == null ? e : Innermost(e.InnerException);

        /// <summary>
        /// Splitting the IED path into a start and an end lets a test splice any LN0 or LN markup
        /// into a single LDevice four levels down.
        /// </summary>
        private const string IedStart = "<IED name=\"I\"><AccessPoint name=\"A\"><Server><Authentication/><LDevice inst=\"L\">";
        private const string IedEnd = "</LDevice></Server></AccessPoint></IED>";

        [Fact]
        public void HeaderWithoutIdIsRejected()
        {
            // A Header error is raised below the root, so it arrives as TargetInvocationException
            // with the SCLFormatException one level inside.
            var e = Assert.Throws<TargetInvocationException>(() => new SCL(Xml("<SCL><Header/></SCL>")));
            var inner = Assert.IsType<SCLFormatException>(e.InnerException);
            Assert.Equal("no id attribute: <Header>", inner.Message);
        }

        [Fact]
        public void MalformedDocumentsAreRejected()
        {
            // At the root the exception is not wrapped.
            Assert.Equal("no Header element: <SCL>", Assert.Throws<SCLFormatException>(() => new SCL(Xml("<SCL/>"))).Message);

            var count = Assert.Throws<TargetInvocationException>(() => Parse("<Communication/>"));
            var countError = Assert.IsType<SCLFormatException>(count.InnerException);
            Assert.Equal("SubNetwork element count should be [1,unbounded]: <Communication>", countError.Message);
            // ToString ends with the element's tag and its markup in brackets after the message,
            // which locates the offending element.
            Assert.EndsWith("[Communication:<Communication />]", countError.ToString());

            // LN0 fixes lnClass to LLN0, so XCBR is rejected even though every other attribute is
            // valid.
            var fix = Assert.Throws<TargetInvocationException>(() => Parse(IedStart + "<LN0 lnClass=\"XCBR\" inst=\"\" lnType=\"T\"/>" + IedEnd));
            Assert.Equal("lnClass must be LLN0: <LN0>", Assert.IsType<SCLFormatException>(Innermost(fix)).Message);

            var fc = Assert.Throws<TargetInvocationException>(() => Parse("<DataTypeTemplates><LNodeType id=\"L\" lnClass=\"X\"><DO name=\"D\" type=\"T\"/></LNodeType>"
                + "<DOType id=\"T\" cdc=\"SPS\"><DA name=\"stVal\" bType=\"BOOLEAN\" fc=\"st\"/></DOType></DataTypeTemplates>"));
            // The lower-case fc "st" is not accepted, and the innermost error is an
            // ArgumentException rather than an SCLFormatException.
            Assert.IsType<ArgumentException>(Innermost(fc));
        }

        [Fact]
        public void UnknownIdsAreNotFound()
        {
            var scl = SampleTests.Scl;
            // Each Get*Type lookup throws for an unknown id instead of returning null; the message
            // names the kind of type and the id.
            Assert.Throws<SCLFormatException>(() => scl.GetLNodeType("none"));
            Assert.Throws<SCLFormatException>(() => scl.GetDOType("none"));
            Assert.Throws<SCLFormatException>(() => scl.GetDAType("none"));
            Assert.Equal("not found EnumType: none", Assert.Throws<SCLFormatException>(() => scl.GetEnumType("none")).Message);
        }

        [Fact]
        public void SettingAttributesGetTheirTwinOnce()
        {
            var doType = new DOType(Xml("<DOType id=\"T\" cdc=\"X\"><DA name=\"A\" bType=\"INT32\" fc=\"SE\"/><DA name=\"B\" bType=\"INT32\" fc=\"SG\"/>"
                + "<DA name=\"C\" bType=\"INT32\" fc=\"SG\"/><DA name=\"C\" bType=\"INT32\" fc=\"SE\"/><DA name=\"D\" bType=\"INT32\" fc=\"ST\"/></DOType>"));

            // An SE or SG attribute without its counterpart gets a twin inserted right after it:
            // A:SE gains A:SG and B:SG gains B:SE. C already has both and gains nothing, and D
            // with ST is untouched, so five DA elements become seven entries.
            Assert.Equal(new[] { "A:SE", "A:SG", "B:SG", "B:SE", "C:SG", "C:SE", "D:ST" }, doType.DAList.Select(d => $"{d.Name}:{d.FC}"));
        }

        [Fact]
        public void AbsentAttributesTakeTheirDefaults()
        {
            var scl = Parse(IedStart + "<LN0 lnClass=\"LLN0\" inst=\"\" lnType=\"T\">"
                + "<ReportControl name=\"R\" confRev=\"1\"><TrgOps/><OptFields/><RptEnabled/></ReportControl>"
                + "<LogControl name=\"LC\" logName=\"L\"/><GSEControl name=\"G\" appID=\"a\"/>"
                + "<SampledValueControl name=\"S\" smvID=\"s\" smpRate=\"1\" nofASDU=\"1\"><SmvOpts/></SampledValueControl>"
                + "<SettingControl numOfSGs=\"1\"/><DOI name=\"D\"><DAI name=\"d\"/></DOI></LN0>"
                + "<LN lnClass=\"X\" inst=\"1\" lnType=\"T\"/>" + IedEnd);
            var ied = scl.IEDList[0];
            var server = ied.AccessPointList[0].Server;
            var ln0 = server.LDeviceList[0].LN0;
            var rc = ln0.ReportControlList[0];
            var svc = ln0.SampledValueControlList[0];
            var log = ln0.LogControlList[0];

            // Each element carries only its required attributes, so every value checked here comes
            // from a default, e.g. full engineering right, timeout 30, an unbuffered indexed
            // report, an empty prefix and a null valKind.
            Assert.Equal(RightEnum.full, ied.EngRight);
            Assert.False(ied.AccessPointList[0].Router);
            Assert.Equal(30, server.Timeout);
            Assert.True(server.Authentication.None);
            Assert.False(server.Authentication.Password);
            Assert.Equal((true, false, false, true, 1u), (rc.TrgOps.Gi, rc.TrgOps.Dchg, rc.Buffered, rc.Indexed, rc.RptEnabled.Max));
            Assert.Equal((true, false), (rc.OptFields.BufOvfl, rc.OptFields.SeqNum));
            Assert.Equal((true, true, "LLN0", 0u), (log.LogEna, log.ReasonCode, log.LnClass, log.IntgPd));
            Assert.Equal((GSEControlTypeEnum.GOOSE, (uint?)null), (ln0.GSEControlList[0].Type, ln0.GSEControlList[0].ConfRev));
            Assert.Equal((true, SmpMod.SmpPerPeriod, true), (svc.Multicast, svc.SmpMod, svc.SmvOpts.SampleSynchronized));
            Assert.Equal(1, ln0.SettingControl.ActSG);
            Assert.Null(ln0.DOIList[0].DAIList[0].ValKind);
            Assert.Equal("", server.LDeviceList[0].LNList[0].Prefix);
            Assert.Null(scl.Communication);
        }

        [Fact]
        public void XmlUtilsReadAnyXml()
        {
            var node = Xml("<a x=\"1\" e=\"\"><b n=\"first\"/><c/><b n=\"second\"/></a>");

            // Arguments are name, required, default and fixed value: an absent optional attribute
            // yields the default, or the fixed value when one is given, while an attribute that is
            // present but empty stays "".
            Assert.Equal("1", node.GetAttribute("x", true));
            Assert.Equal("d", node.GetAttribute("y", false, "d"));
            Assert.Equal("", node.GetAttribute("e", false, "d"));
            Assert.Equal("f", node.GetAttribute("y", false, "d", "f"));
            Assert.Equal("1", node.GetAttribute("x", false, null, "1"));
            // A present value that differs from the fixed value throws, and a missing required
            // attribute throws even when a default is given.
            Assert.Equal("x must be 2: <a>", Assert.Throws<SCLFormatException>(() => node.GetAttribute("x", false, null, "2")).Message);
            Assert.Equal("no y attribute: <a>", Assert.Throws<SCLFormatException>(() => node.GetAttribute("y", true, "d")).Message);

            // GetChildWithTag returns the first match in document order, and null when nothing
            // matches unless required is true.
            Assert.Equal("first", node.GetChildWithTag("b").Attributes["n"].Value);
            Assert.Null(node.GetChildWithTag("z"));
            Assert.Equal("no z element: <a>", Assert.Throws<SCLFormatException>(() => node.GetChildWithTag("z", true)).Message);

            // Explicit bounds [0,unbounded] accept both b elements and keep their document order.
            Assert.Equal(new[] { "first", "second" }, node.GetChildrenWithTag("b", "0", "unbounded").Select(b => b.Attributes["n"].Value));
            // Without bounds exactly one match is expected: the lone c passes, while two b
            // elements or no z element both throw.
            Assert.Single(node.GetChildrenWithTag("c"));
            Assert.Throws<SCLFormatException>(() => node.GetChildrenWithTag("b"));
            Assert.Throws<SCLFormatException>(() => node.GetChildrenWithTag("z"));
            Assert.Equal("b element count should be [3,5]: <a>", Assert.Throws<SCLFormatException>(() => node.GetChildrenWithTag<Log>("b", "3", "5")).Message);
        }

        /// <summary>
        /// Words are read case-insensitively and a number other than 0, such as 2, reads as true;
        /// blank text and an unknown word such as yes read as false.
        /// </summary>
        [Theory]
        [InlineData(" ", false)]
        [InlineData("TRUE", true)]
        [InlineData("2", true)]
        [InlineData("0", false)]
        [InlineData("yes", false)]
        public void ParseBoolReadsWordsAndNumbers(string text, bool expected)
        {
            Assert.Equal(expected, XmlUtils.ParseBool(text));
        }
    }
}

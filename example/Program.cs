/*
 * Reads one SCL file path from the command line, parses it into the SCL object model and prints
 * the header, each subnetwork's connected access points and, for each IED, every logical device
 * with its logical nodes and control-block names. Main owns the exit code and the error report,
 * PrintSummary walks the model, and PrintLN resolves each node's type by id through GetLNodeType.
 * Any failure, including an unknown type id, ends in Main's catch, which prints only the innermost
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SCLLib;

namespace Example
{
    /// <summary>
    /// Loads the SCL file named on the command line and prints a short summary of it.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly one argument is accepted; anything else prints usage and exits with 1, the
            // same code a parse failure returns.
            if (args.Length != 1)
            {
                Console.WriteLine("usage: Example <file.scd>");
                return 1;
            }

            try
            {
                var doc = new XmlDocument();
                doc.Load(args[0]);
                PrintSummary(new SCL(doc.DocumentElement));
                return 0;
            }
            catch (Exception e)
            {
                // Errors inside nested elements arrive wrapped in TargetInvocationException.
                while (e.InnerException != null)
                {
                    // Walking to the innermost exception prints the format message, e.g. "no id
                    // attribute: <Header>", instead of the reflection wrapper's generic text.
                    e = e.InnerException;
                }

                Console.WriteLine(e.Message);
                return 1;
            }
        }

        private static void PrintSummary(SCL scl)
        {
            Console.WriteLine($"Header {scl.Header.ID} (SCL {scl.Version}{scl.Revision})");
            // Communication is optional and null when absent, so the ?? new() turns a missing
            // section into an empty loop instead of a NullReferenceException.
            foreach (var subNetwork in scl.Communication?.SubNetworkList ?? new())
            {
                var aps = subNetwork.ConnectedAPs.Select(ap => $"{ap.IedName}/{ap.ApName}");
                Console.WriteLine($"SubNetwork {subNetwork.Name}: {string.Join(", ", aps)}");
            }

            foreach (var ied in scl.IEDList)
            {
                Console.WriteLine($"IED {ied.Name}");
                // Access points without a Server have no logical devices and are filtered out
                // before their LDevice lists are flattened into one sequence.
                foreach (var ld in ied.AccessPointList.Where(ap => ap.Server != null).SelectMany(ap => ap.Server.LDeviceList))
                {
                    Console.WriteLine($"  LDevice {ld.Inst}");
                    PrintLN(scl, "LN0", ld.LN0);
                    PrintNames("DataSet", ld.LN0.DataSetList.Select(d => d.Name));
                    PrintNames("ReportControl", ld.LN0.ReportControlList.Select(c => c.Name));
                    PrintNames("GSEControl", ld.LN0.GSEControlList.Select(c => c.Name));
                    PrintNames("SampledValueControl", ld.LN0.SampledValueControlList.Select(c => c.Name));
                    foreach (var ln in ld.LNList)
                    {
                        PrintLN(scl, $"LN {ln.Prefix}{ln.LnClass}{ln.Inst}", ln);
                    }
                }
            }
        }

        private static void PrintLN(SCL scl, string label, AnyLN ln)
        {
            // GetLNodeType throws SCLFormatException for an unknown id, so one dangling lnType
            // reaches Main's catch and stops the rest of the summary.
            var type = scl.GetLNodeType(ln.LNType);
            var dos = type.DOList.Select(d => d.Name);
            Console.WriteLine($"    {label}: {ln.LNType} = {type.LnClass} [{string.Join(", ", dos)}]");
        }

        private static void PrintNames(string kind, IEnumerable<string> names)
        {
            foreach (var name in names)
            {
                Console.WriteLine($"      {kind} {name}");
            }
        }
    }
}

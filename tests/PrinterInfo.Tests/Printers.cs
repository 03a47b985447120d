using System;
using System.IO;
using Xunit;

// The stand-in's printer file is named by a process-wide variable, and CspStat is one shared list.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrinterInfo.Tests
{
    /// <summary>
    /// Points the CspStat stand-in at a printer file holding the given lines, one printer a line.
    /// </summary>
    static class Printers
    {
        public static void Attach(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), "PrinterInfo.Tests.printers.txt");
            File.WriteAllLines(path, lines);
            Environment.SetEnvironmentVariable("CSPSTAT_PRINTERS", path);
        }
    }
}

/*
 * Checks the values that the loaded printer list yields, read back as IPrintable objects. Each
 * line of the printer file is one printer, on the port given by the line's position. Load rewrites
 * the file and reloads the shared CspStat list, so each call sees only the lines it passes.
 * LoadModels varies only the model code.
 */
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

namespace PrinterInfo.Tests
{
    /// <summary>
    /// The rules that the listed values rest on, read through the CspStat stand-in.
    /// </summary>
    public class CxNativeTests
    {
        private static IPrintable[] Load(params string[] printers)
        {
            Printers.Attach(printers);
            CspStat.Instance.LoadCitizenPrinters();
            return CspStat.Instance.ToArray();
        }

        private static IPrintable[] LoadModels(params int[] models)
        {
            return Load(models.Select(model => model + " A F - 0 0 - 0 0 0 0 - 0").ToArray());
        }

        [Fact]
        public void TwoThreadsReadingTheListBeforeItExistsGetTheSameList()
        {
            // The fields are found by name, so renaming instance or syncRoot in CspStat breaks
            // this test.
            FieldInfo instance = typeof(CspStat).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
            object syncRoot = typeof(CspStat).GetField("syncRoot", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            CspStat mine, other = null;
            Thread thread = new Thread(() => other = CspStat.Instance);
            lock (syncRoot)
            {
                instance.SetValue(null, null);
                thread.Start();
                // The other thread has found no list and waits for the lock.
                while ((thread.ThreadState & ThreadState.WaitSleepJoin) == 0)
                    Thread.Sleep(10);
                // Runs the creation while the lock is held. The other thread then enters, finds
                // the list already made and must return that one rather than make a second.
                mine = CspStat.Instance;
            }
            thread.Join();
            Assert.Same(mine, other);
        }

        [Theory]
        [InlineData(0x80000000u, "System error")]
        [InlineData(0x00010001u, "OK")]
        [InlineData(0x00010040u, "Motor cooling")]
        [InlineData(0x00010003u, "System error")]
        [InlineData(0x00080001u, "System error")]
        [InlineData(0x00020002u, "Paper jam")]
        [InlineData(0x002000B1u, "Duplex unit: cutter error")]
        [InlineData(0x00040010u, "Hardware error")]
        [InlineData(0x00100002u, "Firmware update: writing")]
        [InlineData(0x00140002u, "Hardware error")]
        [InlineData(0x00000000u, "System error")]
        public void StatusWordsShowTheirGroupsText(uint status, string text)
        {
            // Several unlike words share one text: zero, 0x80000000, 0x00010003 and 0x00080001 all
            // expect System error.
            Assert.Equal(text, Cx_Native.ConvertToLocalStatus(status));
        }

        [Fact]
        public void EachSupportedModelCodeAddsOneDeviceOnItsPort()
        {
            // The library reports at most eight printers at once.
            Assert.Equal(new[] { "CV-01", "CW-02", "DS40-03", "DS80-04", "RX-05", "CW02-06" },
                LoadModels(0, 1, 2, 3, 4, 5, 6, 7).Select(printer => printer.Name));
            // The port is the line's position, not a count of devices. Codes 9, 10 and 99 add
            // nothing but still take positions 1, 2 and 5, so DS620 lands on 03.
            Assert.Equal(new[] { "DS80DX-00", "DS620-03", "DS820-04" },
                LoadModels(8, 9, 10, 20, 30, 99).Select(printer => printer.Name));
        }

        [Fact]
        public void TowerPrintersAreKnownByTheirFirmware()
        {
            // Tower status needs both the model and the firmware. DS40 with DS40M1 is true but
            // with DS40X1 false, DS80 with DS40M1 is false, and CV or DS820 is false even with
            // DS80M1.
            Assert.Equal(new[] { true, false, true, true, false, true, false, false },
                Load("3 A DS40M1 - 0 0 - 0 0 0 0 - 0", "3 A DS40X1 - 0 0 - 0 0 0 0 - 0", "20 A DS40M1 - 0 0 - 0 0 0 0 - 0",
                    "4 A DS80M1 - 0 0 - 0 0 0 0 - 0", "4 A DS40M1 - 0 0 - 0 0 0 0 - 0", "8 A DS80M1 D1 0 0 - 0 0 0 0 - 0",
                    "30 A DS80M1 - 0 0 - 0 0 0 0 - 0", "1 A DS80M1 - 0 0 - 0 0 0 0 - 0")
                .Select(printer => printer.isTowerPrinter));
        }

        [Fact]
        public void TheDuplexFirmwareFollowsThePrinterFirmwareOrShowsUnknown()
        {
            Assert.Equal(new[] { "DS80M1 / D2", "DS80M1 / Unknown" },
                Load("8 A DS80M1 D2 0 0 - 0 0 0 0 - 0", "8 A DS80M1 - 0 0 - 0 0 0 0 - 0").Select(printer => printer.Firmware));
        }

        [Fact]
        public void MediaShowsItsTextAndTheCounterLessTheModelsOffset()
        {
            IPrintable[] printers = Load("1 A F - 0 0 200 0 0 0 700 - 0", "20 A F - 0 0 999 0 0 0 700 - 0", "30 A F - 0 0 - 0 0 0 700 - 0");
            // CV shows media code 200 as L and takes 50 off its counter, so 700 becomes 650. DS620
            // shows the unmapped code 999 as its number, DS820 shows Unknown for a dash, and both
            // keep 700.
            Assert.Equal(new[] { "L", "999", "Unknown" }, printers.Select(printer => printer.MediaType));
            Assert.Equal(new[] { "650", "700", "700" }, printers.Select(printer => printer.MediaRemaining));
            Assert.Equal("Unknown", printers[0].CVD);
        }
    }
}

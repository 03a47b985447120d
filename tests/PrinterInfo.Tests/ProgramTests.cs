/*
 * Runs the program's user paths the way Program.Main starts them: on a separate single-threaded
 * apartment thread with its own message loop, acting from the disclaimer's Shown event. Most tests
 * write the printer file with Printers.Attach, accept the disclaimer, read the grid's cells as
 * strings and close the window. A test passes only if the message loop then ends. The language
 * test instead changes the thread's culture and writes a German file into the real Languages
 * folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PrinterInfo.Tests
{
    /// <summary>
    /// The jobs as a user runs them, through the disclaimer and the main window.
    /// </summary>
    public class ProgramTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // Nested controls are searched too, and Single throws unless exactly one control has
            // the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs the program as Program.Main does, lets the user act once the disclaimer shows,
        /// and tells whether the program then ended (within ten seconds).
        /// </summary>
        private static bool ProgramEnds(Action<dDisclaimer> user)
        {
            bool ended = false;
            Thread thread = new Thread(() =>
            {
                dDisclaimer disclaimer = new dDisclaimer();
                // Acting on Shown means the disclaimer is on screen and its message loop is
                // running before any click.
                disclaimer.Shown += (sender, e) => user(disclaimer);
                Application.Run(disclaimer);
                ended = true;
            });
            // A background thread cannot keep the test process alive if the loop never ends. Join
            // then gives up after ten seconds, and ended stays false.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join(10000);
            return ended;
        }

        private static PrinterInfo Accept(dDisclaimer disclaimer)
        {
            Find<Button>(disclaimer, "btnYES").PerformClick();
            // Exactly one visible PrinterInfo window must be open after Yes, or Single throws.
            return Application.OpenForms.OfType<PrinterInfo>().Single(window => window.Visible);
        }

        private static string[][] Rows(PrinterInfo window)
        {
            DataGridView grid = Find<DataGridView>(window, "dgvPrinters");
            // Every cell must hold a value, because a null Value would throw at ToString.
            return grid.Rows.Cast<DataGridViewRow>()
                .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value.ToString()).ToArray())
                .ToArray();
        }

        [Fact]
        public void StartShowsTheDisclaimerInTheLanguageOfTheUser()
        {
            string german = Path.Combine(UIConverter.Instance.BaseDir.FullName, "PrinterInfo.de.lang");
            File.WriteAllLines(german, new[] { "[PrinterInfo]", "Warning=WARNUNG", "Yes=JA" });
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-AT has no file of its own, so its texts come from the German file through the
            // parent culture. Keys missing from that file, such as the disclaimer text and No,
            // keep their default English.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-AT");
            try
            {
                using (dDisclaimer disclaimer = new dDisclaimer())
                {
                    Assert.StartsWith("PrinterInfo ", disclaimer.Text);
                    Assert.NotNull(disclaimer.Icon);
                    Assert.Equal("WARNUNG", Find<Label>(disclaimer, "lblWarning").Text);
                    Assert.Equal("JA", Find<Button>(disclaimer, "btnYES").Text);
                    Assert.Equal("This application should never be used while the system is printing.", Find<Label>(disclaimer, "lblDisclaimer").Text);
                    Assert.Equal("NO", Find<Button>(disclaimer, "btnNO").Text);
                }
            }
            finally
            {
                // Restored in finally so that a failing assertion cannot leave the culture or the
                // German file behind for other tests.
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(german);
            }
        }

        [Fact]
        public void NoEndsTheProgram()
        {
            Assert.True(ProgramEnds(disclaimer => Find<Button>(disclaimer, "btnNO").PerformClick()));
        }

        [Fact]
        public void YesListsEverySupportedPrinter()
        {
            Printers.Attach(
                "1 CV0001 CV1.05 - 300 300 200 1520 10 2 650 1.2 0x00010001",
                "7 XX0007 X1.00 - 300 300 100 0 0 0 0 - 0x00010001",
                "8 DS80D0044 DS80M2.20 - 300 600 500 1204 7 3 100 1.40 0x00020001",
                "3 - - - 300 300 200 10 0 0 100 - 0x00010001");
            bool hidden = false;
            string[][] rows = null;
            string header = null;
            Assert.True(ProgramEnds(disclaimer =>
            {
                PrinterInfo window = Accept(disclaimer);
                // Read right after Accept: Yes must hide the disclaimer, not close it.
                hidden = !disclaimer.Visible;
                rows = Rows(window);
                header = Find<DataGridView>(window, "dgvPrinters").Columns["SerialNumber"].HeaderText;
                window.Close();
            }));
            Assert.True(hidden);
            // Model 7 gets no row, and ports 0, 2 and 3 are the lines' positions. Media counters
            // 650 and 100 show 600 and 50, and the dash for duplex firmware shows Unknown.
            Assert.Equal(new[]
            {
                new[] { "CV-00", "CV0001", "CV1.05", "0", "300x300", "L", "CV", "1520", "10", "2", "300", "300", "False", "1.2", "OK", "600" },
                new[] { "DS80DX-02", "DS80D0044", "DS80M2.20 / Unknown", "2", "300x600", "8x10", "DS80Duplex", "1204", "7", "3", "300", "600", "True", "1.40", "Cover open", "50" },
                // A printer that reports no serial number or firmware, as one offline does.
                new[] { "DS40-03", "", "", "3", "300x300", "L", "DS40", "10", "0", "0", "300", "300", "False", "Unknown", "OK", "50" },
            }, rows);
            Assert.Equal("Serial number", header);
        }

        [Fact]
        public void RefreshShowsThePrintersAsTheyAreNow()
        {
            Printers.Attach("3 DS40A DS40M1.0 - 300 300 200 10 0 0 100 - 0x00010001");
            string[][] rows = null;
            Assert.True(ProgramEnds(disclaimer =>
            {
                PrinterInfo window = Accept(disclaimer);
                // The file changes while the window is open, so the click checks that Refresh
                // reads it again. A single row afterwards shows that the old row was cleared, and
                // the counter of 90 shows 40.
                Printers.Attach("3 DS40A DS40M1.0 - 300 300 200 11 0 0 90 - 0x00010008");
                Find<Button>(window, "btnRefresh").PerformClick();
                rows = Rows(window);
                window.Close();
            }));
            Assert.Single(rows);
            Assert.Equal(new[] { "11", "Paper out", "40" }, new[] { rows[0][7], rows[0][14], rows[0][15] });
        }

        [Fact]
        public void ClosingTheMainWindowEndsTheProgram()
        {
            // With no lines, the main window opens on an empty list.
            Printers.Attach();
            Assert.True(ProgramEnds(disclaimer => Accept(disclaimer).Close()));
        }
    }
}

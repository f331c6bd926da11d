/*
 * Runs xUnit tests of FisRaporTip and garleniaRepository against a live PostgreSQL database,
 * reseeding its four tables before each test and closing every open form after it. The tests run
 * one at a time because they share the database, the static connection string and the log file.
 * Rapor drives the dialog the way a user would: it picks a report, clicks the button and pumps
 * messages until the background work ends, then reads the preview form's lines. Barcodes takes the
 * second column of those lines, past the title.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Npgsql;
using RalreMex.Common;
using RalreMex.Common.Shared;
using RalreMex.Data.Model.Model;
using RalreMex.Forms.Receipt;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalreMex.Tests
{
    /// <summary>
    /// Against the database of src/App.config, with db/garlenia.sql loaded: specs 1 O2 and 2 N2;
    /// type 15 fiches 1 (10 Jan: T1 O2, T2 N2) and 2 (12 Jan: T3 O2) in the period, type 14 fiche
    /// 3 (11 Jan: T4) and type 15 fiches 4 (9 Jan: T5) and 5 (13 Jan: T6) outside it.
    /// </summary>
    public class FisRaporTipTests : IDisposable
    {
        /// <summary>
        /// Dt1 carries a noon time to show that the time is dropped: fiche 1, dated 10 Jan, still
        /// falls in the period.
        /// </summary>
        static readonly DateTime Dt1 = new DateTime(2026, 1, 10, 12, 0, 0), Dt2 = new DateTime(2026, 1, 12);

        public FisRaporTipTests()
        {
            using (var con = new NpgsqlConnection(garleniaRepository.ConnectionString))
            {
                con.Open();
                // RESTART IDENTITY makes the IDs start at 1, so the literal SPECID, FICHEID and
                // STOCKID values below match the rows in insert order.
                new NpgsqlCommand("TRUNCATE MAINSTOCK_SPEC, BARCODESTOCK, FICHES, FICHELINES RESTART IDENTITY;" +
                    "INSERT INTO MAINSTOCK_SPEC (SPEC, KINDID) VALUES ('O2', 1), ('N2', 2);" +
                    "INSERT INTO BARCODESTOCK (BARCODE, SPECID) VALUES ('T1', 1), ('T2', 2), ('T3', 1), ('T4', 1), ('T5', 1), ('T6', 1);" +
                    "INSERT INTO FICHES (TRCODE, DATE_) VALUES (15, '2026-01-10'), (15, '2026-01-12'), (14, '2026-01-11'), (15, '2026-01-09'), (15, '2026-01-13');" +
                    "INSERT INTO FICHELINES (FICHEID, STOCKID) VALUES (1, 1), (1, 2), (2, 3), (3, 4), (4, 5), (5, 6)", con).ExecuteNonQuery();
            }
            // Gives the test thread a WinForms context, so a background worker started from the
            // form posts its completion back to this thread, where Application.DoEvents runs it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            // ToList copies the collection first, because closing a form removes it from OpenForms
            // during the loop.
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
        }

        static FisRaporTip Open(GridView g = null)
        {
            // g stays null unless a test needs the screen report; fis is left unset.
            var f = new FisRaporTip { dt1 = Dt1, dt2 = Dt2, g = g };
            f.Show();
            return f;
        }

        /// <summary>
        /// Picks the report, clicks Rapor, waits for the worker; returns the preview's lines.
        /// </summary>
        static string[] Rapor(FisRaporTip f, int index, string previewName)
        {
            ((ComboBox)f.Controls.Find("comboRapor", true)[0]).SelectedIndex = index;
            var btn = (Button)f.Controls.Find("btnRapor", true)[0];
            btn.PerformClick();
            // The click must leave the button reading Rapor for index 0 and Hazırlanıyor for the
            // other reports, whose work goes on in the background.
            Assert.Equal(index == 0 ? "Rapor" : "Hazırlanıyor", btn.Text);
            // Pumps messages until the button is enabled again or 30 seconds pass; on a timeout
            // the next assert fails.
            for (var end = DateTime.Now.AddSeconds(30); !btn.Enabled && DateTime.Now < end;)
                Application.DoEvents();
            Assert.Equal("Rapor", btn.Text);
            // LastOrDefault takes the newest preview with that name; the result is null when the
            // report failed and no preview opened.
            var preview = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Name == previewName);
            return preview == null ? null : ((ListBox)preview.Controls[0]).Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Skip(1) drops the title line; column 1 is the barcode, after the date.
        /// </summary>
        static string[] Barcodes(string[] lines) => lines.Skip(1).Select(x => x.Split('\t')[1]).ToArray();

        [Fact]
        public void Load_fills_spec_lookup()
        {
            var f = Open();
            // The lookup lists the null text first, then the specs by name, so N2 comes before O2
            // even though O2 has ID 1.
            Assert.Equal(new[] { "Gerekiyor ise Özellik Seçiniz", "N2", "O2" }, f.lookStokSpec.Items.Cast<object>().Select(f.lookStokSpec.GetItemText));
            Assert.Null(f.lookStokSpec.EditValue);
        }

        [Fact]
        public void GetFillReport_keeps_type_period_and_fiche()
        {
            var repo = new garleniaRepository();
            // Fiches 4 and 5 fall on 9 and 13 Jan, just outside the period, and fiche 3 is type
            // 14, so only fiches 1 and 2 remain.
            var lines = repo.GetFillReport(15, Dt1, Dt2, null);
            Assert.Equal(new[] { "T1", "T2", "T3" }, lines.Select(x => x.BARCODESTOCK.BARCODE));
            Assert.Equal(new[] { "O2", "N2", "O2" }, lines.Select(x => x.BARCODESTOCK.MAINSTOCK_SPEC.SPEC));
            // Type 14 keeps only fiche 3, and naming fiche 2 keeps only its T3.
            Assert.Equal(new[] { "T4" }, repo.GetFillReport(14, Dt1, Dt2, null).Select(x => x.BARCODESTOCK.BARCODE));
            Assert.Equal(new[] { "T3" }, repo.GetFillReport(15, Dt1, Dt2, new FICHES { ID = 2 }).Select(x => x.BARCODESTOCK.BARCODE));
        }

        [Fact]
        public void Unreachable_database_is_logged_and_dialog_stays_open()
        {
            var saved = garleniaRepository.ConnectionString;
            // This form first runs a report while the database is reachable, so the later failure
            // is a fresh one.
            var earlier = Open();
            Rapor(earlier, 1, "DolumSonkontrol");
            Application.OpenForms["DolumSonkontrol"].Close();
            // Nothing is expected to listen on port 1, so opening a connection fails.
            garleniaRepository.ConnectionString = "Host=localhost;Port=1;Database=garlenia";
            try
            {
                // Deletes the log so that only this test's entries are read.
                File.Delete(Logger.FileName);
                // The form loaded before the outage fails in the report worker, and the one opened
                // after it also fails in Load, which leaves only the null text in its lookup.
                Assert.Null(Rapor(earlier, 1, "DolumSonkontrol"));
                var f = Open();
                Assert.Null(Rapor(f, 1, "DolumSonkontrol"));
                Assert.True(f.Visible);
                Assert.Single(f.lookStokSpec.Items);
                var log = File.ReadAllText(Logger.FileName);
                // Each entry shows the form and then the method, the order logOperator writes them
                // in.
                Assert.Contains("FisRaporTip FisRaporTip_Load", log);
                Assert.Contains("FisRaporTip backgroundWorkerLoad_DoWork", log);
            }
            finally
            {
                // Restored in finally, since the static string would otherwise break every later
                // test.
                garleniaRepository.ConnectionString = saved;
            }
        }

        [Fact]
        public void Ekran_raporu_previews_grid_rows()
        {
            // The grid rows are anonymous objects, and the stub preview joins their property
            // values with tabs.
            var grid = new GridControl { DataSource = new[] { new { BARCODE = "T1", SPEC = "O2" }, new { BARCODE = "T3", SPEC = "O2" } } };
            grid.MainView = new GridView(grid);
            Assert.Equal(new[] { "T1\tO2", "T3\tO2" }, Rapor(Open(grid.MainView), 0, "GridView"));
        }

        [Fact]
        public void Reports_1_to_4_preview_period_lines_under_their_title()
        {
            var f = Open();
            var combo = (ComboBox)f.Controls.Find("comboRapor", true)[0];
            // Combo items 2 and 4 both open TupDolumRaporuMED.
            var names = new[] { "DolumSonkontrol", "TupDolumRaporuMED", "DolumSureciRaporu", "TupDolumRaporuMED" };
            for (var i = 1; i <= 4; i++)
            {
                var lines = Rapor(f, i, names[i - 1]);
                // The title line must equal the text of the chosen combo item.
                Assert.Equal(combo.Items[i], lines[0]);
                Assert.Equal(new[] { "T1", "T2", "T3" }, Barcodes(lines));
            }
        }

        [Fact]
        public void Picked_spec_keeps_its_lines()
        {
            var f = Open();
            // Index 2 is O2, after the null text and N2, so EditValue is its ID 1, and of the
            // period's lines only T1 and T3 are O2.
            f.lookStokSpec.SelectedIndex = 2;
            Assert.Equal(1, f.lookStokSpec.EditValue);
            Assert.Equal(new[] { "T1", "T3" }, Barcodes(Rapor(f, 1, "DolumSonkontrol")));
        }
    }
}

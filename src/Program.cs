/*
 * Builds the fill report of fiche type 15 for a period and fiche taken from the command line, puts
 * its barcodes and specs in a grid, and opens FisRaporTip on that period, fiche and grid view.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RalreMex.Common;
using RalreMex.Data.Model.Model;
using RalreMex.Forms.Receipt;

namespace RalreMex
{
    static class Program
    {
        /// <summary>
        /// Arguments: [dt1 dt2 (yyyy-MM-dd) [fiche ID]]; without them the last 30 days, all fiches.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            DateTime Day(string s) => DateTime.ParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            var dt2 = args.Length > 1 ? Day(args[1]) : DateTime.Now;
            // A single argument is ignored and the defaults apply: dt2 is now and dt1 thirty days
            // before it, so 2026-01-12 gives 2025-12-13.
            var dt1 = args.Length > 1 ? Day(args[0]) : dt2.AddDays(-30);
            var fis = args.Length > 2 ? new FICHES { ID = int.Parse(args[2]) } : null;
            // The query runs here, before the form opens, and only barcode and spec go into the
            // anonymous grid rows.
            var grid = new GridControl { DataSource = new garleniaRepository().GetFillReport(15, dt1, dt2, fis).Select(x => new { x.BARCODESTOCK.BARCODE, x.BARCODESTOCK.MAINSTOCK_SPEC.SPEC }).ToList() };
            grid.MainView = new GridView(grid);
            Application.Run(new FisRaporTip { dt1 = dt1, dt2 = dt2, fis = fis, g = grid.MainView });
        }
    }
}

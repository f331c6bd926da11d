/*
 * Lets the user pick one of five report types and optionally a stock spec, then prints either the
 * caller's grid or a fill report. The caller sets dt1, dt2, fis and g before the button is
 * pressed. For fill reports, the click starts backgroundWorkerLoad: DoWork fetches rows into
 * fisler off the UI thread, then RunWorkerCompleted filters them by spec and builds the report for
 * the combo index. The button stays disabled from the click until that handler's finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using RalreMex.Common.Shared;
using RalreMex.Data.Model;
using RalreMex.Data.Model.Model;
using RalreMex.Forms.Reports.DolumDetaylari;

namespace RalreMex.Forms.Receipt
{
    public partial class FisRaporTip : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Date range passed unchanged to GetFillReport; it must be set before the report button is
        /// used.
        /// </summary>
        public DateTime dt1, dt2;
        public FICHES fis;
        private logOperator logop = new logOperator();
        /// <summary>
        /// Grid printed for the screen report; when it is null, choosing index 0 does nothing.
        /// </summary>
        public GridView g;
        /// <summary>
        /// Written by DoWork on the worker thread and read by RunWorkerCompleted afterwards; null
        /// means the load failed.
        /// </summary>
        private List<FICHELINES> fisler;

        public FisRaporTip()
        {
            InitializeComponent();
        }

        private void FisRaporTip_Load(object sender, EventArgs e)
        {
            try
            {
                var repo = new RalreMex.Common.garleniaRepository();
                // Replaces the designer's type-only source with the loaded specs, whose ID is the
                // lookup's value member. On failure the error is logged and the lookup has nothing
                // to pick.
                mAINSTOCK_SPECBindingSource.DataSource = repo.GetMainStokSPEC();
            }
            catch (Exception exs)
            {
                Logger.AddLog(exs);
                logop.DataErors(exs.Message + "\n" + exs.StackTrace, "FisRaporTip_Load", "object", Name);
            }
        }

        private void btnRapor_Click(object sender, EventArgs e)
        {
            // Index 0 prints the grid directly; indices 1 to 4 share the same background load and
            // differ only in the report built afterwards.
            if (comboRapor.SelectedIndex == 0 && g != null)
            {
                //> Ekran Raporu
                g.ShowRibbonPrintPreview();
            }
            else if (comboRapor.SelectedIndex == 1)
            {
                //> Dolum Detayları
                btnRapor.Enabled = false;
                // The button is disabled first so a second click cannot call RunWorkerAsync while
                // the worker is busy, which would throw.
                btnRapor.Text = "Hazırlanıyor";
                backgroundWorkerLoad.RunWorkerAsync();
            }
            else if (comboRapor.SelectedIndex == 2)
            {
                //> Dolum Detayları
                btnRapor.Enabled = false;
                btnRapor.Text = "Hazırlanıyor";
                backgroundWorkerLoad.RunWorkerAsync();
            }
            else if (comboRapor.SelectedIndex == 3)
            {
                //> Dolum Detayları
                btnRapor.Enabled = false;
                btnRapor.Text = "Hazırlanıyor";
                backgroundWorkerLoad.RunWorkerAsync();
            }
            else if (comboRapor.SelectedIndex == 4)
            {
                //> Dolum Detayları
                btnRapor.Enabled = false;
                btnRapor.Text = "Hazırlanıyor";
                backgroundWorkerLoad.RunWorkerAsync();
            }
        }

        private void backgroundWorkerLoad_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                var repo = new RalreMex.Common.garleniaRepository();
                // Runs off the UI thread, so only fields are read here and no control is touched.
                fisler = repo.GetFillReport(15, dt1, dt2, fis);
            }
            catch (Exception exs)
            {
                Logger.AddLog(exs);
                logop.DataErors(exs.Message + "\n" + exs.StackTrace, "backgroundWorkerLoad_DoWork", "object", Name);
                // Clearing the list on failure tells the completion handler to skip the report.
                fisler = null;
            }
        }

        private void backgroundWorkerLoad_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A failed load leaves no list, and no report is shown.
                if (fisler == null)
                    return;

                // EditValue holds the selected spec's ID and is null when nothing is picked, so
                // filtering happens only after a choice; picking spec 7 keeps only lines whose
                // barcode stock has spec ID 7.
                if (lookStokSpec.EditValue is int)
                    fisler = fisler.Where(x => x.BARCODESTOCK.MAINSTOCK_SPEC.ID == (int)lookStokSpec.EditValue).ToList();

                // Indices 2 and 4 both build TupDolumRaporuMED; only the title taken from the
                // combo text differs.
                if (comboRapor.SelectedIndex == 1)
                {
                    var raporD = new DolumSonkontrol();
                    raporD.DataSource = fisler;
                    raporD.bindingSource1.DataSource = fisler;
                    raporD.lblTitle.Text = comboRapor.Text;
                    raporD.CreateDocument();
                    raporD.ShowRibbonPreview();
                }
                else if (comboRapor.SelectedIndex == 2)
                {
                    var raporD = new TupDolumRaporuMED();
                    raporD.DataSource = fisler;
                    raporD.bindingSource1.DataSource = fisler;
                    raporD.lblTitle.Text = comboRapor.Text;
                    raporD.CreateDocument();
                    raporD.ShowRibbonPreview();
                }
                else if (comboRapor.SelectedIndex == 3)
                {
                    var raporD = new DolumSureciRaporu();
                    raporD.DataSource = fisler;
                    raporD.bindingSource1.DataSource = fisler;
                    raporD.lblTitle.Text = comboRapor.Text;
                    raporD.CreateDocument();
                    raporD.ShowRibbonPreview();
                }
                else if (comboRapor.SelectedIndex == 4)
                {
                    var raporD = new TupDolumRaporuMED();
                    raporD.DataSource = fisler;
                    raporD.bindingSource1.DataSource = fisler;
                    raporD.lblTitle.Text = comboRapor.Text;
                    raporD.CreateDocument();
                    raporD.ShowRibbonPreview();
                }
            }
            catch (Exception exs)
            {
                Logger.AddLog(exs);
                logop.DataErors(exs.Message + "\n" + exs.StackTrace, "backgroundWorkerLoad_RunWorkerCompleted", "object", Name);
            }
            finally
            {
                // The button is restored after the chosen preview, or after a failed load.
                btnRapor.Enabled = true;
                btnRapor.Text = "Rapor";
            }
        }
    }
}

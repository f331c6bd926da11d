/*
 * Lays out a report with a title header and one detail line per row, binding the date, the barcode
 * and the spec by their field paths. The two subclasses reuse the layout unchanged and differ only
 * in their type names.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace RalreMex.Forms.Reports.DolumDetaylari
{
    /// <summary>
    /// The fill lines under the title: date, cylinder barcode and spec.
    /// </summary>
    public class DolumSonkontrol : XtraReport
    {
        /// <summary>
        /// Public, so the caller can set the rows and the title text before the document is
        /// created.
        /// </summary>
        public BindingSource bindingSource1 = new BindingSource();
        public XRLabel lblTitle = new XRLabel();

        public DolumSonkontrol()
        {
            DataSource = bindingSource1;
            Bands.Add(new ReportHeaderBand { Controls = { lblTitle } });
            Bands.Add(new DetailBand { Controls = { new XRLabel { Text = "[DATE_]" }, new XRLabel { Text = "[BARCODESTOCK.BARCODE]" }, new XRLabel { Text = "[BARCODESTOCK.MAINSTOCK_SPEC.SPEC]" } } });
        }
    }

    /// <summary>
    /// Shares the whole layout; only the type name tells it apart, for instance as the preview
    /// form's name.
    /// </summary>
    public class TupDolumRaporuMED : DolumSonkontrol
    {
    }

    public class DolumSureciRaporu : DolumSonkontrol
    {
    }
}

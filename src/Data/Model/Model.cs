using System;

namespace RalreMex.Data.Model.Model
{
    public class MAINSTOCK_SPEC
    {
        public int ID { get; set; }
        public string SPEC { get; set; }
        public int KINDID { get; set; }
    }

    /// <summary>
    /// A cylinder.
    /// </summary>
    public class BARCODESTOCK
    {
        public string BARCODE { get; set; }
        public MAINSTOCK_SPEC MAINSTOCK_SPEC { get; set; }
    }

    public class FICHES
    {
        public int ID { get; set; }
    }

    /// <summary>
    /// A fill line: the cylinder filled and its fiche's date.
    /// </summary>
    public class FICHELINES
    {
        public DateTime DATE_ { get; set; }
        public BARCODESTOCK BARCODESTOCK { get; set; }
    }
}

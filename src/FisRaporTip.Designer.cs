namespace RalreMex.Forms.Receipt
{
    partial class FisRaporTip
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FisRaporTip));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lookStokSpec = new DevExpress.XtraEditors.LookUpEdit();
            this.comboRapor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnRapor = new DevExpress.XtraEditors.SimpleButton();
            this.backgroundWorkerLoad = new System.ComponentModel.BackgroundWorker();
            this.mAINSTOCK_SPECBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookStokSpec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRapor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAINSTOCK_SPECBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lookStokSpec);
            this.groupControl1.Controls.Add(this.comboRapor);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(551, 89);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Raporlar";
            // 
            // lookStokSpec
            // 
            this.lookStokSpec.Location = new System.Drawing.Point(5, 61);
            this.lookStokSpec.Name = "lookStokSpec";
            this.lookStokSpec.Properties.Appearance.BackColor = System.Drawing.Color.LawnGreen;
            this.lookStokSpec.Properties.Appearance.Options.UseBackColor = true;
            this.lookStokSpec.Properties.AppearanceFocused.BackColor = System.Drawing.Color.Black;
            this.lookStokSpec.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.White;
            this.lookStokSpec.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.lookStokSpec.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.lookStokSpec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookStokSpec.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SPEC", "Özellik"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("KINDID", "Tür")});
            this.lookStokSpec.Properties.DataSource = this.mAINSTOCK_SPECBindingSource;
            this.lookStokSpec.Properties.DisplayMember = "SPEC";
            this.lookStokSpec.Properties.NullText = "Gerekiyor ise Özellik Seçiniz";
            this.lookStokSpec.Properties.ValueMember = "ID";
            this.lookStokSpec.Size = new System.Drawing.Size(541, 20);
            this.lookStokSpec.TabIndex = 1;
            // 
            // comboRapor
            // 
            this.comboRapor.EditValue = "EKRAN RAPORU";
            this.comboRapor.Location = new System.Drawing.Point(5, 35);
            this.comboRapor.Name = "comboRapor";
            this.comboRapor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboRapor.Properties.Items.AddRange(new object[] {
            "EKRAN RAPORU",
            "TÜP DOLUM VE SON KONTROL RAPORU",
            "MEDİKAL OKSİJEN TÜP DOLUM RAPORU",
            "MEDİKAL OKSİJEN DOLUM SÜRECİ ÖNCESİ VE SONRASI FAALİYETLERİNİ İZLEME FORMU",
            "TEKNİK GAZLAR TÜP DOLUM RAPORU"});
            this.comboRapor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboRapor.Size = new System.Drawing.Size(541, 20);
            this.comboRapor.TabIndex = 0;
            // 
            // btnRapor
            // 
            this.btnRapor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnRapor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnRapor.ImageOptions.SvgImage")));
            this.btnRapor.Location = new System.Drawing.Point(0, 107);
            this.btnRapor.Name = "btnRapor";
            this.btnRapor.Size = new System.Drawing.Size(571, 29);
            this.btnRapor.TabIndex = 1;
            this.btnRapor.Text = "Rapor";
            this.btnRapor.Click += new System.EventHandler(this.btnRapor_Click);
            // 
            // backgroundWorkerLoad
            // 
            this.backgroundWorkerLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLoad_DoWork);
            this.backgroundWorkerLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLoad_RunWorkerCompleted);
            // 
            // mAINSTOCK_SPECBindingSource
            // 
            this.mAINSTOCK_SPECBindingSource.DataSource = typeof(RalreMex.Data.Model.Model.MAINSTOCK_SPEC);
            // 
            // FisRaporTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 136);
            this.Controls.Add(this.btnRapor);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FisRaporTip";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rapor Tipi";
            this.Load += new System.EventHandler(this.FisRaporTip_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lookStokSpec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRapor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAINSTOCK_SPECBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboRapor;
        private DevExpress.XtraEditors.SimpleButton btnRapor;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLoad;
        public DevExpress.XtraEditors.LookUpEdit lookStokSpec;
        private System.Windows.Forms.BindingSource mAINSTOCK_SPECBindingSource;
    }
}

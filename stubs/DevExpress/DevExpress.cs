// Stand-in for the DevExpress WinForms suite, which no registry here serves: only the members
// that RalreMex calls, built on System.Windows.Forms. A preview is a plain list of rendered lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress
{
    internal class PreviewForm : Form
    {
        public PreviewForm(string name, string title, IEnumerable<string> lines)
        {
            Name = name;
            Text = title;
            Width = 800;
            var list = new ListBox { Dock = DockStyle.Fill };
            list.Items.AddRange(lines.ToArray());
            Controls.Add(list);
            Show();
        }
    }
}

namespace DevExpress.Utils.Svg
{
    [TypeConverter(typeof(SvgImageConverter))]
    public class SvgImage
    {
    }

    internal class SvgImageConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(byte[]);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Every byte array gives an empty SvgImage in this stub; DevExpress reads the SVG
            // image from the bytes.
            return new SvgImage();
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public enum TextEditStyles { Standard, HideTextEditor }

    public class EditorButton
    {
        /// <summary>
        /// The kind is dropped in this stub, while DevExpress keeps it as the button's Kind.
        /// </summary>
        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class LookUpColumnInfo
    {
        /// <summary>
        /// Field name and caption are dropped here; DevExpress stores them as FieldName and Caption
        /// and shows such columns in the drop-down.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption)
        {
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SimpleButton : Button
    {
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }

    public class ImageOptions
    {
        public Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    /// <summary>
    /// The editor is its own Properties; the designer's EditValue is the item chosen on open.
    /// </summary>
    public class ComboBoxEdit : ComboBox, ISupportInitialize
    {
        public ComboBoxEdit Properties => this;
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public object EditValue { get; set; }

        public TextEditStyles TextEditStyle
        {
            set { DropDownStyle = value == TextEditStyles.HideTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            SelectedItem = EditValue;
        }
    }

    /// <summary>
    /// Lists NullText, then the rows of DataSource by DisplayMember; EditValue is the picked row's
    /// ValueMember, null while NullText is picked.
    /// </summary>
    public class LookUpEdit : ComboBox, ISupportInitialize
    {
        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public LookUpEdit Properties => this;
        public new BindingSource DataSource { get; set; }
        public string NullText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();

        public object EditValue
        {
            // Read-only in this stub; in DevExpress EditValue can also be set, which selects the
            // row with that value.
            get { return SelectedIndex > 0 ? TypeDescriptor.GetProperties(SelectedItem)[ValueMember].GetValue(SelectedItem) : null; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            // Only the back colour is applied here; the fore colour and AppearanceFocused are
            // ignored, though DevExpress applies them.
            if (Appearance.Options.UseBackColor)
                BackColor = Appearance.BackColor;
            DataSource.ListChanged += (s, e) => FillItems();
            FillItems();
        }

        private void FillItems()
        {
            Items.Clear();
            // NullText becomes a real first item here; DevExpress shows it as text while EditValue
            // is null, not as a row.
            Items.Add(NullText);
            foreach (var row in DataSource)
                Items.Add(row);
            SelectedIndex = 0;
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridControl
    {
        public object DataSource { get; set; }
        public Views.Grid.GridView MainView { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView
    {
        private readonly GridControl grid;

        public GridView(GridControl grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// A line a row of the grid, its public property values as the columns.
        /// </summary>
        public void ShowRibbonPrintPreview()
        {
            var rows = ((IEnumerable)grid.DataSource).Cast<object>();
            new PreviewForm("GridView", "Preview", rows.Select(r => string.Join("\t", TypeDescriptor.GetProperties(r).Cast<PropertyDescriptor>().Select(p => p.GetValue(r)))));
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// A "[FIELD.PATH]" in the text shows that field of the row being printed.
    /// </summary>
    public class XRLabel
    {
        public string Text { get; set; }
    }

    public class Band
    {
        public List<XRLabel> Controls { get; } = new List<XRLabel>();
    }

    public class ReportHeaderBand : Band
    {
    }

    public class DetailBand : Band
    {
    }

    public class XtraReport
    {
        private readonly List<string> document = new List<string>();

        public object DataSource { get; set; }
        public List<Band> Bands { get; } = new List<Band>();

        /// <summary>
        /// Prints each band once, the detail band once a row of DataSource.
        /// </summary>
        public void CreateDocument()
        {
            document.Clear();
            foreach (var band in Bands)
                foreach (var row in band is DetailBand ? ((IEnumerable)DataSource).Cast<object>() : new object[] { null })
                    document.Add(string.Join("\t", band.Controls.Select(l => Regex.Replace(l.Text, @"\[([\w.]+)\]", m => Field(row, m.Groups[1].Value)))));
        }

        /// <summary>
        /// The preview is titled by the document's first line, the report's title.
        /// </summary>
        public void ShowRibbonPreview()
        {
            new PreviewForm(GetType().Name, document.FirstOrDefault(), document);
        }

        private static string Field(object row, string path)
        {
            foreach (var name in path.Split('.'))
                row = row?.GetType().GetProperty(name).GetValue(row);
            return Convert.ToString(row);
        }
    }
}

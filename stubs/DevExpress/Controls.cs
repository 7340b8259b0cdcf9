// Stand-in for the DevExpress XtraReports controls and bands (outside code, not rebuilt): only the members the
// client's reports call. They hold what the reports set; XtraReport writes them out as text.
namespace DevExpress.XtraReports.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI.BarCode;

    public class StyleUsing
    {
        public bool UseBackColor { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
    }

    public interface IXRControl
    {
        string Name { get; set; }
        float Dpi { get; set; }
        Point Location { get; set; }
        Size Size { get; set; }
        Font Font { get; set; }
        string Text { get; set; }
        TextAlignment TextAlignment { get; set; }
        BorderSide Borders { get; set; }
        float BorderWidth { get; set; }
        StyleUsing ParentStyleUsing { get; }
    }

    /// <summary>Child controls (or bands) of a control; adding one moves it from its former parent to the owner.</summary>
    public class XRControlCollection<T> : Collection<T> where T : XRControl
    {
        private readonly XRControl owner;
        public XRControlCollection(XRControl owner) { this.owner = owner; }
        public void AddRange(T[] items) { foreach (T item in items) Add(item); }

        protected override void InsertItem(int index, T item)
        {
            if (item.Parent != null && item.Parent != owner)
                item.Parent.Controls.Remove(item);
            item.Parent = owner;
            base.InsertItem(index, item);
        }
    }

    public class XRControlCollection : XRControlCollection<XRControl>
    {
        public XRControlCollection(XRControl owner) : base(owner) { }
    }

    public class XRControl : Component, IXRControl
    {
        public XRControl()
        {
            Controls = new XRControlCollection(this);
        }

        public string Name { get; set; }
        public float Dpi { get; set; } = 100F;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public virtual string Text { get; set; } = "";
        public TextAlignment TextAlignment { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; } = 1F;
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool Multiline { get; set; }
        public StyleUsing ParentStyleUsing { get; } = new StyleUsing();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public XRControlCollection Controls { get; }
        public XRControl Parent { get; internal set; }

        public event PrintEventHandler BeforePrint;

        internal bool RaiseBeforePrint()
        {
            PrintEventArgs e = new PrintEventArgs();
            BeforePrint?.Invoke(this, e);
            return !e.Cancel;
        }

        /// <summary>The text this control prints, once bound and computed.</summary>
        internal virtual string PrintedText() => Text;
    }

    public class XRLabel : XRControl
    {
        public XRSummary Summary { get; set; }
        public event TextFormatEventHandler SummaryCalculated;

        internal void RaiseSummaryCalculated(object value) => SummaryCalculated?.Invoke(this, new TextFormatEventArgs(value));
    }

    public class XRPanel : XRControl
    {
        internal override string PrintedText() => null;
    }

    public class XRLine : XRControl
    {
        public int LineWidth { get; set; } = 1;
        public DashStyle LineStyle { get; set; }
        /// <summary>
        /// DevExpress draws a line here; this stub prints the text ---- in its place.
        /// </summary>
        internal override string PrintedText() => "----";
    }

    public class XRPageInfo : XRControl
    {
        public string Format { get; set; }
        public PageInfo PageInfo { get; set; }

        /// <summary>The whole report is written as one page.</summary>
        internal override string PrintedText()
        {
            string format = string.IsNullOrEmpty(Format) ? "{0}" : Format;
            // DevExpress fills in the real page number and page count; this stub formats every
            // kind other than DateTime with 1 and 1, so "Page {0} of {1}" prints "Page 1 of 1".
            return PageInfo == PageInfo.DateTime ? string.Format(format, DateTime.Now) : string.Format(format, 1, 1);
        }
    }

    public class XRBarCode : XRControl
    {
        public float Module { get; set; }
        public int Padding { get; set; }
        public bool ShowText { get; set; } = true;
        public XRCode39Generator Symbology { get; set; }
        /// <summary>
        /// DevExpress draws the bar code; this stub prints [barcode] followed by the text instead.
        /// </summary>
        internal override string PrintedText() => "[barcode] " + Text;
    }

    public class XRPictureBox : XRControl
    {
        public string ImageUrl { get; set; }
        /// <summary>
        /// DevExpress draws the image from ImageUrl; this stub prints [picture] followed by the
        /// URL.
        /// </summary>
        internal override string PrintedText() => "[picture] " + ImageUrl;
    }

    /// <summary>Prints a Windows Forms control's text.</summary>
    public class WinControlContainer : XRControl
    {
        public System.Windows.Forms.Control WinControl { get; set; }
        internal override string PrintedText() => WinControl?.Text;
    }

    public class XRControlStyle
    {
        public Color BackColor { get; set; }
    }

    public class Band : XRControl
    {
        internal override string PrintedText() => null;
    }

    public class DetailBand : Band
    {
        public MultiColumn MultiColumn { get; } = new MultiColumn();
        public int RepeatCountOnEmptyDataSource { get; set; }
    }

    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }

    /// <summary>Level 0 is the group nearest the detail rows; a higher level encloses the lower ones.</summary>
    public class GroupHeaderBand : Band
    {
        public List<GroupField> GroupFields { get; } = new List<GroupField>();
        public int Level { get; set; }
        public bool RepeatEveryPage { get; set; }
    }

    public class GroupFooterBand : Band
    {
        public int Level { get; set; }
    }

    public enum XRColumnSortOrder { Ascending }

    public class GroupField
    {
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; }
    }

    public enum MultiColumnMode { UseColumnWidth }
    public enum ColumnDirection { DownThenAcross }

    public class MultiColumn
    {
        public float ColumnWidth { get; set; }
        public ColumnDirection Direction { get; set; }
        public MultiColumnMode Mode { get; set; }
    }

    public enum SummaryFunc { Sum, Count }

    /// <summary>None: no summary, the bound value; Group: over the rows of the band's group; Report: over all rows.</summary>
    public enum SummaryRunning { None, Group, Report }

    public class XRSummary
    {
        public SummaryFunc Func { get; set; }
        public SummaryRunning Running { get; set; }
        public string FormatString { get; set; }
    }

    public class TextFormatEventArgs : EventArgs
    {
        public TextFormatEventArgs(object value) { Value = value; }
        public object Value { get; }
    }

    public delegate void TextFormatEventHandler(object sender, TextFormatEventArgs e);

    /// <summary>Binds a control's property to a data member (a column) of a data source.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString = "")
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; }
    }

    public class XRBindingCollection : CollectionBase
    {
        public void AddRange(XRBinding[] bindings) => InnerList.AddRange(bindings);
        public int Add(XRBinding binding) => InnerList.Add(binding);
    }

    public enum ReportUnit { TenthsOfAMillimeter }

    public class PrinterSettingsUsing
    {
        public bool UsePaperKind { get; set; }
    }
}

namespace DevExpress.XtraReports.UI.BarCode
{
    public class XRCode39Generator
    {
        /// <summary>
        /// This stub only holds the setting; unlike DevExpress, it computes no check digit.
        /// </summary>
        public bool CalcCheckSum { get; set; }
        public float WideNarrowRatio { get; set; }
    }
}

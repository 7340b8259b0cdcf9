// Stand-in for the DevExpress XtraReports report (outside code, not rebuilt): only the members the client's
// reports call. There is no renderer: preview and print write the report's bands and controls, as bound to
// the data source's rows and as the report's event handlers computed them, to a plain text file, one per run,
// and log its path on the console.
namespace DevExpress.XtraReports.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class XtraReport : XRControl, ISupportInitialize
    {
        private List<object> rows = new List<object>();
        private PropertyDescriptorCollection rowProperties;
        private object currentRow;
        private StringBuilder output;

        public XtraReport()
        {
            Bands = new XRControlCollection<Band>(this);
        }

        public XRControlCollection<Band> Bands { get; }
        public object DataSource { get; set; }
        public PrinterSettingsUsing DefaultPrinterSettingsUsing { get; } = new PrinterSettingsUsing();
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public bool Landscape { get; set; }
        public ReportUnit ReportUnit { get; set; }
        public Dictionary<string, XRControlStyle> StyleSheet { get; } = new Dictionary<string, XRControlStyle>();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>The row being printed.</summary>
        public object GetCurrentRow() => currentRow;

        /// <summary>The value of a column of the data source in the row being printed.</summary>
        public object GetCurrentColumnValue(string columnName) => ColumnValue(currentRow, rowProperties, columnName);

        public void ShowPreview() => WriteText("preview");
        public void ShowPreviewDialog() => WriteText("preview");
        public void Print() => WriteText("print");
        public void Print(string printerName) => WriteText("print to " + printerName);

        /// <summary>Writes the report to &lt;temp&gt;/JaldeNoReports/&lt;report&gt;-&lt;time&gt;.txt.</summary>
        private void WriteText(string how)
        {
            IList list = ListOf(DataSource);
            rows = list == null ? new List<object> { null } : list.Cast<object>().ToList();
            rowProperties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            currentRow = rows.FirstOrDefault();
            output = new StringBuilder();
            output.AppendLine("Report " + GetType().Name + " (" + how + ", " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ")");
            output.AppendLine("Rows: " + (list == null ? 0 : rows.Count));
            if (RaiseBeforePrint())
            {
                PrintBand(Bands.OfType<ReportHeaderBand>().FirstOrDefault(), rows.FirstOrDefault(), rows);
                PrintBand(Bands.OfType<PageHeaderBand>().FirstOrDefault(), rows.FirstOrDefault(), rows);
                PrintGroups(GroupLevels(), 0, SortedRows());
                PrintBand(Bands.OfType<ReportFooterBand>().FirstOrDefault(), rows.LastOrDefault(), rows);
                PrintBand(Bands.OfType<PageFooterBand>().FirstOrDefault(), rows.LastOrDefault(), rows);
            }
            string folder = Path.Combine(Path.GetTempPath(), "JaldeNoReports");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, GetType().Name + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt");
            File.WriteAllText(path, output.ToString());
            Console.WriteLine("Report " + GetType().Name + " written to " + path);
        }

        /// <summary>The rows of a data source (a list, a list source such as a DataTable, or a handle); a single object is one row.</summary>
        private static IList ListOf(object source)
        {
            if (source == null)
                return null;
            object list = ListBindingHelper.GetList(source);
            if (list is IList l)
                return l;
            if (list is IEnumerable e)
                return e.Cast<object>().ToList();
            return new List<object> { list };
        }

        private static object ColumnValue(object row, PropertyDescriptorCollection properties, string member)
        {
            if (row == null || string.IsNullOrEmpty(member))
                return null;
            object value = row;
            foreach (string part in member.Split('.'))
            {
                if (value == null)
                    return null;
                PropertyDescriptor property = (value == row ? properties?.Find(part, true) : null) ?? TypeDescriptor.GetProperties(value).Find(part, true);
                if (property == null)
                    return null;
                value = property.GetValue(value);
            }
            return value is DBNull ? null : value;
        }

        /// <summary>
        /// A binding to the report's data source, or to a member the row being printed has (a report that swaps its data
        /// source for a list keeps its bindings by member name), reads that row; one to another source reads that source's first row.
        /// </summary>
        private object BoundValue(XRBinding binding, object row)
        {
            if (binding.DataSource == null || binding.DataSource == DataSource || RowHasMember(row, binding.DataMember))
                return ColumnValue(row, rowProperties, binding.DataMember);
            IList list = ListOf(binding.DataSource);
            if (list == null || list.Count == 0)
                return null;
            return ColumnValue(list[0], ListBindingHelper.GetListItemProperties(list), binding.DataMember);
        }

        private bool RowHasMember(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member))
                return false;
            string first = member.Split('.')[0];
            return (rowProperties?.Find(first, true) ?? TypeDescriptor.GetProperties(row).Find(first, true)) != null;
        }

        private static string Format(string format, object value)
        {
            if (value == null)
                return "";
            return string.IsNullOrEmpty(format) ? Convert.ToString(value) : string.Format(format, value);
        }

        private class GroupLevel
        {
            public GroupHeaderBand Header;
            public GroupFooterBand Footer;
            public List<GroupField> Fields = new List<GroupField>();
        }

        /// <summary>The group levels, outermost (highest Level) first; a header and a footer of one Level make one group.</summary>
        private List<GroupLevel> GroupLevels()
        {
            var levels = new List<GroupLevel>();
            var numbers = Bands.OfType<GroupHeaderBand>().Select(b => b.Level).Union(Bands.OfType<GroupFooterBand>().Select(b => b.Level));
            foreach (int number in numbers.OrderByDescending(n => n))
            {
                var level = new GroupLevel
                {
                    Header = Bands.OfType<GroupHeaderBand>().FirstOrDefault(b => b.Level == number),
                    Footer = Bands.OfType<GroupFooterBand>().FirstOrDefault(b => b.Level == number)
                };
                if (level.Header != null)
                    level.Fields.AddRange(level.Header.GroupFields);
                levels.Add(level);
            }
            return levels;
        }

        private List<object> SortedRows()
        {
            var fields = GroupLevels().SelectMany(l => l.Fields).ToList();
            if (fields.Count == 0)
                return rows;
            // A stable sort: rows equal on every group field keep the data source's order.
            var indexed = rows.Select((row, index) => Tuple.Create(row, index)).ToList();
            indexed.Sort((a, b) =>
            {
                foreach (GroupField field in fields)
                {
                    int c = CompareValues(ColumnValue(a.Item1, rowProperties, field.FieldName), ColumnValue(b.Item1, rowProperties, field.FieldName));
                    if (c != 0)
                        return c;
                }
                return a.Item2.CompareTo(b.Item2);
            });
            return indexed.Select(x => x.Item1).ToList();
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable comparable)
                return comparable.CompareTo(b);
            return string.CompareOrdinal(Convert.ToString(a), Convert.ToString(b));
        }

        private void PrintGroups(List<GroupLevel> levels, int depth, List<object> groupRows)
        {
            if (depth == levels.Count)
            {
                DetailBand detail = Bands.OfType<DetailBand>().FirstOrDefault();
                foreach (object row in groupRows)
                    PrintBand(detail, row, groupRows);
                return;
            }
            GroupLevel level = levels[depth];
            int start = 0;
            while (start < groupRows.Count)
            {
                int end = start + 1;
                while (end < groupRows.Count && level.Fields.All(f => CompareValues(ColumnValue(groupRows[start], rowProperties, f.FieldName), ColumnValue(groupRows[end], rowProperties, f.FieldName)) == 0))
                    end++;
                List<object> group = groupRows.GetRange(start, end - start);
                PrintBand(level.Header, group[0], group);
                PrintGroups(levels, depth + 1, group);
                PrintBand(level.Footer, group[group.Count - 1], group);
                start = end;
            }
        }

        /// <summary>
        /// Prints a band for a row: raises the band's BeforePrint (a cancel skips the band), binds its controls to the
        /// row (a summary label to the rows of its band's group, or of the report), raises their BeforePrint, then
        /// writes each visible control's text.
        /// </summary>
        private void PrintBand(Band band, object row, List<object> groupRows)
        {
            if (band == null || !band.Visible)
                return;
            currentRow = row;
            if (!band.RaiseBeforePrint())
                return;
            var controls = new List<XRControl>();
            Collect(band, controls);
            foreach (XRControl control in controls)
                Bind(control, row, groupRows);
            var printed = new HashSet<XRControl>(controls.Where(c => c.RaiseBeforePrint()));
            output.AppendLine("[" + (band.Name ?? band.GetType().Name) + "]");
            WriteControls(band, printed, "  ");
        }

        private static void Collect(XRControl parent, List<XRControl> controls)
        {
            foreach (XRControl control in parent.Controls.OrderBy(c => c.Location.Y).ThenBy(c => c.Location.X))
            {
                controls.Add(control);
                Collect(control, controls);
            }
        }

        private void Bind(XRControl control, object row, List<object> groupRows)
        {
            XRBinding binding = control.DataBindings.Cast<XRBinding>().FirstOrDefault(b => b.PropertyName == "Text");
            if (binding == null)
                return;
            XRSummary summary = (control as XRLabel)?.Summary;
            if (summary == null || summary.Running == SummaryRunning.None)
            {
                control.Text = Format(binding.FormatString, BoundValue(binding, row));
                return;
            }
            var values = (summary.Running == SummaryRunning.Report ? rows : groupRows).Select(r => BoundValue(binding, r)).Where(v => v != null).ToList();
            object value = summary.Func == SummaryFunc.Count ? values.Count : Sum(values);
            ((XRLabel)control).RaiseSummaryCalculated(value);
            control.Text = Format(string.IsNullOrEmpty(summary.FormatString) ? binding.FormatString : summary.FormatString, value);
        }

        /// <summary>Whole numbers add up to a long, decimals to a decimal, other numbers to a double; no values give null.</summary>
        private static object Sum(List<object> values)
        {
            if (values.Count == 0)
                return null;
            if (values.All(v => v is int || v is long || v is short || v is byte))
                return values.Sum(v => Convert.ToInt64(v));
            if (values.Any(v => v is decimal))
                return values.Sum(v => Convert.ToDecimal(v));
            return values.Sum(v => Convert.ToDouble(v));
        }

        private void WriteControls(XRControl parent, HashSet<XRControl> printed, string indent)
        {
            foreach (XRControl control in parent.Controls.OrderBy(c => c.Location.Y).ThenBy(c => c.Location.X))
            {
                if (!control.Visible || !printed.Contains(control))
                    continue;
                string text = control.PrintedText();
                output.AppendLine(indent + control.Name + (text == null ? "" : ": " + text));
                WriteControls(control, printed, indent + "  ");
            }
        }
    }
}

// Stand-in for the DevExpress report layout files and designer (outside code, not rebuilt): SaveState writes
// the name, position, size and text of each named band and control, one per line; LoadState puts back those
// of the controls the report still has. There is no designer here: RunDesignerDialog leaves the layout as is.
namespace DevExpress.XtraReports.UI
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;

    public partial class XtraReport
    {
        private IEnumerable<XRControl> NamedControls()
        {
            var pending = new Stack<XRControl>(Bands.Cast<XRControl>());
            while (pending.Count > 0)
            {
                XRControl control = pending.Pop();
                if (!string.IsNullOrEmpty(control.Name))
                    yield return control;
                foreach (XRControl child in control.Controls)
                    pending.Push(child);
            }
        }

        public void SaveState(string fileName)
        {
            File.WriteAllLines(fileName, NamedControls().Select(c => string.Join("\t", c.Name, c.Location.X, c.Location.Y,
                c.Size.Width, c.Size.Height, (c.Text ?? "").Replace("\t", " ").Replace("\r", " ").Replace("\n", " "))));
        }

        public void LoadState(string fileName)
        {
            Dictionary<string, XRControl> controls = NamedControls().GroupBy(c => c.Name).ToDictionary(g => g.Key, g => g.First());
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] fields = line.Split('\t');
                if (fields.Length < 6 || !controls.TryGetValue(fields[0], out XRControl control))
                    continue;
                control.Location = new Point(int.Parse(fields[1]), int.Parse(fields[2]));
                control.Size = new Size(int.Parse(fields[3]), int.Parse(fields[4]));
                control.Text = fields[5];
            }
        }

        public void RunDesignerDialog()
        {
        }
    }
}

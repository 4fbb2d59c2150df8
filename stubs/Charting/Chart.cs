// Stands in for the framework chart assembly, which Mono ships empty (its ChartAreas.Add throws),
// and hands the drawing on to ZedGraph. Only the members the program's graph code uses are here.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Z = ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line }
    public enum AxisType { Primary, Secondary }

    /// <summary>A list whose items can be found by index or by name.</summary>
    public class NamedCollection<T> : List<T> where T : NamedElement
    {
        /// <summary>
        /// A name not in the list gives null in this stub, unlike the framework collection, whose
        /// name indexer throws.
        /// </summary>
        public T this[string name] { get { return Find(e => e.Name == name); } }
    }

    public abstract class NamedElement
    {
        public string Name { get; private set; }
        protected NamedElement(string name) { Name = name; }
    }

    public class SeriesCollection : NamedCollection<Series>
    {
        public Series Add(string name) { var s = new Series(name); Add(s); return s; }
    }

    public class Series : NamedElement
    {
        public Series(string name) : base(name) { }
        /// <summary>
        /// ChartType is never read, so every series is drawn as a line whatever type is set, unlike
        /// the framework chart, which draws each type it names.
        /// </summary>
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public AxisType YAxisType { get; set; }
        public int BorderWidth { get; set; } = 1;
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
    }

    public class Legend : NamedElement
    {
        public Legend(string name) : base(name) { }
        public string DockedToChartArea { get; set; } = "NotSet";
        public Color BackColor { get; set; } = Color.Empty;
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public double Interval { get; set; } = double.NaN;
    }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; } = double.NaN;
        public string Title { get; set; } = "";
        public Grid MajorGrid { get; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; } = new Grid();

        internal void ApplyTo(Z.Axis a, bool visible)
        {
            a.IsVisible = visible;
            a.Title.Text = Title;
            a.Title.IsVisible = !string.IsNullOrEmpty(Title);
            a.MajorGrid.IsVisible = MajorGrid.Enabled;
            a.MajorGrid.Color = MajorGrid.LineColor;
            a.MinorGrid.IsVisible = MinorGrid.Enabled;
            a.MinorGrid.Color = MinorGrid.LineColor;
            Z.Scale s = a.Scale;
            s.MinAuto = double.IsNaN(Minimum); if (!s.MinAuto) s.Min = Minimum;
            s.MaxAuto = double.IsNaN(Maximum); if (!s.MaxAuto) s.Max = Maximum;
            double major = double.IsNaN(MajorGrid.Interval) ? Interval : MajorGrid.Interval;
            s.MajorStepAuto = double.IsNaN(major) || major <= 0; if (!s.MajorStepAuto) s.MajorStep = major;
            s.MinorStepAuto = double.IsNaN(MinorGrid.Interval); if (!s.MinorStepAuto) s.MinorStep = MinorGrid.Interval;
        }
    }

    public class ChartArea : NamedElement
    {
        public ChartArea(string name) : base(name) { }
        public Color BackColor { get; set; } = Color.White;
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public Axis AxisX { get; set; } = new Axis();
        public Axis AxisY { get; set; } = new Axis();
        public Axis AxisY2 { get; set; } = new Axis();
    }

    /// <summary>The chart control: a ZedGraph control docked to fill it draws the first chart area.</summary>
    public class Chart : Control
    {
        readonly Z.ZedGraphControl zg = new Z.ZedGraphControl { Dock = DockStyle.Fill };

        public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>();
        public object DataSource { get; set; }

        public Chart()
        {
            Z.GraphPane p = zg.GraphPane;
            p.Title.IsVisible = false;
            p.IsFontsScaled = false;
            p.Border.IsVisible = false;
            p.Legend.Border.IsVisible = false;
            p.Legend.Position = Z.LegendPos.Right;
            foreach (Z.Axis a in new Z.Axis[] { p.XAxis, p.YAxis, p.Y2Axis })
            {
                a.Scale.FontSpec.Size = 9;
                a.Title.FontSpec.Size = 9;
                a.Title.FontSpec.IsBold = false;
            }
            p.Legend.FontSpec.Size = 9;
            zg.Resize += (s, e) => PlaceInnerPlot();
            Controls.Add(zg);
        }

        /// <summary>Reads the bound table (a DataSet's first table) into one line per series.</summary>
        public void DataBind()
        {
            DataTable t = DataSource as DataTable;
            if (DataSource is DataSet ds && ds.Tables.Count > 0) t = ds.Tables[0];
            Z.GraphPane p = zg.GraphPane;
            p.CurveList.Clear();
            if (t != null)
            {
                foreach (Series s in Series)
                {
                    var pts = new Z.PointPairList();
                    var labels = new string[t.Rows.Count];
                    for (int i = 0; i < t.Rows.Count; i++)
                    {
                        object x = s.XValueMember == null ? null : t.Rows[i][s.XValueMember];
                        labels[i] = x == null ? (i + 1).ToString() : Convert.ToString(x);
                        object y = t.Rows[i][s.YValueMembers];
                        pts.Add(i + 1, y is DBNull ? Z.PointPair.Missing : Convert.ToDouble(y));
                    }
                    p.XAxis.Type = Z.AxisType.Text;
                    p.XAxis.Scale.TextLabels = labels;
                    Z.LineItem line = p.AddCurve(s.Name, pts, s.Color, Z.SymbolType.None);
                    line.Line.Width = s.BorderWidth;
                    line.IsY2Axis = s.YAxisType == AxisType.Secondary;
                }
            }
            Render();
        }

        /// <summary>
        /// Settings reach ZedGraph only here and in DataBind, so area, axis or legend changes made
        /// later show only after the next DataBind, unlike the framework chart, which redraws on
        /// each change.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Render();
        }

        /// <summary>Hands the chart area, axis and legend settings on to the ZedGraph pane.</summary>
        void Render()
        {
            Z.GraphPane p = zg.GraphPane;
            p.Fill = new Z.Fill(BackColor);
            zg.BackColor = BackColor;
            p.Legend.IsVisible = Legends.Count > 0;
            if (Legends.Count > 0 && !Legends[0].BackColor.IsEmpty) p.Legend.Fill = new Z.Fill(Legends[0].BackColor);
            // Only the first chart area and the first legend's back colour are drawn, and
            // DockedToChartArea is not read, whereas the framework chart draws every area and
            // legend.
            if (ChartAreas.Count > 0)
            {
                ChartArea a = ChartAreas[0];
                p.Chart.Fill = new Z.Fill(a.BackColor);
                a.AxisX.ApplyTo(p.XAxis, true);
                a.AxisY.ApplyTo(p.YAxis, true);
                a.AxisY2.ApplyTo(p.Y2Axis, Series.Exists(s => s.YAxisType == AxisType.Secondary));
            }
            zg.AxisChange();
            PlaceInnerPlot();
            zg.Invalidate();
        }

        /// <summary>A fixed inner plot position is in percent of the space the legend leaves.</summary>
        void PlaceInnerPlot()
        {
            Z.GraphPane p = zg.GraphPane;
            ElementPosition ip = ChartAreas.Count > 0 ? ChartAreas[0].InnerPlotPosition : null;
            p.Chart.IsRectAuto = ip == null || ip.Auto;
            if (p.Chart.IsRectAuto || zg.Width <= 0 || zg.Height <= 0) return;
            using (Graphics g = zg.CreateGraphics())
            {
                float sf = p.CalcScaleFactor();
                RectangleF r = p.CalcClientRect(g, sf);
                if (p.Legend.IsVisible) p.Legend.CalcRect(g, p, sf, ref r);
                // The framework chart takes these percentages of the chart area; here they are of
                // the pane's client rectangle once the legend's space is taken out.
                p.Chart.Rect = new RectangleF(r.X + r.Width * ip.X / 100, r.Y + r.Height * ip.Y / 100,
                    r.Width * ip.Width / 100, r.Height * ip.Height / 100);
            }
        }
    }
}

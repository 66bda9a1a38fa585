// Stand-in for System.Windows.Forms.DataVisualization: Mono ships only an empty shell of that
// assembly. It holds just the chart members WorkerYejiForm uses and paints each series as plain
// bars with their labels, the axis labels, the title and the legend.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    public class Axis
    {
        public string Title { get; set; } = "";
        public Grid MajorGrid { get; } = new Grid();
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend { public string Name { get; set; } }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public Font Font { get; set; }
    }

    public class DataPoint
    {
        public double XValue;
        public double YValue;
        /// <summary>
        /// This stub keeps the ToolTip but never shows it, unlike the library, which shows a
        /// point's tooltip on hover.
        /// </summary>
        public string ToolTip { get; set; } = "";
        public string Label { get; set; } = "";
        public string AxisLabel { get; set; } = "";
    }

    /// <summary>
    /// The points of a series: adding or clearing them repaints the chart that holds the series.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        internal Control chart;

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart?.Invalidate();
        }

        public int AddXY(double x, double y)
        {
            Add(new DataPoint { XValue = x, YValue = y });
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; } = "";
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : Collection<Series>
    {
        internal Control chart;

        protected override void InsertItem(int index, Series item)
        {
            item.Points.chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Collection<Title> Titles { get; } = new Collection<Title>();

        static readonly Color[] colors = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen };

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Series.chart = this;
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        /// <summary>
        /// This stub paints every series as side-by-side bars on one y scale set by the largest
        /// absolute value. The library draws each series according to its ChartType.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int top = 5;
            foreach (Title t in Titles)
            {
                Font f = t.Font ?? Font;
                SizeF size = g.MeasureString(t.Text, f);
                g.DrawString(t.Text, f, Brushes.Black, (Width - size.Width) / 2, top);
                top += (int)size.Height + 2;
            }
            // This stub draws the legend as one row above the plot. In the library a legend docks
            // at the right by default.
            int legendx = 10;
            for (int s = 0; s < Series.Count; s++)
            {
                using (Brush b = new SolidBrush(colors[s % colors.Length]))
                    g.FillRectangle(b, legendx, top + 3, 10, 10);
                g.DrawString(Series[s].LegendText, Font, Brushes.Black, legendx + 12, top);
                legendx += 20 + (int)g.MeasureString(Series[s].LegendText, Font).Width;
            }
            top += Font.Height + 10;

            Rectangle plot = new Rectangle(50, top + 15, Width - 70, Height - top - 45);
            if (plot.Width <= 0 || plot.Height <= 0) return;
            // This stub draws only the first area's Y axis title and ignores AxisX.Title and
            // MajorGrid. The library draws axis titles and, by default, major grid lines.
            if (ChartAreas.Count > 0)
                g.DrawString(ChartAreas[0].AxisY.Title, Font, Brushes.Black, 5, top);
            int count = Series.Count == 0 ? 0 : Series.Max(x => x.Points.Count);
            double max = Series.SelectMany(x => x.Points).Select(p => Math.Abs(p.YValue)).DefaultIfEmpty(0).Max();
            bool negative = Series.SelectMany(x => x.Points).Any(p => p.YValue < 0);
            if (max <= 0) max = 1;
            int zero = negative ? plot.Top + plot.Height / 2 : plot.Bottom;
            double scale = (negative ? plot.Height / 2 : plot.Height) / max;
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, zero, plot.Right, zero);
            g.DrawString(max.ToString("0.##"), Font, Brushes.Black, 2, plot.Top - Font.Height / 2);
            if (count == 0) return;

            float slot = (float)plot.Width / count;
            float barw = Math.Max(2, slot * 0.7f / Math.Max(1, Series.Count));
            for (int k = 0; k < count; k++)
            {
                float x0 = plot.Left + k * slot + slot * 0.15f;
                for (int s = 0; s < Series.Count; s++)
                {
                    if (k >= Series[s].Points.Count) continue;
                    DataPoint p = Series[s].Points[k];
                    int h = (int)(Math.Abs(p.YValue) * scale);
                    int y = p.YValue >= 0 ? zero - h : zero;
                    float x = x0 + s * barw;
                    using (Brush b = new SolidBrush(colors[s % colors.Length]))
                        g.FillRectangle(b, x, y, barw - 1, Math.Max(h, 1));
                    g.DrawString(p.Label, Font, Brushes.Black, x, p.YValue >= 0 ? y - Font.Height : y + h);
                }
                string axis = Series.Where(x => k < x.Points.Count).Select(x => x.Points[k].AxisLabel).FirstOrDefault(l => l != "") ?? "";
                g.DrawString(axis, Font, Brushes.Black, x0, plot.Bottom + 3);
            }
        }
    }
}

// Plain stand-in for the commercial Iocomp charting controls, which are not served. It holds the
// types and members the diagnostic screen names: a Plot control that keeps its points and paints
// each channel as lines (bars for a bar channel) scaled to its first axes, its visible limit
// lines, axis titles and legend.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Iocomp.Classes
{
    public class ScaleRange
    {
        public double Min { get; set; }
    }

    /// <summary>
    /// Only declared by the screen; nothing is done with it.
    /// </summary>
    public class PlotToolBarButton
    {
    }
}

namespace Iocomp.Instrumentation.Plotting
{
    /// <summary>
    /// Only declared by the screen; nothing is done with it.
    /// </summary>
    public class PlotToolBarStandard
    {
    }

    /// <summary>
    /// Items by index, or by a name that ends in the item's number counted from 1, such as
    /// "X-Axis 1", "Channel 2" or "Limit 1".
    /// </summary>
    public class PlotCollection<T>
    {
        private readonly List<T> items = new List<T>();

        public T this[int index]
        {
            get { return items[index]; }
        }

        public T this[string name]
        {
            get { return items[int.Parse(name.Substring(name.LastIndexOf(' ') + 1)) - 1]; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(T item)
        {
            items.Add(item);
        }
    }

    public class PlotTitle
    {
        public bool Visible { get; set; }
    }

    public class PlotAxis : Iocomp.Classes.ScaleRange
    {
        public double Span { get; set; } = 100;
        public string TitleText { get; set; } = "";
        public PlotTitle Title { get; } = new PlotTitle();

        public Iocomp.Classes.ScaleRange ScaleRange
        {
            get { return this; }
        }
    }

    public class PlotChannel
    {
        internal readonly List<PointF> Points = new List<PointF>();
        internal Control Owner;

        public PlotChannel(string name, Color color, bool bar)
        {
            Name = name;
            Color = color;
            IsBar = bar;
        }

        public string Name { get; }
        public Color Color { get; }
        public bool IsBar { get; }

        public void AddXY(double x, double y)
        {
            Points.Add(new PointF((float)x, (float)y));
            Owner?.Invalidate();
        }

        public void Clear()
        {
            Points.Clear();
            Owner?.Invalidate();
        }
    }

    public class PlotChannelCollection : PlotCollection<PlotChannel>
    {
        public PlotChannelCollection Trace
        {
            get { return this; }
        }

        public PlotChannelCollection Bar
        {
            get { return this; }
        }
    }

    public class PlotLimitLineY
    {
        public PlotLimitLineY(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
        public bool Visible { get; set; }
        public double YReference { get; set; }
    }

    public class PlotLimits
    {
        public PlotCollection<PlotLimitLineY> LineY { get; } = new PlotCollection<PlotLimitLineY>();
    }

    public class PlotLegend
    {
        public bool Visible { get; set; } = true;
    }

    public class Plot : Control
    {
        private const int MARGIN = 30;

        public Plot()
        {
            XAxes.Add(new PlotAxis());
            YAxes.Add(new PlotAxis());
            Legends.Add(new PlotLegend());
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public PlotCollection<PlotAxis> XAxes { get; } = new PlotCollection<PlotAxis>();
        public PlotCollection<PlotAxis> YAxes { get; } = new PlotCollection<PlotAxis>();
        public PlotChannelCollection Channels { get; } = new PlotChannelCollection();
        public PlotLimits Limits { get; } = new PlotLimits();
        public PlotCollection<PlotLegend> Legends { get; } = new PlotCollection<PlotLegend>();

        public void AddChannel(PlotChannel channel)
        {
            channel.Owner = this;
            Channels.Add(channel);
        }

        public void ClearAllData()
        {
            for (int i = 0; i < Channels.Count; i++)
            {
                Channels[i].Clear();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            PlotAxis x = XAxes[0];
            PlotAxis y = YAxes[0];
            Rectangle area = new Rectangle(MARGIN, MARGIN / 2, Math.Max(1, Width - MARGIN - 10), Math.Max(1, Height - MARGIN - MARGIN / 2));
            g.DrawRectangle(Pens.Gray, area);

            // A trace that has run past the X span scrolls, so the newest points stay in view.
            double xMin = x.Min;
            for (int c = 0; c < Channels.Count; c++)
            {
                List<PointF> points = Channels[c].Points;
                if (!Channels[c].IsBar && points.Count > 0 && points[points.Count - 1].X > xMin + x.Span)
                {
                    xMin = points[points.Count - 1].X - x.Span;
                }
            }
            double xSpan = x.Span > 0 ? x.Span : 1;
            double ySpan = y.Span > 0 ? y.Span : 1;
            Func<double, float> toX = v => (float)(area.Left + (v - xMin) / xSpan * area.Width);
            Func<double, float> toY = v => (float)(area.Bottom - (v - y.Min) / ySpan * area.Height);

            g.SetClip(area);
            for (int c = 0; c < Channels.Count; c++)
            {
                PlotChannel channel = Channels[c];
                using (Pen pen = new Pen(channel.Color, 2))
                {
                    if (channel.IsBar)
                    {
                        foreach (PointF p in channel.Points)
                        {
                            g.DrawLine(pen, toX(p.X), toY(Math.Max(y.Min, 0)), toX(p.X), toY(p.Y));
                        }
                    }
                    else if (channel.Points.Count > 1)
                    {
                        PointF[] line = channel.Points.ConvertAll(p => new PointF(toX(p.X), toY(p.Y))).ToArray();
                        g.DrawLines(pen, line);
                    }
                }
            }
            for (int i = 0; i < Limits.LineY.Count; i++)
            {
                PlotLimitLineY limit = Limits.LineY[i];
                if (limit.Visible)
                {
                    using (Pen pen = new Pen(limit.Color, 2))
                    {
                        g.DrawLine(pen, area.Left, toY(limit.YReference), area.Right, toY(limit.YReference));
                    }
                }
            }
            g.ResetClip();

            g.DrawString(y.Min.ToString("0.#") + " .. " + (y.Min + y.Span).ToString("0.#"), Font, Brushes.Black, 0, 0);
            g.DrawString(xMin.ToString("0.#") + " .. " + (xMin + x.Span).ToString("0.#"), Font, Brushes.Black, MARGIN, area.Bottom + 2);
            if (x.Title.Visible)
            {
                g.DrawString(x.TitleText, Font, Brushes.Black, area.Right - g.MeasureString(x.TitleText, Font).Width, area.Bottom + 2);
            }
            if (y.Title.Visible)
            {
                g.DrawString(y.TitleText, Font, Brushes.Black, area.Right - g.MeasureString(y.TitleText, Font).Width, 0);
            }
            if (Legends[0].Visible)
            {
                for (int c = 0; c < Channels.Count; c++)
                {
                    using (Brush brush = new SolidBrush(Channels[c].Color))
                    {
                        g.DrawString(Channels[c].Name, Font, brush, area.Right - g.MeasureString(Channels[c].Name, Font).Width - 4, area.Top + 4 + c * Font.Height);
                    }
                }
            }
        }
    }
}

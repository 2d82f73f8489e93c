// Stand-in for Dundas Chart for Windows Forms (namespace Dundas.Charting.WinControl), as the report forms
// use it: column and spline series filled with Points.AddXY, chart titles, axis titles and label format,
// grid colours, a legend, palettes, a background gradient and a border skin. The chart control that Mono
// ships (System.Windows.Forms.DataVisualization) can't hold a series or draw one, so the control is a
// ZedGraph control (NuGet) that draws the chart from this object model each time it paints. The 3-D area
// style, shadows, smart labels and the toolbar's look are kept as set; ZedGraph draws them flat/plain.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zed = ZedGraph;

namespace Dundas.Charting.WinControl
{
    public enum SeriesChartType { Column, Spline }

    public enum BorderSkinStyle { None, Emboss }

    public enum ChartDashStyle { Solid }

    public enum GradientType { None, DiagonalLeft, TopBottom }

    public enum LegendDocking { Top, Bottom }

    public enum ChartColorPalette { BrightPastel, Dundas, SeaGreen, Pastel, Berries, SemiTransparent }

    public enum LightStyle { None, Realistic }

    public class Chart : Zed.ZedGraphControl, ISupportInitialize
    {
        private bool m_bInitializing;
        private ChartToolbar m_Toolbar;

        public Chart()
        {
            Series = new SeriesCollection(this);
            ChartAreas = new ChartElementCollection<ChartArea>(this);
            Titles = new TitleCollection(this);
            Legends = new ChartElementCollection<Legend>(this);
            BorderSkin = new BorderSkin();
            m_Toolbar = new ChartToolbar(this);
            UI = new ChartUI(m_Toolbar);
            BackGradientEndColor = Color.White;
            BorderLineColor = Color.Black;
        }

        public SeriesCollection Series { get; private set; }

        public ChartElementCollection<ChartArea> ChartAreas { get; private set; }

        public TitleCollection Titles { get; private set; }

        public ChartElementCollection<Legend> Legends { get; private set; }

        public BorderSkin BorderSkin { get; private set; }

        public ChartUI UI { get; private set; }

        public Color BackGradientEndColor { get; set; }

        public GradientType BackGradientType { get; set; }

        public Color BorderLineColor { get; set; }

        public ChartDashStyle BorderLineStyle { get; set; }

        public ChartColorPalette Palette { get; set; }

        public void BeginInit()
        {
            m_bInitializing = true;
        }

        public void EndInit()
        {
            m_bInitializing = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!m_bInitializing)
            {
                BuildPane(e.Graphics);
            }
            base.OnPaint(e);
        }

        /// <summary>Lays the chart's titles, area, series and legend out on the ZedGraph pane.</summary>
        private void BuildPane(Graphics graphics)
        {
            Zed.GraphPane pane = GraphPane;
            pane.CurveList.Clear();
            pane.GraphObjList.Clear();
            MasterPane.Fill = new Zed.Fill(BorderSkin.SkinStyle == BorderSkinStyle.None ? BackColor : BorderSkin.PageColor);
            pane.Fill = BackGradientType == GradientType.None ? new Zed.Fill(BackColor)
                : new Zed.Fill(BackColor, BackGradientEndColor, BackGradientType == GradientType.TopBottom ? 90f : 45f);
            pane.Border.Color = BorderSkin.SkinStyle == BorderSkinStyle.None ? BorderLineColor : BorderSkin.FrameBackColor;
            pane.Border.Width = BorderSkin.SkinStyle == BorderSkinStyle.None ? 1f : 4f;

            List<string> titles = new List<string>();
            foreach (Title title in Titles)
            {
                titles.Add(title.Text);
            }
            pane.Title.Text = string.Join(Environment.NewLine, titles.ToArray());
            pane.Title.IsVisible = titles.Count > 0;

            // Only the first chart area is laid out here (a fresh default one when there is none),
            // and at 531 only the first legend; Dundas draws every chart area and legend in its
            // collections.
            ChartArea area = ChartAreas.Count > 0 ? ChartAreas[0] : new ChartArea();
            SetAxis(pane.XAxis, area.AxisX);
            SetAxis(pane.YAxis, area.AxisY);
            pane.Chart.Fill = new Zed.Fill(area.BackColor);
            pane.Chart.Border.Color = area.BorderColor;

            // Every series' X values (texts) become the categories along the X axis, in the order first met.
            List<string> labels = new List<string>();
            foreach (Series series in Series)
            {
                foreach (KeyValuePair<string, double> point in series.Points.Values)
                {
                    if (!labels.Contains(point.Key))
                    {
                        labels.Add(point.Key);
                    }
                }
            }
            pane.XAxis.Type = Zed.AxisType.Text;
            pane.XAxis.Scale.TextLabels = labels.ToArray();

            Color[] colors = PaletteColors(Palette);
            bool barLabels = false;
            for (int index = 0; index < Series.Count; index++)
            {
                Series series = Series[index];
                Color color = colors[index % colors.Length];
                Zed.PointPairList points = new Zed.PointPairList();
                for (int label = 0; label < labels.Count; label++)
                {
                    double value;
                    points.Add(label + 1, series.Points.TryGetValue(labels[label], out value) ? value : Zed.PointPairBase.Missing);
                }
                if (series.Type == SeriesChartType.Spline)
                {
                    Zed.LineItem line = pane.AddCurve(series.Name, points, color, Zed.SymbolType.Circle);
                    line.Line.IsSmooth = true;
                    line.Line.Width = 2f;
                    line.Symbol.Fill = new Zed.Fill(color);
                    // ZedGraph draws the first curve on top, so lines go in front of the columns.
                    pane.CurveList.Remove(line);
                    pane.CurveList.Insert(0, line);
                }
                else
                {
                    Zed.BarItem bar = pane.AddBar(series.Name, points, color);
                    bar.Bar.Fill = new Zed.Fill(color);
                    bar.Bar.Border.Color = series.BorderColor;
                    barLabels |= series.ShowLabelAsValue;
                }
            }

            pane.Legend.IsVisible = Legends.Count > 0;
            if (Legends.Count > 0)
            {
                pane.Legend.Position = Legends[0].Docking == LegendDocking.Bottom ? Zed.LegendPos.Bottom : Zed.LegendPos.Top;
                pane.Legend.Fill = new Zed.Fill(Legends[0].BackColor);
                pane.Legend.Border.Color = Legends[0].BorderColor;
            }

            pane.AxisChange(graphics);
            // Point labels show the value as it is (the series have no label format of their own).
            const string valueFormat = "G";
            if (barLabels)
            {
                Zed.BarItem.CreateBarLabels(pane, false, valueFormat);
                foreach (Zed.GraphObj label in pane.GraphObjList)
                {
                    ((Zed.TextObj)label).FontSpec.Angle = 0f;
                }
            }
            foreach (Series series in Series)
            {
                if (series.Type != SeriesChartType.Spline || !series.ShowLabelAsValue)
                {
                    continue;
                }
                foreach (KeyValuePair<string, double> point in series.Points.Values)
                {
                    Zed.TextObj text = new Zed.TextObj(point.Value.ToString(valueFormat), labels.IndexOf(point.Key) + 1, point.Value,
                        Zed.CoordType.AxisXYScale, Zed.AlignH.Center, Zed.AlignV.Bottom);
                    text.FontSpec.Border.IsVisible = false;
                    text.FontSpec.Fill.IsVisible = false;
                    pane.GraphObjList.Add(text);
                }
            }
        }

        private static void SetAxis(Zed.Axis target, Axis source)
        {
            target.Title.Text = source.Title;
            target.MajorGrid.IsVisible = true;
            target.MajorGrid.Color = source.MajorGrid.LineColor;
            target.MinorGrid.Color = source.MinorGrid.LineColor;
            if (!string.IsNullOrEmpty(source.LabelStyle.Format))
            {
                target.Scale.Format = source.LabelStyle.Format;
            }
        }

        /// <summary>The series colours of each palette, in turn.</summary>
        private static Color[] PaletteColors(ChartColorPalette palette)
        {
            switch (palette)
            {
                case ChartColorPalette.Pastel:
                    return new Color[] { Color.LightSkyBlue, Color.LightSalmon, Color.PaleGreen, Color.Plum, Color.Khaki, Color.LightPink, Color.PaleTurquoise, Color.Wheat };
                case ChartColorPalette.SeaGreen:
                    return new Color[] { Color.SeaGreen, Color.MediumAquamarine, Color.LightSeaGreen, Color.DarkSeaGreen, Color.Teal, Color.MediumSeaGreen, Color.CadetBlue, Color.OliveDrab };
                case ChartColorPalette.Berries:
                    return new Color[] { Color.MediumVioletRed, Color.Purple, Color.Crimson, Color.DarkOrchid, Color.HotPink, Color.Indigo, Color.Plum, Color.DeepPink };
                case ChartColorPalette.Dundas:
                    return new Color[] { Color.RoyalBlue, Color.Gold, Color.Firebrick, Color.ForestGreen, Color.DarkOrange, Color.SlateBlue, Color.Teal, Color.Sienna };
                case ChartColorPalette.SemiTransparent:
                    Color[] colors = PaletteColors(ChartColorPalette.BrightPastel);
                    for (int index = 0; index < colors.Length; index++)
                    {
                        colors[index] = Color.FromArgb(150, colors[index]);
                    }
                    return colors;
                default:
                    return new Color[] { Color.CornflowerBlue, Color.Orange, Color.IndianRed, Color.MediumSeaGreen, Color.MediumPurple, Color.Goldenrod, Color.SteelBlue, Color.Salmon };
            }
        }
    }

    /// <summary>A named part of a chart (series, area, legend, title).</summary>
    public abstract class ChartElement
    {
        public string Name { get; set; }

        internal Chart Owner { get; set; }

        internal void Invalidate()
        {
            if (Owner != null)
            {
                Owner.Invalidate();
            }
        }
    }

    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Chart m_Chart;

        internal ChartElementCollection(Chart chart)
        {
            m_Chart = chart;
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                throw new ArgumentException("No chart element is named '" + name + "'.");
            }
        }

        protected override void InsertItem(int index, T item)
        {
            item.Owner = m_Chart;
            base.InsertItem(index, item);
            m_Chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            m_Chart.Invalidate();
        }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart)
        {
        }

        public Series Add(string name)
        {
            Series series = new Series();
            series.Name = name;
            Add(series);
            return series;
        }
    }

    public class TitleCollection : ChartElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart)
        {
        }

        public Title Add(string text)
        {
            Title title = new Title();
            title.Text = text;
            Add(title);
            return title;
        }
    }

    /// <summary>
    /// CustomAttributes and ShadowOffset are only stored and BuildPane reads neither, so settings
    /// such as PointWidth=0.2 or LabelStyle=Top change nothing in this stub, unlike Dundas, which
    /// applies them to the drawn series.
    /// </summary>
    public class Series : ChartElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
            SmartLabels = new SmartLabelsStyle();
            BorderColor = Color.Black;
        }

        public SeriesChartType Type { get; set; }

        public DataPointCollection Points { get; private set; }

        public bool ShowLabelAsValue { get; set; }

        public SmartLabelsStyle SmartLabels { get; private set; }

        public Color BorderColor { get; set; }

        /// <summary>"Name=Value, Name=Value" settings such as LabelStyle=Top or PointWidth=0.2.</summary>
        public string CustomAttributes { get; set; }

        public int ShadowOffset { get; set; }
    }

    public class DataPointCollection
    {
        private readonly Series m_Series;

        internal DataPointCollection(Series series)
        {
            m_Series = series;
            Values = new List<KeyValuePair<string, double>>();
        }

        /// <summary>Each point's X value (as text) and first Y value.</summary>
        internal List<KeyValuePair<string, double>> Values { get; private set; }

        /// <summary>Adds a point; its index.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            // Only yValue[0] is kept, and the X value is turned into text used as a category
            // label; Dundas keeps every Y value passed for the point.
            Values.Add(new KeyValuePair<string, double>(Convert.ToString(xValue), Convert.ToDouble(yValue[0])));
            m_Series.Invalidate();
            return Values.Count - 1;
        }

        internal bool TryGetValue(string xValue, out double yValue)
        {
            // The search runs from the end, so if one series gets the same X text twice, only the
            // later value is plotted at 510; Dundas draws each added point.
            for (int index = Values.Count - 1; index >= 0; index--)
            {
                if (Values[index].Key == xValue)
                {
                    yValue = Values[index].Value;
                    return true;
                }
            }
            yValue = 0;
            return false;
        }
    }

    public class SmartLabelsStyle
    {
        public bool Enabled { get; set; }
    }

    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            AxisX = new Axis();
            AxisY = new Axis();
            AxisX2 = new Axis();
            AxisY2 = new Axis();
            Area3DStyle = new ChartArea3DStyle();
            BackColor = Color.White;
            BorderColor = Color.Black;
        }

        public Axis AxisX { get; private set; }

        public Axis AxisY { get; private set; }

        public Axis AxisX2 { get; private set; }

        public Axis AxisY2 { get; private set; }

        public ChartArea3DStyle Area3DStyle { get; private set; }

        public Color BackColor { get; set; }

        public Color BorderColor { get; set; }

        public ChartDashStyle BorderStyle { get; set; }

        public int ShadowOffset { get; set; }

        /// <summary>Recalculates the axes from the series' points: the chart is drawn again.</summary>
        public void ReCalc()
        {
            // This only schedules a repaint, and the axes are worked out when the chart next
            // paints (AxisChange in BuildPane); Dundas recalculates the axis scales during the
            // call itself.
            Invalidate();
        }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }

        public LightStyle Light { get; set; }
    }

    public class Axis
    {
        public Axis()
        {
            MajorGrid = new Grid();
            MinorGrid = new Grid();
            LabelStyle = new LabelStyle();
            Title = "";
        }

        public string Title { get; set; }

        /// <summary>
        /// TitleAlignment is stored but never read by SetAxis, and the same holds for
        /// Legend.Alignment, so titles and legends keep ZedGraph's default placement; Dundas aligns
        /// them as set.
        /// </summary>
        public StringAlignment TitleAlignment { get; set; }

        public Grid MajorGrid { get; private set; }

        public Grid MinorGrid { get; private set; }

        public LabelStyle LabelStyle { get; private set; }
    }

    public class Grid
    {
        public Grid()
        {
            LineColor = Color.Gray;
        }

        public Color LineColor { get; set; }
    }

    public class LabelStyle
    {
        /// <summary>Number format of the axis labels, e.g. "N2".</summary>
        public string Format { get; set; }
    }

    public class Legend : ChartElement
    {
        public Legend()
        {
            BackColor = Color.White;
            BorderColor = Color.Black;
        }

        public StringAlignment Alignment { get; set; }

        public Color BackColor { get; set; }

        public Color BorderColor { get; set; }

        public LegendDocking Docking { get; set; }

        public int ShadowOffset { get; set; }
    }

    public class Title : ChartElement
    {
        public string Text { get; set; }
    }

    public class BorderSkin
    {
        public Color FrameBackColor { get; set; }

        public Color FrameBackGradientEndColor { get; set; }

        public Color PageColor { get; set; }

        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class ChartUI
    {
        internal ChartUI(ChartToolbar toolbar)
        {
            Toolbar = toolbar;
        }

        public ChartToolbar Toolbar { get; private set; }
    }

    /// <summary>The chart's toolbar: when enabled, its commands (copy, save, print) are offered on the chart's context menu.</summary>
    public class ChartToolbar
    {
        private readonly Chart m_Chart;

        internal ChartToolbar(Chart chart)
        {
            m_Chart = chart;
            BorderSkin = new BorderSkin();
            Enabled = false;
        }

        public bool Enabled
        {
            get { return m_Chart.IsShowContextMenu; }
            set { m_Chart.IsShowContextMenu = value; }
        }

        public Color BorderColor { get; set; }

        public BorderSkin BorderSkin { get; private set; }
    }
}

/*
 * A WinForms user control that plots time-stamped series over a grid, with a run-mode status strip
 * above the plot and axis labels in the margins. Callers fill the public parallel collections
 * (timestamps, one value list per series, one colour per series, run-mode codes) and set the axis
 * range. Graph_Paint then renders the plot area and the strip into offscreen bitmaps and hands
 * them to the child controls. Drawing the grid also rebuilds the label lists that the later label
 * pass draws, so DrawBackground must run before DrawXLabels and DrawYLabels. Redraws happen only
 * when RedrawGraphArea is set; property setters and RecalcSpan set it.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.Controls
{
    public class Graph : UserControl
    {
        /// <summary>
        /// OFF and INTERVAL get numeric x labels and decimal grid spacing. All other modes get
        /// HH:MM labels on clock-aligned ticks. OFFSET aligns ticks from zero instead of from
        /// midnight.
        /// </summary>
        public enum TIMEMODE
        {
            OFF,
            DATE,
            DATEEURO,
            DATELONG,
            OFFSET,
            INTERVAL,
        }

        /// <summary>
        /// Every list here is indexed like m_Timestamps. Index i of each series in m_DataPlots and
        /// of m_RunModeDataPlots belongs to timestamp i. TrimData and DrawCursorLabels depend on
        /// this alignment.
        /// </summary>
        public Collection<DateTime> m_Timestamps;
        /// <summary>
        /// One collection per plotted series. PlotData skips any series whose count differs from
        /// the timestamp count.
        /// </summary>
        public Collection<float>[] m_DataPlots;
        /// <summary>
        /// One colour per series. PlotData draws nothing unless this count equals
        /// m_DataPlots.Length.
        /// </summary>
        public Collection<Color> m_PlotColors;
        /// <summary>
        /// Run-mode codes stored as floats. DrawRunModeStatus truncates each one to a byte before
        /// comparing it with the run-mode values.
        /// </summary>
        public Collection<float> m_RunModeDataPlots;

        private System.ComponentModel.IContainer components = null;
        private GraphArea m_GraphArea;
        private Panel marginBottomLeft;
        private Panel marginTopRight;
        private RunModeArea m_RunModeBar;

        /// <summary>
        /// Value 1 selects the dark palette. Any other value selects the light palette.
        /// </summary>
        public int ColorScheme = 1;
        private bool m_bViewRunMode = true;
        public bool RedrawGraphArea = true;

        /// <summary>
        /// Written by PlotData: the highest and lowest visible values, or ±100 as a fallback.
        /// Nothing in this class reads them back.
        /// </summary>
        public float m_fMaxYValue = 100;
        public float m_fMinYValue = -100;
        /// <summary>
        /// The four X lists are parallel, one entry per accepted label. Pos holds the label's
        /// horizontal extent (start in X, end in Y) for overlap tests, XY holds the draw origin,
        /// Str the text and Tick the tick-mark pixel.
        /// </summary>
        private Collection<Point> m_XLabelPos = new Collection<Point>();
        private Collection<Point> m_XLabelXY = new Collection<Point>();
        private Collection<string> m_XLabelStr = new Collection<string>();
        private Collection<int> m_XLabelTick = new Collection<int>();
        /// <summary>
        /// Same layout as the X lists, except Pos holds the vertical extent (top in X, bottom in
        /// Y).
        /// </summary>
        private Collection<Point> m_YLabelPos = new Collection<Point>();
        private Collection<Point> m_YLabelXY = new Collection<Point>();
        private Collection<string> m_YLabelStr = new Collection<string>();
        private Collection<int> m_YLabelTick = new Collection<int>();
        /// <summary>
        /// Interval to highlight in INTERVAL mode. The default of -1, or any value up to 0,
        /// disables the highlight.
        /// </summary>
        public int m_iCurrentInterval = -1;
        private int m_iScaleFactor = 1;
        public TIMEMODE TimeMode = TIMEMODE.DATE;

        public Graph()
        {
            InitializeComponent();

            // Example: at 10:37:25 the first step gives 10:37:00 and the second adds 23 minutes,
            // giving 11:00. At exactly hh:00 the second step adds a full 60 minutes.
            XMaxDate = DateTime.Now;
            // round down to nearest minute
            XMaxDate = XMaxDate - new TimeSpan(0, 0, XMaxDate.Second);
            // round up to nearest hour
            XMaxDate = XMaxDate + new TimeSpan(0, 60 - XMaxDate.Minute, 0);

            // The initial view is the hour that ends at the rounded XMaxDate.
            XMinDate = XMaxDate - new TimeSpan(1, 0, 0);
            YMin = -100;
            YMax = 200;
        }

        public bool ViewRunMode
        {
            get
            {
                return m_bViewRunMode;
            }
            set
            {
                m_bViewRunMode = value;
                // Hides or shows the strip control itself, so the space above the plot stays empty
                // when it is hidden.
                m_RunModeBar.Visible = value;
            }
        }

        /// <summary>
        /// The grid colour is the same in both palettes. Only the background, highlight and cursor
        /// colours differ.
        /// </summary>
        static Color Dark_colBackground = Color.Black;
        static Color Dark_colGrid = Color.FromArgb(64, 64, 64);
        static Color Dark_colHighlight = Color.FromArgb(20, 20, 64);
        static Color Dark_colCursor = Color.White;
        static Color Light_colBackground = Color.White;
        static Color Light_colGrid = Color.FromArgb(64, 64, 64);
        static Color Light_colHighlight = Color.FromArgb(192, 192, 192);
        static Color Light_colCursor = Color.DarkBlue;

        public Color colBackground
        {
            get
            {
                return (ColorScheme == 1) ? Dark_colBackground : Light_colBackground;
            }
        }
        public Color colGrid
        {
            get
            {
                return (ColorScheme == 1) ? Dark_colGrid : Light_colGrid;
            }
        }
        public Color colHighlight
        {
            get
            {
                return (ColorScheme == 1) ? Dark_colHighlight : Light_colHighlight;
            }
        }
        public Color colCursor
        {
            get
            {
                return (ColorScheme == 1) ? Dark_colCursor : Light_colCursor;
            }
        }

        /// <summary>
        /// The offscreen bitmaps are sized from these client dimensions of the inner plot area, not
        /// from the whole control.
        /// </summary>
        private int GraphWidth
        {
            get
            {
                return this.m_GraphArea.ClientRectangle.Width;
            }
        }
        private int GraphHeight
        {
            get
            {
                return this.m_GraphArea.ClientRectangle.Height;
            }
        }
        private int GraphLeft
        {
            get
            {
                return this.m_GraphArea.Left;
            }
        }

        /// <summary>
        /// These range setters only flag a redraw when the value actually changes. Assigning the
        /// same value again does not force the cached plot bitmap to be rebuilt.
        /// </summary>
        public long XMin
        {
            get
            {
                return m_GraphArea.XMin;
            }
            set
            {
                if (m_GraphArea.XMin != value)
                {
                    RedrawGraphArea = true;
                    m_GraphArea.XMin = value;
                }
            }
        }
        public long XMax
        {
            get
            {
                return m_GraphArea.XMax;
            }
            set
            {
                if (m_GraphArea.XMax != value)
                {
                    RedrawGraphArea = true;
                    m_GraphArea.XMax = value;
                }
            }
        }
        public DateTime XMinDate
        {
            get
            {
                return m_GraphArea.XMinDate;
            }
            set
            {
                if (m_GraphArea.XMinDate != value)
                {
                    RedrawGraphArea = true;
                    m_GraphArea.XMinDate = value;
                }
            }
        }
        public DateTime XMaxDate
        {
            get
            {
                return m_GraphArea.XMaxDate;
            }
            set
            {
                if (m_GraphArea.XMaxDate != value)
                {
                    RedrawGraphArea = true;
                    m_GraphArea.XMaxDate = value;
                }
            }
        }
        public float YMin
        {
            get
            {
                return m_GraphArea.YMin;
            }
            set
            {
                if (m_GraphArea.YMin != value)
                {
                    RedrawGraphArea = true;
                    m_GraphArea.YMin = value;
                }
            }
        }
        public float YMax
        {
            get
            {
                return m_GraphArea.YMax;
            }
            set
            {
                if (m_GraphArea.YMax != value)
                {
                    RedrawGraphArea = true;
                    m_GraphArea.YMax = value;
                }
            }
        }

        private void Graph_Resize(object sender, EventArgs e)
        {
            // The hidden margin panels are never shown; only their sizes are used to reserve room.
            // Left and bottom give space for the Y and X labels, top and right give the strip and
            // a right-hand gap.
            this.m_GraphArea.Top = marginTopRight.Height;

            this.m_GraphArea.Width = this.ClientRectangle.Width - this.marginTopRight.Width - this.marginBottomLeft.Width;
            this.m_GraphArea.Left = this.marginBottomLeft.Width;
            this.m_GraphArea.Height = this.ClientRectangle.Height - this.marginBottomLeft.Height - marginTopRight.Height;

            this.m_RunModeBar.Top = 0;
            this.m_RunModeBar.Left = this.m_GraphArea.Left;
            // The strip fills the top margin minus 2 px. With the designer's 9 px top margin it is
            // 7 px tall, matching the plot area's width and left edge.
            this.m_RunModeBar.Height = this.m_GraphArea.Top - 2;
            this.m_RunModeBar.Width = this.m_GraphArea.Width;
        }

        public long DateToLong(DateTime date)
        {
            return m_GraphArea.DateToLong(date);
        }
        public DateTime LongToDate(long date)
        {
            return m_GraphArea.LongToDate(date);
        }

        /// <summary>
        /// Left empty so the default background erase does not run. Graph_Paint fills the whole
        /// client area itself on an offscreen bitmap, which avoids flicker between the erase and
        /// the redraw.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs paintg)
        {
        }

        private void DrawBackground(Graphics gx)
        {
            // With a zero-sized plot area, neither the fill nor the grid is drawn.
            if (GraphWidth > 0 && GraphHeight > 0)
            {
                using (SolidBrush brushBackground = new SolidBrush(colBackground))
                    gx.FillRectangle(brushBackground, 0, 0, GraphWidth, GraphHeight);

                if (this.TimeMode == TIMEMODE.INTERVAL && m_iCurrentInterval > 0)
                {
                    // The highlighted column spans from interval n-1 to interval n in graph units.
                    // AddXLabel centres interval labels half a unit left of n to match.
                    int iPosMin = this.m_GraphArea.GetScreenX(m_iCurrentInterval - 1);
                    int iPosMax = this.m_GraphArea.GetScreenX(m_iCurrentInterval);
                    using (SolidBrush brushInterval = new SolidBrush(colHighlight))
                        gx.FillRectangle(brushInterval, iPosMin, 0, (iPosMax - iPosMin), GraphHeight);
                }

                // Both grid methods also clear and refill the label lists as a side effect.
                DrawXGrid(gx);
                DrawYGrid(gx);
            }
        }

        /// <summary>
        /// SpanIdx selects an entry of Spans, a window width in hours. SecondInterval lists
        /// candidate time-grid spacings in seconds, from one minute up to one day.
        /// </summary>
        int SpanIdx = 0;
        int[] SecondInterval = new int[] { 60, 120, 300, 600, 900, 1800, 3600, 7200, 14400, 21600, 43200, 86400 };
        int[] Spans = new int[] { 1, 2, 4, 8, 12, 24 };

        /// <summary>
        /// Paints the strip as coloured segments between consecutive timestamps. RP and RM are
        /// green, HP and HM gold, anything else red. The bar is cleared to dark gray first, and
        /// segments are drawn only when the code and time counts match. Heights come from
        /// m_RunModeBar, so gx must target a surface of the strip's size.
        /// </summary>
        public void DrawRunModeStatus(Graphics gx, ref Collection<DateTime> time, ref Collection<float> data)
        {
            // 255 means no previous segment, so the next drawn segment always gets a left border
            // line.
            byte oldRunMode = 255;

            using (Pen penBlack = new Pen(Color.Black))
            {
                gx.Clear(Color.DarkGray);

                if (data.Count > 0 && time.Count > 0)
                {
                    Point[] points = new Point[time.Count];

                    for (int i = 0; i < time.Count; i++)
                    {
                        // One pixel column per timestamp, computed up front so each segment can
                        // use both its own end and the next one.
                        points[i].X = this.m_GraphArea.GetScreenX(DateToLong(time[i]));
                    }

                    if (data.Count == time.Count)
                    {
                        for (int i = 0; i < time.Count - 1; i++)
                        {
                            TimeSpan t;
                            Color color = Color.Red;
                            
                            JalreRo.RUNMODE rm = (JalreRo.RUNMODE)(byte)data[i];
                            if (rm == JalreRo.RUNMODE.RP || rm == JalreRo.RUNMODE.RM)
                            {
                                color = Color.FromArgb(0, 192, 0);
                            }
                            else if (rm == JalreRo.RUNMODE.HP || rm == JalreRo.RUNMODE.HM)
                            {
                                color = Color.Gold;
                            }
                            else
                            {
                                color = Color.Red;
                            }

                            t = time[i+1] - time[i];
                            // The gap limit is XSpan in minutes. For example, with a 2-hour
                            // window, samples more than 2 minutes apart leave a gap. INTERVAL mode
                            // always takes the else branch, so the strip shows only divider lines
                            // there.
                            if (TimeMode != TIMEMODE.INTERVAL && t.TotalMinutes <= XSpan)
                            {
                                using (Brush brush = new SolidBrush(color))
                                    gx.FillRectangle(brush, points[i].X, 1, points[i + 1].X - points[i].X + 1, this.m_RunModeBar.Height - 2);
                                
                                if ((byte)rm != oldRunMode)
                                    gx.DrawLine(penBlack, points[i].X, 1, points[i].X, this.m_RunModeBar.Height - 2);

                                // On the last segment, a closing border is drawn at the final
                                // timestamp.
                                if (i + 2 == time.Count)
                                    gx.DrawLine(penBlack, points[i + 1].X, 1, points[i + 1].X, this.m_RunModeBar.Height - 2);
                                    
                                oldRunMode = (byte)rm;
                            }
                            else
                            {
                                // A gap draws just a divider and resets the previous code, so the
                                // segment after the gap gets its own border.
                                gx.DrawLine(penBlack, points[i].X, 1, points[i].X, this.m_RunModeBar.Height - 2);
                                oldRunMode = 255;
                            }
                        }
                    }
                }

                gx.DrawRectangle(penBlack, 0, 0, this.m_RunModeBar.Width - 1, this.m_RunModeBar.Height - 1);
            }

        }

		// need a sentinel for missing values without upsetting overall graph
		public static float HIDE = -34233.6f;

        /// <summary>
        /// Draws every series as a polyline and records the visible value range. X pixels are
        /// computed once per timestamp into the reused PlotPoints buffer, and Y pixels are
        /// overwritten for each series. Nothing is drawn unless there is one colour per series and
        /// at least one timestamp.
        /// </summary>
        public void PlotData(Graphics gx, ref Collection<DateTime> time, ref Collection<float>[] data, ref Collection<Color> colors)
        {
            if (data.Length > 0 && time.Count > 0 && data.Length == colors.Count)
            {
                // The buffer only grows. A shorter later call reuses the larger array and ignores
                // its tail.
                if (PlotPoints == null || PlotPoints.Length < time.Count)
                {
                    PlotPoints = new Point[time.Count];
                }

                for (int i = 0; i < time.Count; i++)
                {
                    PlotPoints[i].X = this.m_GraphArea.GetScreenX(DateToLong(time[i]));
                }

                TimeSpan t;
                float maxPlotValue = -9999999f;
                float minPlotValue = 9999999f;
                // Series are drawn from last to first, so series 0 is painted last and ends up on
                // top.
                for (int j = data.Length - 1; j >= 0; j--)
                {
                    if (data[j].Count == time.Count)
                    {
                        for (int i = 0; i < data[j].Count; i++)
                        {
                            PlotPoints[i].Y = this.m_GraphArea.GetScreenY(data[j][i]);

                            // Only samples inside the XMinDate..XMaxDate window count toward the
                            // range. HIDE is excluded from the minimum.
                            if (data[j][i] > maxPlotValue && time[i] >= this.XMinDate && time[i] <= this.XMaxDate)
                                maxPlotValue = data[j][i];
                            if (data[j][i] < minPlotValue && data[j][i] != HIDE && time[i] >= this.XMinDate && time[i] <= this.XMaxDate)
                                minPlotValue = data[j][i];
                        }

                        using (Pen p = new Pen(colors[j]))
                        {
                            for (int i = 0; i < time.Count - 1; i++)
                            {
                                t = time[i + 1] - time[i];
                                // Outside INTERVAL mode, gaps longer than XSpan minutes break the
                                // line. In INTERVAL mode, segments break only where either
                                // endpoint equals the HIDE sentinel.
                                if ((TimeMode != TIMEMODE.INTERVAL && t.TotalMinutes <= XSpan) ||
                                    (TimeMode == TIMEMODE.INTERVAL && data[j][i] != HIDE && data[j][i+1] != HIDE))
                                {
                                    try
                                    {
                                        // Segments whose end pixel has Y at or above 2,000,000,000
                                        // are skipped.
                                        if (PlotPoints[i + 1].Y < 2000000000)
                                        {
                                            gx.DrawLine(p, PlotPoints[i].X, PlotPoints[i].Y, PlotPoints[i + 1].X, PlotPoints[i + 1].Y);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any exception from the draw call is caught and
                                        // discarded, so plotting continues with the next segment.
                                        string str = ex.ToString();
                                    }
                                }

                            }
                        }
                    }
                }

                // If no visible sample widened the range, the fallback is ±100. For example, a
                // single visible value 5 gives max = min = 5, which also falls back to ±100.
                if (maxPlotValue > minPlotValue)
                {
                    m_fMaxYValue = maxPlotValue;
                    m_fMinYValue = minPlotValue;
                }
                else
                {
                    m_fMaxYValue = 100;
                    m_fMinYValue = -100;
                }
            }
        }

        /// <summary>
        /// Adds the XMin and XMax labels first, so they claim their space and overlapping interior
        /// labels are dropped. Then it draws border lines and ticks. Numeric modes pick a
        /// power-of-ten spacing of about 45 to 120 px per tick. Time modes pick from SecondInterval
        /// so there are at most 20 ticks.
        /// </summary>
        private void DrawXGrid(Graphics gx)
        {
            this.m_XLabelPos.Clear();
            this.m_XLabelStr.Clear();
            this.m_XLabelXY.Clear();
            this.m_XLabelTick.Clear();
            AddXLabel(gx, this.XMin);
            AddXLabel(gx, this.XMax);

            using (Pen penGrid = new Pen(this.colGrid))
            {
                gx.DrawLine(penGrid, this.m_GraphArea.GetScreenX(this.XMin), 0, this.m_GraphArea.GetScreenX(this.XMin), this.GraphHeight);
                gx.DrawLine(penGrid, this.m_GraphArea.GetScreenX(this.XMax), 0, this.m_GraphArea.GetScreenX(this.XMax), this.GraphHeight);
                if (this.TimeMode == TIMEMODE.OFF || this.TimeMode == TIMEMODE.INTERVAL)
                {
                    float xSpacing;
                    if (this.TimeMode == TIMEMODE.INTERVAL)
                    {
                        xSpacing = 1;
                    }
                    else
                    {
                        // Example: a range of 1000 on a 440 px plot starts at spacing 100 (44 px),
                        // grows to 1000 (440 px), then halves to 500 and 250 (110 px).
                        xSpacing = (float)Math.Pow(10.0, Math.Round(Math.Log10(this.XMax - this.XMin)) - 1.0);
                        while (this.GraphWidth * xSpacing / (this.XMax - this.XMin) < 45*this.m_iScaleFactor)
                            xSpacing *= 10.0f;
                        while (this.GraphWidth * xSpacing / (this.XMax - this.XMin) > 120*this.m_iScaleFactor)
                            xSpacing /= 2.0f;
                    }
                    // The first tick is the smallest multiple of the spacing at or above XMin.
                    // XMax is excluded because it already has its own line and label.
                    float firstXTick = (float)Math.Ceiling(this.XMin / xSpacing) * xSpacing;
                    for (float x = firstXTick; x < this.XMax; x += xSpacing)
                    {
                        gx.DrawLine(penGrid, this.m_GraphArea.GetScreenX(x), 0, this.m_GraphArea.GetScreenX(x), this.GraphHeight);
                        this.AddXLabel(gx, x);
                    }
                }
                else
                {
                    int i = 0;
                    // Finds the first spacing that yields at most 20 ticks. Example: a 3600 s
                    // range gives 60 ticks at 60 s and 30 at 120 s, so it settles on 300 s, which
                    // gives 12.
                    for (; i < SecondInterval.Length && (this.XMax - this.XMin) / SecondInterval[i] > 20; i++)
                    {
                    }

                    int xSpacing;
                    // For ranges too long even for one-day spacing, it uses the smallest whole
                    // number of days that yields at most 20 ticks.
                    if (i == SecondInterval.Length)
                    {
                        i = 1;
                        while ((this.XMax - this.XMin) / (i * SecondInterval[SecondInterval.Length - 1]) > 20)
                            i++;
                        xSpacing = i * SecondInterval[SecondInterval.Length - 1];
                    }
                    else
                    {
                        xSpacing = SecondInterval[i];
                    }

                    DateTime midnight = new DateTime(this.XMinDate.Year, this.XMinDate.Month, this.XMinDate.Day, 0, 0, 0);
                    double msMidnight;
                    if (this.TimeMode == TIMEMODE.OFFSET || this.TimeMode == TIMEMODE.INTERVAL)
                    {
                        msMidnight = 0;
                    }
                    else
                    {
                        // Seconds from midnight to XMinDate (10,000,000 ticks per second). This is
                        // used so grid lines fall on clock multiples of the spacing.
                        msMidnight = (this.XMinDate.Ticks - midnight.Ticks) / 10000000.0;
                    }
                    // Example: XMin 0, XMinDate 10:07:00 (36420 s) and spacing 300. The next
                    // multiple is 36600, so the first tick sits 180 graph units in.
                    double firstXTick = (Math.Ceiling((msMidnight + this.XMin) / xSpacing) * xSpacing) - msMidnight;
                    for (double x = firstXTick; x < this.XMax; x += xSpacing)
                    {
                        gx.DrawLine(penGrid, this.m_GraphArea.GetScreenX(x), 0, this.m_GraphArea.GetScreenX(x), this.GraphHeight);
                        this.AddXLabel(gx, x);
                    }
                } // TIMEMODE.DATE
            } // PEN PENGRID
        }

        /// <summary>
        /// Works like DrawXGrid for the Y axis, aiming for 30 to 60 px per division. YMin and YMax
        /// are labelled first so they win any overlap.
        /// </summary>
        private void DrawYGrid(Graphics gx)
        {
            this.m_YLabelPos.Clear();
            this.m_YLabelStr.Clear();
            this.m_YLabelXY.Clear();
            this.m_YLabelTick.Clear();
            this.AddYLabel(gx, this.YMin);
            this.AddYLabel(gx, this.YMax);

            using (Pen penGrid = new Pen(this.colGrid))
            {
                gx.DrawLine(penGrid, 0, this.m_GraphArea.GetScreenY(this.YMin), this.GraphWidth, this.m_GraphArea.GetScreenY(this.YMin));
                gx.DrawLine(penGrid, 0, this.m_GraphArea.GetScreenY(this.YMax), this.GraphWidth, this.m_GraphArea.GetScreenY(this.YMax));

                // Example: range 300 on a 272 px plot starts at spacing 10 (about 9 px), grows to
                // 100 (about 91 px), then halves to 50 (about 45 px).
                float ySpacing = (float)Math.Pow(10.0, Math.Round(Math.Log10(this.YMax - this.YMin)) - 1.0);
                while (this.GraphHeight * ySpacing / (this.YMax - this.YMin) < 30*this.m_iScaleFactor)
                    ySpacing *= 10.0f;
                while (this.GraphHeight * ySpacing / (this.YMax - this.YMin) > 60*this.m_iScaleFactor)
                {
                    // Stepping from exactly 5 goes to 2 instead of 2.5, so that path continues
                    // with 1, 0.5 and so on.
                    if (ySpacing == 5) ySpacing = 2;
                    else ySpacing /= 2.0f;
                }

                float firstYTick = (float)Math.Ceiling(this.YMin / ySpacing) * ySpacing;
                for (float y = firstYTick; y < this.YMax; y += ySpacing)
                {
                    gx.DrawLine(penGrid, 0, this.m_GraphArea.GetScreenY(y), this.GraphWidth, this.m_GraphArea.GetScreenY(y));
                    this.AddYLabel(gx, y);
                }
            }
        }

        /// <summary>
        /// Computes the tick position and label text for one x value. It centres the text on the
        /// tick, clamps it inside the control, and keeps it only if it does not overlap a label
        /// already accepted. Positions are in whole-control coordinates, so the left margin width
        /// is added to the plot-area pixel.
        /// </summary>
        private void AddXLabel(Graphics gx, double val)
        {
            int posTick = 0;
            if (TimeMode == TIMEMODE.INTERVAL)
            {
                // In INTERVAL mode only whole interval numbers get labels. Each label is centred
                // half a unit left, in the middle of its column, and labels that would fall left
                // of the plot area are dropped.
                if (Math.Ceiling(val) != val)
                {
                    return;
                }
                posTick = m_GraphArea.GetScreenX(val - 0.5) + marginBottomLeft.Width;
                if (posTick < this.m_GraphArea.Left)
                {
                    return;
                }
            }
            else
            {
                posTick = m_GraphArea.GetScreenX(val) + marginBottomLeft.Width;
            }

            SizeF textSize;
            string str;
                
            if (this.TimeMode == TIMEMODE.OFF || this.TimeMode == TIMEMODE.INTERVAL)
            {
                str = val.ToString();
            }
            else
            {
                // for right now, don't do anything with DATE, DATEEURO, or DATELONG; just display time HH:MM
                DateTime dt = LongToDate((long)val);
                str = dt.Hour.ToString("d2") + ":" + dt.Minute.ToString("d2");
            }

            // It measures with the same Arial 8 font that Graph_Paint and DrawToBitmap draw with,
            // so the stored extents match the drawn text.
            using (Font xFont = new Font("Arial", 8, FontStyle.Regular))
                textSize = gx.MeasureString(str, xFont);
            int left = (int)(posTick - textSize.Width / 2);
            // The right limit is the control width minus 2 px and the left limit is 2 px, so edge
            // labels shift inward instead of being clipped.
            if ((left + textSize.Width) > (this.marginBottomLeft.Width + this.GraphWidth + this.marginTopRight.Width - 2))
            {
                left = (int)((this.marginBottomLeft.Width + this.GraphWidth + this.marginTopRight.Width - 2) - textSize.Width);
            }
            else if (left < 2)
            {
                left = 2;
            }
            int y = this.marginTopRight.Height + this.GraphHeight + 5*m_iScaleFactor;
                
            if (!OverlapsXLabel(left, left + (int)textSize.Width))
            {
                this.m_XLabelStr.Add(str);
                this.m_XLabelPos.Add(new Point(left, (int)(left + textSize.Width)));
                this.m_XLabelXY.Add(new Point(left, y));
                this.m_XLabelTick.Add(posTick);
            }

        } // AddXLabel

        private void DrawXLabels(Graphics gx, Font font, Brush brush)
        {
            for (int i = 0; i < this.m_XLabelStr.Count; i++)
            {
                gx.DrawString(m_XLabelStr[i], font, brush, (float)m_XLabelXY[i].X, (float)m_XLabelXY[i].Y);
                DrawXTickMark(gx, m_XLabelTick[i]);
            }
        }
        /// <summary>
        /// Draws each stored Y label and its tick mark. Both the labels and the ticks come from the
        /// last DrawYGrid run.
        /// </summary>
        private void DrawYLabels(Graphics gx, Font font, Brush brush)
        {
            for (int i = 0; i < this.m_YLabelStr.Count; i++)
            {
                gx.DrawString(m_YLabelStr[i], font, brush, (float)m_YLabelXY[i].X, (float)m_YLabelXY[i].Y);
                DrawYTickMark(gx, m_YLabelTick[i]);
            }
        }


        /// <summary>
        /// Right-aligns the label 4*m_iScaleFactor px left of the plot area and centres it
        /// vertically on the value's pixel row. Labels that would overlap an accepted one are
        /// dropped.
        /// </summary>
        private void AddYLabel(Graphics gx, float val)
        {
            int posTick = this.marginTopRight.Height + this.m_GraphArea.GetScreenY(val);

            SizeF textSize;
            string str = val.ToString();

            using (Font yFont = new Font("Arial", 8, FontStyle.Regular))
                textSize = gx.MeasureString(str, yFont);
            int left = (int)((this.m_GraphArea.Left - 4*m_iScaleFactor) - textSize.Width);
            int y = (int)(this.marginTopRight.Height + this.m_GraphArea.GetScreenY(val) - textSize.Height / 2);
            if (!OverlapsYLabel(y, (int)(y + textSize.Height)))
            {
                this.m_YLabelStr.Add(str);
                this.m_YLabelPos.Add(new Point(y, (int)(y + textSize.Height)));
                this.m_YLabelXY.Add(new Point(left, y));
                this.m_YLabelTick.Add(posTick);
            }

        }

        /// <summary>
        /// Treats each stored Point as an interval [X, Y]. It pads the new one by 2*m_iScaleFactor
        /// px per side and tests three cases: new start inside, new end inside, or new containing
        /// old. Example: existing [100,130] and new [128,160] pad to [126,162], and 126 falls
        /// inside, so it overlaps.
        /// </summary>
        private bool OverlapsXLabel(int min, int max)
        {
            bool overlaps = false;
            min -= (this.m_iScaleFactor * 2);
            max += (this.m_iScaleFactor * 2);
            for (int i = 0; i < this.m_XLabelPos.Count; i++)
            {
                if ((min >= m_XLabelPos[i].X && min <= m_XLabelPos[i].Y) ||
                    (max >= m_XLabelPos[i].X && max <= m_XLabelPos[i].Y) ||
                    (min <= m_XLabelPos[i].X && max >= m_XLabelPos[i].Y))
                {
                    overlaps = true;
                    break;
                }
            }
            return overlaps;
        }

        /// <summary>
        /// Works the same way on vertical extents, with only m_iScaleFactor px of padding.
        /// </summary>
        private bool OverlapsYLabel(int min, int max)
        {
            bool overlaps = false;
            min -= m_iScaleFactor;
            max += m_iScaleFactor;
            for (int i = 0; i < this.m_YLabelPos.Count; i++)
            {
                if ((min >= m_YLabelPos[i].X && min <= m_YLabelPos[i].Y) ||
                    (max >= m_YLabelPos[i].X && max <= m_YLabelPos[i].Y) ||
                    (min <= m_YLabelPos[i].X && max >= m_YLabelPos[i].Y))
                {
                    overlaps = true;
                    break;
                }
            }
            return overlaps;
        }

        /// <summary>
        /// The tick hangs 4*m_iScaleFactor px down from the plot area's bottom edge into the label
        /// margin.
        /// </summary>
        private void DrawXTickMark(Graphics gx, int x)
        {
            using (Pen penBlack = new Pen(Color.Black))
            {
                gx.DrawLine(penBlack, x, marginTopRight.Height + GraphHeight,
                    x, marginTopRight.Height + GraphHeight + 4 * m_iScaleFactor);
            }
        }
        private void DrawYTickMark(Graphics gx, int y)
        {
            using (Pen penBlack = new Pen(Color.Black))
            {
                gx.DrawLine(penBlack, m_GraphArea.Left - 1,
                    y, m_GraphArea.Left - 4 * m_iScaleFactor, y);
            }
        }


        /// <summary>
        /// When a redraw is flagged, it rebuilds the plot and strip bitmaps, passes each to its
        /// child's CacheBitmap, and draws it straight onto the child. Otherwise it just invalidates
        /// the children. In both cases the margins and labels are repainted from the stored label
        /// lists.
        /// </summary>
        private void Graph_Paint(object sender, PaintEventArgs e)
        {
            if (RedrawGraphArea)
            {
                using (Bitmap bmGraphArea = new Bitmap(GraphWidth, GraphHeight))
                {
                    using (Graphics gx = Graphics.FromImage(bmGraphArea))
                    {
                        DrawBackground(gx);

                        if (m_Timestamps != null && m_DataPlots != null && m_PlotColors != null)
                        {
                            PlotData(gx, ref m_Timestamps, ref m_DataPlots, ref m_PlotColors);
                        }

                        using (Graphics gxGraphArea = m_GraphArea.CreateGraphics())
                        {
                            m_GraphArea.CacheBitmap(bmGraphArea);

                            // The cursor is drawn onto the bitmap after CacheBitmap has received
                            // it.
                            if (bCursor)
                            {
                                m_GraphArea.DrawCursor(gx);
                            }
                            gxGraphArea.DrawImage(bmGraphArea, 0, 0, m_GraphArea.ClientRectangle,
                                GraphicsUnit.Pixel);

                            // The flag is cleared only after a full rebuild. Later paints reuse
                            // the existing labels and child contents until a setter or RecalcSpan
                            // sets it again.
                            RedrawGraphArea = false;
                        }
                    }
                }
                using (Bitmap bmRunModeBar = new Bitmap(m_RunModeBar.Width, m_RunModeBar.Height))
                {
                    using (Graphics gx = Graphics.FromImage(bmRunModeBar))
                    {
                        if (m_Timestamps != null && m_RunModeDataPlots != null)
                        {
                            DrawRunModeStatus(gx, ref m_Timestamps, ref m_RunModeDataPlots);
                        }
                        else
                        {
                            // With no strip data, the strip is filled with the control's
                            // background colour so it blends into the margin.
                            gx.Clear(this.BackColor);
                        }

                        using (Graphics gxRunModeBar = m_RunModeBar.CreateGraphics())
                        {
                            m_RunModeBar.CacheBitmap(bmRunModeBar);

                            gxRunModeBar.DrawImage(bmRunModeBar, 0, 0, m_RunModeBar.ClientRectangle,
                                GraphicsUnit.Pixel);
                        }
                    }
                }
            }
            else
            {
                m_GraphArea.Invalidate();
                m_RunModeBar.Invalidate();
            }

            // background labels - and try to reduce flicker
            Graphics gxAll = e.Graphics;
            // Labels are composed on one full-size bitmap and copied in a single draw, so the
            // margin clearing and the text never appear separately.
            using (Bitmap bmAll = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height))
            {
                using (Graphics gxCopy = Graphics.FromImage(bmAll))
                {
                    using (SolidBrush brushBorder = new SolidBrush(this.BackColor))
                        gxCopy.FillRectangle(brushBorder, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);

                    using (Font xFont = new Font("Arial", 8, FontStyle.Regular))
                    using (SolidBrush brushBlack = new SolidBrush(Color.Black))
                    {
                        DrawXLabels(gxCopy, xFont, brushBlack);
                        DrawYLabels(gxCopy, xFont, brushBlack);
                    }

                    gxAll.DrawImage(bmAll, 0, 0, this.ClientRectangle, GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// A scratch buffer for PlotData, kept between calls to avoid reallocating on every redraw.
        /// </summary>
        Point[] PlotPoints = null;

        /// <summary>
        /// Renders the whole control onto a caller-supplied surface in one pass: white backdrop,
        /// plot at its offset, strip, then labels. The labels come from the grid pass run inside
        /// this call. It neither caches bitmaps nor clears RedrawGraphArea.
        /// </summary>
        public void DrawToBitmap(Graphics g)
        {
            using (SolidBrush brushWhite = new SolidBrush(Color.White))
                g.FillRectangle(brushWhite, 0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height);
            using (Bitmap bmGraphArea = new Bitmap(GraphWidth, GraphHeight))
            {
                using (Graphics gx = Graphics.FromImage(bmGraphArea))
                {
                    DrawBackground(gx);

                    if (m_Timestamps != null && m_DataPlots != null && m_PlotColors != null)
                    {
                        PlotData(gx, ref m_Timestamps, ref m_DataPlots, ref m_PlotColors);
                    }
                    if (bCursor)
                    {
                        m_GraphArea.DrawCursor(gx);
                    }


                    g.DrawImage(bmGraphArea, m_GraphArea.Left, m_GraphArea.Top, m_GraphArea.ClientRectangle, GraphicsUnit.Pixel);

                }
            }

            using (Bitmap bmRunMode = new Bitmap(this.m_RunModeBar.Width, this.m_RunModeBar.Height))
            {
                using (Graphics gx = Graphics.FromImage(bmRunMode))
                {


                  if (m_Timestamps != null && m_RunModeDataPlots != null)
                        {
                            DrawRunModeStatus(gx, ref m_Timestamps, ref m_RunModeDataPlots);
                        }


                  g.DrawImage(bmRunMode, m_RunModeBar.Left, m_RunModeBar.Top, m_RunModeBar.ClientRectangle, GraphicsUnit.Pixel);
                    
                }
            }

            using (Font xFont = new Font("Arial", 8, FontStyle.Regular))
            using (SolidBrush brushBlack = new SolidBrush(Color.Black))
            {
                DrawXLabels(g, xFont, brushBlack);
                DrawYLabels(g, xFont, brushBlack);
            }

        }

        /// <summary>
        /// Removes every sample older than one minute before XMinDate from all parallel
        /// collections. It walks backward so RemoveAt does not shift the indices still to be
        /// visited. When timestamps exist, m_RunModeDataPlots and each series must be non-null and
        /// aligned with them.
        /// </summary>
        public void TrimData()
        {
            if (m_Timestamps != null)
            {
                DateTime dt;
                for (int i = m_Timestamps.Count - 1; i >= 0; i--)
                {
                    dt = m_Timestamps[i];

                    if (dt < (XMinDate - new TimeSpan(0, 1, 0)))
                    {
                        m_Timestamps.RemoveAt(i);
                        m_RunModeDataPlots.RemoveAt(i);
                        for (int j = 0; j < m_DataPlots.Length; j++)
                        {
                            m_DataPlots[j].RemoveAt(i);
                        }
                    }
                }
            }
        }

        public int XIndex
        {
            get { return SpanIdx; }
            // Wraps to 0 at or past the end of Spans; for example, 6 becomes 0. It then moves
            // XMinDate to match.
            set { SpanIdx = value; if (SpanIdx >= Spans.Length) SpanIdx = 0; RecalcSpan(); }
        }

        public int XSpan
        {
            get { return Spans[SpanIdx]; }
        }

        public void RecalcSpan()
        {
            RedrawGraphArea = true;
            // Example: index 2 selects 4, so the window becomes the 4 hours ending at XMaxDate.
            XMinDate = XMaxDate - new TimeSpan(XSpan, 0, 0);
        }

        public void ZoomBox(DateTime xmin, float ymin, DateTime xmax, float ymax)
        {
            // Forwards the zoom only in zoom-box mode. The explicit cast throws
            // InvalidCastException if the parent is not a GraphMode.
            if (m_bZoomBox)
            {
                ((GraphMode)(object)this.Parent).ZoomBox(xmin, ymin, xmax, ymax);
            }
        }

        public bool bDragging
        {
            get
            {
                return this.m_GraphArea.bDragging;
            }
        }

        public bool bCursor
        {
            get
            {
                return this.m_GraphArea.bCursor;
            }
            set
            {
                this.m_GraphArea.bCursor = value;
                // Invalidates so the plot area repaints with or without the cursor right away.
                this.m_GraphArea.Invalidate();
            }
        }

        public bool m_bZoomBox
        {
            get
            {
                return this.m_GraphArea.m_bZoomBox;
            }
            set
            {
                this.m_GraphArea.m_bZoomBox = value;
            }
        }

        /// <summary>
        /// Snaps a cursor pixel to the nearest sample time, draws that time and each series' value
        /// at that sample, and returns the snapped pixel. The search assumes m_Timestamps is sorted
        /// ascending. With no samples, only the raw cursor time is shown and the pixel is returned
        /// unchanged.
        /// </summary>
        public int DrawCursorLabels(Graphics gx, int point)
        {
            DateTime dtCursor = m_GraphArea.GetGraphX(point);    // calc date/time of new cursor

            if (m_Timestamps != null)
            {
                int iFirstIdx = 0;
                int iLastIdx = m_Timestamps.Count - 1;

                if (m_Timestamps.Count > 0)
                {
                    // binary search for closest pt to cursor
                    while (iLastIdx > iFirstIdx + 1)
                    {
                        // This narrows [iFirstIdx, iLastIdx] until the two are adjacent or an
                        // exact match is found. Example: for 10:00, 10:05 and 10:10 with the
                        // cursor at 10:06, the midpoint 10:05 is earlier, so iFirstIdx becomes 1
                        // and the loop stops.
                        if (dtCursor > m_Timestamps[(iFirstIdx + iLastIdx) / 2])
                        {
                            iFirstIdx = (iFirstIdx + iLastIdx) / 2;
                        }
                        else if (dtCursor < m_Timestamps[(iFirstIdx + iLastIdx) / 2])
                        {
                            iLastIdx = (iFirstIdx + iLastIdx) / 2;
                        }
                        else
                        {
                            iLastIdx = iFirstIdx = (iFirstIdx + iLastIdx) / 2;
                            break;
                        }
                    }

                    // Chooses the closer of the two neighbours. In the example, 1 minute against 4
                    // minutes picks index 1. Ties go to the later sample.
                    iLastIdx = (dtCursor - m_Timestamps[iFirstIdx] < m_Timestamps[iLastIdx] - dtCursor) ? iFirstIdx : iLastIdx;

                    // now use that closest timestamp to set the cursor X position
                    dtCursor = m_Timestamps[iLastIdx];
                    // Samples outside the visible window pin the cursor to the plot's left or
                    // right edge.
                    if (dtCursor < XMinDate)
                    {
                        point = 0;
                    }
                    else if (dtCursor > XMaxDate)
                    {
                        point = this.m_GraphArea.Width - 1;
                    }
                    else
                    {
                        point = this.m_GraphArea.GetScreenX(this.DateToLong(dtCursor));
                    }
                }

                // Create Text
                Collection<string> strLabels = new Collection<string>();
                strLabels.Add(Lang.GetGraphCursorDateTime(dtCursor));
                if (m_Timestamps.Count > 0)
                {
                    for (int j = 0; j < m_DataPlots.Length; j++)
                    {
                        // Each value label is read at the snapped index, so every series must have
                        // an entry there.
                        strLabels.Add(Lang.FloatToString(m_DataPlots[j][iLastIdx], 1));
                    }
                }

                // Figure out necessary width of box
                Font font = new Font("Arial", 8, FontStyle.Regular);
                int width = -1;
                SizeF textSize = gx.MeasureString(strLabels[0], font);
                for (int i = 0; i < strLabels.Count; i++)
                {
                    textSize = gx.MeasureString(strLabels[i], font);
                    if (textSize.Width > width)
                    {
                        width = (int)textSize.Width;
                    }
                }

                int y = 3;
                int x;
                for (int i = 0; i < strLabels.Count; i++)
                {
                    // The whole box flips to the left of the cursor if its widest label would
                    // reach the right edge. Each line is then right-aligned to the cursor.
                    if (point + 3 + width >= this.m_GraphArea.Width - 1)
                    {
                        x = point - 3 - (int)gx.MeasureString(strLabels[i], font).Width;
                    }
                    else
                    {
                        x = point + 3;
                    }
                    SolidBrush brush;
                    if (i == 0)
                    {
                        brush = new SolidBrush(colCursor);
                    }
                    else
                    {
                        brush = new SolidBrush(this.m_PlotColors[i-1]);
                    }
                    gx.DrawString(strLabels[i], font, brush, x, y);
                    brush.Dispose();

                    // Uses the height of the last measured string. All lines share one font, so
                    // the row spacing is uniform.
                    y += (int)textSize.Height + 2;
                }
                font.Dispose();
            }
            return point;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. The hidden margin sizes (40 px left, 19 px bottom, 21 px right, 9
        /// px top) set the label room that Graph_Resize lays out around the plot. Dpi autoscaling
        /// may rescale them. The Resize and Paint handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.marginBottomLeft = new Panel();
            this.marginTopRight = new Panel();
            this.m_RunModeBar = new RunModeArea();
            this.m_GraphArea = new GraphArea();
            this.SuspendLayout();
            // 
            // marginBottomLeft
            // 
            this.marginBottomLeft.Location = new Point(0, 281);
            this.marginBottomLeft.Name = "marginBottomLeft";
            this.marginBottomLeft.Size = new Size(40, 19);
            this.marginBottomLeft.Visible = false;
            // 
            // marginTopRight
            // 
            this.marginTopRight.Location = new Point(479, 0);
            this.marginTopRight.Name = "marginTopRight";
            this.marginTopRight.Size = new Size(21, 9);
            this.marginTopRight.Visible = false;
            // 
            // m_RunModeBar
            // 
            this.m_RunModeBar.Location = new Point(40, 0);
            this.m_RunModeBar.Name = "m_RunModeBar";
            this.m_RunModeBar.Size = new Size(440, 6);
            this.m_RunModeBar.TabIndex = 2;
            this.m_RunModeBar.Text = "runModeBar1";
            // 
            // m_GraphArea
            // 
            this.m_GraphArea.Location = new Point(40, 9);
            this.m_GraphArea.Name = "m_GraphArea";
            this.m_GraphArea.Size = new Size(440, 272);
            this.m_GraphArea.TabIndex = 0;
            // 
            // Graph
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.m_RunModeBar);
            this.Controls.Add(this.marginTopRight);
            this.Controls.Add(this.marginBottomLeft);
            this.Controls.Add(this.m_GraphArea);
            this.Name = "Graph";
            this.Size = new Size(500, 300);
            this.Resize += new EventHandler(this.Graph_Resize);
            this.Paint += new PaintEventHandler(this.Graph_Paint);
            this.ResumeLayout(false);
        }
    }
}

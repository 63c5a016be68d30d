/*
 * Plots logged and live chamber values over a time window, with a legend, navigation buttons and a
 * setup dialog. OnLoad builds the list of selected series (log type, channel index, color, name)
 * from the boolean selection arrays, lays out the legend and, when allowed, loads the window's
 * history from the data log into the Graph control. While the window covers the current time,
 * UpdateTimer_Tick appends one live sample per series in the same order. The setup dialog, the
 * zoom and auto-Y handlers and the navigation buttons change the window or the selections and then
 * call OnLoad again. SaveGraphOptions and LoadGraphOptions keep selections and view settings in a
 * versioned binary file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using GarsaRex.Controls;
using GarsaRex.Globalization;
using GarsaRex.FileBrowser;
using JalreRo;

namespace GarsaRex
{
	// stores the graph screen
	public class GraphMode : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// SaveGraphOptions writes this version tag first. LoadGraphOptions compares the stored tag
        /// with this base plus 2, 3 and 4 to decide whether the color scheme, the run-mode flag and
        /// the analog-alarm selections follow. A field appended to the file layout needs the next
        /// step here and a matching check in the loader.
        /// </summary>
        private const int GraphOptionsVersion = (0x40000000 + 4);

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Plot control that owns the axis limits, the time window, the loaded timestamps and
		/// series, and the color scheme. Most handlers here work by changing its properties and
		/// invalidating it.
		/// </summary>
		private Graph Graph;
		private System.Windows.Forms.Label title;
		/// <summary>
		/// Drives live sampling. OnLoad and the setup handler set its interval to 6000 ms times
		/// Graph.XSpan, so a wider window samples less often; for example, XSpan 4 gives 24000 ms.
		/// </summary>
		private System.Windows.Forms.Timer UpdateTimer;

		private PictureButton buSetup;
		private PictureButton buGoto;
		private PictureButton buPrev;
		private PictureButton buNext;
		private PictureButton buNow;
		private PictureButton buZoom;
        private PictureButton buAutoY;
		private PictureButton buCursor;

		/// <summary>
		/// Eight legend slots placed left to right, 89 pixels apart. The constructor adds them to
		/// m_Legend in that order, and the centering arithmetic in OnLoad relies on it.
		/// </summary>
		private LegendItem legendItem1;
		private LegendItem legendItem2;
		private LegendItem legendItem3;
		private LegendItem legendItem4;
		private LegendItem legendItem5;
		private LegendItem legendItem6;
		private LegendItem legendItem7;
		private LegendItem legendItem8;

		private TickLoop m_TickLoop;

		/// <summary>
		/// Each Dark_ list has a Light_ counterpart with the same slot count. The Get...Color
		/// methods choose between the two by Graph.ColorScheme, so a series keeps its slot index in
		/// both schemes.
		/// </summary>
		public static Color[] Dark_PVColorList = new Color[] {
			Color.FromArgb(255, 0, 0),
			Color.FromArgb(255, 255, 0),
			Color.FromArgb(0, 255, 0),
			Color.FromArgb(0, 0, 255)
		};
		public static Color[] Dark_SPColorList = new Color[] {
			Color.FromArgb(255, 192, 192),
			Color.FromArgb(255, 255, 192),
			Color.FromArgb(192, 255, 192),
			Color.FromArgb(192, 192, 255)
		};
		private Color[] Dark_THColorList = new Color[] {
			Color.FromArgb(164, 0, 0),
			Color.FromArgb(164, 164, 0),
			Color.FromArgb(0, 164, 0),
			Color.FromArgb(0, 0, 164)
		};
		/// <summary>
		/// Sixteen entries, one per monitor input, matching the 0–15 range that GetMONColor
		/// accepts.
		/// </summary>
		private Color[] Dark_MonColorList = new Color[] {
			Color.FromArgb(255, 0, 255),
			Color.FromArgb(0, 255, 255),
			Color.FromArgb(64, 192, 255),
			Color.FromArgb(255, 192, 64),
			Color.FromArgb(255, 192, 255),
			Color.FromArgb(192, 255, 255),
			Color.FromArgb(64, 255, 192),
			Color.FromArgb(192, 255, 64),
			Color.FromArgb(164, 0, 164),
			Color.FromArgb(0, 164, 164),
			Color.FromArgb(255, 64, 192),
			Color.FromArgb(192, 128, 128),
			Color.FromArgb(192, 128, 192),
			Color.FromArgb(128, 192, 192),
			Color.FromArgb(192, 64, 255),
			Color.FromArgb(192, 192, 128)
		};
		private Color[] Dark_TAColorList = new Color[] {
			Color.FromArgb(128, 96, 128),
			Color.FromArgb(96, 128, 128),
			Color.FromArgb(32, 128, 96),
			Color.FromArgb(96, 128, 32)
		};
        /// <summary>
        /// Holds the same four colors as Dark_TAColorList in reverse order.
        /// </summary>
        private Color[] Dark_AAColorList = new Color[] {
            Color.FromArgb(96, 128, 32),
            Color.FromArgb(32, 128, 96),
            Color.FromArgb(96, 128, 128),
            Color.FromArgb(128, 96, 128)
        };
        private Color[] Dark_ICPVColorList = new Color[] {
			Color.FromArgb(255, 192, 255),
			Color.FromArgb(192, 255, 255),
			Color.FromArgb(64, 255, 192),
			Color.FromArgb(192, 255, 64)
	    };
		private Color[] Dark_ICSPColorList = new Color[] {
			Color.FromArgb(192, 128, 192),
			Color.FromArgb(128, 192, 192),
			Color.FromArgb(48, 192, 128),
			Color.FromArgb(128, 192, 48)
		};
		private Color[] Dark_ICTHColorList = new Color[] {
			Color.FromArgb(128, 96, 128),
			Color.FromArgb(96, 128, 128),
			Color.FromArgb(32, 128, 96),
			Color.FromArgb(96, 128, 32)
		};
		/// <summary>
		/// Indexed [refrigeration system, value], 4 by 8. The second index follows RefrigNames, so
		/// column 0 is the first pressure entry and column 4 the first temperature entry.
		/// </summary>
		private Color[,] Dark_RefrigColorList = new Color[,] {
			{
				Color.FromArgb(255, 0, 0),
				Color.FromArgb(255, 192, 192),
				Color.FromArgb(164, 0, 0),
				Color.FromArgb(164, 92, 92),
				Color.FromArgb(192, 192, 128),
				Color.FromArgb(192, 64, 255),
				Color.FromArgb(128, 192, 192),
				Color.FromArgb(192, 128, 192)
			},
			{
				Color.FromArgb(255, 255, 0),
				Color.FromArgb(255, 255, 192),
				Color.FromArgb(164, 164, 0),
				Color.FromArgb(164, 164, 92),
				Color.FromArgb(192, 128, 128),
				Color.FromArgb(255, 64, 192),
				Color.FromArgb(0, 164, 164),
				Color.FromArgb(164, 0, 164)
			},
			{
				Color.FromArgb(0, 255, 0),
				Color.FromArgb(192, 255, 192),
				Color.FromArgb(0, 164, 0),
				Color.FromArgb(92, 164, 92),
				Color.FromArgb(255, 192, 255),
				Color.FromArgb(192, 255, 255),
				Color.FromArgb(64, 255, 192),
				Color.FromArgb(192, 255, 64)
			},
			{
				Color.FromArgb(0, 0, 255),
				Color.FromArgb(192, 192, 255),
				Color.FromArgb(0, 0, 164),
				Color.FromArgb(92, 92, 164),
				Color.FromArgb(255, 0, 255),
				Color.FromArgb(0, 255, 255),
				Color.FromArgb(64, 192, 255),
				Color.FromArgb(255, 192, 64)
			}
		};
        /// <summary>
        /// Light counterpart of Dark_PVColorList, returned whenever Graph.ColorScheme is any value
        /// other than 1.
        /// </summary>
        public static Color[] Light_PVColorList = new Color[] {
			Color.FromArgb(255, 0, 0),
			Color.FromArgb(164, 164, 0),
			Color.FromArgb(0, 255, 0),
			Color.FromArgb(0, 0, 255)
		};
		private Color[] Light_SPColorList = new Color[]  {
			Color.FromArgb(255, 192, 192),
			Color.FromArgb(164, 164, 128),
			Color.FromArgb(128, 255, 128),
			Color.FromArgb(128, 128, 255)
		};
		private Color[] Light_THColorList = new Color[] {
			Color.FromArgb(164, 0, 0),
			Color.FromArgb(100, 100, 0),
			Color.FromArgb(0, 164, 0),
			Color.FromArgb(0, 0, 164)
		};
		private Color[] Light_MonColorList = new Color[] {
			Color.FromArgb(255, 0, 255),
			Color.FromArgb(0, 255, 255),
			Color.FromArgb(64, 192, 255),
			Color.FromArgb(255, 192, 64),
			Color.FromArgb(255, 192, 255),
			Color.FromArgb(192, 255, 255),
			Color.FromArgb(64, 255, 192),
			Color.FromArgb(192, 255, 64),
			Color.FromArgb(164, 0, 164),
			Color.FromArgb(0, 164, 164),
			Color.FromArgb(255, 64, 192),
			Color.FromArgb(192, 128, 128),
			Color.FromArgb(192, 128, 192),
			Color.FromArgb(128, 192, 192),
			Color.FromArgb(192, 64, 255),
			Color.FromArgb(192, 192, 128)
		};
		private Color[] Light_TAColorList = new Color[] {
			Color.FromArgb(128, 96, 128),
			Color.FromArgb(96, 128, 128),
			Color.FromArgb(32, 128, 96),
			Color.FromArgb(96, 128, 32)
		};
        private Color[] Light_AAColorList = new Color[] {
            Color.FromArgb(96, 128, 32),
            Color.FromArgb(32, 128, 96),
            Color.FromArgb(96, 128, 128),
            Color.FromArgb(128, 96, 128)
        };

        private Color[] Light_ICPVColorList = new Color[] {
			Color.FromArgb(255, 128, 255),
			Color.FromArgb(128, 255, 255),
			Color.FromArgb(64, 255, 128),
			Color.FromArgb(128, 255, 64)
		};
		private Color[] Light_ICSPColorList = new Color[] {
			Color.FromArgb(192, 128, 192),
			Color.FromArgb(128, 192, 192),
			Color.FromArgb(48, 192, 128),
			Color.FromArgb(128, 192, 48)
		};
		private Color[] Light_ICTHColorList = new Color[] {
			Color.FromArgb(128, 96, 128),
			Color.FromArgb(96, 128, 128),
			Color.FromArgb(32, 128, 96),
			Color.FromArgb(96, 128, 32)
		};
		private Color[,] Light_RefrigColorList = new Color[,] {
			{
				Color.FromArgb(255, 0, 0),
				Color.FromArgb(255, 192, 192),
				Color.FromArgb(164, 0, 0),
				Color.FromArgb(164, 92, 92),
				Color.FromArgb(192, 192, 128),
				Color.FromArgb(192, 64, 255),
				Color.FromArgb(128, 192, 192),
				Color.FromArgb(192, 128, 192)
			},
			{
				Color.FromArgb(255, 255, 0),
				Color.FromArgb(255, 255, 192),
				Color.FromArgb(164, 164, 0),
				Color.FromArgb(164, 164, 92),
				Color.FromArgb(192, 128, 128),
				Color.FromArgb(255, 64, 192),
				Color.FromArgb(0, 164, 164),
				Color.FromArgb(164, 0, 164)
			},
			{
				Color.FromArgb(0, 255, 0),
				Color.FromArgb(192, 255, 192),
				Color.FromArgb(0, 164, 0),
				Color.FromArgb(92, 164, 92),
				Color.FromArgb(255, 192, 255),
				Color.FromArgb(192, 255, 255),
				Color.FromArgb(64, 255, 192),
				Color.FromArgb(192, 255, 64)
			},
			{
				Color.FromArgb(0, 0, 255),
				Color.FromArgb(192, 192, 255),
				Color.FromArgb(0, 0, 164),
				Color.FromArgb(92, 92, 164),
				Color.FromArgb(255, 0, 255),
				Color.FromArgb(0, 255, 255),
				Color.FromArgb(64, 192, 255),
				Color.FromArgb(255, 192, 64)
			}
		};
		/// <summary>
		/// Default settings file name, appended to DataPath. It is read when the first OnLoad
		/// creates the setup dialog and in changeToCDS5. It is written after accepted setup
		/// changes, after opening a view file and in changeToCDS5.
		/// </summary>
		private string m_strGraphConfig = "GraphConfig.dat";
		/// <summary>
		/// True while the current time lies inside the displayed window. OnLoad recomputes it.
		/// UpdateTimer_Tick appends samples only while it is set, and buNow_Click uses it to choose
		/// between trimming and a full reload.
		/// </summary>
		public bool m_bLiveData = true;

		/// <summary>
		/// Created by the first OnLoad, which also sizes every selection array from the dialog's
		/// checkbox lists. LocalizeText, the timer, the setup handler and the options file methods
		/// all dereference it, so OnLoad must have run first.
		/// </summary>
		private GraphSetup m_SetupDlg = null;
		/// <summary>
		/// ShowTab sets this and HideTab clears it. While it is cleared, the timer still appends
		/// samples but skips the periodic redraw.
		/// </summary>
		private bool Active = false;
		/// <summary>
		/// bAutoY and bZoom mark a temporary Y range; for zoom they also mark a temporary X window.
		/// The values to return to sit in the m_fRestore fields until buZoom_Click restores them.
		/// </summary>
		private bool bAutoY = false;
		private bool bZoom = false;
		private bool bCursor
		{
			get
			{ 
				// bCursor has no backing field; reading or writing it goes straight to
				// Graph.bCursor.
				return (Graph.bCursor);
			}
			set
			{ 
				Graph.bCursor = value;
			}
		}
		/// <summary>
		/// Y limits saved by whichever of buAutoY_Click or ZoomBox runs first. They are not
		/// overwritten while either mode stays on, so stacked zooms still restore the original
		/// range.
		/// </summary>
		private float m_fRestoreYMax;
		private float m_fRestoreYMin;
		/// <summary>
		/// X window saved only by ZoomBox, and restored by buZoom_Click when zoom ends.
		/// </summary>
		private DateTime m_fRestoreXMax;
		private DateTime m_fRestoreXMin;

		/// <summary>
		/// Names for the eight values of each refrigeration system, in the column order of
		/// m_bRefrigInfo. Live sampling adds the first four (the PSI entries) as raw values and
		/// passes the last four through CelToFar.
		/// </summary>
		private string[] RefrigNames = new string[] {
			"HSS PSI",
			"HSD PSI",
			"LSS PSI",
			"LSD PSI",
			"HSS Temp",
			"HSD Temp",
			"LSS Temp",
			"LSD Temp"
		};
		/// <summary>
		/// One flag per checkbox in the matching setup-dialog list. The first OnLoad allocates the
		/// arrays with the dialog's counts, and they are null before that, which changeToCDS5
		/// checks.
		/// </summary>
		private bool [] m_bProcVar;
		private bool [] m_bSetpoint;
		private bool [] m_bThrottle;
		private bool [] m_bMonitor;
		private bool [] m_bThermAlarm;
		private bool [] m_bAnalogAlarm;
		private bool [] m_bICProcVar;
		private bool [] m_bICSetpoint;
		private bool [] m_bICThrottle;
		/// <summary>
		/// Selection per refrigeration system (row 0–3) and value (column 0–7). The size is fixed
		/// at 4 by 8, and the options file stores it as 32 booleans in row order.
		/// </summary>
		private bool [,] m_bRefrigInfo = new bool[4,8];
		/// <summary>
		/// m_Legend holds the eight legend controls. Every OnLoad rebuilds m_Names in step with the
		/// series list, so m_Names[n] labels plotted series n.
		/// </summary>
		private Collection<LegendItem> m_Legend = new Collection<LegendItem>();
		private Collection<string> m_Names = new Collection<string>();
		/// <summary>
		/// Language last applied by LocalizeText. The starting value -1 matches no language, so the
		/// first call always fills in the texts.
		/// </summary>
		private int m_PrevLanguage = -1;
		/// <summary>
		/// Temperature character in effect when plot data was last loaded. OnLoad reloads history
		/// whenever m_chTempChar differs from it.
		/// </summary>
		private char m_LastTempChar = 'C';
		/// <summary>
		/// Guards against re-entering OnLoad. OnLoad calls Application.DoEvents, which can let
		/// another click or timer tick start a nested load.
		/// </summary>
		private bool loading = false;
		/// <summary>
		/// Counts timer ticks between redraws. UpdateTimer_Tick redraws when the count reaches 3
		/// and then resets it, so one tick in four redraws.
		/// </summary>
		private int Redraw;

		//constructor
		public GraphMode(TickLoop tickloop)
		{
			// The tick loop supplies m_JalreRo for device values and configuration, the DataLog
			// for history, and the TBus flags read by the setup handler.
			m_TickLoop = tickloop;

			// required for InitializeComponent
			InitializeComponent();
			
			// Zoom starts off, so the Restore button stays disabled until auto-Y or a zoom box
			// gives it something to restore.
			bZoom = false;
			buZoom.Enabled = false;

			// Slot n in m_Legend must be the n-th control from the left for OnLoad's centering to
			// place the entries correctly.
			m_Legend.Add(legendItem1);
			m_Legend.Add(legendItem2);
			m_Legend.Add(legendItem3);
			m_Legend.Add(legendItem4);
			m_Legend.Add(legendItem5);
			m_Legend.Add(legendItem6);
			m_Legend.Add(legendItem7);
			m_Legend.Add(legendItem8);
            loading = false;
		}

		//clean up any resources being used
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on explicit disposal. The setup dialog is
			// created by OnLoad rather than by the designer, so it is disposed separately after
			// the base call.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}

			}
			base.Dispose(disposing);

			if(m_SetupDlg != null)
				m_SetupDlg.Dispose();
		}

        /// <summary>
        /// Layout: the title bar sits at the top, the Graph beneath it, eight hidden legend slots
        /// at y 295 and the button row at y 326. Now, Next and Prev also route DoubleClick to their
        /// Click handler, so a quick second press still acts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphMode));
            this.title = new System.Windows.Forms.Label();
            this.UpdateTimer = new System.Windows.Forms.Timer();
            this.legendItem8 = new GarsaRex.Controls.LegendItem();
            this.legendItem7 = new GarsaRex.Controls.LegendItem();
            this.legendItem6 = new GarsaRex.Controls.LegendItem();
            this.legendItem5 = new GarsaRex.Controls.LegendItem();
            this.legendItem4 = new GarsaRex.Controls.LegendItem();
            this.legendItem3 = new GarsaRex.Controls.LegendItem();
            this.legendItem2 = new GarsaRex.Controls.LegendItem();
            this.legendItem1 = new GarsaRex.Controls.LegendItem();
            this.buCursor = new GarsaRex.Controls.PictureButton();
            this.buAutoY = new GarsaRex.Controls.PictureButton();
            this.buZoom = new GarsaRex.Controls.PictureButton();
            this.buNow = new GarsaRex.Controls.PictureButton();
            this.buNext = new GarsaRex.Controls.PictureButton();
            this.buPrev = new GarsaRex.Controls.PictureButton();
            this.buGoto = new GarsaRex.Controls.PictureButton();
            this.buSetup = new GarsaRex.Controls.PictureButton();
            this.Graph = new GarsaRex.Controls.Graph();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.BackColor = System.Drawing.Color.SteelBlue;
            this.title.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.title.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.title.Location = new System.Drawing.Point(3, 2);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(713, 19);
            this.title.Text = "Title";
            this.title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Interval = 6000;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // legendItem8
            // 
            this.legendItem8.Location = new System.Drawing.Point(627, 295);
            this.legendItem8.Name = "legendItem8";
            this.legendItem8.Size = new System.Drawing.Size(89, 25);
            this.legendItem8.TabIndex = 10;
            this.legendItem8.Visible = false;
            // 
            // legendItem7
            // 
            this.legendItem7.Location = new System.Drawing.Point(538, 295);
            this.legendItem7.Name = "legendItem7";
            this.legendItem7.Size = new System.Drawing.Size(89, 25);
            this.legendItem7.TabIndex = 9;
            this.legendItem7.Visible = false;
            // 
            // legendItem6
            // 
            this.legendItem6.Location = new System.Drawing.Point(449, 295);
            this.legendItem6.Name = "legendItem6";
            this.legendItem6.Size = new System.Drawing.Size(89, 25);
            this.legendItem6.TabIndex = 8;
            this.legendItem6.Visible = false;
            // 
            // legendItem5
            // 
            this.legendItem5.Location = new System.Drawing.Point(360, 295);
            this.legendItem5.Name = "legendItem5";
            this.legendItem5.Size = new System.Drawing.Size(89, 25);
            this.legendItem5.TabIndex = 7;
            this.legendItem5.Visible = false;
            // 
            // legendItem4
            // 
            this.legendItem4.Location = new System.Drawing.Point(271, 295);
            this.legendItem4.Name = "legendItem4";
            this.legendItem4.Size = new System.Drawing.Size(89, 25);
            this.legendItem4.TabIndex = 6;
            this.legendItem4.Visible = false;
            // 
            // legendItem3
            // 
            this.legendItem3.Location = new System.Drawing.Point(182, 295);
            this.legendItem3.Name = "legendItem3";
            this.legendItem3.Size = new System.Drawing.Size(89, 25);
            this.legendItem3.TabIndex = 5;
            this.legendItem3.Visible = false;
            // 
            // legendItem2
            // 
            this.legendItem2.Location = new System.Drawing.Point(93, 295);
            this.legendItem2.Name = "legendItem2";
            this.legendItem2.Size = new System.Drawing.Size(89, 25);
            this.legendItem2.TabIndex = 4;
            this.legendItem2.Visible = false;
            // 
            // legendItem1
            // 
            this.legendItem1.Location = new System.Drawing.Point(4, 295);
            this.legendItem1.Name = "legendItem1";
            this.legendItem1.Size = new System.Drawing.Size(89, 25);
            this.legendItem1.TabIndex = 3;
            this.legendItem1.Visible = false;
            // 
            // buCursor
            // 
            this.buCursor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buCursor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buCursor.BackgroundImage")));
            this.buCursor.Location = new System.Drawing.Point(612, 326);
            this.buCursor.Name = "buCursor";
            this.buCursor.PressedImage = ((System.Drawing.Image)(resources.GetObject("buCursor.PressedImage")));
            this.buCursor.Size = new System.Drawing.Size(72, 50);
            this.buCursor.TabIndex = 1;
            this.buCursor.TabStop = false;
            this.buCursor.Text = "Cursor";
            this.buCursor.Click += new System.EventHandler(this.buCursor_Click);
            // 
            // buAutoY
            // 
            this.buAutoY.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buAutoY.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buAutoY.BackgroundImage")));
            this.buAutoY.Location = new System.Drawing.Point(534, 326);
            this.buAutoY.Name = "buAutoY";
            this.buAutoY.PressedImage = ((System.Drawing.Image)(resources.GetObject("buAutoY.PressedImage")));
            this.buAutoY.Size = new System.Drawing.Size(72, 50);
            this.buAutoY.TabIndex = 1;
            this.buAutoY.TabStop = false;
            this.buAutoY.Text = "Auto Y";
            this.buAutoY.Click += new System.EventHandler(this.buAutoY_Click);
            // 
            // buZoom
            // 
            this.buZoom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buZoom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buZoom.BackgroundImage")));
            this.buZoom.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buZoom.DisabledImage")));
            this.buZoom.Location = new System.Drawing.Point(456, 326);
            this.buZoom.Name = "buZoom";
            this.buZoom.PressedImage = ((System.Drawing.Image)(resources.GetObject("buZoom.PressedImage")));
            this.buZoom.Size = new System.Drawing.Size(72, 50);
            this.buZoom.TabIndex = 1;
            this.buZoom.TabStop = false;
            this.buZoom.Text = "Restore";
            this.buZoom.Click += new System.EventHandler(this.buZoom_Click);
            // 
            // buNow
            // 
            this.buNow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buNow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buNow.BackgroundImage")));
            this.buNow.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buNow.DisabledImage")));
            this.buNow.Location = new System.Drawing.Point(363, 326);
            this.buNow.Name = "buNow";
            this.buNow.PressedImage = ((System.Drawing.Image)(resources.GetObject("buNow.PressedImage")));
            this.buNow.Size = new System.Drawing.Size(72, 50);
            this.buNow.TabIndex = 1;
            this.buNow.TabStop = false;
            this.buNow.Text = "Now";
            this.buNow.Click += new System.EventHandler(this.buNow_Click);
            this.buNow.DoubleClick += new System.EventHandler(this.buNow_Click);
            // 
            // buNext
            // 
            this.buNext.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buNext.BackgroundImage")));
            this.buNext.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buNext.DisabledImage")));
            this.buNext.Location = new System.Drawing.Point(285, 326);
            this.buNext.Name = "buNext";
            this.buNext.PressedImage = ((System.Drawing.Image)(resources.GetObject("buNext.PressedImage")));
            this.buNext.Size = new System.Drawing.Size(72, 50);
            this.buNext.TabIndex = 1;
            this.buNext.TabStop = false;
            this.buNext.Text = "Next";
            this.buNext.Click += new System.EventHandler(this.buNext_Click);
            this.buNext.DoubleClick += new System.EventHandler(this.buNext_Click);
            // 
            // buPrev
            // 
            this.buPrev.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buPrev.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buPrev.BackgroundImage")));
            this.buPrev.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buPrev.DisabledImage")));
            this.buPrev.Location = new System.Drawing.Point(207, 326);
            this.buPrev.Name = "buPrev";
            this.buPrev.PressedImage = ((System.Drawing.Image)(resources.GetObject("buPrev.PressedImage")));
            this.buPrev.Size = new System.Drawing.Size(72, 50);
            this.buPrev.TabIndex = 1;
            this.buPrev.TabStop = false;
            this.buPrev.Text = "Prev";
            this.buPrev.Click += new System.EventHandler(this.buPrev_Click);
            this.buPrev.DoubleClick += new System.EventHandler(this.buPrev_Click);
            // 
            // buGoto
            // 
            this.buGoto.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buGoto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buGoto.BackgroundImage")));
            this.buGoto.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buGoto.DisabledImage")));
            this.buGoto.Location = new System.Drawing.Point(114, 327);
            this.buGoto.Name = "buGoto";
            this.buGoto.PressedImage = ((System.Drawing.Image)(resources.GetObject("buGoto.PressedImage")));
            this.buGoto.Size = new System.Drawing.Size(72, 50);
            this.buGoto.TabIndex = 1;
            this.buGoto.TabStop = false;
            this.buGoto.Text = "Goto";
            this.buGoto.Click += new System.EventHandler(this.buGoto_Click);
            // 
            // buSetup
            // 
            this.buSetup.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buSetup.BackgroundImage")));
            this.buSetup.Location = new System.Drawing.Point(36, 327);
            this.buSetup.Name = "buSetup";
            this.buSetup.PressedImage = ((System.Drawing.Image)(resources.GetObject("buSetup.PressedImage")));
            this.buSetup.Size = new System.Drawing.Size(72, 50);
            this.buSetup.TabIndex = 1;
            this.buSetup.TabStop = false;
            this.buSetup.Text = "Setup";
            this.buSetup.Click += new System.EventHandler(this.buSetup_Click);
            // 
            // Graph
            // 
            this.Graph.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Graph.Location = new System.Drawing.Point(3, 23);
            this.Graph.Name = "Graph";
            this.Graph.Size = new System.Drawing.Size(713, 268);
            this.Graph.TabIndex = 0;
            // 
            // GraphMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.legendItem8);
            this.Controls.Add(this.legendItem7);
            this.Controls.Add(this.legendItem6);
            this.Controls.Add(this.legendItem5);
            this.Controls.Add(this.legendItem4);
            this.Controls.Add(this.legendItem3);
            this.Controls.Add(this.legendItem2);
            this.Controls.Add(this.legendItem1);
            this.Controls.Add(this.buCursor);
            this.Controls.Add(this.buAutoY);
            this.Controls.Add(this.buZoom);
            this.Controls.Add(this.buNow);
            this.Controls.Add(this.buNext);
            this.Controls.Add(this.buPrev);
            this.Controls.Add(this.buGoto);
            this.Controls.Add(this.buSetup);
            this.Controls.Add(this.title);
            this.Controls.Add(this.Graph);
            this.Name = "GraphMode";
            this.Size = new System.Drawing.Size(720, 380);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns Black for an index outside 0–3 instead of throwing. A ColorScheme of 1 selects
        /// the dark list and every other value the light list. The other Get...Color methods follow
        /// the same pattern with their own range.
        /// </summary>
        public Color GetPVColor(int index)
        {
            if (index < 0 || index > 3)
                return Color.Black;

            if(Graph.ColorScheme != 1) //light color scheme
                return Light_PVColorList[index];
            else
			    return Dark_PVColorList[index];
        }

        public Color GetSPColor(int index)
        {
            if (index < 0 || index > 3)
                return Color.Black;

            if (Graph.ColorScheme != 1) //light color scheme
                return Light_SPColorList[index];
            else
                return Dark_SPColorList[index];
        }

        public Color GetTHColor(int index)
        {
            if (index < 0 || index > 3)
                return Color.Black;

            if (Graph.ColorScheme != 1) //light color scheme
                return Light_THColorList[index];
            else
                return Dark_THColorList[index];
        }

        /// <summary>
        /// Monitors have sixteen colors, so the accepted range is 0–15.
        /// </summary>
        public Color GetMONColor(int index)
        {
            if (index < 0 || index > 15)
                return Color.Black;

            if (Graph.ColorScheme != 1) //light color scheme
                return Light_MonColorList[index];
            else
                return Dark_MonColorList[index];
        }

        public Color GetICPVColor(int index)
        {
            if (index < 0 || index > 3)
                return Color.Black;

            if (Graph.ColorScheme != 1) //light color scheme
                return Light_ICPVColorList[index];
            else
                return Dark_ICPVColorList[index];
        }

        public Color GetICSPColor(int index)
        {
            if (index < 0 || index > 3)
                return Color.Black;

            if (Graph.ColorScheme != 1) //light color scheme
                return Light_ICSPColorList[index];
            else
                return Dark_ICSPColorList[index];
        }

        public Color GetICTHColor(int index)
        {
            if (index < 0 || index > 3)
                return Color.Black;

            if (Graph.ColorScheme != 1) //light color scheme
                return Light_ICTHColorList[index];
            else
                return Dark_ICTHColorList[index];
        }

        public Color GetTAColor(int index)
        {
            if (index < 0 || index > 3)
                return Color.Black;

            if (Graph.ColorScheme != 1) //light color scheme
                return Light_TAColorList[index];
            else
                return Dark_TAColorList[index];
        }

        public Color GetAAColor(int index)
        {
            if (index < 0 || index > 3)
                return Color.Black;

            if (Graph.ColorScheme != 1) //light color scheme
                return Light_AAColorList[index];
            else
                return Dark_AAColorList[index];
        }

        /// <summary>
        /// x is the refrigeration system (0–3) and y the value within it (0–7). Either index out of
        /// range yields Black.
        /// </summary>
        public Color GetRefrigColor(int x, int y)
        {
            if (x < 0 || x > 3 || y < 0 || y > 7)
                return Color.Black;

            if (Graph.ColorScheme != 1) //light color scheme
                return Light_RefrigColorList[x, y];
            else
                return Dark_RefrigColorList[x, y];
        }

		/// <summary>
		/// Sets each button's caption from Lang by the button's Name and rebuilds the setup
		/// dialog's drop-down lists. It does so only when the device language differs from the last
		/// one applied. m_SetupDlg must already exist.
		/// </summary>
		private void LocalizeText()
		{
			// update the text of an already localized tab
			// used for reloading tabs with the appropriate language
			if (m_PrevLanguage != (int)m_TickLoop.m_JalreRo.CurrentLanguage)
			{
				buAutoY.Text = (Lang.GetString(buAutoY.Name));
				buAutoY.Invalidate();
				buCursor.Text = (Lang.GetString(buCursor.Name));
				buCursor.Invalidate();
				buGoto.Text = (Lang.GetString(buGoto.Name));
				buGoto.Invalidate();
				buNext.Text = (Lang.GetString(buNext.Name));
				buNext.Invalidate();
				buNow.Text = (Lang.GetString(buNow.Name));
				buNow.Invalidate();
				buPrev.Text = (Lang.GetString(buPrev.Name));
				buPrev.Invalidate();
				buSetup.Text = (Lang.GetString(buSetup.Name));
				buSetup.Invalidate();
				buZoom.Text = (Lang.GetString(buZoom.Name));
				buZoom.Invalidate();

				m_SetupDlg.listColorScheme.Items.Clear();
				m_SetupDlg.listColorScheme.Items.Add(Lang.GetString("LIGHT"));
                m_SetupDlg.listColorScheme.Items.Add(Lang.GetString("DARK"));
				m_SetupDlg.listRunMode.Items.Clear();
				m_SetupDlg.listRunMode.Items.Add(Lang.GetString("OFF"));
				m_SetupDlg.listRunMode.Items.Add(Lang.GetString("ON"));
				// Timespan entries are positional because Graph.XIndex is used directly as this
				// list's SelectedIndex. Index 0 is the one-hour entry and index 3 the eight-hour
				// entry, so reordering them changes what saved XIndex values mean.
				m_SetupDlg.listTimespans.Items.Clear();
				m_SetupDlg.listTimespans.Items.Add("1 " + Lang.GetString("HOUR"));
				m_SetupDlg.listTimespans.Items.Add("2 " + Lang.GetString("HOURS"));
				m_SetupDlg.listTimespans.Items.Add("4 " + Lang.GetString("HOURS"));
				m_SetupDlg.listTimespans.Items.Add("8 " + Lang.GetString("HOURS"));
				m_SetupDlg.listTimespans.Items.Add("12 " + Lang.GetString("HOURS"));
				m_SetupDlg.listTimespans.Items.Add("24 " + Lang.GetString("HOURS"));

				// save the language so it won't be done twice
				m_PrevLanguage = (int)m_TickLoop.m_JalreRo.CurrentLanguage;
			}
		}

		/// <summary>
		/// Enabling the timer here is what starts live sampling; HideTab never disables it.
		/// </summary>
		public void ShowTab()
		{
			Active = true;
			UpdateTimer.Enabled = true;
			this.BringToFront();
		}

		/// <summary>
		/// The timer keeps running. Whether samples are still appended depends on Visible, which
		/// UpdateTimer_Tick checks separately.
		/// </summary>
		public void HideTab()
		{
			Active = false;
		}

		// redraws to reflect updated data/setup only if doing so wouldn't cause a never-ending loop
		public void OnLoad(bool bReloadData)
		{
            // Rebuilds the series list from the selection arrays and lays out the legend. When
            // bReloadData is set or the temperature character has changed, it also reloads the
            // window's history from the data log. Any exception is swallowed after the loading
            // flag is cleared.
            try
            {
                bool bShowRunMode;
                // History is loaded for users at or above the access threshold for the chamber
                // model: level 5 on CDS5 and level 9 on other models. Below that threshold,
                // nothing is loaded for a window starting on or before GetShipDate, and the Graph
                // keeps whatever data it already holds.
                if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && (byte)m_TickLoop.m_JalreRo.m_CDS5AccessLevel >= 5 ||
                    m_TickLoop.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 && (byte)m_TickLoop.m_JalreRo.m_AccessLevel >= 9)
                    bShowRunMode = true;
                else if (Graph.XMinDate <= m_TickLoop.m_JalreRo.GetShipDate())
                    bShowRunMode = false;
                else
                    bShowRunMode = true;

                if (loading == false)
                {
                    loading = true;

                    // The loading dialog stays up for the whole rebuild and closes just before the
                    // flag is cleared.
                    LoadingData LoadingDlg = new LoadingData(Lang.GetString("LOADING_DATA"));
                    LoadingDlg.Show();

                    // On the first call this creates the setup dialog and sizes each selection
                    // array to its checkbox list. It turns on the first two process values as
                    // defaults and then lets the saved options file overwrite them. bReloadData is
                    // forced on so the new arrays get data.
                    if (m_SetupDlg == null)
                    {
                        bReloadData = true;
                        m_SetupDlg = new GraphSetup(m_TickLoop.m_JalreRo);

                        m_bProcVar = new bool[m_SetupDlg.m_pvProcVar.Count];
                        m_bSetpoint = new bool[m_SetupDlg.m_pvSetpoint.Count];
                        m_bThrottle = new bool[m_SetupDlg.m_pvThrottle.Count];
                        m_bMonitor = new bool[m_SetupDlg.m_Monitor.Count];
                        m_bThermAlarm = new bool[m_SetupDlg.m_ThermAlarm.Count];
                        m_bAnalogAlarm = new bool[m_SetupDlg.m_AnalogAlarm.Count];
                        m_bICProcVar = new bool[m_SetupDlg.m_icProcVar.Count];
                        m_bICSetpoint = new bool[m_SetupDlg.m_icSetpoint.Count];
                        m_bICThrottle = new bool[m_SetupDlg.m_icThrottle.Count];

						m_bProcVar[0] = true;
						m_bProcVar[1] = true;

                        LoadGraphOptions(m_TickLoop.m_JalreRo.DataPath + m_strGraphConfig);
                    }

                    //localization
                    LocalizeText();

                    // Sets the update interval based on the current visibility
                    UpdateTimer.Interval = 6000 * Graph.XSpan;

                    // If zoom or autoy was on when the update was sent
                    // then restore to default
                    if (bZoom || bAutoY)
                    {
                        // Restores the saved X window and Y limits before the new series are
                        // built, so the reload uses them.
                        buZoom_Click(null, null);
                    }
                    // determine whether to update livedata or not
                    DateTime now = DateTime.Now;
                    // Example: with a window of 08:00–12:00 and the time now 10:15, live mode is
                    // on. After Prev moves the window to a span ending 08:00, it turns off and the
                    // timer stops appending.
                    m_bLiveData = now >= Graph.XMinDate && now <= Graph.XMaxDate;

                    UpdateTitleText();

                    // Lets the loading dialog paint before the data log query. The loading flag
                    // keeps any click or tick handled here from starting a nested load.
                    Application.DoEvents();

                    // setup time to include 2.5 minute view-ahead past end date
                    // and 2.5 minute view-ahead before start date
                    DateTime MaxTime = Graph.XMaxDate + new TimeSpan(0, 2, 30);
                    DateTime MinTime = Graph.XMinDate - new TimeSpan(0, 2, 30);

                    // Three parallel collections plus m_Names describe the series: entry n gives
                    // the log type, channel index, color and legend text of plotted series n. The
                    // group order below must match the order in which UpdateTimer_Tick appends
                    // live samples, because that method finds each series only by its running
                    // position.
                    Collection<LOG_TYPE> LogTypes = new Collection<LOG_TYPE>();
                    Collection<byte> Indexes = new Collection<byte>();
                    Collection<Color> Colors = new Collection<Color>();
                    m_Names.Clear();

                    byte i;
                    // The loop counters are bytes because Indexes stores bytes, so each list count
                    // must stay below 256.
                    for (i = 0; i < m_SetupDlg.m_pvProcVar.Count; i++)
                    {
                        if (m_bProcVar[i])
                        {
                            LogTypes.Add(LOG_TYPE.PROCVAR);
                            Indexes.Add(i);
                            Colors.Add(GetPVColor(i));
                            m_Names.Add("PV: " + m_TickLoop.m_JalreRo.m_AIConfig[i].name);
                        }
                        if (m_bSetpoint[i])
                        {
                            LogTypes.Add(LOG_TYPE.SETPOINT);
                            Indexes.Add(i);
                            Colors.Add(GetSPColor(i));
                            m_Names.Add("SP: " + m_TickLoop.m_JalreRo.m_AIConfig[i].name);
                        }
                        if (m_bThrottle[i])
                        {
                            LogTypes.Add(LOG_TYPE.THROTTRLE);
                            Indexes.Add(i);
                            Colors.Add(GetTHColor(i));
                            m_Names.Add("TH: " + m_TickLoop.m_JalreRo.m_AIConfig[i].name);
                        }
                    }
                    for (i = 0; i < m_SetupDlg.m_Monitor.Count; i++)
                    {
                        if (m_bMonitor[i])
                        {
                            LogTypes.Add(LOG_TYPE.MONITOR);
                            Indexes.Add(i);
                            Colors.Add(GetMONColor(i));
                            // Monitor names come from AI config entries 12 onward, and the IC
                            // channels below use entries 4 onward. The live sampling code uses the
                            // same offsets.
                            m_Names.Add(m_TickLoop.m_JalreRo.m_AIConfig[i + 12].name);
                        }
                    }
                    for (i = 0; i < m_SetupDlg.m_icProcVar.Count; i++)
                    {
                        if (m_bICProcVar[i])
                        {
                            LogTypes.Add(LOG_TYPE.IC_TEMP);
                            Indexes.Add(i);
                            Colors.Add(GetICPVColor(i));
                            m_Names.Add("PV: " + m_TickLoop.m_JalreRo.m_AIConfig[i + 4].name);
                        }
                        if (m_bICSetpoint[i])
                        {
                            LogTypes.Add(LOG_TYPE.IC_SP);
                            Indexes.Add(i);
                            Colors.Add(GetICSPColor(i));
                            m_Names.Add("SP: " + m_TickLoop.m_JalreRo.m_AIConfig[i + 4].name);
                        }
                        if (m_bICThrottle[i])
                        {
                            LogTypes.Add(LOG_TYPE.IC_THROTTLE);
                            Indexes.Add(i);
                            Colors.Add(GetICTHColor(i));
                            m_Names.Add("TH: " + m_TickLoop.m_JalreRo.m_AIConfig[i + 4].name);
                        }
                    }
                    for (byte j = 0; j < 4; j++)
                    {
                        for (i = 0; i < 8; i++)
                        {
                            if (m_bRefrigInfo[j, i])
                            {
                                // The log type for a refrigeration series is 13 plus the system
                                // number, so systems 0–3 map to four consecutive LOG_TYPE values.
                                // The index is the value column 0–7.
                                LogTypes.Add((LOG_TYPE)(13 + j));
                                Indexes.Add(i);
                                Colors.Add(GetRefrigColor(j, i));
                                string prefix = "";
                                // With more than one system, names carry a system prefix; for
                                // example, column 2 of system 1 becomes "1:LSS PSI".
                                if (m_TickLoop.m_JalreRo.NumRefrigSystems() > 1)
                                    prefix = j + ":";
                                m_Names.Add(prefix + RefrigNames[i]);
                            }
                        }
                    }
                    for (i = 0; i < m_SetupDlg.m_ThermAlarm.Count; i++)
                    {
                        if (m_bThermAlarm[i])
                        {
                            LogTypes.Add(LOG_TYPE.TA);
                            Indexes.Add(i);
                            Colors.Add(GetTAColor(i) );
                            // Alarm names are numbered from 1, so slot 0 shows the localized
                            // THERM_ALARM text followed by 1.
                            m_Names.Add(Lang.GetString("THERM_ALARM") + (i + 1));
                        }
                    }
                    for (i = 0; i < m_SetupDlg.m_AnalogAlarm.Count; i++)
                    {
                        if (m_bAnalogAlarm[i])
                        {
                            LogTypes.Add(LOG_TYPE.AA);
                            Indexes.Add(i);
                            Colors.Add(GetAAColor(i));
                            m_Names.Add(Lang.GetString("ANALOG_ALARM") + (i + 1));
                        }
                    }

                    int prev;
                    int next;
                    // Centers the visible entries in the eight slots. With 3 series, prev = 4 - 1
                    // = 3 and next = 3 + 2 = 5, so slots 3–5 are shown. With 0 series, prev 4
                    // exceeds next 3 and every slot is hidden. From eight series up, slots 0–7
                    // show the first eight, and any further series get no legend entry.
                    if (LogTypes.Count < m_Legend.Count)
                    {
                        prev = 4 - LogTypes.Count / 2;
                        next = 3 + (LogTypes.Count + 1) / 2;
                    }
                    else
                    {
                        prev = 0;
                        next = m_Legend.Count - 1;
                    }
                    for (i = 0; i < m_Legend.Count; i++)
                    {
                        if (i >= prev && i <= next)
                        {
                            m_Legend[i].BackColor = Graph.colBackground;
                            // Slot i shows series i - prev, so the leftmost visible slot takes
                            // series 0.
                            m_Legend[i].ForeColor = Colors[i - prev];
                            m_Legend[i].Text = m_Names[i - prev];
                            m_Legend[i].Show();
                            m_Legend[i].Refresh();
                        }
                        else
                        {
                            m_Legend[i].Hide();
                        }
                    }
                    // Colors are handed to Graph on every completed load, whether or not history
                    // is reloaded below.
                    Graph.m_PlotColors = Colors;

                    // data wasn't reloaded unless neccesary
                    if (bShowRunMode)
                    {
                        // Data is reloaded only when the caller asks for it or when the
                        // temperature character has changed since the last load. Otherwise the
                        // existing plot data stays and only colors, legend and title change.
                        if (bReloadData || m_LastTempChar != m_TickLoop.m_JalreRo.m_chTempChar)
                        {
                            m_LastTempChar = m_TickLoop.m_JalreRo.m_chTempChar;
                            Collection<DateTime> Timestamps;
                            Collection<float>[] DataPlots;
                            Collection<float> RunModeData;
                            // LoadPlotData fills one timestamp list, one value collection per
                            // requested series in LogTypes order, and a run-mode collection. These
                            // become the Graph's data, which UpdateTimer_Tick then extends.
                            m_TickLoop.DataLog.LoadPlotData(MinTime, MaxTime,
                                        LogTypes, Indexes, out Timestamps,
                                        out DataPlots, out RunModeData);
                            Graph.m_Timestamps = Timestamps;
                            Graph.m_DataPlots = DataPlots;
                            Graph.m_RunModeDataPlots = RunModeData;
                        }
                    }

                    // Forces a full repaint of the plot area, completed synchronously before the
                    // loading dialog closes.
                    Graph.RedrawGraphArea = true;
                    Graph.Invalidate();
                    Graph.Update();

                    LoadingDlg.Close();
                    loading = false;
                }
            }
            catch (Exception ex) { ex.ToString(); loading = false; }
		}

		private void UpdateTimer_Tick(object sender, System.EventArgs e)
		{
            // Appends one sample for the current time to every selected series while the control
            // is visible and the window covers now. Each value goes to Graph.m_DataPlots at a
            // running position i, in OnLoad's group order, so both methods must list series
            // identically or samples land in the wrong series. Any exception ends the tick
            // silently.
            try
            {
                if (this.Visible && m_bLiveData)
                {
                    // One timestamp is added per tick, before the values, which keeps the
                    // timestamps parallel with each data series.
                    Graph.m_Timestamps.Add(DateTime.Now);
                    int i = 0;

                    for (byte j = 0; j < m_SetupDlg.m_pvProcVar.Count; j++)
                    {
                        // Controller values pass through CelToFar with their channel number.
                        // Throttles are added exactly as GetDisplayThrottle returns them.
                        if (m_bProcVar[j])
                            Graph.m_DataPlots[i++].Add(m_TickLoop.m_JalreRo.CelToFar(
                                m_TickLoop.m_JalreRo.GetPV(j), j));

                        if (m_bSetpoint[j])
                            Graph.m_DataPlots[i++].Add(m_TickLoop.m_JalreRo.CelToFar(
                                m_TickLoop.m_JalreRo.GetSP(j), j));

                        if (m_bThrottle[j])
                            Graph.m_DataPlots[i++].Add(m_TickLoop.m_JalreRo.GetDisplayThrottle(j));
                    }
                    for (byte j = 0; j < m_SetupDlg.m_Monitor.Count; j++)
                    {
                        if (m_bMonitor[j])
                            Graph.m_DataPlots[i++].Add(m_TickLoop.m_JalreRo.CelToFar(
                                m_TickLoop.m_JalreRo.GetMON(j), (byte)(j + 12)));
                    }
                    for (byte j = 0; j < m_SetupDlg.m_icProcVar.Count; j++)
                    {
                        if (m_bICProcVar[j])
                            Graph.m_DataPlots[i++].Add(m_TickLoop.m_JalreRo.CelToFar(
                                m_TickLoop.m_JalreRo.GetPV((byte)(j + 4)), (byte)(j + 4)));

                        if (m_bICSetpoint[j])
                            Graph.m_DataPlots[i++].Add(m_TickLoop.m_JalreRo.CelToFar(
                                m_TickLoop.m_JalreRo.GetSP((byte)(j + 4)), (byte)(j + 4)));

                        if (m_bICThrottle[j])
                            Graph.m_DataPlots[i++].Add(m_TickLoop.m_JalreRo.GetDisplayThrottle((byte)(j + 4)));
                    }
                    for (int j = 0; j < 4; j++)
                    {
                        for (int k = 0; k < 8; k++)
                        {
                            if (m_bRefrigInfo[j, k])
                            {
                                // Columns 0–3 are added raw from m_fXdcrValue. Columns 4–7 come
                                // from m_fTCData and pass through CelToFar with channel 0.
                                if (k < 4)
                                    Graph.m_DataPlots[i++].Add(m_TickLoop.m_JalreRo.m_fXdcrValue[j][k]);
                                else
                                    Graph.m_DataPlots[i++].Add(m_TickLoop.m_JalreRo.CelToFar(
                                        m_TickLoop.m_JalreRo.m_fTCData[j][k], 0));
                            }
                        }
                    }
                    for (byte j = 0; j < m_SetupDlg.m_ThermAlarm.Count; j++)
                    {
                        if (m_bThermAlarm[j])
                            Graph.m_DataPlots[i++].Add(m_TickLoop.m_JalreRo.CelToFar(
                                m_TickLoop.m_JalreRo.m_nTATemp[j], 0));
                    }
                    for (byte j = 0; j < m_SetupDlg.m_AnalogAlarm.Count; j++)
                    {
                        if (m_bAnalogAlarm[j])
                            Graph.m_DataPlots[i++].Add(m_TickLoop.m_JalreRo.m_fAAVal[j]);
                    }
                    // One run-mode sample is added per tick, kept parallel to m_Timestamps.
                    Graph.m_RunModeDataPlots.Add((byte)m_TickLoop.m_JalreRo.GetRunMode());

                    // don't redraw while dragging or zoomed
                    if (!Graph.bDragging && !bZoom)
                    {
                        // Once now passes the window end, buNow_Click moves the window forward.
                        // Because m_bLiveData is true here, it trims the data rather than
                        // reloading it.
                        if (DateTime.Now > Graph.XMaxDate)
                        {
                            buNow_Click(null, null);
                        }
                        else if (Active && (Redraw % 4) == 3)
                        {
                            // Redraws happen only on every fourth tick while the tab is active; at
                            // a 6000 ms interval that is once every 24 s. The Graph is disabled
                            // while the setup dialog is open, so the redraw is skipped then, but
                            // the counter still resets.
                            if (Graph.Enabled)
                            {
                                Graph.RedrawGraphArea = true;
                                UpdateTitleText();
                                Graph.Invalidate();
                            }
                            Redraw = 0;
                        }
                        else
                            Redraw++;
                    }
                }
            }
            catch { }
		}

        private void buNow_Click(object sender, System.EventArgs e)
		{
			// Does nothing while now already lies inside the window. Otherwise the window end
			// moves to the next boundary after now. If the old window was historical, history for
			// the new window is reloaded; if not, the live data already collected is trimmed to
			// it.
			if (DateTime.Now >= Graph.XMaxDate || DateTime.Now <= Graph.XMinDate)
			{
				RecalcNowSpan();

				if (!m_bLiveData)
				{
					OnLoad(true);
				}
				else
				{                    
					Graph.TrimData();
					Graph.Invalidate();
				}
			}
		}

		public void RecalcNowSpan()
		{
			// Example for XIndex 0: at 10:17:42 the end becomes 10:17:00 and then 10:30. At
			// 10:30:xx it becomes 11:00, because a full 30 minutes is added when the minute is
			// already on a half hour. Other spans round up to the next hour: both 10:17 and 10:00
			// give 11:00.
			Graph.XMaxDate = DateTime.Now;
			Graph.XMaxDate -= new TimeSpan(0,0,Graph.XMaxDate.Second);
			if (Graph.XIndex == 0)
			{
				Graph.XMaxDate += new TimeSpan(0, 30 - Graph.XMaxDate.Minute % 30, 0);
			}
			else
			{
                Graph.XMaxDate += new TimeSpan(0, 60 - (Graph.XMaxDate.Minute), 0);
			}

			// Graph.RecalcSpan is called after XMaxDate is set; buPrev_Click and buNext_Click use
			// the same order.
			Graph.RecalcSpan();
		}

		private void buSetup_Click(object sender, System.EventArgs e)
		{
			//disable, otherwise whatever happens in the dialog window is plotted on top of the dialog window
			Graph.Enabled = false;
			
			// stash the autoy limits away in setup in case previous values were loaded
			try
			{
				// While auto-Y or zoom is active, the fields show the saved limits, so accepting
				// the dialog without edits returns to the range that was in place before the
				// temporary mode.
				m_SetupDlg.textMinY.Text = (bAutoY || bZoom) ? m_fRestoreYMin.ToString() : Graph.YMin.ToString();
			}
			catch
			{
				this.m_fRestoreYMin =-100f;
				Graph.YMin = -100f;
				m_SetupDlg.textMinY.Text = (bAutoY || bZoom) ? m_fRestoreYMin.ToString() : Graph.YMin.ToString();
			}
			m_SetupDlg.textMaxY.Text = (bAutoY || bZoom) ? m_fRestoreYMax.ToString() : Graph.YMax.ToString();

			try
			{
				m_SetupDlg.textMaxY.Text = (bAutoY || bZoom) ? m_fRestoreYMax.ToString() : Graph.YMax.ToString();
			}
			catch
			{
				this.m_fRestoreYMin = 100f;
				Graph.YMin = 100f;
				m_SetupDlg.textMaxY.Text = (bAutoY || bZoom) ? m_fRestoreYMax.ToString() : Graph.YMax.ToString();
			}

			try
			{
				// The dialog's get-limits button is enabled only when a temporary range exists.
				// m_ZoomedMax and m_ZoomedMin carry that range into the dialog.
				m_SetupDlg.buGetLimits.Enabled = (bAutoY || bZoom);
			}
			catch
			{
				bAutoY = false;
				bZoom = false;
				m_SetupDlg.buGetLimits.Enabled = false;
			}
			if(bAutoY || bZoom)
			{
				// get limits from real minimum and maximum selected
				try
				{
					m_SetupDlg.m_ZoomedMax = Graph.YMax.ToString();
				}
				catch 
				{ 
					Graph.YMax = 100f;
					m_SetupDlg.m_ZoomedMax = Graph.YMax.ToString(); 
				}
				try
				{
					m_SetupDlg.m_ZoomedMin = Graph.YMin.ToString();
				}
				catch
				{
					Graph.YMin = -100f;
					m_SetupDlg.m_ZoomedMin = Graph.YMin.ToString(); 
				}
			}

			
			// Selected indexes map directly: run mode 0 is off and 1 is on, the color scheme index
			// equals Graph.ColorScheme, and the timespan index equals Graph.XIndex. When an index
			// is rejected, the catch falls back to scheme 1 or to XIndex 0.
			m_SetupDlg.listRunMode.SelectedIndex = Graph.ViewRunMode ? 1 : 0;

			try
			{
				m_SetupDlg.listColorScheme.SelectedIndex = this.Graph.ColorScheme;
			}
			catch
			{
				m_SetupDlg.listColorScheme.SelectedIndex = 1;
				Graph.ColorScheme = 1;
			}
			try
			{
				m_SetupDlg.listTimespans.SelectedIndex = Graph.XIndex;
			}
			catch
			{
				Graph.XIndex = 0;
                m_SetupDlg.listTimespans.SelectedIndex = Graph.XIndex;
			}
			// check for disabled controllers, don't display stuff for them
			int i;
			// Channels whose AI config type is 0 have their panel hidden and their boxes cleared.
			// The others show the current selections. Channel labels are refreshed from the AI
			// config names on every opening.
			for (i=0; i<m_SetupDlg.m_pvPanel.Count; i++)
			{
				try 
				{
					if (m_TickLoop.m_JalreRo.m_AIConfig[i].nType == 0)
					{
						m_SetupDlg.m_pvPanel[i].Hide();
						m_SetupDlg.m_pvProcVar[i].Checked = false;
						m_SetupDlg.m_pvSetpoint[i].Checked = false;
						m_SetupDlg.m_pvThrottle[i].Checked = false;
					}
					else
					{
						m_SetupDlg.m_pvPanel[i].Show();
						m_SetupDlg.m_pvProcVar[i].Checked = m_bProcVar[i];
						m_SetupDlg.m_pvSetpoint[i].Checked = m_bSetpoint[i];
						m_SetupDlg.m_pvThrottle[i].Checked = m_bThrottle[i];
					}
				}
				catch 
				{
					m_SetupDlg.m_pvPanel[i].Hide();
					m_SetupDlg.m_pvProcVar[i].Checked = false;
					m_SetupDlg.m_pvSetpoint[i].Checked = false;
					m_SetupDlg.m_pvThrottle[i].Checked = false;
				}
			}
			m_SetupDlg.pv1Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[0].name;
			m_SetupDlg.pv2Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[1].name;
			m_SetupDlg.pv3Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[2].name;
			m_SetupDlg.pv4Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[3].name;

			for (i=0; i<m_SetupDlg.m_icPanel.Count; i++)
			{
				try
				{
					if (m_TickLoop.m_JalreRo.m_AIConfig[i + 4].nType == 0)
					{
						m_SetupDlg.m_icPanel[i].Hide();
						m_SetupDlg.m_icProcVar[i].Checked = false;
						m_SetupDlg.m_icSetpoint[i].Checked = false;
						m_SetupDlg.m_icThrottle[i].Checked = false;
					}
					else
					{
						m_SetupDlg.m_icPanel[i].Show();
						m_SetupDlg.m_icProcVar[i].Checked = m_bICProcVar[i];
						m_SetupDlg.m_icSetpoint[i].Checked = m_bICSetpoint[i];
						m_SetupDlg.m_icThrottle[i].Checked = m_bICThrottle[i];
					}
				}
				catch
				{
					m_SetupDlg.m_icPanel[i].Hide();
					m_SetupDlg.m_icProcVar[i].Checked = false;
					m_SetupDlg.m_icSetpoint[i].Checked = false;
					m_SetupDlg.m_icThrottle[i].Checked = false;
				}
			}
			m_SetupDlg.ic1Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[4 + 0].name;
			m_SetupDlg.ic2Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[4 + 1].name;
			m_SetupDlg.ic3Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[4 + 2].name;
			m_SetupDlg.ic4Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[4 + 3].name;

			// bMonitors records whether any monitor is configured, which decides below whether the
			// monitor tab is added.
			bool bMonitors = false;
			for (i=0; i<m_SetupDlg.m_Monitor.Count; i++)
			{
				try
				{
					if (m_TickLoop.m_JalreRo.m_AIConfig[i + 12].nType == 0)
					{
						m_SetupDlg.m_Monitor[i].Hide();
						m_SetupDlg.m_Monitor[i].Checked = false;
					}
					else
					{
						m_SetupDlg.m_Monitor[i].Show();
						bMonitors = true;
						m_SetupDlg.m_Monitor[i].Checked = m_bMonitor[i];
					}
				}
				catch
				{
					m_SetupDlg.m_Monitor[i].Hide();
					m_SetupDlg.m_Monitor[i].Checked = false;
				}
				m_SetupDlg.m_Monitor[i].Text = m_TickLoop.m_JalreRo.m_AIConfig[i+12].name;
			}

			bool bAnyAlarmModule = false;
			// handle thermal alarms
			for (i=0; i<m_SetupDlg.m_ThermAlarm.Count; i++)
			{
				try
				{
					// A thermal-alarm checkbox is offered only where TBus sets m_bTA for module i.
					// Any alarm shown sets bAnyAlarmModule.
					if (!m_TickLoop.TBus.m_bTA[i])
					{
						m_SetupDlg.m_ThermAlarm[i].Hide();
						m_SetupDlg.m_ThermAlarm[i].Checked = false;
					}
					else
					{
						m_SetupDlg.m_ThermAlarm[i].Show();
						bAnyAlarmModule = true;
						m_SetupDlg.m_ThermAlarm[i].Checked = m_bThermAlarm[i];
					}
				}
				catch
				{
					m_SetupDlg.m_ThermAlarm[i].Hide();
					m_SetupDlg.m_ThermAlarm[i].Checked = false;
				}
			}

			// handle analog alarms
			for (i = 0; i < m_SetupDlg.m_AnalogAlarm.Count; i++)
			{
				try
				{
					// Analog alarms need the same module flag and, in addition, a TAVersion of at
					// least 256.
					if (!m_TickLoop.TBus.m_bTA[i] ||
                        m_TickLoop.TBus.m_TAVersion[i] < 256)
					{
						m_SetupDlg.m_AnalogAlarm[i].Hide();
						m_SetupDlg.m_AnalogAlarm[i].Checked = false;
					}
					else
					{
						m_SetupDlg.m_AnalogAlarm[i].Show();
						bAnyAlarmModule = true;
						m_SetupDlg.m_AnalogAlarm[i].Checked = m_bAnalogAlarm[i];
					}
				}
				catch
				{
					m_SetupDlg.m_AnalogAlarm[i].Hide();
					m_SetupDlg.m_AnalogAlarm[i].Checked = false;
				}
			}

			//save which tab is selected
			int tabSelected = m_SetupDlg.tabControl1.SelectedIndex;

			// build the list of tab pages
			m_SetupDlg.tabControl1.TabPages.Clear();
			// always add view, select,
			m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabView);
			m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabControlSel);
			// intellichannels depending on the access level
			try
			{
                // The IC channels tab uses the same access thresholds as the run-mode check in
                // OnLoad. The acceptance code below repeats them to decide whether IC selections
                // may change.
                if (m_TickLoop.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 &&
                    (byte)this.m_TickLoop.m_JalreRo.m_AccessLevel >= 9)
					m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabIntChannels);
                else if (m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 &&
                    (byte)m_TickLoop.m_JalreRo.m_CDS5AccessLevel >= 5)
					m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabIntChannels);
			}
			catch{}
			// monitors if there is one
			try
			{
				if (bMonitors)
					m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabMonitorSel);
			}
			catch{}
			// refrigeration information if applicable
			int x,y;
			if (m_TickLoop.m_JalreRo.RefrigSystemExists())
			{
				try 
				{
					m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabRefrigInfo);
				}
				catch{}
				for (x=0; x<4; x++)
				{
					try
					{
						// A refrigeration system's selector is enabled when either hscpsr or
						// lscpsr for it is non-zero. The dialog's grid is seeded from
						// m_bRefrigInfo.
						m_SetupDlg.m_CMSel[x].Enabled = m_TickLoop.m_JalreRo.m_RFConfig.hscpsr[x] != 0 ||
							m_TickLoop.m_JalreRo.m_RFConfig.lscpsr[x] != 0;
						for (y=0; y<8; y++)
						{
							try
							{
								m_SetupDlg.m_bRefrigInfo[x,y] = m_bRefrigInfo[x,y];
							}
							catch{m_SetupDlg.m_bRefrigInfo[x,y]=false;}
						}
					}
					catch {m_SetupDlg.m_CMSel[x].Enabled=false;}
				}
			}
			// TA/AAs if there is
			if (bAnyAlarmModule)
			{                
				try
				{
					m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabThermAlarms);
				}
				catch{}
			}
			// set the selected tab
			try
			{
				// The page set is rebuilt on every opening, so the earlier index may no longer
				// exist. If setting it throws, the first page is selected instead.
				m_SetupDlg.tabControl1.SelectedIndex = tabSelected;
			}
			catch
			{
				m_SetupDlg.tabControl1.SelectedIndex = 0;
			}

			// On OK, every setting is compared with its current value. A change to limits, span or
			// selections sets bReload, while a color scheme change alone only rebuilds without
			// reloading. The options file is saved in every OK case. Any other result skips
			// straight to re-enabling the Graph.
			if( m_SetupDlg.ShowDialog() == DialogResult.OK )
			{
				try
				{
					bool bReload = false;
					bool bColorScheme = false;
					//cancels autoY in addition to saving direct input values 
                    // if ay was on configure textboxes
                    bAutoY = false;
					// Accepting the dialog drops auto-Y and zoom without calling buZoom_Click,
					// since the Y fields already held the saved limits. The navigation buttons are
					// re-enabled.
					bZoom = false;
					buZoom.Enabled = false;

					buNext.Enabled = true;
					buPrev.Enabled = true;
					buNow.Enabled = true;
					buGoto.Enabled = true;
					buZoom.Invalidate();
					buNext.Invalidate();
					buPrev.Invalidate();
					buNow.Invalidate();
					buGoto.Invalidate();
					
					int bRunModeOld = Graph.ViewRunMode ? 1 : 0;
					if(bRunModeOld != m_SetupDlg.listRunMode.SelectedIndex)
					{
						Graph.ViewRunMode = m_SetupDlg.listRunMode.SelectedIndex != 0;
					}

					if(Graph.ColorScheme != m_SetupDlg.listColorScheme.SelectedIndex)
					{
						Graph.ColorScheme = m_SetupDlg.listColorScheme.SelectedIndex;
						bColorScheme = true;
					}



					if(Graph.YMin != Lang.ParseFloat(m_SetupDlg.textMinY.Text) )
					{
						Graph.YMin = Lang.ParseFloat(m_SetupDlg.textMinY.Text);                        
						bReload = true;
					}
					
					if(Graph.YMax != Lang.ParseFloat(m_SetupDlg.textMaxY.Text) )
					{
						Graph.YMax = Lang.ParseFloat(m_SetupDlg.textMaxY.Text);
						bReload = true;
					}

					// Inverted limits are swapped and equal limits are widened by 1; for example,
					// min 50 and max 50 become 50 to 51. This keeps the axis from having zero
					// height.
					if(Graph.YMin > Graph.YMax)
					{
						float tmp = Graph.YMin;
						Graph.YMin = Graph.YMax;
						Graph.YMax = tmp;
					}

					if (Graph.YMin == Graph.YMax)
					{
						Graph.YMax += 1F;
					}

					
					if(Graph.XIndex != m_SetupDlg.listTimespans.SelectedIndex )
					{
						Graph.XIndex = m_SetupDlg.listTimespans.SelectedIndex;
						bReload = true;
					}

					// update the local values
					for (i=0; i<m_SetupDlg.m_pvPanel.Count; i++)
					{
						if (m_bProcVar[i] != m_SetupDlg.m_pvProcVar[i].Checked)
						{
							m_bProcVar[i] = m_SetupDlg.m_pvProcVar[i].Checked;
							bReload = true;
						}
						if (m_bSetpoint[i] != m_SetupDlg.m_pvSetpoint[i].Checked)
						{
							m_bSetpoint[i] = m_SetupDlg.m_pvSetpoint[i].Checked;
							bReload = true;
						}
						if (m_bThrottle[i] != m_SetupDlg.m_pvThrottle[i].Checked)
						{
							m_bThrottle[i] = m_SetupDlg.m_pvThrottle[i].Checked;
							bReload = true;
						}
					}
					for (i=0; i<m_SetupDlg.m_Monitor.Count; i++)
					{
						if (m_bMonitor[i] != m_SetupDlg.m_Monitor[i].Checked)
						{
							m_bMonitor[i] = m_SetupDlg.m_Monitor[i].Checked;
							bReload = true;
						}
					}
					for (i=0; i<m_SetupDlg.m_icPanel.Count; i++)
					{
						// IC selections are taken from the dialog only at the access levels that
						// showed the tab. Below them, any IC series still selected is turned off
						// and forces a reload.
						if (this.m_TickLoop.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 &&
                            (byte)this.m_TickLoop.m_JalreRo.m_AccessLevel >= 9)
						{
							if (m_bICProcVar[i] != m_SetupDlg.m_icProcVar[i].Checked)
							{
								m_bICProcVar[i] = m_SetupDlg.m_icProcVar[i].Checked;
								bReload = true;
							}
							if (m_bICSetpoint[i] != m_SetupDlg.m_icSetpoint[i].Checked)
							{
								m_bICSetpoint[i] = m_SetupDlg.m_icSetpoint[i].Checked;
								bReload = true;
							}
							if (m_bICThrottle[i] != m_SetupDlg.m_icThrottle[i].Checked)
							{
								m_bICThrottle[i] = m_SetupDlg.m_icThrottle[i].Checked;
								bReload = true;
							}
						}
                        else if (this.m_TickLoop.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 &&
                            (byte)this.m_TickLoop.m_JalreRo.m_CDS5AccessLevel >= 5)
						{
                            if (m_bICProcVar[i] != m_SetupDlg.m_icProcVar[i].Checked)
                            {
                                m_bICProcVar[i] = m_SetupDlg.m_icProcVar[i].Checked;
                                bReload = true;
                            }
                            if (m_bICSetpoint[i] != m_SetupDlg.m_icSetpoint[i].Checked)
                            {
                                m_bICSetpoint[i] = m_SetupDlg.m_icSetpoint[i].Checked;
                                bReload = true;
                            }
                            if (m_bICThrottle[i] != m_SetupDlg.m_icThrottle[i].Checked)
                            {
                                m_bICThrottle[i] = m_SetupDlg.m_icThrottle[i].Checked;
                                bReload = true;
                            }
						}
						else
						{
							if (m_bICProcVar[i])
							{
								m_bICProcVar[i] = false;
								bReload = true;
							}
							if (m_bICSetpoint[i])
							{
								m_bICSetpoint[i] = false;
								bReload = true;
							}
							if (m_bICThrottle[i])
							{
								m_bICThrottle[i] = false;
								bReload = true;
							}
						}
					}
					for (x=0; x<4; x++)
					{
						for (y=0; y<8; y++)
						{
							// Every value of a system whose selector is disabled is deselected,
							// and any that was set forces a reload.
							if (m_SetupDlg.m_CMSel[x].Enabled)
							{
								if (m_bRefrigInfo[x,y] != m_SetupDlg.m_bRefrigInfo[x,y])
								{
									m_bRefrigInfo[x,y] = m_SetupDlg.m_bRefrigInfo[x,y];
									bReload = true;
								}
							}
							else if (m_bRefrigInfo[x,y])
							{
								m_bRefrigInfo[x,y] = false;
								bReload = true;
							}
						}
					}
					for (i=0; i<m_SetupDlg.m_ThermAlarm.Count; i++)
					{
						if (m_bThermAlarm[i] != m_SetupDlg.m_ThermAlarm[i].Checked)
						{
							m_bThermAlarm[i] = m_SetupDlg.m_ThermAlarm[i].Checked;
							bReload = true;
						}
					}
					
					for (i = 0; i < m_SetupDlg.m_AnalogAlarm.Count; i++)
					{
						if (m_bAnalogAlarm[i] != m_SetupDlg.m_AnalogAlarm[i].Checked)
						{
							m_bAnalogAlarm[i] = m_SetupDlg.m_AnalogAlarm[i].Checked;
							bReload = true;
						}
					}

					if(bColorScheme || bReload)
					{
						// OnLoad with bReload false still recolors the legend and redraws.
						OnLoad(bReload);
					}

					SaveGraphOptions(m_TickLoop.m_JalreRo.DataPath + m_strGraphConfig);

					// Sets the update interval based on the current visibility
					UpdateTimer.Interval = 6000 * Graph.XSpan; 

				}
				catch {}
			}

			// re-enable plotting now that the dialog window is closed
			Graph.Enabled = true;
		}

		private void buPrev_Click(object sender, System.EventArgs e)
		{
			// Steps back one window: the old start becomes the new end, so a window of 08:00–12:00
			// becomes one ending 08:00. History is then reloaded for it.
			Graph.XMaxDate = Graph.XMinDate;
			Graph.RecalcSpan();

			OnLoad(true);
		}

		private void buNext_Click(object sender, System.EventArgs e)
		{
			// Steps forward by the current window width: a window of 08:00–12:00 gets a new end of
			// 16:00.
			Graph.XMaxDate = Graph.XMaxDate + (Graph.XMaxDate-Graph.XMinDate);
			Graph.RecalcSpan();

			OnLoad(true);
		}

		private void buGoto_Click(object sender, System.EventArgs e)
		{
			// The window's midpoint is offered as the initial choice. Both ends then shift by the
			// difference, which keeps the width: for a window of 08:00–12:00 (midpoint 10:00),
			// choosing 15:00 shifts it by 5 h to 13:00–17:00.
			DateTime dtChosen = Graph.XMinDate + new TimeSpan((Graph.XMaxDate.Ticks - Graph.XMinDate.Ticks)/2);

			DateTimeSelector selector = new DateTimeSelector(dtChosen,false,false,true, m_TickLoop.m_JalreRo);
			selector.Title = Lang.GetString("SELECT_DATE");

			if(selector.ShowDialog() == DialogResult.OK)
			{
				TimeSpan span = selector.ChosenDateTime - dtChosen;

				Graph.XMinDate = Graph.XMinDate + span;
				Graph.XMaxDate = Graph.XMaxDate + span;

				OnLoad(true);
			}

			selector.Dispose();
		}


		private void LoadGraphOptions(string filename)
		{
			// A missing file leaves every current setting untouched.
			if(System.IO.File.Exists(filename))
			{
				try
				{
					// The field order must mirror SaveGraphOptions: version, XIndex, two 8-byte
					// values that are read and discarded, YMax, YMin, three flags per controller
					// channel, one per monitor, three per IC channel, 32 refrigeration flags,
					// thermal alarms, then the version-gated tail. The counts come from the setup
					// dialog. A short or unreadable file stops with a logged exception, and fields
					// already read keep their new values.
					using(System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read,System.IO.FileShare.None)) 
					{
                        using (System.IO.BinaryReader br = new System.IO.BinaryReader(fs))
                        {
                            int Version = br.ReadInt32();
							Graph.XIndex = br.ReadInt32();
                            // used to be xmax and xmin, no longer used
                            long unused = br.ReadInt64();
                            unused = br.ReadInt64();
							Graph.YMax = br.ReadSingle();
							Graph.YMin = br.ReadSingle();

							int i;
							for (i=0; i<m_SetupDlg.m_pvProcVar.Count; i++)
							{
								m_bProcVar[i] = br.ReadBoolean();
								m_bSetpoint[i] = br.ReadBoolean();
								m_bThrottle[i] = br.ReadBoolean();
							}
                            for (i = 0; i < m_SetupDlg.m_Monitor.Count; i++)
                            {
                                m_bMonitor[i] = br.ReadBoolean();
                            }
							for (i=0; i<m_SetupDlg.m_icProcVar.Count; i++)
							{
								m_bICProcVar[i] = br.ReadBoolean();
								m_bICSetpoint[i] = br.ReadBoolean();
								m_bICThrottle[i] = br.ReadBoolean();
							}
							int j;
							for (i=0; i<4; i++)
							{
								for (j=0; j<8; j++)
								{
									m_bRefrigInfo[i,j] = br.ReadBoolean();
								}
							}
							for (i=0; i<m_SetupDlg.m_ThermAlarm.Count; i++)
							{
								m_bThermAlarm[i] = br.ReadBoolean();
							}
                            if (Version >= (0x40000000 + 2))
                            {
                                Graph.ColorScheme = br.ReadInt32();
                                // A stored scheme outside 0–1 falls back to 1, which selects the
                                // dark palettes.
                                if (Graph.ColorScheme > 1 || Graph.ColorScheme < 0)
                                {
                                    Graph.ColorScheme = 1;
                                }
                            }
							if(Version >= (0x40000000 + 3))
							{
								Graph.ViewRunMode = br.ReadBoolean();
							}
                            // Files older than this version have no analog-alarm flags, so those
                            // selections keep their current values.
                            if (Version >= (0x40000000 + 4))
                            {
                                for (i = 0; i < m_SetupDlg.m_AnalogAlarm.Count; i++)
							    {
								    m_bAnalogAlarm[i] = br.ReadBoolean();
							    }
                            }
                            br.Close();
                        }
						fs.Close();
					}
				}
				catch (Exception ex) { GlobalMethods.LogException(ex); }
			}
		}

		private void SaveGraphOptions(string filename)
		{
			try
			{
				// FileMode.Create truncates any existing file. The current version is always
				// written, so the tail fields are written unconditionally, and the order must stay
				// in step with LoadGraphOptions.
				using(System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write,System.IO.FileShare.None)) 
				{
					using(System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs)) 
					{
                        bw.Write(GraphOptionsVersion);
						bw.Write(Graph.XIndex);
						// The loader reads these two positions as Int64 values and discards them,
						// so each must remain eight bytes.
						bw.Write(Graph.XMax);
						bw.Write(Graph.XMin);
						bw.Write(Graph.YMax);
						bw.Write(Graph.YMin);
						int i,j;
						for (i=0; i<m_SetupDlg.m_pvProcVar.Count; i++)
						{
							bw.Write(m_bProcVar[i]);
							bw.Write(m_bSetpoint[i]);
							bw.Write(m_bThrottle[i]);
						}
                        for (i = 0; i < m_SetupDlg.m_Monitor.Count; i++)
                        {
                            bw.Write(m_bMonitor[i]);
                        }
						for (i=0; i<m_SetupDlg.m_icProcVar.Count; i++)
						{
							bw.Write(m_bICProcVar[i]);
							bw.Write(m_bICSetpoint[i]);
							bw.Write(m_bICThrottle[i]);
						}
						for (i=0; i<4; i++)
						{
							for (j=0; j<8; j++)
							{
								bw.Write(m_bRefrigInfo[i,j]);
							}
						}
						for (i=0; i<m_SetupDlg.m_ThermAlarm.Count; i++)
						{
							bw.Write(m_bThermAlarm[i]);
						}
                        // An invalid scheme is clamped to 1 before writing, so the saved value is
                        // always 0 or 1. The Graph's own setting is changed too.
                        if (Graph.ColorScheme > 1 || Graph.ColorScheme < 0)
                        {
                            Graph.ColorScheme = 1;
                        }
                        bw.Write(Graph.ColorScheme);
						bw.Write(Graph.ViewRunMode);
                        for (i = 0; i < m_SetupDlg.m_AnalogAlarm.Count; i++)
						{
							bw.Write(m_bAnalogAlarm[i]);
						}
                        bw.Close();
					}
					fs.Close();
				}
			}
			catch (Exception ex) { GlobalMethods.LogException(ex); }
		}

		private void buAutoY_Click(object sender, System.EventArgs e)
		{
			// The fixed limits are saved only when no temporary range is active, so pressing Auto
			// Y while zoomed keeps the original limits for Restore.
			if(!bAutoY && !bZoom)
			{
				m_fRestoreYMax = Graph.YMax;
				m_fRestoreYMin = Graph.YMin;
			}
			bAutoY = true;
			buZoom.Enabled = true;
			buZoom.Invalidate();
			// The range hugs the data with 5 units of margin after rounding: a data maximum of
			// 72.4 and minimum of 18.6 give limits of 77 and 14.
			Graph.YMax = (float)(Math.Round(Graph.m_fMaxYValue) + 5);
			Graph.YMin = (float)(Math.Round(Graph.m_fMinYValue) - 5);
			UpdateTitleText();
			Graph.Invalidate();
		}

		private void buZoom_Click(object sender, System.EventArgs e)
		{
			// Restores the X window only when leaving zoom, and the Y limits when leaving either
			// mode. With neither mode active it does nothing. OnLoad calls it with null arguments.
			if(bZoom)
			{
		        Graph.XMaxDate = m_fRestoreXMax;
				Graph.XMinDate = m_fRestoreXMin;
				buNext.Enabled = true;
				buPrev.Enabled = true;
				buNow.Enabled = true;
				buGoto.Enabled = true;
				buNext.Invalidate();
				buPrev.Invalidate();
				buNow.Invalidate();
				buGoto.Invalidate();
			}
			if(bAutoY || bZoom)
			{
				Graph.YMax = m_fRestoreYMax;
				Graph.YMin = m_fRestoreYMin;

				bAutoY = false;
				bZoom = false;
				buZoom.Enabled = false;
				buZoom.Invalidate();

				UpdateTitleText();
				Graph.Invalidate();
			}
		}

		public void ZoomBox(DateTime xmin, float ymin, DateTime xmax, float ymax )
		{
			// Takes the corners of a selected box. Saved limits are captured only on entering the
			// first temporary mode, so repeated zooms restore to the view before the first one.
			// Navigation stays disabled, and the timer skips its redraw, until buZoom_Click leaves
			// zoom.
			if(!bAutoY && !bZoom)
			{
				m_fRestoreYMax = Graph.YMax;
				m_fRestoreYMin = Graph.YMin;
			}
			if(!bZoom)
			{
				m_fRestoreXMax = Graph.XMaxDate;
				m_fRestoreXMin = Graph.XMinDate;
			}

			bZoom = true;
			buZoom.Enabled = true;
			buNext.Enabled = false;
			buPrev.Enabled = false;
			buNow.Enabled = false;
			buGoto.Enabled = false;
			buZoom.Invalidate();
			buNext.Invalidate();
			buPrev.Invalidate();
			buNow.Invalidate();
			buGoto.Invalidate();

			Graph.YMax = ymax;
			Graph.YMin = ymin;
			Graph.XMaxDate = xmax;
			Graph.XMinDate = xmin;

			UpdateTitleText();
			Graph.Invalidate();
		}

		// Handles title text creation based on the state of the graph data and updates it dynamically
		private void UpdateTitleText()
		{
			// The title reads span, HOUR_GRAPH text and dates, followed by ZOOMED or AUTO_Y. It
			// gets a LIVE prefix when live and not zoomed. For the dates, a single day shows one
			// long date. Different days or months show the start month-day and the end long date.
			// A year change shows long dates at both ends.
			string tmpText = Graph.XSpan + " " + Lang.GetString("HOUR_GRAPH") + " - ";

			string HalfInt;
			if(Graph.XMinDate.Year != Graph.XMaxDate.Year)
			{
				HalfInt = Lang.GetLongDateString(Graph.XMinDate) + " " + Lang.GetString("TO")
					+ " "+ Lang.GetLongDateString(Graph.XMaxDate);
			}
			else if(Graph.XMinDate.Month != Graph.XMaxDate.Month)
			{
				HalfInt = Lang.GetLongMonthDay(Graph.XMinDate) + " " + Lang.GetString("TO")
					+ " "+ Lang.GetLongDateString(Graph.XMaxDate);
			}
			else if(Graph.XMinDate.Day != Graph.XMaxDate.Day)
			{
				HalfInt = Lang.GetLongMonthDay(Graph.XMinDate) +  " " + Lang.GetString("TO") + " "
					+ Lang.GetLongDateString(Graph.XMaxDate);
			}
			else
			{
				HalfInt = Lang.GetLongDateString(Graph.XMinDate);
			}

			tmpText += HalfInt;

			if(bZoom)
				tmpText += Lang.GetString("ZOOMED");
			else if(bAutoY)
				tmpText += Lang.GetString("AUTO_Y");


			if(!bZoom && m_bLiveData)
			{
				tmpText = Lang.GetString("LIVE") + " " + tmpText;
			}

			title.Text = tmpText;
		}

		private void buCursor_Click(object sender, System.EventArgs e)
		{
			// Toggles the Graph's cursor through the bCursor property.
			bCursor = !bCursor;
		}

		public void OnOpenClick()
		{
			string filepath = "";
            string[] fileExts = new string[1];
            fileExts[0] = ".gvs";
			// After an opened view file is loaded, the plot is reloaded and the view is copied
			// into the default options file that the first OnLoad reads.
			if(Explorer.Open(BROWSER_ACCESS.All, fileExts, m_TickLoop.m_JalreRo, ref filepath))
			{
				this.LoadGraphOptions(filepath);								
				OnLoad(true);
				SaveGraphOptions(m_TickLoop.m_JalreRo.DataPath + m_strGraphConfig);
			}

		}

		public void OnSaveAsClick()
		{
			string path = "";
			string[] fileExts = new string[3];
			fileExts[0] = ".gvs";
			fileExts[1] = ".csv";
			fileExts[2] = ".png";
			if(Explorer.Save(BROWSER_ACCESS.All, fileExts, m_TickLoop.m_JalreRo, ref path))
			{
                string strtmp = path;
				string [] SplitStr = strtmp.Split (System.IO.Path.DirectorySeparatorChar);

				try
				{
                    // The path is split on the directory separator. Saving is refused when there
                    // are three or fewer parts and the second part is "network"; for example,
                    // "\Network\share" splits into "", "Network" and "share". Deeper paths are
                    // allowed. The extension then picks CSV, PNG, or the options format for
                    // anything else.
                    if (SplitStr.Length > 3 || (SplitStr.Length <= 3 && SplitStr[1].ToLower().Trim() != "network"))
                    {
                        if (path.ToLower().EndsWith(".csv"))
                        {
                            SaveCSVFile(path);
                        }
                        else if (path.ToLower().EndsWith(".png"))
                        {
                            SavePNGFile(path);
                        }
                        else // otherwise it is a graph settings file
                        {
                            SaveGraphOptions(path);
                        }
                    }
                    else
                    {
                        MsgBox.Show("You can not save files here. Try clicking on a drive in the network.");
                    }
				}
				catch
				{
					MsgBox.Show(Lang.GetString("ERROR_SAVING_FILE"));
				}
			}
		}

		private void SavePNGFile(string path)
		{
			using (Bitmap bmp = new Bitmap(this.ClientRectangle.Width, m_Legend[0].Bottom + 20))
			{
				using (Graphics gr = Graphics.FromImage(bmp))
				{
					// paint the background of the bitmap white
					SolidBrush whiteBrush = new SolidBrush(Color.White);
					gr.FillRectangle(whiteBrush, 0, 0, bmp.Size.Width, bmp.Size.Height);

					// draw the graph image into the bitmap
					using (Bitmap whole = new Bitmap(this.Graph.ClientRectangle.Width, this.Graph.ClientRectangle.Height))
					{
						using (Graphics wholeGr = Graphics.FromImage(whole))
						{
							this.Graph.DrawToBitmap(wholeGr);
							gr.DrawImage(whole, this.Graph.Left, this.Graph.Top);
						}
					}

					// draw the title text into the bitmap
					Font font = new Font("Tahoma",12,FontStyle.Bold);
					SolidBrush brush = new SolidBrush(Color.Black);
					SizeF size = gr.MeasureString(this.title.Text, font);
					// Centering example: a 720-pixel-wide image and a 300-pixel-wide title give an
					// offset of 210.
					int offsetWidth = (bmp.Size.Width - (int)size.Width)/2;	
					//note: coordinates given are for the top left corner of the string
					gr.DrawString(title.Text, font, brush, offsetWidth, this.title.Top);
					
					// draw the color key
					SolidBrush background = new SolidBrush(this.Graph.colBackground);
					for (int i = 0; i < this.m_Legend.Count; ++i)
					{
						if(this.m_Legend[i].Visible)
						{
							SolidBrush foreground = new SolidBrush(this.m_Legend[i].ForeColor);
							Pen pen = new Pen(this.m_Legend[i].ForeColor);
							gr.FillRectangle(background, this.m_Legend[i].Left, this.m_Legend[i].Top, this.m_Legend[i].Width, this.m_Legend[i].Height);
							size = gr.MeasureString(this.m_Legend[i].Text, this.m_Legend[i].Font);
							offsetWidth = (m_Legend[i].Width - (int)size.Width)/2;	
							//note: coordinates given are for the top left corner of the string
							gr.DrawString(this.m_Legend[i].Text, this.m_Legend[i].Font, foreground, m_Legend[i].Left + offsetWidth, this.m_Legend[i].Top);
							gr.DrawLine(pen,m_Legend[i].Bounds.Left+3,m_Legend[i].Bounds.Bottom-6,m_Legend[i].Bounds.Right-3,m_Legend[i].Bounds.Bottom-6);
						}
					}
				}
				// save the bitmap
				bmp.Save(path,System.Drawing.Imaging.ImageFormat.Png);
			}
		}

		private void SaveCSVFile(string path)
		{
			// The header has localized DATE and TIME columns, then one name per selected
			// controller PV, setpoint and throttle, monitor, IC channel, refrigeration value and
			// thermal alarm, in OnLoad's group order. The fixed loop bounds 4, 16, 4 and 4 must
			// match the selection array lengths.
			using (System.IO.StreamWriter sw = System.IO.File.CreateText(path))
			{
				sw.Write(Lang.GetString("DATE"));
				sw.Write(", ");
				sw.Write(Lang.GetString("TIME"));
				sw.Write(", ");
				byte i;
				for (i = 0; i < 4; i++)
				{
					if (m_bProcVar[i])
					{
						sw.Write(m_TickLoop.m_JalreRo.m_AIConfig[i].name + ",");
					}
					if (m_bSetpoint[i])
					{
						sw.Write(m_TickLoop.m_JalreRo.m_AIConfig[i].name + " " + Lang.GetString("SETPOINT") + ",");
					}
					if (m_bThrottle[i])
					{
						sw.Write(m_TickLoop.m_JalreRo.m_AIConfig[i].name + " " + Lang.GetString("THROTTLE") + ",");
					}
				}

				for (i = 0; i < 16; i++)
				{
					if (m_bMonitor[i])
					{
						sw.Write(m_TickLoop.m_JalreRo.m_AIConfig[i + 12].name + ",");
					}
				}

				for (i = 0; i < 4; i++)
				{
					if (m_bICProcVar[i])
					{
						sw.Write(m_TickLoop.m_JalreRo.m_AIConfig[i + 4].name + ",");
					}
					if (m_bICSetpoint[i])
					{
						sw.Write(m_TickLoop.m_JalreRo.m_AIConfig[i + 4].name + " " + Lang.GetString("SETPOINT") + ",");
					}
					if (m_bICThrottle[i])
					{
						sw.Write(m_TickLoop.m_JalreRo.m_AIConfig[i + 4].name + " " + Lang.GetString("THROTTLE") + ",");
					}
				}

				for (int j = 0; j < 4; j++)
				{
					for (i = 0; i < 8; i++)
					{
						if (m_bRefrigInfo[j, i])
						{
							string prefix = "";
							if (m_TickLoop.m_JalreRo.NumRefrigSystems() > 1)
								prefix = j + ":";
							sw.Write(prefix + RefrigNames[i] + ",");
						}
					}
				}
				for (i = 0; i < 4; i++)
				{
					if (m_bThermAlarm[i])
					{
						sw.Write(Lang.GetString("THERM_ALARM") + (i + 1) + ",");
					}
				}
				sw.WriteLine();

				// Each row is one timestamp, and the comma inside the format string splits date
				// and time into two columns. Every series contributes its value at the same
				// position, with one decimal in invariant culture, so 23.46 becomes 23.5. Every
				// series must hold at least as many values as there are timestamps.
				if (Graph.m_DataPlots.Length > 0 && Graph.m_Timestamps.Count > 0)
				{
					for (int j = 0; j < Graph.m_Timestamps.Count; j++)
					{
						sw.Write(Graph.m_Timestamps[j].ToString("MM/dd/yyyy, HH:mm:ss,"));
						for (int k = 0; k < Graph.m_DataPlots.Length; k++)
						{
							sw.Write(Graph.m_DataPlots[k][j].ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + ",");
						}
						sw.WriteLine();
					}
				}
			}
		}

		// The printers can only be printed to through a serial port, so this is currently unavailable
		private void Print()
		{			
			// The print settings for future correct formatting.
			Printing.DEVMODE settings = new Printing.DEVMODE();
			settings.dmSize = Convert.ToInt16(Marshal.SizeOf(settings));
			settings.dmOrientation = 1; //portrait
			settings.dmPrintQuality = -3; //medium print quality
			settings.dmPaperSize = 9; //A4

			Printing.DISPLAY_DEVICE device = new Printing.DISPLAY_DEVICE();
			device.cb = Marshal.SizeOf(device);
			try 
			{
				// EnumDisplayDevices reads cb as the structure size, so cb is set before the first
				// call and reset after each one. The loop ends when the call returns false for the
				// next index, and each device found is shown in a message box.
				for (uint id = 0; Printing.EnumDisplayDevices (null,    id, ref device, 0); id++) 
				{
					MsgBox.Show(string.Format ("{0}, {1}, {2}, {3}, {4}, {5}", id, device.DeviceName, device.DeviceString, device.StateFlags, device.DeviceID, device.DeviceKey));
					device.cb = Marshal.SizeOf(device);
				}
			}
			catch (Exception ex) { MessageBox.Show (string.Format ("{0}",ex.ToString()) ); }

			// A zero handle means CreateDC failed. LPT1 is tried first, then LPT2, and the method
			// returns if both fail.
			IntPtr dc = Printing.CreateDC("ddi.dll","","LPT1",ref settings);
			if(dc.ToInt32() == 0)
			{
				MessageBox.Show("CreateDC failed, trying LPT2");
				dc = Printing.CreateDC("ddi.dll","","LPT2",ref settings);
			}
			if(dc.ToInt32() == 0)
			{
				MessageBox.Show("CreateDC failed again");
				return;
			}
			Graphics gfx = Graphics.FromHdc(dc);
			
			Printing.DOCINFO doc = new Printing.DOCINFO();
			// cbSize must hold the structure size before StartDoc reads the document info.
			doc.cbSize = Marshal.SizeOf(doc);

			//for testing draw a blue rectangle
			Printing.StartDoc(dc,ref doc);
			Printing.StartPage(dc);
			gfx.DrawRectangle(new Pen(Color.Blue),0,0,500,500);
			Printing.EndPage(dc);

			Printing.EndDoc(dc);
			Printing.DeleteDC(dc);
		}

        public void changeToCDS5()
        {
            // Null arrays mean OnLoad has never built the setup dialog, so it runs first to
            // allocate them. The saved options are then loaded and overridden: only channels 0 and
            // 1 show PV and SP, and every other selection except analog alarms is cleared. The
            // view is set to scheme 1, run mode on, the eight-hour timespan (XIndex 3) and Y from
            // 0 to 100, and the result is written back as the default.
            if (m_bProcVar == null)
            {
                OnLoad(true);
            }

            LoadGraphOptions(m_TickLoop.m_JalreRo.DataPath + m_strGraphConfig);

            // changes graph selections
            m_bProcVar[0] = true;
            m_bProcVar[1] = true;
            m_bSetpoint[0] = true;
            m_bSetpoint[1] = true;
            m_bThrottle[0] = false;
            m_bThrottle[1] = false;
            // The fixed bounds 4 and 16 require the controller, IC, thermal-alarm and monitor
            // arrays to have at least those lengths.
            for (int i = 0; i < 4; i++)
            {
                if (i > 1)
                {
                    m_bProcVar[i] = false;
                    m_bSetpoint[i] = false;
                    m_bThrottle[i] = false;
                }
                m_bICProcVar[i] = false;
                m_bICSetpoint[i] = false;
                m_bICThrottle[i] = false;
            }
            for (int i = 0; i < 4; i++)
            {
                m_bThermAlarm[i] = false;
                for (int j = 0; j < 8; j++)
                {
                    m_bRefrigInfo[i, j] = false;
                }
            }
            for (int i = 0; i < 16; i++)
            {
                m_bMonitor[i] = false;
            } 
            Graph.ColorScheme = 1;
            Graph.ViewRunMode = true;
            Graph.XIndex = 3;
            Graph.YMax = 100f;
            Graph.YMin = 0f;

            SaveGraphOptions(m_TickLoop.m_JalreRo.DataPath + m_strGraphConfig);
        }
	}
}

/*
 * Shows the running interval of a program and lets some of it be edited while the program is on
 * hold: four channel panels with live process value, setpoint and throttle beside the interval's
 * initial, final and deviation values, plus interval time, loops, parameter group, option check
 * boxes, a refrigeration mode list and an auxiliary list. All data lives in the shared
 * JalreRo.Config passed to the constructor; LoadScreen copies the current interval into the
 * controls, and the timer refreshes live values through UpdateData, UpdateTimeLeft and
 * UpdateProgramTime. UpdateControls decides which panels show and which controls accept input,
 * based on the edit-from-hold flag, run mode, access level and chamber model. Edits made through
 * the focus and click handlers are written straight back into m_CurInterval. The constructor must
 * run before OnLoad, and ShowTab starts the timer that drives the periodic refresh.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using GarsaRex;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
using GarsaRex.Controls;

namespace GarsaRex.Programming
{
	public class ProgramStatus : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private Panel panelCh1;
		private Label lblTH1;
		private Label lblChan1;
		private Label lblSP1;
		private Label lblPV1;
		private Label lblDV1;
		private Label lblFV1;
		private TextBox textDV1;
		private TextBox textFV1;
		private Label lblIV1;
		private TextBox textIV1;
		private Panel panelCh3;
		private Label lblDV3;
		private Label lblTH3;
		private Label lblFV3;
		private Label lblChan3;
		private TextBox textDV3;
		private Label lblSP3;
		private TextBox textFV3;
		private Label lblPV3;
		private Label lblIV3;
		private TextBox textIV3;
		private Panel panelCh2;
		private Label lblDV2;
		private Label lblTH2;
		private Label lblFV2;
		private Label lblChan2;
		private TextBox textDV2;
		private Label lblSP2;
		private TextBox textFV2;
		private Label lblPV2;
		private Label lblIV2;
		private TextBox textIV2;
		private Panel panelCh4;
		private Label lblDV4;
		private Label lblTH4;
		private Label lblFV4;
		private Label lblChan4;
		private TextBox textDV4;
		private Label lblSP4;
		private TextBox textFV4;
		private Label lblPV4;
		private Label lblIV4;
		private TextBox textIV4;
		private Panel panelOptions;
		private Label lblOptions;
		private Panel panelInterval;
		private Label lblTime2;
		private TextBox textTime;
		private Label lblInterval;
		private Label lblLoopsLeft;
		private TextBox textLoopsLeft;
		private Label lblLoops;
		private TextBox textLoops;
		private Label lblNext;
		private TextBox textNext;
		private Label lblTimeLeft;
		private TextBox textTimeLeft;
		private ListBox listRefrig;
		private Label lblRefrig;
		private MultipleSelectionListBox listAux;
		private Label lblAux;
		private Timer tmrUpdate;
		private Button btnHumidityInfo;
		private MZCheckBox checkPTC;
		private MZCheckBox checkLowHum;
		private MZCheckBox checkGSoak;
		private MZCheckBox checkPurge;
		private MZCheckBox checkAltitude;
		private MZCheckBox checkHumidity;
		private Label lblParamGroup;
		private TextBox textParamGroup;
		private Collection<Label> lblCH = new Collection<Label>();
		private Collection<Label> lblPV = new Collection<Label>();
		private Collection<Label> lblSP = new Collection<Label>();
		private Collection<Label> lblTH = new Collection<Label>();
		private Collection<Label> lblIV = new Collection<Label>();
		private Collection<Label> lblFV = new Collection<Label>();
		private Collection<Label> lblDV = new Collection<Label>();
		private Collection<TextBox> textIV = new Collection<TextBox>();
		private Collection<TextBox> textFV = new Collection<TextBox>();
		private Collection<TextBox> textDV = new Collection<TextBox>();
		private Collection<Panel> panelChannel = new Collection<Panel>();
		/// <summary>
		/// Designer bounds of the six option check boxes, captured once in the constructor and
		/// restored by PositionControls, in the order PTC, humidity, low humidity, altitude, purge,
		/// GSoak.
		/// </summary>
		private System.Drawing.Rectangle[] rectOptions = new System.Drawing.Rectangle[6];
		/// <summary>
		/// Four layout slots taken from the designer positions of the channel panels;
		/// UpdateChannels fills them in order with only the visible panels, so active channels are
		/// packed together.
		/// </summary>
		private System.Drawing.Rectangle[] rectChans = new System.Drawing.Rectangle[4];
		private ProgramProgress PrgProgress;
		/// <summary>
		/// Run mode seen on the previous timer tick; when GetRunMode returns something different,
		/// the timer reloads the whole screen through OnUpdate.
		/// </summary>
		private JalreRo.RUNMODE m_LastMode;
		private PictureButton btnEdit;
		/// <summary>
		/// Set to the text box whose input dialog is open and cleared afterwards, so a second
		/// GotFocus on the same box during that dialog does not open another one.
		/// </summary>
		private object m_LastFocusControl = null;
		/// <summary>
		/// Starts at -1 so the first LocalizeText call loads strings, as long as no language value
		/// casts to -1.
		/// </summary>
		private int m_PrevLanguage = -1;
		/// <summary>
		/// True while code sets listRefrig.SelectedIndex itself, so OnChange_RefrigMode does not
		/// write that selection back into the interval.
		/// </summary>
		private bool m_bLoading = false;
		private HumidityInfoDlg m_HumInfoDlg;
		private JalreRo.Config m_JalreRo;


		public ProgramStatus(JalreRo.Config ram)
		{
				InitializeComponent();
			// Must follow InitializeComponent because it fills the collections with the controls
			// created there; every later method reaches channel controls through these collections
			// by index.
			InitControlCollections();

			// Reads panelChannel, so it needs the collections first, and it must run before
			// UpdateChannels moves panels, or the packed positions would be saved instead of the
			// designer ones.
			SaveControlRects();

			m_JalreRo = ram;

			// Needs m_JalreRo assigned first, because it reads CurrentLanguage.
			LocalizeText();

			m_HumInfoDlg = new HumidityInfoDlg(m_JalreRo);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			if(disposing)
			{
				// The timer was created without the components container, so it has to be disposed
				// here explicitly, together with the humidity dialog this control owns.
				tmrUpdate.Dispose();
				if(m_HumInfoDlg != null)
				{
					m_HumInfoDlg.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer layout. GotFocus handlers are wired only to the final value, deviation, time
		/// left, loops left and parameter group boxes; the initial value, time, next and loops
		/// boxes have no input handler and only display values.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramStatus));
			this.panelCh1 = new Panel();
			this.lblDV1 = new Label();
			this.lblTH1 = new Label();
			this.lblFV1 = new Label();
			this.lblChan1 = new Label();
			this.textDV1 = new TextBox();
			this.lblSP1 = new Label();
			this.textFV1 = new TextBox();
			this.lblPV1 = new Label();
			this.lblIV1 = new Label();
			this.textIV1 = new TextBox();
			this.panelCh3 = new Panel();
			this.lblDV3 = new Label();
			this.lblTH3 = new Label();
			this.lblFV3 = new Label();
			this.lblChan3 = new Label();
			this.textDV3 = new TextBox();
			this.lblSP3 = new Label();
			this.textFV3 = new TextBox();
			this.lblPV3 = new Label();
			this.lblIV3 = new Label();
			this.textIV3 = new TextBox();
			this.panelCh2 = new Panel();
			this.lblDV2 = new Label();
			this.lblTH2 = new Label();
			this.lblFV2 = new Label();
			this.lblChan2 = new Label();
			this.textDV2 = new TextBox();
			this.lblSP2 = new Label();
			this.textFV2 = new TextBox();
			this.lblPV2 = new Label();
			this.lblIV2 = new Label();
			this.textIV2 = new TextBox();
			this.panelCh4 = new Panel();
			this.lblDV4 = new Label();
			this.lblTH4 = new Label();
			this.lblFV4 = new Label();
			this.lblChan4 = new Label();
			this.textDV4 = new TextBox();
			this.lblSP4 = new Label();
			this.textFV4 = new TextBox();
			this.lblPV4 = new Label();
			this.lblIV4 = new Label();
			this.textIV4 = new TextBox();
			this.panelOptions = new Panel();
			this.btnHumidityInfo = new Button();
			this.lblOptions = new Label();
			this.panelInterval = new Panel();
			this.lblParamGroup = new Label();
			this.textParamGroup = new TextBox();
			this.lblLoopsLeft = new Label();
			this.textLoopsLeft = new TextBox();
			this.lblLoops = new Label();
			this.textLoops = new TextBox();
			this.lblNext = new Label();
			this.textNext = new TextBox();
			this.lblTimeLeft = new Label();
			this.textTimeLeft = new TextBox();
			this.lblTime2 = new Label();
			this.textTime = new TextBox();
			this.lblInterval = new Label();
			this.listRefrig = new ListBox();
			this.lblRefrig = new Label();
			this.lblAux = new Label();
			this.tmrUpdate = new Timer();
			this.btnEdit = new PictureButton();
			this.PrgProgress = new ProgramProgress();
			this.listAux = new MultipleSelectionListBox();
			this.checkLowHum = new MZCheckBox();
			this.checkGSoak = new MZCheckBox();
			this.checkPurge = new MZCheckBox();
			this.checkAltitude = new MZCheckBox();
			this.checkHumidity = new MZCheckBox();
			this.checkPTC = new MZCheckBox();
			this.panelCh1.SuspendLayout();
			this.panelCh3.SuspendLayout();
			this.panelCh2.SuspendLayout();
			this.panelCh4.SuspendLayout();
			this.panelOptions.SuspendLayout();
			this.panelInterval.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCh1
			// 
			this.panelCh1.Controls.Add(this.lblDV1);
			this.panelCh1.Controls.Add(this.lblTH1);
			this.panelCh1.Controls.Add(this.lblFV1);
			this.panelCh1.Controls.Add(this.lblChan1);
			this.panelCh1.Controls.Add(this.textDV1);
			this.panelCh1.Controls.Add(this.lblSP1);
			this.panelCh1.Controls.Add(this.textFV1);
			this.panelCh1.Controls.Add(this.lblPV1);
			this.panelCh1.Controls.Add(this.lblIV1);
			this.panelCh1.Controls.Add(this.textIV1);
			this.panelCh1.Location = new Point(3, 36);
			this.panelCh1.Name = "panelCh1";
			this.panelCh1.Size = new Size(223, 168);
			// 
			// lblDV1
			// 
			this.lblDV1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblDV1.Location = new Point(3, 144);
			this.lblDV1.Name = "lblDV1";
			this.lblDV1.Size = new Size(121, 20);
			this.lblDV1.Text = "Deviation:";
			this.lblDV1.TextAlign = ContentAlignment.TopRight;
			// 
			// lblTH1
			// 
			this.lblTH1.BackColor = Color.Black;
			this.lblTH1.Font = new Font("Arial", 10F, FontStyle.Regular);
			this.lblTH1.ForeColor = Color.White;
			this.lblTH1.Location = new Point(113, 68);
			this.lblTH1.Name = "lblTH1";
			this.lblTH1.Size = new Size(110, 17);
			this.lblTH1.Text = "Throttle: -100.0%";
			this.lblTH1.TextAlign = ContentAlignment.TopRight;
			// 
			// lblFV1
			// 
			this.lblFV1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblFV1.Location = new Point(3, 117);
			this.lblFV1.Name = "lblFV1";
			this.lblFV1.Size = new Size(121, 20);
			this.lblFV1.Text = "Final Value:";
			this.lblFV1.TextAlign = ContentAlignment.TopRight;
			// 
			// lblChan1
			// 
			this.lblChan1.BackColor = Color.SteelBlue;
			this.lblChan1.Font = new Font("Arial", 12F, FontStyle.Bold);
			this.lblChan1.ForeColor = Color.WhiteSmoke;
			this.lblChan1.Location = new Point(0, 0);
			this.lblChan1.Name = "lblChan1";
			this.lblChan1.Size = new Size(223, 19);
			this.lblChan1.Text = "Channel 1";
			this.lblChan1.TextAlign = ContentAlignment.TopCenter;
			// 
			// textDV1
			// 
			this.textDV1.Location = new Point(130, 143);
			this.textDV1.Name = "textDV1";
			this.textDV1.Size = new Size(59, 23);
			this.textDV1.TabIndex = 122;
			this.textDV1.TabStop = false;
			this.textDV1.GotFocus += new EventHandler(this.GotFocus_DV);
			// 
			// lblSP1
			// 
			this.lblSP1.BackColor = Color.Black;
			this.lblSP1.Font = new Font("Arial", 10F, FontStyle.Regular);
			this.lblSP1.ForeColor = Color.White;
			this.lblSP1.Location = new Point(0, 68);
			this.lblSP1.Name = "lblSP1";
			this.lblSP1.Size = new Size(116, 17);
			this.lblSP1.Text = "Setpoint: -200.0.C";
			// 
			// textFV1
			// 
			this.textFV1.Location = new Point(130, 116);
			this.textFV1.Name = "textFV1";
			this.textFV1.Size = new Size(59, 23);
			this.textFV1.TabIndex = 121;
			this.textFV1.TabStop = false;
			this.textFV1.GotFocus += new EventHandler(this.GotFocus_FV);
			// 
			// lblPV1
			// 
			this.lblPV1.BackColor = Color.Black;
			this.lblPV1.Font = new Font("Tahoma", 28F, FontStyle.Regular);
			this.lblPV1.ForeColor = Color.White;
			this.lblPV1.Location = new Point(0, 20);
			this.lblPV1.Name = "lblPV1";
			this.lblPV1.Size = new Size(223, 48);
			this.lblPV1.Text = "31.0";
			this.lblPV1.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblIV1
			// 
			this.lblIV1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblIV1.Location = new Point(3, 90);
			this.lblIV1.Name = "lblIV1";
			this.lblIV1.Size = new Size(121, 20);
			this.lblIV1.Text = "Initial Value:";
			this.lblIV1.TextAlign = ContentAlignment.TopRight;
			// 
			// textIV1
			// 
			this.textIV1.Location = new Point(130, 89);
			this.textIV1.Name = "textIV1";
			this.textIV1.Size = new Size(59, 23);
			this.textIV1.TabIndex = 120;
			this.textIV1.TabStop = false;
			// 
			// panelCh3
			// 
			this.panelCh3.Controls.Add(this.lblDV3);
			this.panelCh3.Controls.Add(this.lblTH3);
			this.panelCh3.Controls.Add(this.lblFV3);
			this.panelCh3.Controls.Add(this.lblChan3);
			this.panelCh3.Controls.Add(this.textDV3);
			this.panelCh3.Controls.Add(this.lblSP3);
			this.panelCh3.Controls.Add(this.textFV3);
			this.panelCh3.Controls.Add(this.lblPV3);
			this.panelCh3.Controls.Add(this.lblIV3);
			this.panelCh3.Controls.Add(this.textIV3);
			this.panelCh3.Location = new Point(3, 208);
			this.panelCh3.Name = "panelCh3";
			this.panelCh3.Size = new Size(223, 168);
			// 
			// lblDV3
			// 
			this.lblDV3.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblDV3.Location = new Point(3, 144);
			this.lblDV3.Name = "lblDV3";
			this.lblDV3.Size = new Size(121, 20);
			this.lblDV3.Text = "Deviation:";
			this.lblDV3.TextAlign = ContentAlignment.TopRight;
			// 
			// lblTH3
			// 
			this.lblTH3.BackColor = Color.Black;
			this.lblTH3.Font = new Font("Arial", 10F, FontStyle.Regular);
			this.lblTH3.ForeColor = Color.White;
			this.lblTH3.Location = new Point(113, 68);
			this.lblTH3.Name = "lblTH3";
			this.lblTH3.Size = new Size(110, 17);
			this.lblTH3.Text = "Throttle: -100.0%";
			this.lblTH3.TextAlign = ContentAlignment.TopRight;
			// 
			// lblFV3
			// 
			this.lblFV3.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblFV3.Location = new Point(3, 117);
			this.lblFV3.Name = "lblFV3";
			this.lblFV3.Size = new Size(121, 20);
			this.lblFV3.Text = "Final Value:";
			this.lblFV3.TextAlign = ContentAlignment.TopRight;
			// 
			// lblChan3
			// 
			this.lblChan3.BackColor = Color.SteelBlue;
			this.lblChan3.Font = new Font("Arial", 12F, FontStyle.Bold);
			this.lblChan3.ForeColor = Color.WhiteSmoke;
			this.lblChan3.Location = new Point(0, 0);
			this.lblChan3.Name = "lblChan3";
			this.lblChan3.Size = new Size(223, 19);
			this.lblChan3.Text = "Channel 3";
			this.lblChan3.TextAlign = ContentAlignment.TopCenter;
			// 
			// textDV3
			// 
			this.textDV3.Location = new Point(130, 143);
			this.textDV3.Name = "textDV3";
			this.textDV3.Size = new Size(59, 23);
			this.textDV3.TabIndex = 122;
			this.textDV3.TabStop = false;
			this.textDV3.GotFocus += new EventHandler(this.GotFocus_DV);
			// 
			// lblSP3
			// 
			this.lblSP3.BackColor = Color.Black;
			this.lblSP3.Font = new Font("Arial", 10F, FontStyle.Regular);
			this.lblSP3.ForeColor = Color.White;
			this.lblSP3.Location = new Point(0, 68);
			this.lblSP3.Name = "lblSP3";
			this.lblSP3.Size = new Size(116, 17);
			this.lblSP3.Text = "Setpoint: -200.0.C";
			// 
			// textFV3
			// 
			this.textFV3.Location = new Point(130, 116);
			this.textFV3.Name = "textFV3";
			this.textFV3.Size = new Size(59, 23);
			this.textFV3.TabIndex = 121;
			this.textFV3.TabStop = false;
			this.textFV3.GotFocus += new EventHandler(this.GotFocus_FV);
			// 
			// lblPV3
			// 
			this.lblPV3.BackColor = Color.Black;
			this.lblPV3.Font = new Font("Tahoma", 28F, FontStyle.Regular);
			this.lblPV3.ForeColor = Color.White;
			this.lblPV3.Location = new Point(0, 20);
			this.lblPV3.Name = "lblPV3";
			this.lblPV3.Size = new Size(223, 48);
			this.lblPV3.Text = "31.0";
			this.lblPV3.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblIV3
			// 
			this.lblIV3.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblIV3.Location = new Point(3, 90);
			this.lblIV3.Name = "lblIV3";
			this.lblIV3.Size = new Size(121, 20);
			this.lblIV3.Text = "Initial Value:";
			this.lblIV3.TextAlign = ContentAlignment.TopRight;
			// 
			// textIV3
			// 
			this.textIV3.Location = new Point(130, 89);
			this.textIV3.Name = "textIV3";
			this.textIV3.Size = new Size(59, 23);
			this.textIV3.TabIndex = 120;
			this.textIV3.TabStop = false;
			// 
			// panelCh2
			// 
			this.panelCh2.Controls.Add(this.lblDV2);
			this.panelCh2.Controls.Add(this.lblTH2);
			this.panelCh2.Controls.Add(this.lblFV2);
			this.panelCh2.Controls.Add(this.lblChan2);
			this.panelCh2.Controls.Add(this.textDV2);
			this.panelCh2.Controls.Add(this.lblSP2);
			this.panelCh2.Controls.Add(this.textFV2);
			this.panelCh2.Controls.Add(this.lblPV2);
			this.panelCh2.Controls.Add(this.lblIV2);
			this.panelCh2.Controls.Add(this.textIV2);
			this.panelCh2.Location = new Point(232, 36);
			this.panelCh2.Name = "panelCh2";
			this.panelCh2.Size = new Size(223, 168);
			// 
			// lblDV2
			// 
			this.lblDV2.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblDV2.Location = new Point(3, 144);
			this.lblDV2.Name = "lblDV2";
			this.lblDV2.Size = new Size(121, 20);
			this.lblDV2.Text = "Deviation:";
			this.lblDV2.TextAlign = ContentAlignment.TopRight;
			// 
			// lblTH2
			// 
			this.lblTH2.BackColor = Color.Black;
			this.lblTH2.Font = new Font("Arial", 10F, FontStyle.Regular);
			this.lblTH2.ForeColor = Color.White;
			this.lblTH2.Location = new Point(113, 68);
			this.lblTH2.Name = "lblTH2";
			this.lblTH2.Size = new Size(110, 17);
			this.lblTH2.Text = "Throttle: -100.0%";
			this.lblTH2.TextAlign = ContentAlignment.TopRight;
			// 
			// lblFV2
			// 
			this.lblFV2.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblFV2.Location = new Point(3, 117);
			this.lblFV2.Name = "lblFV2";
			this.lblFV2.Size = new Size(121, 20);
			this.lblFV2.Text = "Final Value:";
			this.lblFV2.TextAlign = ContentAlignment.TopRight;
			// 
			// lblChan2
			// 
			this.lblChan2.BackColor = Color.SteelBlue;
			this.lblChan2.Font = new Font("Arial", 12F, FontStyle.Bold);
			this.lblChan2.ForeColor = Color.WhiteSmoke;
			this.lblChan2.Location = new Point(0, 0);
			this.lblChan2.Name = "lblChan2";
			this.lblChan2.Size = new Size(223, 19);
			this.lblChan2.Text = "Channel 2";
			this.lblChan2.TextAlign = ContentAlignment.TopCenter;
			// 
			// textDV2
			// 
			this.textDV2.Location = new Point(130, 143);
			this.textDV2.Name = "textDV2";
			this.textDV2.Size = new Size(59, 23);
			this.textDV2.TabIndex = 122;
			this.textDV2.TabStop = false;
			this.textDV2.GotFocus += new EventHandler(this.GotFocus_DV);
			// 
			// lblSP2
			// 
			this.lblSP2.BackColor = Color.Black;
			this.lblSP2.Font = new Font("Arial", 10F, FontStyle.Regular);
			this.lblSP2.ForeColor = Color.White;
			this.lblSP2.Location = new Point(0, 68);
			this.lblSP2.Name = "lblSP2";
			this.lblSP2.Size = new Size(116, 17);
			this.lblSP2.Text = "Setpoint: -200.0.C";
			// 
			// textFV2
			// 
			this.textFV2.Location = new Point(130, 116);
			this.textFV2.Name = "textFV2";
			this.textFV2.Size = new Size(59, 23);
			this.textFV2.TabIndex = 121;
			this.textFV2.TabStop = false;
			this.textFV2.GotFocus += new EventHandler(this.GotFocus_FV);
			// 
			// lblPV2
			// 
			this.lblPV2.BackColor = Color.Black;
			this.lblPV2.Font = new Font("Tahoma", 28F, FontStyle.Regular);
			this.lblPV2.ForeColor = Color.White;
			this.lblPV2.Location = new Point(0, 20);
			this.lblPV2.Name = "lblPV2";
			this.lblPV2.Size = new Size(223, 48);
			this.lblPV2.Text = "31.0";
			this.lblPV2.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblIV2
			// 
			this.lblIV2.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblIV2.Location = new Point(3, 90);
			this.lblIV2.Name = "lblIV2";
			this.lblIV2.Size = new Size(121, 20);
			this.lblIV2.Text = "Initial Value:";
			this.lblIV2.TextAlign = ContentAlignment.TopRight;
			// 
			// textIV2
			// 
			this.textIV2.Location = new Point(130, 89);
			this.textIV2.Name = "textIV2";
			this.textIV2.Size = new Size(59, 23);
			this.textIV2.TabIndex = 120;
			this.textIV2.TabStop = false;
			// 
			// panelCh4
			// 
			this.panelCh4.Controls.Add(this.lblDV4);
			this.panelCh4.Controls.Add(this.lblTH4);
			this.panelCh4.Controls.Add(this.lblFV4);
			this.panelCh4.Controls.Add(this.lblChan4);
			this.panelCh4.Controls.Add(this.textDV4);
			this.panelCh4.Controls.Add(this.lblSP4);
			this.panelCh4.Controls.Add(this.textFV4);
			this.panelCh4.Controls.Add(this.lblPV4);
			this.panelCh4.Controls.Add(this.lblIV4);
			this.panelCh4.Controls.Add(this.textIV4);
			this.panelCh4.Location = new Point(232, 208);
			this.panelCh4.Name = "panelCh4";
			this.panelCh4.Size = new Size(223, 168);
			// 
			// lblDV4
			// 
			this.lblDV4.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblDV4.Location = new Point(3, 144);
			this.lblDV4.Name = "lblDV4";
			this.lblDV4.Size = new Size(121, 20);
			this.lblDV4.Text = "Deviation:";
			this.lblDV4.TextAlign = ContentAlignment.TopRight;
			// 
			// lblTH4
			// 
			this.lblTH4.BackColor = Color.Black;
			this.lblTH4.Font = new Font("Arial", 10F, FontStyle.Regular);
			this.lblTH4.ForeColor = Color.White;
			this.lblTH4.Location = new Point(113, 68);
			this.lblTH4.Name = "lblTH4";
			this.lblTH4.Size = new Size(110, 17);
			this.lblTH4.Text = "Throttle: -100.0%";
			this.lblTH4.TextAlign = ContentAlignment.TopRight;
			// 
			// lblFV4
			// 
			this.lblFV4.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblFV4.Location = new Point(3, 117);
			this.lblFV4.Name = "lblFV4";
			this.lblFV4.Size = new Size(121, 20);
			this.lblFV4.Text = "Final Value:";
			this.lblFV4.TextAlign = ContentAlignment.TopRight;
			// 
			// lblChan4
			// 
			this.lblChan4.BackColor = Color.SteelBlue;
			this.lblChan4.Font = new Font("Arial", 12F, FontStyle.Bold);
			this.lblChan4.ForeColor = Color.WhiteSmoke;
			this.lblChan4.Location = new Point(0, 0);
			this.lblChan4.Name = "lblChan4";
			this.lblChan4.Size = new Size(223, 19);
			this.lblChan4.Text = "Channel 4";
			this.lblChan4.TextAlign = ContentAlignment.TopCenter;
			// 
			// textDV4
			// 
			this.textDV4.Location = new Point(130, 143);
			this.textDV4.Name = "textDV4";
			this.textDV4.Size = new Size(59, 23);
			this.textDV4.TabIndex = 122;
			this.textDV4.TabStop = false;
			this.textDV4.GotFocus += new EventHandler(this.GotFocus_DV);
			// 
			// lblSP4
			// 
			this.lblSP4.BackColor = Color.Black;
			this.lblSP4.Font = new Font("Arial", 10F, FontStyle.Regular);
			this.lblSP4.ForeColor = Color.White;
			this.lblSP4.Location = new Point(0, 68);
			this.lblSP4.Name = "lblSP4";
			this.lblSP4.Size = new Size(116, 17);
			this.lblSP4.Text = "Setpoint: -200.0.C";
			// 
			// textFV4
			// 
			this.textFV4.Location = new Point(130, 116);
			this.textFV4.Name = "textFV4";
			this.textFV4.Size = new Size(59, 23);
			this.textFV4.TabIndex = 121;
			this.textFV4.TabStop = false;
			this.textFV4.GotFocus += new EventHandler(this.GotFocus_FV);
			// 
			// lblPV4
			// 
			this.lblPV4.BackColor = Color.Black;
			this.lblPV4.Font = new Font("Tahoma", 28F, FontStyle.Regular);
			this.lblPV4.ForeColor = Color.White;
			this.lblPV4.Location = new Point(0, 20);
			this.lblPV4.Name = "lblPV4";
			this.lblPV4.Size = new Size(223, 48);
			this.lblPV4.Text = "31.0";
			this.lblPV4.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblIV4
			// 
			this.lblIV4.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblIV4.Location = new Point(3, 90);
			this.lblIV4.Name = "lblIV4";
			this.lblIV4.Size = new Size(121, 20);
			this.lblIV4.Text = "Initial Value:";
			this.lblIV4.TextAlign = ContentAlignment.TopRight;
			// 
			// textIV4
			// 
			this.textIV4.Location = new Point(130, 89);
			this.textIV4.Name = "textIV4";
			this.textIV4.Size = new Size(59, 23);
			this.textIV4.TabIndex = 120;
			this.textIV4.TabStop = false;
			// 
			// panelOptions
			// 
			this.panelOptions.BackColor = Color.SteelBlue;
			this.panelOptions.Controls.Add(this.checkLowHum);
			this.panelOptions.Controls.Add(this.checkGSoak);
			this.panelOptions.Controls.Add(this.checkPurge);
			this.panelOptions.Controls.Add(this.checkAltitude);
			this.panelOptions.Controls.Add(this.checkHumidity);
			this.panelOptions.Controls.Add(this.checkPTC);
			this.panelOptions.Controls.Add(this.btnHumidityInfo);
			this.panelOptions.Controls.Add(this.lblOptions);
			this.panelOptions.Location = new Point(459, 153);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new Size(258, 99);
			// 
			// btnHumidityInfo
			// 
			this.btnHumidityInfo.BackColor = Color.WhiteSmoke;
			this.btnHumidityInfo.Location = new Point(111, 42);
			this.btnHumidityInfo.Name = "btnHumidityInfo";
			this.btnHumidityInfo.Size = new Size(32, 32);
			this.btnHumidityInfo.TabIndex = 155;
			this.btnHumidityInfo.Text = "Info";
			this.btnHumidityInfo.Click += new EventHandler(this.OnClick_HumInfo);
			// 
			// lblOptions
			// 
			this.lblOptions.BackColor = Color.SteelBlue;
			this.lblOptions.Dock = DockStyle.Top;
			this.lblOptions.ForeColor = Color.WhiteSmoke;
			this.lblOptions.Location = new Point(0, 0);
			this.lblOptions.Name = "lblOptions";
			this.lblOptions.Size = new Size(258, 20);
			this.lblOptions.Text = "Active Options";
			this.lblOptions.TextAlign = ContentAlignment.TopCenter;
			// 
			// panelInterval
			// 
			this.panelInterval.BackColor = Color.SteelBlue;
			this.panelInterval.Controls.Add(this.lblParamGroup);
			this.panelInterval.Controls.Add(this.textParamGroup);
			this.panelInterval.Controls.Add(this.lblLoopsLeft);
			this.panelInterval.Controls.Add(this.textLoopsLeft);
			this.panelInterval.Controls.Add(this.lblLoops);
			this.panelInterval.Controls.Add(this.textLoops);
			this.panelInterval.Controls.Add(this.lblNext);
			this.panelInterval.Controls.Add(this.textNext);
			this.panelInterval.Controls.Add(this.lblTimeLeft);
			this.panelInterval.Controls.Add(this.textTimeLeft);
			this.panelInterval.Controls.Add(this.lblTime2);
			this.panelInterval.Controls.Add(this.textTime);
			this.panelInterval.Controls.Add(this.lblInterval);
			this.panelInterval.Location = new Point(459, 36);
			this.panelInterval.Name = "panelInterval";
			this.panelInterval.Size = new Size(258, 113);
			// 
			// lblParamGroup
			// 
			this.lblParamGroup.ForeColor = Color.WhiteSmoke;
			this.lblParamGroup.Location = new Point(1, 85);
			this.lblParamGroup.Name = "lblParamGroup";
			this.lblParamGroup.Size = new Size(69, 20);
			this.lblParamGroup.Text = "Param Gp:";
			this.lblParamGroup.TextAlign = ContentAlignment.TopRight;
			// 
			// textParamGroup
			// 
			this.textParamGroup.Location = new Point(71, 82);
			this.textParamGroup.Name = "textParamGroup";
			this.textParamGroup.Size = new Size(60, 23);
			this.textParamGroup.TabIndex = 20;
			this.textParamGroup.TabStop = false;
			this.textParamGroup.GotFocus += new EventHandler(this.GotFocus_ParamGroup);
			// 
			// lblLoopsLeft
			// 
			this.lblLoopsLeft.ForeColor = Color.WhiteSmoke;
			this.lblLoopsLeft.Location = new Point(137, 85);
			this.lblLoopsLeft.Name = "lblLoopsLeft";
			this.lblLoopsLeft.Size = new Size(74, 20);
			this.lblLoopsLeft.Text = "Loops Left:";
			this.lblLoopsLeft.TextAlign = ContentAlignment.TopRight;
			// 
			// textLoopsLeft
			// 
			this.textLoopsLeft.Location = new Point(212, 82);
			this.textLoopsLeft.Name = "textLoopsLeft";
			this.textLoopsLeft.Size = new Size(40, 23);
			this.textLoopsLeft.TabIndex = 13;
			this.textLoopsLeft.TabStop = false;
			this.textLoopsLeft.GotFocus += new EventHandler(this.GotFocus_LoopsLeft);
			// 
			// lblLoops
			// 
			this.lblLoops.ForeColor = Color.WhiteSmoke;
			this.lblLoops.Location = new Point(137, 55);
			this.lblLoops.Name = "lblLoops";
			this.lblLoops.Size = new Size(74, 20);
			this.lblLoops.Text = "Loops:";
			this.lblLoops.TextAlign = ContentAlignment.TopRight;
			// 
			// textLoops
			// 
			this.textLoops.Location = new Point(212, 52);
			this.textLoops.Name = "textLoops";
			this.textLoops.Size = new Size(40, 23);
			this.textLoops.TabIndex = 10;
			this.textLoops.TabStop = false;
			// 
			// lblNext
			// 
			this.lblNext.ForeColor = Color.WhiteSmoke;
			this.lblNext.Location = new Point(137, 25);
			this.lblNext.Name = "lblNext";
			this.lblNext.Size = new Size(74, 20);
			this.lblNext.Text = "Next:";
			this.lblNext.TextAlign = ContentAlignment.TopRight;
			// 
			// textNext
			// 
			this.textNext.Location = new Point(212, 22);
			this.textNext.Name = "textNext";
			this.textNext.Size = new Size(40, 23);
			this.textNext.TabIndex = 7;
			this.textNext.TabStop = false;
			// 
			// lblTimeLeft
			// 
			this.lblTimeLeft.ForeColor = Color.WhiteSmoke;
			this.lblTimeLeft.Location = new Point(2, 55);
			this.lblTimeLeft.Name = "lblTimeLeft";
			this.lblTimeLeft.Size = new Size(68, 20);
			this.lblTimeLeft.Text = "Time Left:";
			this.lblTimeLeft.TextAlign = ContentAlignment.TopRight;
			// 
			// textTimeLeft
			// 
			this.textTimeLeft.Location = new Point(71, 52);
			this.textTimeLeft.Name = "textTimeLeft";
			this.textTimeLeft.Size = new Size(60, 23);
			this.textTimeLeft.TabIndex = 4;
			this.textTimeLeft.TabStop = false;
			this.textTimeLeft.GotFocus += new EventHandler(this.GotFocus_TimeLeft);
			// 
			// lblTime2
			// 
			this.lblTime2.ForeColor = Color.WhiteSmoke;
			this.lblTime2.Location = new Point(0, 25);
			this.lblTime2.Name = "lblTime2";
			this.lblTime2.Size = new Size(70, 20);
			this.lblTime2.Text = "Time:";
			this.lblTime2.TextAlign = ContentAlignment.TopRight;
			// 
			// textTime
			// 
			this.textTime.Location = new Point(71, 22);
			this.textTime.Name = "textTime";
			this.textTime.Size = new Size(60, 23);
			this.textTime.TabIndex = 1;
			this.textTime.TabStop = false;
			// 
			// lblInterval
			// 
			this.lblInterval.BackColor = Color.SteelBlue;
			this.lblInterval.Dock = DockStyle.Top;
			this.lblInterval.ForeColor = Color.WhiteSmoke;
			this.lblInterval.Location = new Point(0, 0);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Size = new Size(258, 20);
			this.lblInterval.Text = "Interval 1";
			this.lblInterval.TextAlign = ContentAlignment.TopCenter;
			// 
			// listRefrig
			// 
			this.listRefrig.Font = new Font("Tahoma", 14F, FontStyle.Regular);
			this.listRefrig.Location = new Point(599, 271);
			this.listRefrig.Name = "listRefrig";
			this.listRefrig.Size = new Size(118, 71);
			this.listRefrig.TabIndex = 109;
			this.listRefrig.SelectedIndexChanged += new EventHandler(this.OnChange_RefrigMode);
			// 
			// lblRefrig
			// 
			this.lblRefrig.BackColor = Color.SteelBlue;
			this.lblRefrig.ForeColor = Color.WhiteSmoke;
			this.lblRefrig.Location = new Point(599, 255);
			this.lblRefrig.Name = "lblRefrig";
			this.lblRefrig.Size = new Size(118, 20);
			this.lblRefrig.Text = "Refrig Mode";
			// 
			// lblAux
			// 
			this.lblAux.BackColor = Color.SteelBlue;
			this.lblAux.ForeColor = Color.WhiteSmoke;
			this.lblAux.Location = new Point(459, 255);
			this.lblAux.Name = "lblAux";
			this.lblAux.Size = new Size(137, 20);
			this.lblAux.Text = "Auxiliaries";
			// 
			// tmrUpdate
			// 
			this.tmrUpdate.Tick += new EventHandler(this.OnTimer_Data);
			// 
			// btnEdit
			// 
			this.btnEdit.BackColor = Color.WhiteSmoke;
			this.btnEdit.BackgroundImage = ((Image)(resources.GetObject("btnEdit.BackgroundImage")));
			this.btnEdit.CenterVertically = true;
			this.btnEdit.Location = new Point(633, 344);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.PressedImage = ((Image)(resources.GetObject("btnEdit.PressedImage")));
			this.btnEdit.Size = new Size(50, 32);
			this.btnEdit.TabIndex = 162;
			this.btnEdit.TabStop = false;
			this.btnEdit.Text = "Edit";
			this.btnEdit.ToggleButton = true;
			this.btnEdit.Click += new EventHandler(this.OnClick_Edit);
			// 
			// PrgProgress
			// 
			this.PrgProgress.BackColor = Color.SteelBlue;
			this.PrgProgress.BorderColor = Color.SteelBlue;
			this.PrgProgress.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.PrgProgress.ForeColor = Color.WhiteSmoke;
			this.PrgProgress.Location = new Point(3, 2);
			this.PrgProgress.Name = "PrgProgress";
			this.PrgProgress.Size = new Size(714, 31);
			this.PrgProgress.TabIndex = 153;
			this.PrgProgress.Text = "bend";
			// 
			// listAux
			// 
			this.listAux.BackColor = SystemColors.Window;
			this.listAux.DisabledForeColor = Color.Gray;
			this.listAux.Font = new Font("Tahoma", 14F, FontStyle.Regular);
			this.listAux.Location = new Point(459, 271);
			this.listAux.Name = "listAux";
			this.listAux.SelectedBackColor = SystemColors.Highlight;
			this.listAux.SelectedForeColor = SystemColors.HighlightText;
			this.listAux.Size = new Size(137, 105);
			this.listAux.TabIndex = 126;
			this.listAux.Text = "multipleSelectionListBox1";
			this.listAux.ListChanged += new EventHandler<ListChangedEventArgs>(this.OnChanged_AuxList);
			// 
			// checkLowHum
			// 
			this.checkLowHum.BackColor = Color.SteelBlue;
			this.checkLowHum.DisabledForeColor = Color.LightSteelBlue;
			this.checkLowHum.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.checkLowHum.ForeColor = Color.WhiteSmoke;
			this.checkLowHum.LabelText = "Low Humidity";
			this.checkLowHum.Location = new Point(15, 71);
			this.checkLowHum.Name = "checkLowHum";
			this.checkLowHum.Size = new Size(122, 20);
			this.checkLowHum.TabIndex = 164;
			this.checkLowHum.CheckBoxClicked += new EventHandler(this.OnClick_Options);
			// 
			// checkGSoak
			// 
			this.checkGSoak.BackColor = Color.SteelBlue;
			this.checkGSoak.DisabledForeColor = Color.LightSteelBlue;
			this.checkGSoak.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.checkGSoak.ForeColor = Color.WhiteSmoke;
			this.checkGSoak.LabelText = "GSoak";
			this.checkGSoak.Location = new Point(159, 71);
			this.checkGSoak.Name = "checkGSoak";
			this.checkGSoak.Size = new Size(96, 20);
			this.checkGSoak.TabIndex = 163;
			this.checkGSoak.CheckBoxClicked += new EventHandler(this.OnClick_Options);
			// 
			// checkPurge
			// 
			this.checkPurge.BackColor = Color.SteelBlue;
			this.checkPurge.DisabledForeColor = Color.LightSteelBlue;
			this.checkPurge.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.checkPurge.ForeColor = Color.WhiteSmoke;
			this.checkPurge.LabelText = "Purge";
			this.checkPurge.Location = new Point(159, 46);
			this.checkPurge.Name = "checkPurge";
			this.checkPurge.Size = new Size(96, 20);
			this.checkPurge.TabIndex = 162;
			this.checkPurge.Click += new EventHandler(this.checkPurge_Click);
			this.checkPurge.CheckBoxClicked += new EventHandler(this.OnClick_Options);
			// 
			// checkAltitude
			// 
			this.checkAltitude.BackColor = Color.SteelBlue;
			this.checkAltitude.DisabledForeColor = Color.LightSteelBlue;
			this.checkAltitude.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.checkAltitude.ForeColor = Color.WhiteSmoke;
			this.checkAltitude.LabelText = "Altitude";
			this.checkAltitude.Location = new Point(159, 21);
			this.checkAltitude.Name = "checkAltitude";
			this.checkAltitude.Size = new Size(96, 20);
			this.checkAltitude.TabIndex = 161;
			this.checkAltitude.Click += new EventHandler(this.checkAltitude_Click);
			this.checkAltitude.CheckBoxClicked += new EventHandler(this.OnClick_Options);
			// 
			// checkHumidity
			// 
			this.checkHumidity.BackColor = Color.SteelBlue;
			this.checkHumidity.DisabledForeColor = Color.LightSteelBlue;
			this.checkHumidity.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.checkHumidity.ForeColor = Color.WhiteSmoke;
			this.checkHumidity.LabelText = "Humidity";
			this.checkHumidity.Location = new Point(15, 46);
			this.checkHumidity.Name = "checkHumidity";
			this.checkHumidity.Size = new Size(90, 20);
			this.checkHumidity.TabIndex = 160;
			this.checkHumidity.CheckBoxClicked += new EventHandler(this.OnClick_Options);
			// 
			// checkPTC
			// 
			this.checkPTC.BackColor = Color.SteelBlue;
			this.checkPTC.DisabledForeColor = Color.LightSteelBlue;
			this.checkPTC.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.checkPTC.ForeColor = Color.WhiteSmoke;
			this.checkPTC.LabelText = "PTC";
			this.checkPTC.Location = new Point(15, 21);
			this.checkPTC.Name = "checkPTC";
			this.checkPTC.Size = new Size(90, 20);
			this.checkPTC.TabIndex = 159;
			this.checkPTC.CheckBoxClicked += new EventHandler(this.OnClick_Options);
			// 
			// ProgramStatus
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.PrgProgress);
			this.Controls.Add(this.listAux);
			this.Controls.Add(this.lblAux);
			this.Controls.Add(this.panelInterval);
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.listRefrig);
			this.Controls.Add(this.panelCh4);
			this.Controls.Add(this.panelCh2);
			this.Controls.Add(this.lblRefrig);
			this.Controls.Add(this.panelCh3);
			this.Controls.Add(this.panelCh1);
			this.Name = "ProgramStatus";
			this.Size = new Size(718, 380);
			this.panelCh1.ResumeLayout(false);
			this.panelCh3.ResumeLayout(false);
			this.panelCh2.ResumeLayout(false);
			this.panelCh4.ResumeLayout(false);
			this.panelOptions.ResumeLayout(false);
			this.panelInterval.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Index i in every collection is channel i+1, so lblPV[0] belongs to panelCh1 and
		/// textFV[3] to panelCh4.
		/// </summary>
		private void InitControlCollections()
		{
			lblCH.Add(lblChan1);
			lblCH.Add(lblChan2);
			lblCH.Add(lblChan3);
			lblCH.Add(lblChan4);

			lblPV.Add(lblPV1);
			lblPV.Add(lblPV2);
			lblPV.Add(lblPV3);
			lblPV.Add(lblPV4);

			lblSP.Add(lblSP1);
			lblSP.Add(lblSP2);
			lblSP.Add(lblSP3);
			lblSP.Add(lblSP4);

			lblTH.Add(lblTH1);
			lblTH.Add(lblTH2);
			lblTH.Add(lblTH3);
			lblTH.Add(lblTH4);

			lblIV.Add(lblIV1);
			lblIV.Add(lblIV2);
			lblIV.Add(lblIV3);
			lblIV.Add(lblIV4);

			lblFV.Add(lblFV1);
			lblFV.Add(lblFV2);
			lblFV.Add(lblFV3);
			lblFV.Add(lblFV4);

			lblDV.Add(lblDV1);
			lblDV.Add(lblDV2);
			lblDV.Add(lblDV3);
			lblDV.Add(lblDV4);

			textIV.Add(textIV1);
			textIV.Add(textIV2);
			textIV.Add(textIV3);
			textIV.Add(textIV4);

			textFV.Add(textFV1);
			textFV.Add(textFV2);
			textFV.Add(textFV3);
			textFV.Add(textFV4);

			textDV.Add(textDV1);
			textDV.Add(textDV2);
			textDV.Add(textDV3);
			textDV.Add(textDV4);

			panelChannel.Add(panelCh1);
			panelChannel.Add(panelCh2);
			panelChannel.Add(panelCh3);
			panelChannel.Add(panelCh4);
		}
		
		private void LocalizeText()
		{
			// Strings are reloaded only when the language has changed since the last call, so this
			// is cheap to call on every OnLoad.
			if(m_PrevLanguage != (int)m_JalreRo.CurrentLanguage)
			{
				Lang.LoadStrings(this);
				m_PrevLanguage = (int)m_JalreRo.CurrentLanguage;

				// The option check boxes get their Text assigned here, each looked up by its
				// control name as the key.
				checkPTC.Text = Lang.GetString(checkPTC.Name);
				checkHumidity.Text = Lang.GetString(checkHumidity.Name);
				checkLowHum.Text = Lang.GetString(checkLowHum.Name);
				checkGSoak.Text = Lang.GetString(checkGSoak.Name);
				checkPurge.Text = Lang.GetString(checkPurge.Name);
				checkAltitude.Text = Lang.GetString(checkAltitude.Name);
			}
		}

		public void ShowTab()
		{
			// Only ShowTab starts the periodic refresh, and HideTab stops it; OnTimer_Data also
			// skips work while the control is not visible.
			tmrUpdate.Enabled = true;
			this.BringToFront();
		}
		
		public void HideTab()
		{
			tmrUpdate.Enabled = false;
		}

		public void OnLoad()
		{
			LocalizeText();

			// Order matters: the screen lists must exist before PositionControls and OnUpdate,
			// since LoadScreen selects refrigeration and auxiliary items by index.
			InitControlColors();

			// load the channel names, refrigeration modes and auxiliaries
			InitScreen();
			
			// restore the option check boxes to their saved positions
			PositionControls();
			
			OnUpdate();
		}

		/// <summary>
		/// Hides the modeless humidity info dialog too, so it does not stay open after this control
		/// is hidden.
		/// </summary>
		public void Hide()
		{
			if(m_HumInfoDlg.Visible)
			{
				m_HumInfoDlg.Hide();
			}
			this.Visible = false;
		}

		public void OnUpdate()
		{
			// read the values from the current interval
			// and load them into the text boxes, etc.
			LoadScreen();

			// live data for PV, setpoint and throttle
			UpdateData();

			// OnUpdate also runs LoadScreen, which calls UpdateControls, so a full update
			// reapplies every visibility and read-only rule as well as the values.
			UpdateTimeLeft();
		}

		private void SaveControlRects()
		{
			rectOptions[0] = checkPTC.Bounds;
			rectOptions[1] = checkHumidity.Bounds;
			rectOptions[2] = checkLowHum.Bounds;
			rectOptions[3] = checkAltitude.Bounds;
			rectOptions[4] = checkPurge.Bounds;
			rectOptions[5] = checkGSoak.Bounds;

			rectChans[0] = panelChannel[0].Bounds;
			rectChans[1] = panelChannel[1].Bounds;
			rectChans[2] = panelChannel[2].Bounds;
			rectChans[3] = panelChannel[3].Bounds;

		}

		private void InitControlColors()
		{
			for(int i = 0; i < 4; i++)
			{
				// Channel panels take the control's own background color; OnLoad calls this, not
				// the constructor.
				panelChannel[i].BackColor = this.BackColor;
			}
		}


		private void InitScreen()
		{
			// load the channel names here
			for(byte i = 0; i < 4; i++)
			{
				
					// Channel header labels show the configured analog input names for channels 1
					// to 4.
					lblCH[i].Text = m_JalreRo.m_AIConfig[i].name;
			

			}
		
			listRefrig.Items.Clear();
			// The order of items added here defines the refrigeration mode values, because
			// OnChange_RefrigMode stores SelectedIndex directly and LoadScreen selects by mode
			// value.
			if(m_JalreRo.m_RTParams.cascadeAvail && m_JalreRo.IsSPDChamber())
			{
				listRefrig.Items.Add(Lang.GetString("IDS_NO_COOLING"));
				listRefrig.Items.Add(Lang.GetString("IDS_CASCADE"));
				if(m_JalreRo.m_RTParams.powerSaveAvail)
				{
					listRefrig.Items.Add(Lang.GetString("IDS_POWERSAVE"));
				}
			}
			else
			{
				listRefrig.Items.Add(Lang.GetString("IDS_DISABLED"));
				listRefrig.Items.Add(Lang.GetString("IDS_ENABLED"));
			}

			listAux.Items.Clear();
			for(byte i = 0; i < m_JalreRo.m_AuxConfig.Length; i++)
			{
				if(m_JalreRo.m_AuxConfig[i].enabled)
				{
					// Each item carries the original aux index as Data, so disabled entries can be
					// skipped; for example, with only aux 0 and 2 enabled, the list holds two
					// items whose Data are 0 and 2, and later lookups into m_bAux and m_AuxConfig
					// use those numbers.
					listAux.Items.Add(new ListItem(m_JalreRo.m_AuxConfig[i].name, i));
				}
			}

			// The auxiliary label and list are hidden together when no auxiliary is enabled.
			if(listAux.Items.Count > 0)
			{
				lblAux.Visible = true;
				listAux.Visible = true;
			}
			else
			{
				lblAux.Visible = false;
				listAux.Visible = false;
			}
		}

		private void PositionControls()
		{
			checkPTC.Bounds = rectOptions[0];
			checkHumidity.Bounds = rectOptions[1];

			// The humidity info button is kept 6 pixels above the humidity check box so the two
			// stay aligned.
			btnHumidityInfo.Top = rectOptions[1].Top - 6;

			checkLowHum.Bounds = rectOptions[2];
			checkAltitude.Bounds = rectOptions[3];
			checkPurge.Bounds = rectOptions[4];
			checkGSoak.Bounds = rectOptions[5];

		}

		public void OnRun()
		{
			// Run and hold only change which controls are enabled; values are not reloaded here.
			UpdateControls();
		}

		public void OnHold()
		{
			UpdateControls();
		}

		private void LoadScreen()
		{
			// Held true until the end of the method, covering the refrigeration list selection
			// below.
			m_bLoading = true;

			byte iChan;

			for(iChan = 0; iChan < 4; iChan++)
			{
				//	get the values from the current interval, format them to the local control units
				//	and display them in the text boxes
				textIV[iChan].Text =
					m_JalreRo.FormatData(iChan, JalreRo.FORMAT.IV, m_JalreRo.m_CurInterval.m_fInitVal[iChan]);
				textFV[iChan].Text =
					m_JalreRo.FormatData(iChan, JalreRo.FORMAT.FV, m_JalreRo.m_CurInterval.m_fFinalVal[iChan]);
				textDV[iChan].Text =
					m_JalreRo.FormatData(iChan, JalreRo.FORMAT.DEV, m_JalreRo.m_CurInterval.m_fDeviation[iChan]);
				
			}

			byte iPTCChan;

			if(m_JalreRo.m_CurInterval.m_bPTC)
			{
				// m_iPTCChan is one-based; a value of 0 wraps to 255 in the byte cast and is then
				// rejected by the length check.
				iPTCChan = (byte)(m_JalreRo.m_iPTCChan - 1);
				
				if(iPTCChan >= 0 && iPTCChan < m_JalreRo.m_AIConfig.Length)
				{
					byte pv = m_JalreRo.m_AIConfig[iPTCChan].nRefPV;
					
					if(pv >= 0 && pv < textIV.Count)
					{
						// With PTC on, the reference PV channel shows the same initial, final and
						// deviation text as the PTC channel; GotFocus_FV keeps the stored final
						// value mirrored the same way.
						textIV[pv].Text = textIV[iPTCChan].Text;
						textFV[pv].Text = textFV[iPTCChan].Text;
						textDV[pv].Text = textDV[iPTCChan].Text;
					}
				}
				
			}
			// various option sets
			checkPTC.Checked =
				m_JalreRo.m_CurInterval.m_bPTC
				&& m_JalreRo.m_RTParams.ptcAvail;
			checkHumidity.Checked =
				m_JalreRo.m_CurInterval.m_bHumidity
				&& m_JalreRo.m_RTParams.humAvail;
			checkLowHum.Checked =
				m_JalreRo.m_CurInterval.m_bLowHumidity
				&& m_JalreRo.m_RTParams.lowhumAvail
				&& checkHumidity.Checked;
			checkAltitude.Checked =
				m_JalreRo.m_CurInterval.m_bAltitude
				&& m_JalreRo.m_RTParams.altAvail;
			checkPurge.Checked =
				m_JalreRo.m_CurInterval.m_bPurge
				&& m_JalreRo.m_RTParams.purgeAvail;
            checkGSoak.Checked = m_JalreRo.m_CurInterval.m_bGSoak;

			if(checkLowHum.Checked && m_JalreRo.m_RTParams.humAvail)
			{
				checkHumidity.Checked = true;
			}
			// The humidity info button is shown only while humidity is checked.
			btnHumidityInfo.Visible = checkHumidity.Checked;

			// A checked option keeps its normal text color even when disabled, while an unchecked
			// one turns LightSteelBlue, so a disabled panel still shows which options are active.
			Color textColor = checkPTC.ForeColor;

			Color falseColor = System.Drawing.Color.LightSteelBlue;
			
			checkPTC.DisabledForeColor =
				(checkPTC.Checked ? textColor : falseColor);

			checkHumidity.DisabledForeColor =
				(checkHumidity.Checked ? textColor : falseColor);

			checkLowHum.DisabledForeColor =
				(checkLowHum.Checked ? textColor : falseColor);

			checkAltitude.DisabledForeColor =
				(checkAltitude.Checked ? textColor : falseColor);

			checkPurge.DisabledForeColor =
				(checkPurge.Checked ? textColor : falseColor);

			checkGSoak.DisabledForeColor =
				(checkGSoak.Checked ? textColor : falseColor);



			textNext.Text = m_JalreRo.m_CurInterval.m_nNextInterval.ToString();
			textLoops.Text = m_JalreRo.m_CurInterval.m_nNumOfLoops.ToString();
			textLoopsLeft.Text = m_JalreRo.m_CurInterval.m_nLoopsLeft.ToString();
			textParamGroup.Text = m_JalreRo.m_CurInterval.m_nParamGroup.ToString();

			for(int i = 0; i < listAux.Items.Count; i++)
			{
				int nGate = listAux.Items[i].Data;
				// Each list row takes its selection from the interval flag of the aux index stored
				// in Data.
				listAux.Items[i].Selected = m_JalreRo.m_CurInterval.m_bAux[nGate];
				// For a PAUSE PROGRAM aux with m_bProgSelect set, the row is shown selected but
				// the interval's flag is cleared; UpdateTimeLeft later clears the selection.
				if(m_JalreRo.m_bProgSelect[nGate] &&
					m_JalreRo.m_AuxConfig[nGate].name == "PAUSE PROGRAM")
				{
					listAux.Items[i].Selected = true;
					m_JalreRo.m_CurInterval.m_bAux[nGate] = false;
				}
			}

			// On an SPD chamber without cascade, and on any other chamber, modes above COOLING are
			// displayed as COOLING, because the list then has only two entries.
			int nRefrigMode = m_JalreRo.m_CurInterval.m_nRefrigMode;
			if(m_JalreRo.IsSPDChamber())
			{
				if(!m_JalreRo.m_RTParams.cascadeAvail &&
					m_JalreRo.m_CurInterval.m_nRefrigMode > (int)JalreRo.REFRIGMODE.COOLING)
				{
					nRefrigMode = (int)JalreRo.REFRIGMODE.COOLING;
				}
			}
			else if(m_JalreRo.m_CurInterval.m_nRefrigMode > (int)JalreRo.REFRIGMODE.COOLING)
			{
				nRefrigMode = (int)JalreRo.REFRIGMODE.COOLING;
			}
			// A mode beyond the list length leaves the previous selection unchanged instead of
			// throwing.
			if(nRefrigMode < listRefrig.Items.Count)
			{
				listRefrig.SelectedIndex = nRefrigMode;
			}

			UpdateControls();

			m_bLoading = false;
		}

		private void OnTimer_Data(object sender, EventArgs e)
		{
			// Ticks are ignored while the control is hidden, so a hidden control does no refresh
			// work even if its timer is running.
			if(this.Visible)
			{
				UpdateData();
				UpdateTimeLeft();
				UpdateProgramTime();
			
				if(m_JalreRo.GetRunMode() != m_LastMode)
				{
					OnUpdate();
				}
				// Saved after the comparison, so the next tick compares against the mode seen on
				// this tick.
				m_LastMode = m_JalreRo.GetRunMode();
			}
		}

		private void UpdateData()
		{
			for(byte iChan = 0; iChan < 4; iChan++)
			{
				// A raw PV above Int16.MaxValue is shown as the localized OPEN text instead of a
				// number.
				if(m_JalreRo.GetPV(iChan) > Int16.MaxValue)
				{
					lblPV[iChan].Text = Lang.GetString("OPEN");
				}
				else
				{
					lblPV[iChan].Text =
						m_JalreRo.FormatData(iChan, JalreRo.FORMAT.PV);
				}
				lblSP[iChan].Text =
					Lang.GetString("SETPOINT") + ": " +
					m_JalreRo.FormatData(iChan, JalreRo.FORMAT.SP);

				lblTH[iChan].Text =
					Lang.GetString("THROTTLE") + ": " +
					m_JalreRo.FormatData(iChan, JalreRo.FORMAT.TH);
			}

		}

		private void UpdateTimeLeft()
		{
			// While editing from hold, the time boxes are not refreshed, so a time left just set
			// by the user is not overwritten by the running values.
			if(!m_JalreRo.m_bEditFromHold)
			{
				int nSecondsLeft = m_JalreRo.m_CurInterval.m_nSecondsLeft;
				// Only the seconds field is clamped at zero; for example, -3 seconds is shown as
				// 00, while the hours and minutes fields are shown as they are.
				if(nSecondsLeft <= 0)
					nSecondsLeft = 0;
				textTime.Text =
					(string.Format("{0:D2}:{1:D2}:{2:D2}",
						m_JalreRo.m_CurInterval.m_nHours,
						m_JalreRo.m_CurInterval.m_nMinutes,
						m_JalreRo.m_CurInterval.m_nSeconds));
				textTimeLeft.Text =
					(string.Format("{0:D2}:{1:D2}:{2:D2}",
						m_JalreRo.m_CurInterval.m_nHoursLeft,
						m_JalreRo.m_CurInterval.m_nMinutesLeft,
						nSecondsLeft));
			}
			for(int i = 0; i < listAux.Items.Count; i++)
			{
				int nGate = listAux.Items[i].Data;
				// A selected PAUSE PROGRAM aux is released once the time left reads 00:00:00 in an
				// interval whose time is not zero, clearing the interval flag, the program
				// selection flag and the list row.
				if(m_JalreRo.m_bProgSelect[nGate] &&
					m_JalreRo.m_AuxConfig[nGate].name == "PAUSE PROGRAM" &&
					textTimeLeft.Text == "00:00:00" &&
					textTime.Text != "00:00:00")
				{
					m_JalreRo.m_CurInterval.m_bAux[nGate] = false;
					m_JalreRo.m_bProgSelect[nGate] = false;
					listAux.Items[i].Selected = false;
				}
			}
		}

		private void UpdateProgramTime()
		{
			// The program name is cut after the last slash or backslash and then loses its last
			// four characters, for example "C:\progs\test.prg" becomes "test"; names shorter than
			// four characters are kept whole.
			int pathIndex = m_JalreRo.m_strRunningProgName.LastIndexOfAny(new char[] { '\\', '/' });
			string progName = m_JalreRo.m_strRunningProgName.Substring(pathIndex + 1);

			int numIntervals = ((MainForm)Program.GetMainForm()).m_TickLoop.m_ProgramExecute.NumIntervals;
			if(progName.Length >= 4)
			{
				progName = progName.Remove(progName.Length - 4, 4);
			}
			// When the executor reports zero intervals, only the name is shown, without the
			// "Interval x of y" suffix.
			if(numIntervals == 0)
			{
				PrgProgress.Program = progName;
			}
			else
			{
				PrgProgress.Program =
					string.Format("{0:S} [Interval {1:D} of {2:D}]",
						progName,
						m_JalreRo.m_CurInterval.m_nIndex,
						numIntervals);
			}
			lblInterval.Text = string.Format("Interval {0:D}", m_JalreRo.m_CurInterval.m_nIndex);

			// The progress bar receives the program's remaining and total time from the config.
			PrgProgress.UpdateStatus(m_JalreRo.m_ProgramTimeLeft, m_JalreRo.m_ProgramTime);
		}


		private void UpdateControls()
		{
			// UpdateOptions runs after UpdateChannels, which reads the current checked states;
			// UpdateMisc sets the edit button from the same flags that UpdateOptions and
			// UpdateIntervalSettings use.
			UpdateChannels();
			UpdateOptions();
			UpdateIntervalSettings();
			UpdateMisc();
			UpdateProgramTime();
		}

		private void UpdateChannels()
		{
			// we actually have to keep track of how many
			// panels are visible, so we can stack them next
			// to each other on the remaining space
			bool bActive = false;
			int nPanelCount = 0;

			// draw all panels, based on what's enabled
			for(int iChan = 0; iChan < 4; iChan++)
			{
				byte nType = m_JalreRo.m_AIConfig[iChan].nType;
				switch(nType)
				{
					case (int)JalreRo.CH_TYPE.UNUSED:
						bActive = false;
						break;
					case (int)JalreRo.CH_TYPE.TEMPERATURE:
					case (int)JalreRo.CH_TYPE.TEMP_AVG:
						// Temperature channels whose PTC status is AIR or OFF follow the channel's
						// active flag; any other PTC status makes the panel follow the PTC check
						// box.
						if(m_JalreRo.m_AIConfig[iChan].nPTCStatus == JalreRo.CTRLTYPE.AIR
							|| m_JalreRo.m_AIConfig[iChan].nPTCStatus == JalreRo.CTRLTYPE.OFF)
						{
							bActive = m_JalreRo.m_bActChannels[iChan];
						}
						else
						{
							bActive = checkPTC.Checked;
						}
						break;
					case (int)JalreRo.CH_TYPE.RH_LINEAR:
					case (int)JalreRo.CH_TYPE.RH_DEWPOINT:
					case (int)JalreRo.CH_TYPE.RH_WBDB:
						bActive = checkHumidity.Checked;
						break;
					case (int)JalreRo.CH_TYPE.ALTITUDE_KFT:
					case (int)JalreRo.CH_TYPE.ALTITUDE_LINEAR:
						bActive = checkAltitude.Checked;
						break;
					default:
						bActive = m_JalreRo.m_bActChannels[iChan];
						break;
				}

				if(bActive)
				{
					// Active panels take the next free slot, so with only channels 1 and 3 active,
					// channel 3 moves into the slot of panelCh2 at the top right.
					panelChannel[iChan].Bounds = rectChans[nPanelCount];
					nPanelCount++;
				}

				panelChannel[iChan].Visible = bActive;
				
				// Initial values can never be edited; final value and deviation become editable
				// only in edit-from-hold with access LEVEL3 or more, or OPERATOR or more on a CDS5
				// chamber.
				textIV[iChan].ReadOnly = true;

				if(m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
				{
					textFV[iChan].ReadOnly =
						(!m_JalreRo.m_bEditFromHold
						|| (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.LEVEL3);

					textDV[iChan].ReadOnly =
						(!m_JalreRo.m_bEditFromHold
						|| (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.LEVEL3);
				}
				else
				{
					textFV[iChan].ReadOnly =
						(!m_JalreRo.m_bEditFromHold
						|| (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.OPERATOR);

					textDV[iChan].ReadOnly =
						(!m_JalreRo.m_bEditFromHold
						|| (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.OPERATOR);
				}
			}

			if(m_JalreRo.m_RTParams.ptcAvail)
			{
				// When PTC is available, m_iPTCChan - 1 indexes m_AIConfig without a range check,
				// so it must then name a valid channel.
				int iPTCChan = m_JalreRo.m_iPTCChan - 1;
				int refPVChan = (int)m_JalreRo.m_AIConfig[iPTCChan].nRefPV;
				// With PTC checked, the input rows of the reference PV channel are hidden, while
				// its live PV, setpoint and throttle labels stay visible.
				lblIV[refPVChan].Visible = !checkPTC.Checked;
				lblFV[refPVChan].Visible = !checkPTC.Checked;
				lblDV[refPVChan].Visible = !checkPTC.Checked;
				textIV[refPVChan].Visible = !checkPTC.Checked;
				textFV[refPVChan].Visible = !checkPTC.Checked;
				textDV[refPVChan].Visible = !checkPTC.Checked;
			}
		}

		private void UpdateOptions()
		{
			// Options can be changed only while editing from hold, outside RUN mode, and with
			// enough access for the chamber model; otherwise all six boxes are disabled.
			if(!m_JalreRo.m_bEditFromHold
				|| (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RUN)
				|| (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5
					&& (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.LEVEL3)
				|| (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5
					&& (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.OPERATOR))
			{
				checkPTC.Enabled = false;
				checkHumidity.Enabled = false;
				checkLowHum.Enabled = false;
				checkAltitude.Enabled = false;
				checkPurge.Enabled = false;
				checkGSoak.Enabled = false;
			}
			else
			{
				// decide if we're even available at all (then)
				checkPTC.Enabled = (m_JalreRo.m_RTParams.ptcAvail) && (!checkHumidity.Checked);
				checkHumidity.Enabled = (m_JalreRo.m_RTParams.humAvail) && (!checkPTC.Checked) && (!checkAltitude.Checked);
				checkLowHum.Enabled = (m_JalreRo.m_RTParams.lowhumAvail) && (checkHumidity.Checked) && (!checkPTC.Checked) && (!checkAltitude.Checked);
				checkAltitude.Enabled = (m_JalreRo.m_RTParams.altAvail) && (!checkHumidity.Checked);
				checkPurge.Enabled = (m_JalreRo.m_RTParams.purgeAvail);
				checkGSoak.Enabled = true;

            }
        }

		private void UpdateIntervalSettings()
		{
			// Uses the same edit condition as UpdateOptions, so options and interval settings are
			// always unlocked together.
			if(!m_JalreRo.m_bEditFromHold
				|| (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RUN)
				|| (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5
					&& (int)m_JalreRo.m_AccessLevel < (int)JalreRo.ACCESSLEVEL.LEVEL3)
				|| (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5
					&& (int)m_JalreRo.m_CDS5AccessLevel < (int)JalreRo.CDS5ACCESSLEVEL.OPERATOR))
			{
				listRefrig.Enabled = false;
				listAux.Enabled = false;
				textParamGroup.ReadOnly = true;
				textTime.ReadOnly = true;
				textTimeLeft.ReadOnly = true;
				textNext.ReadOnly = true;
				textLoops.ReadOnly = true;
				textLoopsLeft.ReadOnly = true;
			}
			else
			{
				listRefrig.Enabled = true;
				listAux.Enabled = true;
				textParamGroup.ReadOnly = false;
				// Even in edit mode only the parameter group, time left and loops left can be
				// edited; time, next and loops stay read-only.
				textTime.ReadOnly = true;
				textTimeLeft.ReadOnly = false;
				textNext.ReadOnly = true;
				textLoops.ReadOnly = true;
				textLoopsLeft.ReadOnly = false;
			}
		}

		private void UpdateMisc()
		{
			if(m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
			{
				// The edit toggle appears only in HP run mode with enough access, and its pressed
				// state mirrors m_bEditFromHold.
				btnEdit.Enabled = (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP
					&& (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.LEVEL3);

				btnEdit.Visible = (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP
					&& (int)m_JalreRo.m_AccessLevel >= (int)JalreRo.ACCESSLEVEL.LEVEL3);

				btnEdit.ButtonPressed = m_JalreRo.m_bEditFromHold;
			}
			else
			{
				btnEdit.Enabled = (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP
					&& (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.OPERATOR);

				btnEdit.Visible = (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP
					&& (int)m_JalreRo.m_CDS5AccessLevel >= (int)JalreRo.CDS5ACCESSLEVEL.OPERATOR);

				btnEdit.ButtonPressed = m_JalreRo.m_bEditFromHold;
			}
		}

		private void GotFocus_FV(object sender, EventArgs e)
		{
			if(((TextBox)sender).ReadOnly)
			{
				return;
			}
			// The channel index comes from the last character of the box name minus the character
			// '1', so "textFV3" gives index 2.
			byte iChan = (byte)(((TextBox)sender).Name[((TextBox)sender).Name.Length-1] - 0x31);

			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				// Focus is moved to listAux before the input dialog opens, so the text box no
				// longer holds focus while the value is being entered.
				listAux.Focus();

				// Only on a true result is the box's Text parsed back into the interval; otherwise
				// the stored value is kept.
				if(Input.GetNumericInput((System.Windows.Forms.Control)sender, m_JalreRo))
				{
					m_JalreRo.m_CurInterval.m_fFinalVal[iChan] = m_JalreRo.ParseData(iChan, JalreRo.FORMAT.FV, ((System.Windows.Forms.Control)sender).Text);
					// Editing the PTC channel also copies the new final value to its reference PV
					// channel, matching what LoadScreen displays.
					if(iChan == (m_JalreRo.m_iPTCChan - 1))
					{
						byte iRefChan = m_JalreRo.m_AIConfig[iChan].nRefPV;
						m_JalreRo.m_CurInterval.m_fFinalVal[iRefChan] = m_JalreRo.m_CurInterval.m_fFinalVal[iChan];
					}
				}
				m_LastFocusControl = null;
			}
		}

		private void GotFocus_DV(object sender, EventArgs e)
		{
			if(((TextBox)sender).ReadOnly)
			{
				return;
			}
			byte iChan = (byte)(((TextBox)sender).Name[((TextBox)sender).Name.Length-1] - 0x31);

			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				listAux.Focus();

				if(Input.GetNumericInput((System.Windows.Forms.Control)sender, m_JalreRo))
				{
					// Same flow as GotFocus_FV, but a deviation is never copied to the PTC
					// reference channel.
					m_JalreRo.m_CurInterval.m_fDeviation[iChan] = m_JalreRo.ParseData(iChan, JalreRo.FORMAT.DEV, ((System.Windows.Forms.Control)sender).Text);
				}
				m_LastFocusControl = null;
			}
		}

		private void GotFocus_TimeLeft(object sender, EventArgs e)
		{
			if(((TextBox)sender).ReadOnly)
			{
				return;
			}
			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				listAux.Focus();

				TimeLeftSelector timeDlg = new TimeLeftSelector(
					m_JalreRo.m_CurInterval.m_nHoursLeft,
					m_JalreRo.m_CurInterval.m_nMinutesLeft,
					m_JalreRo.m_CurInterval.m_nSecondsLeft,
					m_JalreRo);

				if(timeDlg.ShowDialog() == DialogResult.OK)
				{
					// Old and new remaining times are turned into seconds; for example, 1:00:00
					// gives 3600 and a new 0:30:00 gives 1800, so 1800 is taken off both program
					// totals below.
					uint uiOldTimeLeft = (uint)(m_JalreRo.m_CurInterval.m_nHoursLeft * 3600
						+ m_JalreRo.m_CurInterval.m_nMinutesLeft * 60
						+ m_JalreRo.m_CurInterval.m_nSecondsLeft);
					uint uiNewTimeLeft = (uint)(timeDlg.Hours * 3600
						+ timeDlg.Minutes * 60
						+ timeDlg.Seconds);

					m_JalreRo.m_CurInterval.m_nHoursLeft = timeDlg.Hours;
					m_JalreRo.m_CurInterval.m_nMinutesLeft = timeDlg.Minutes;
					m_JalreRo.m_CurInterval.m_nSecondsLeft = timeDlg.Seconds;
					// The interval end is recomputed from the current clock and the new remaining
					// seconds, and the config is saved afterwards.
					m_JalreRo.m_CurInterval.endIntervalTime = DateTime.Now.AddSeconds(uiNewTimeLeft);
					textTimeLeft.Text =
						(string.Format("{0:D2}:{1:D2}:{2:D2}",
							m_JalreRo.m_CurInterval.m_nHoursLeft,
							m_JalreRo.m_CurInterval.m_nMinutesLeft,
							m_JalreRo.m_CurInterval.m_nSecondsLeft));
					m_JalreRo.m_ProgramTime = (uint)(m_JalreRo.m_ProgramTime - (uiOldTimeLeft - uiNewTimeLeft));
					m_JalreRo.m_ProgramTimeLeft = (uint)(m_JalreRo.m_ProgramTimeLeft - (uiOldTimeLeft - uiNewTimeLeft));
					PrgProgress.UpdateStatus(m_JalreRo.m_ProgramTimeLeft, m_JalreRo.m_ProgramTime);
					m_JalreRo.SaveConfig();
				}
				// The dialog is disposed whether or not OK was pressed.
				timeDlg.Dispose();
				m_LastFocusControl = null;
			}
		}

		private void GotFocus_LoopsLeft(object sender, EventArgs e)
		{
			if(((TextBox)sender).ReadOnly)
			{
				return;
			}
			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				listAux.Focus();

				if(Input.GetNumericInput((System.Windows.Forms.Control)sender, m_JalreRo))
				{
					int uiNewLoopsLeft;
					try
					{
						uiNewLoopsLeft = Int32.Parse(((System.Windows.Forms.Control)sender).Text);
					}
					catch
					{
						// Text that does not parse as an integer sets the loops left to 0.
						uiNewLoopsLeft = 0;
					}
					int iOldLoopsLeft = m_JalreRo.m_CurInterval.m_nLoopsLeft;

					m_JalreRo.m_CurInterval.m_nLoopsLeft = uiNewLoopsLeft;
					((MainForm)Program.GetMainForm()).m_TickLoop.m_ProgramExecute.EditCurrentLoopsLeft(uiNewLoopsLeft);
					uint curLoopTime = ((MainForm)Program.GetMainForm()).m_TickLoop.m_ProgramExecute.GetCurLoopTime();
					int diff = uiNewLoopsLeft - iOldLoopsLeft;
					// Program totals shift by one loop time per loop added or removed; for
					// example, with a loop time of 600 and loops left going from 3 to 5, diff is 2
					// and 1200 is added to both totals.
					uint newTimeLeft = (uint)((uint)curLoopTime * Math.Abs(diff));

					if(diff < 0)
					{
						m_JalreRo.m_ProgramTime = m_JalreRo.m_ProgramTime - newTimeLeft;
						m_JalreRo.m_ProgramTimeLeft = m_JalreRo.m_ProgramTimeLeft - newTimeLeft;
					}
					else
					{
						m_JalreRo.m_ProgramTime = m_JalreRo.m_ProgramTime + newTimeLeft;
						m_JalreRo.m_ProgramTimeLeft = m_JalreRo.m_ProgramTimeLeft + newTimeLeft;
					}
					PrgProgress.UpdateStatus(m_JalreRo.m_ProgramTimeLeft, m_JalreRo.m_ProgramTime);
				}
				m_LastFocusControl = null;
			}
		}

		private void OnClick_Options(object sender, EventArgs e)
		{
			MZCheckBox senderBox = (MZCheckBox)sender;

			// The switch matches the designer control names, so renaming a check box would
			// silently stop its flag from being stored.
			switch(senderBox.Name)
			{
				case "checkPTC":
					m_JalreRo.m_CurInterval.m_bPTC = checkPTC.Checked;
					break;
				case "checkHumidity":
					m_JalreRo.m_CurInterval.m_bHumidity = checkHumidity.Checked;
					break;
				case "checkLowHum":
					{
						m_JalreRo.m_CurInterval.m_bLowHumidity = checkLowHum.Checked;
					}
					break;
				case "checkAltitude":
					m_JalreRo.m_CurInterval.m_bAltitude = checkAltitude.Checked;
					break;
				case "checkPurge":
					m_JalreRo.m_CurInterval.m_bPurge = checkPurge.Checked;
					break;
				case "checkGSoak":
					m_JalreRo.m_CurInterval.m_bGSoak = checkGSoak.Checked;
					break;

				default:
					break;
			}
			// Re-evaluates the enable rules, so checking one option immediately disables the
			// options it excludes.
			UpdateControls();
		}

		private void GotFocus_ParamGroup(object sender, EventArgs e)
		{
			if(((TextBox)sender).ReadOnly)
			{
				return;
			}
			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				listAux.Focus();
				
				if(Input.GetNumericInput((System.Windows.Forms.Control)sender, m_JalreRo))
				{
					int uiParamGroup;
					try
					{
						uiParamGroup = Int32.Parse(((System.Windows.Forms.Control)sender).Text);
					}
					catch
					{
						// Text that does not parse as an integer sets the parameter group to 1.
						uiParamGroup = 1;
					}
					m_JalreRo.m_CurInterval.m_nParamGroup = uiParamGroup;
				}
				m_LastFocusControl = null;
			}
		}

		private void OnChange_RefrigMode(object sender, EventArgs e)
		{
			if(m_bLoading)
				return;

			// The list index is stored directly as the refrigeration mode, relying on the item
			// order built in InitScreen.
			m_JalreRo.m_CurInterval.m_nRefrigMode = listRefrig.SelectedIndex;
		}

		private void OnClick_Edit(object sender, EventArgs e)
		{
			if(!m_JalreRo.m_bEditFromHold)
			{
				m_JalreRo.EnterEditFromHold();
			}
			else
			{
				m_JalreRo.ExitEditFromHold();
			}
			// Entering or leaving edit-from-hold changes which boxes are read-only, so all control
			// states are reapplied.
			UpdateControls();
		}

		public void UpdateScreen(PROGSTAT_MSG msg, int param)
		{
			// Messages are ignored while the control is hidden; the next full OnUpdate loads the
			// current state anyway.
			if(!this.Visible)
			{
				return;
			}
			int nNewRefrigSelection;

			switch(msg)
			{
				case PROGSTAT_MSG.UPDATE_ALL:
					OnUpdate();
					break;
				case PROGSTAT_MSG.UPDATE_OPTS:
					checkPTC.Checked =
						m_JalreRo.m_CurInterval.m_bPTC
						&& m_JalreRo.m_RTParams.ptcAvail;
					checkHumidity.Checked =
						m_JalreRo.m_CurInterval.m_bHumidity
						&& m_JalreRo.m_RTParams.humAvail;
					// Unlike LoadScreen, low humidity here does not also require the humidity box,
					// and disabled text colors are not recomputed.
					checkLowHum.Checked =
						m_JalreRo.m_CurInterval.m_bLowHumidity
						&& m_JalreRo.m_RTParams.lowhumAvail;
					checkAltitude.Checked =
						m_JalreRo.m_CurInterval.m_bAltitude
						&& m_JalreRo.m_RTParams.altAvail;
					checkPurge.Checked =
						m_JalreRo.m_CurInterval.m_bPurge
						&& m_JalreRo.m_RTParams.purgeAvail;

					checkGSoak.Checked =
						m_JalreRo.m_CurInterval.m_bGSoak;
					if(checkLowHum.Checked && m_JalreRo.m_RTParams.humAvail)
					{
						checkHumidity.Checked = true;
					}
					btnHumidityInfo.Visible = checkHumidity.Checked;

					nNewRefrigSelection = m_JalreRo.m_CurInterval.m_nRefrigMode;
					if(m_JalreRo.IsSPDChamber())
					{
						if(!m_JalreRo.m_RTParams.cascadeAvail &&
							m_JalreRo.m_CurInterval.m_nRefrigMode > (int)JalreRo.REFRIGMODE.COOLING)
						{
							nNewRefrigSelection = (int)JalreRo.REFRIGMODE.COOLING;
						}
					}
					else if(m_JalreRo.m_CurInterval.m_nRefrigMode > (int)JalreRo.REFRIGMODE.COOLING)
					{
						nNewRefrigSelection = (int)JalreRo.REFRIGMODE.COOLING;
					}
					// m_bLoading is raised around the programmatic selection so it is not written
					// back as a user change.
					m_bLoading = true;
					if(nNewRefrigSelection < listRefrig.Items.Count)
					{
						listRefrig.SelectedIndex = nNewRefrigSelection;
					}
					m_bLoading = false;
					UpdateControls();
					break;
				case PROGSTAT_MSG.UPDATE_PARAM:
					// A parameter group message only refreshes that one text box.
					textParamGroup.Text = m_JalreRo.m_CurInterval.m_nParamGroup.ToString();
					break;
				default:
					break;
			}
		}

		private void OnClick_HumInfo(object sender, EventArgs e)
		{
			// Shows the dialog created in the constructor as a modeless window; Hide closes it
			// again.
			m_HumInfoDlg.Show();
		}

		private void OnChanged_AuxList(object sender, ListChangedEventArgs e)
		{
			// Only selection changes for a specific item are stored, using the item's Data as the
			// index into m_bAux.
			if(e.ChangeType == ListChangedType.SelChanged && e.ChangedItem != null)
			{
				m_JalreRo.m_CurInterval.m_bAux[e.ChangedItem.Data] = e.ChangedItem.Selected;
			}
		}

		/// <summary>
		/// Clicks on the altitude and purge boxes do nothing here; their state is stored by
		/// OnClick_Options through CheckBoxClicked.
		/// </summary>
		private void checkAltitude_Click(object sender, System.EventArgs e)
		{
		
		}

		private void checkPurge_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}

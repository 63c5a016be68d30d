/*
 * Shows up to four channel panels, each with a name, a large process value, a setpoint and a
 * throttle label, and refreshes them once a second while the timer runs. The constructor keeps the
 * shared JalreRo.Config, builds the designer controls, then indexes them into per-channel
 * collections and records the designer panel bounds as layout slots. OnLoad picks either the CDS5
 * layout, with editable setpoint boxes, or the standard layout, then calls UpdateControls.
 * UpdateControls places each active channel's panel into the next free slot. When a setpoint box
 * gets focus, a numeric input is opened and the parsed value is written back into m_ManModeParams.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.ObjectModel;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
using GarsaRex.Controls;

namespace GarsaRex
{
	/// <summary>
	/// User control that displays the top-level view of all the channels
	/// </summary>
	public class MainScreen : UserControl
	{
		#region Members

		private System.ComponentModel.IContainer components;
		private Panel panelCh4;
		private Panel panelCh3;
		private Label lblTH3;
		private Label lblSP3;
		private Label lblPV3;
		private Label lblCH3;
		private Panel panelCh2;
		private Label lblTH2;
		private Label lblSP2;
		private Label lblPV2;
		private Label lblCH2;
		private Panel panelCh1;
		private Label lblTH1;
		private Label lblSP1;
		private Label lblPV1;
		private Label lblCH1;
		private Timer tmr_Update;
		/// <summary>
		/// Theme colours are applied at runtime by InitControlCollections, and ThemeBackground also
		/// by OnLoad for the CDS5 row.
		/// </summary>
		private Color ThemeBackground = Color.WhiteSmoke;
		private Color ThemeHighlights = Color.SteelBlue;
		private Color ThemeDarks = Color.Black;
		/// <summary>
		/// The four per-channel collections are filled in channel order, so index i in panelCH,
		/// lblCH, lblPV, lblSP and lblTH always refers to the same channel i.
		/// </summary>
		private Collection<Panel> panelCH = new Collection<Panel>();
		private Collection<Label> lblCH = new Collection<Label>();
		private Collection<Label> lblPV = new Collection<Label>();
		private Collection<Label> lblSP = new Collection<Label>();
		private Collection<Label> lblTH = new Collection<Label>();
		private Collection<NumericTextBox> txtSP = new Collection<NumericTextBox>();
		/// <summary>
		/// Layout slots in placement order: slot 0 is (43,78), slot 1 (375,78), slot 2 (43,221) and
		/// slot 3 (375,221), each 300x118 until OnLoad changes the heights.
		/// </summary>
		private Rectangle[] rectCH = new Rectangle[4];
		private PictureBox pbLogo;
		private Panel panelCenter;
		private Label labelCDS5SetPoint;
		private Label labelCDS5SetPoint2;
		private Button HideMe;
		private NumericTextBox textCDS5SetPoint1;
		private Panel panelCDS5;
		private Label lblTH4;
		private Label lblSP4;
		private Label lblPV4;
		private Label lblCH4;
		/// <summary>
		/// Holds the setpoint box that last opened numeric input, so a repeated GotFocus from the
		/// same box is ignored until HideMe_GotFocus resets it to null.
		/// </summary>
		private object m_LastSender;
		private Panel panelCDS5Two;
		private NumericTextBox textBoxSetPointCDS2;
		private Label labelSetPointCDS2;

		/// <summary>
		/// Shared configuration: every update reads channel flags, names and values from it, and
		/// setpoint edits are written back into it.
		/// </summary>
		private JalreRo.Config m_JalreRo;
		#endregion

		#region Construction

		/// <summary>
		/// Default Constructor
		/// </summary>
		public MainScreen(JalreRo.Config jalrero)
		{
			// keep a local reference to the JalreRo.
			m_JalreRo = jalrero;

			// required IDesigner call
			InitializeComponent();

			// init control collections
			InitControlCollections();
		}

		/// <summary>
		/// Initialize the control collections
		/// </summary>
		void InitControlCollections()
		{

			// assign backcolors to the text labels [due to runtime theme requirements]
			// They could (should) be assigned at designer time.
			this.lblCH1.BackColor = this.ThemeHighlights;
			this.lblCH2.BackColor = this.ThemeHighlights;
			this.lblCH3.BackColor = this.ThemeHighlights;
            this.lblCH4.BackColor = this.ThemeHighlights;
			this.lblPV1.BackColor = ThemeDarks;
			this.lblPV2.BackColor = ThemeDarks;
			this.lblPV3.BackColor = ThemeDarks;
            this.lblPV4.BackColor = ThemeDarks;
			this.lblSP1.BackColor = ThemeDarks;
			this.lblSP2.BackColor = ThemeDarks;
			this.lblSP3.BackColor = ThemeDarks;
            this.lblSP4.BackColor = ThemeDarks;
            this.labelCDS5SetPoint.ForeColor = ThemeDarks;
            this.labelSetPointCDS2.ForeColor = ThemeDarks;
			this.lblTH1.BackColor = ThemeDarks;
			this.lblTH2.BackColor = ThemeDarks;
			this.lblTH3.BackColor = ThemeDarks;
            this.lblTH4.BackColor = ThemeDarks;

			// add panels to the collection
			panelCH.Add(panelCh1);
			panelCH.Add(panelCh2);
			panelCH.Add(panelCh3);
            panelCH.Add(panelCh4);

			// add name labels to the collection
			lblCH.Add(lblCH1);
			lblCH.Add(lblCH2);
			lblCH.Add(lblCH3);
            lblCH.Add(lblCH4);

			// add values labels to the collection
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

			// set the stored values rectangle
			rectCH[0] = panelCh1.Bounds;
			// Bounds are read after InitializeComponent, so the slots start as the designer
			// positions of panelCh1 to panelCh4.
			rectCH[1] = panelCh2.Bounds;
			rectCH[2] = panelCh3.Bounds;
            rectCH[3] = panelCh4.Bounds;
            // Index 0 is the first setpoint box and index 1 the second, matching
            // m_ManModeParams[0] and [1].
            txtSP.Add(textCDS5SetPoint1);
            txtSP.Add(textBoxSetPointCDS2);
			
		}

		#endregion
		
		#region Controls


		/// <summary>
		/// Initialize the main design.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainScreen));
            this.panelCh4 = new System.Windows.Forms.Panel();
            this.lblTH4 = new System.Windows.Forms.Label();
            this.lblSP4 = new System.Windows.Forms.Label();
            this.lblPV4 = new System.Windows.Forms.Label();
            this.lblCH4 = new System.Windows.Forms.Label();
            this.labelSetPointCDS2 = new System.Windows.Forms.Label();
            this.panelCh3 = new System.Windows.Forms.Panel();
            this.lblTH3 = new System.Windows.Forms.Label();
            this.lblSP3 = new System.Windows.Forms.Label();
            this.lblPV3 = new System.Windows.Forms.Label();
            this.lblCH3 = new System.Windows.Forms.Label();
            this.panelCh2 = new System.Windows.Forms.Panel();
            this.lblTH2 = new System.Windows.Forms.Label();
            this.lblSP2 = new System.Windows.Forms.Label();
            this.lblPV2 = new System.Windows.Forms.Label();
            this.lblCH2 = new System.Windows.Forms.Label();
            this.labelCDS5SetPoint2 = new System.Windows.Forms.Label();
            this.panelCh1 = new System.Windows.Forms.Panel();
            this.lblTH1 = new System.Windows.Forms.Label();
            this.lblSP1 = new System.Windows.Forms.Label();
            this.lblPV1 = new System.Windows.Forms.Label();
            this.lblCH1 = new System.Windows.Forms.Label();
            this.labelCDS5SetPoint = new System.Windows.Forms.Label();
            this.tmr_Update = new System.Windows.Forms.Timer();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.panelCDS5Two = new System.Windows.Forms.Panel();
            this.HideMe = new System.Windows.Forms.Button();
            this.panelCDS5 = new System.Windows.Forms.Panel();
            this.textBoxSetPointCDS2 = new GarsaRex.Controls.NumericTextBox();
            this.textCDS5SetPoint1 = new GarsaRex.Controls.NumericTextBox();
            this.panelCh4.SuspendLayout();
            this.panelCh3.SuspendLayout();
            this.panelCh2.SuspendLayout();
            this.panelCh1.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.panelCDS5Two.SuspendLayout();
            this.panelCDS5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCh4
            // 
            this.panelCh4.Controls.Add(this.lblTH4);
            this.panelCh4.Controls.Add(this.lblSP4);
            this.panelCh4.Controls.Add(this.lblPV4);
            this.panelCh4.Controls.Add(this.lblCH4);
            this.panelCh4.Location = new System.Drawing.Point(375, 221);
            this.panelCh4.Name = "panelCh4";
            this.panelCh4.Size = new System.Drawing.Size(300, 118);
            this.panelCh4.Visible = false;
            // 
            // lblTH4
            // 
            this.lblTH4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.lblTH4.ForeColor = System.Drawing.Color.White;
            this.lblTH4.Location = new System.Drawing.Point(150, 93);
            this.lblTH4.Name = "lblTH4";
            this.lblTH4.Size = new System.Drawing.Size(145, 20);
            this.lblTH4.Text = "Throttle: -100.0%";
            this.lblTH4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSP4
            // 
            this.lblSP4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.lblSP4.ForeColor = System.Drawing.Color.White;
            this.lblSP4.Location = new System.Drawing.Point(5, 93);
            this.lblSP4.Name = "lblSP4";
            this.lblSP4.Size = new System.Drawing.Size(145, 20);
            this.lblSP4.Text = "Setpoint: -200.0.C";
            // 
            // lblPV4
            // 
            this.lblPV4.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
            this.lblPV4.ForeColor = System.Drawing.Color.White;
            this.lblPV4.Location = new System.Drawing.Point(5, 30);
            this.lblPV4.Name = "lblPV4";
            this.lblPV4.Size = new System.Drawing.Size(290, 63);
            this.lblPV4.Text = "31.0";
            this.lblPV4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCH4
            // 
            this.lblCH4.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblCH4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCH4.Location = new System.Drawing.Point(5, 5);
            this.lblCH4.Name = "lblCH4";
            this.lblCH4.Size = new System.Drawing.Size(290, 24);
            this.lblCH4.Text = "Channel 1";
            this.lblCH4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSetPointCDS2
            // 
            this.labelSetPointCDS2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.labelSetPointCDS2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelSetPointCDS2.Location = new System.Drawing.Point(393, 16);
            this.labelSetPointCDS2.Name = "labelSetPointCDS2";
            this.labelSetPointCDS2.Size = new System.Drawing.Size(94, 20);
            this.labelSetPointCDS2.Text = "Setpoint:";
            this.labelSetPointCDS2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelSetPointCDS2.Visible = false;
            // 
            // panelCh3
            // 
            this.panelCh3.Controls.Add(this.lblTH3);
            this.panelCh3.Controls.Add(this.lblSP3);
            this.panelCh3.Controls.Add(this.lblPV3);
            this.panelCh3.Controls.Add(this.lblCH3);
            this.panelCh3.Location = new System.Drawing.Point(43, 221);
            this.panelCh3.Name = "panelCh3";
            this.panelCh3.Size = new System.Drawing.Size(300, 118);
            this.panelCh3.Visible = false;
            // 
            // lblTH3
            // 
            this.lblTH3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.lblTH3.ForeColor = System.Drawing.Color.White;
            this.lblTH3.Location = new System.Drawing.Point(150, 93);
            this.lblTH3.Name = "lblTH3";
            this.lblTH3.Size = new System.Drawing.Size(145, 20);
            this.lblTH3.Text = "Throttle: -100.0%";
            this.lblTH3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSP3
            // 
            this.lblSP3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.lblSP3.ForeColor = System.Drawing.Color.White;
            this.lblSP3.Location = new System.Drawing.Point(5, 93);
            this.lblSP3.Name = "lblSP3";
            this.lblSP3.Size = new System.Drawing.Size(145, 20);
            this.lblSP3.Text = "Setpoint: -200.0.C";
            // 
            // lblPV3
            // 
            this.lblPV3.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
            this.lblPV3.ForeColor = System.Drawing.Color.White;
            this.lblPV3.Location = new System.Drawing.Point(5, 30);
            this.lblPV3.Name = "lblPV3";
            this.lblPV3.Size = new System.Drawing.Size(290, 63);
            this.lblPV3.Text = "31.0";
            this.lblPV3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCH3
            // 
            this.lblCH3.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblCH3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCH3.Location = new System.Drawing.Point(5, 5);
            this.lblCH3.Name = "lblCH3";
            this.lblCH3.Size = new System.Drawing.Size(290, 24);
            this.lblCH3.Text = "Channel 1";
            this.lblCH3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelCh2
            // 
            this.panelCh2.Controls.Add(this.lblTH2);
            this.panelCh2.Controls.Add(this.lblSP2);
            this.panelCh2.Controls.Add(this.lblPV2);
            this.panelCh2.Controls.Add(this.lblCH2);
            this.panelCh2.Location = new System.Drawing.Point(375, 78);
            this.panelCh2.Name = "panelCh2";
            this.panelCh2.Size = new System.Drawing.Size(300, 118);
            this.panelCh2.Visible = false;
            // 
            // lblTH2
            // 
            this.lblTH2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.lblTH2.ForeColor = System.Drawing.Color.White;
            this.lblTH2.Location = new System.Drawing.Point(150, 93);
            this.lblTH2.Name = "lblTH2";
            this.lblTH2.Size = new System.Drawing.Size(145, 20);
            this.lblTH2.Text = "Throttle: -100.0%";
            this.lblTH2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSP2
            // 
            this.lblSP2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.lblSP2.ForeColor = System.Drawing.Color.White;
            this.lblSP2.Location = new System.Drawing.Point(5, 93);
            this.lblSP2.Name = "lblSP2";
            this.lblSP2.Size = new System.Drawing.Size(145, 20);
            this.lblSP2.Text = "Setpoint: -200.0.C";
            // 
            // lblPV2
            // 
            this.lblPV2.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
            this.lblPV2.ForeColor = System.Drawing.Color.White;
            this.lblPV2.Location = new System.Drawing.Point(5, 30);
            this.lblPV2.Name = "lblPV2";
            this.lblPV2.Size = new System.Drawing.Size(290, 63);
            this.lblPV2.Text = "31.0";
            this.lblPV2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCH2
            // 
            this.lblCH2.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblCH2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCH2.Location = new System.Drawing.Point(5, 5);
            this.lblCH2.Name = "lblCH2";
            this.lblCH2.Size = new System.Drawing.Size(290, 24);
            this.lblCH2.Text = "Channel 1";
            this.lblCH2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCDS5SetPoint2
            // 
            this.labelCDS5SetPoint2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.labelCDS5SetPoint2.ForeColor = System.Drawing.Color.White;
            this.labelCDS5SetPoint2.Location = new System.Drawing.Point(3, 15);
            this.labelCDS5SetPoint2.Name = "labelCDS5SetPoint2";
            this.labelCDS5SetPoint2.Size = new System.Drawing.Size(145, 20);
            this.labelCDS5SetPoint2.Text = "Setpoint:";
            this.labelCDS5SetPoint2.Visible = false;
            // 
            // panelCh1
            // 
            this.panelCh1.Controls.Add(this.lblTH1);
            this.panelCh1.Controls.Add(this.lblSP1);
            this.panelCh1.Controls.Add(this.lblPV1);
            this.panelCh1.Controls.Add(this.lblCH1);
            this.panelCh1.Location = new System.Drawing.Point(43, 78);
            this.panelCh1.Name = "panelCh1";
            this.panelCh1.Size = new System.Drawing.Size(300, 118);
            this.panelCh1.Visible = false;
            // 
            // lblTH1
            // 
            this.lblTH1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.lblTH1.ForeColor = System.Drawing.Color.White;
            this.lblTH1.Location = new System.Drawing.Point(150, 93);
            this.lblTH1.Name = "lblTH1";
            this.lblTH1.Size = new System.Drawing.Size(145, 20);
            this.lblTH1.Text = "Throttle: -100.0%";
            this.lblTH1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSP1
            // 
            this.lblSP1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.lblSP1.ForeColor = System.Drawing.Color.White;
            this.lblSP1.Location = new System.Drawing.Point(5, 93);
            this.lblSP1.Name = "lblSP1";
            this.lblSP1.Size = new System.Drawing.Size(145, 20);
            this.lblSP1.Text = "Setpoint: -200.0.C";
            // 
            // lblPV1
            // 
            this.lblPV1.Font = new System.Drawing.Font("Tahoma", 36F, System.Drawing.FontStyle.Regular);
            this.lblPV1.ForeColor = System.Drawing.Color.White;
            this.lblPV1.Location = new System.Drawing.Point(5, 30);
            this.lblPV1.Name = "lblPV1";
            this.lblPV1.Size = new System.Drawing.Size(290, 63);
            this.lblPV1.Text = "31.0";
            this.lblPV1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCH1
            // 
            this.lblCH1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lblCH1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCH1.Location = new System.Drawing.Point(5, 5);
            this.lblCH1.Name = "lblCH1";
            this.lblCH1.Size = new System.Drawing.Size(290, 24);
            this.lblCH1.Text = "Channel 1";
            this.lblCH1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCDS5SetPoint
            // 
            this.labelCDS5SetPoint.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.labelCDS5SetPoint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelCDS5SetPoint.Location = new System.Drawing.Point(61, 16);
            this.labelCDS5SetPoint.Name = "labelCDS5SetPoint";
            this.labelCDS5SetPoint.Size = new System.Drawing.Size(94, 20);
            this.labelCDS5SetPoint.Text = "Setpoint:";
            this.labelCDS5SetPoint.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelCDS5SetPoint.Visible = false;
            // 
            // tmr_Update
            // 
            this.tmr_Update.Interval = 1000;
            this.tmr_Update.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // pbLogo
            // 
            this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
            this.pbLogo.Location = new System.Drawing.Point(142, 3);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(435, 64);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.panelCDS5Two);
            this.panelCenter.Enabled = false;
            this.panelCenter.Location = new System.Drawing.Point(209, 125);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(300, 118);
            this.panelCenter.Visible = false;
            // 
            // panelCDS5Two
            // 
            this.panelCDS5Two.Controls.Add(this.labelCDS5SetPoint2);
            this.panelCDS5Two.Location = new System.Drawing.Point(202, 96);
            this.panelCDS5Two.Name = "panelCDS5Two";
            this.panelCDS5Two.Size = new System.Drawing.Size(300, 48);
            this.panelCDS5Two.Visible = false;
            // 
            // HideMe
            // 
            this.HideMe.Location = new System.Drawing.Point(639, 4);
            this.HideMe.Name = "HideMe";
            this.HideMe.Size = new System.Drawing.Size(72, 20);
            this.HideMe.TabIndex = 6;
            this.HideMe.Text = "HideMe";
            this.HideMe.Visible = false;
            this.HideMe.GotFocus += new System.EventHandler(this.HideMe_GotFocus);
            // 
            // panelCDS5
            // 
            this.panelCDS5.Controls.Add(this.labelSetPointCDS2);
            this.panelCDS5.Controls.Add(this.textBoxSetPointCDS2);
            this.panelCDS5.Controls.Add(this.textCDS5SetPoint1);
            this.panelCDS5.Controls.Add(this.labelCDS5SetPoint);
            this.panelCDS5.Location = new System.Drawing.Point(31, 266);
            this.panelCDS5.Name = "panelCDS5";
            this.panelCDS5.Size = new System.Drawing.Size(657, 48);
            this.panelCDS5.Visible = false;
            // 
            // textBoxSetPointCDS2
            // 
            this.textBoxSetPointCDS2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textBoxSetPointCDS2.Location = new System.Drawing.Point(492, 12);
            this.textBoxSetPointCDS2.Name = "textBoxSetPointCDS2";
            this.textBoxSetPointCDS2.Size = new System.Drawing.Size(68, 23);
            this.textBoxSetPointCDS2.TabIndex = 13;
            this.textBoxSetPointCDS2.Text = "0.0°";
            this.textBoxSetPointCDS2.Visible = false;
            this.textBoxSetPointCDS2.GotFocus += new System.EventHandler(this.textMainMode_GotFocus_1);
            // 
            // textCDS5SetPoint1
            // 
            this.textCDS5SetPoint1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textCDS5SetPoint1.Location = new System.Drawing.Point(155, 12);
            this.textCDS5SetPoint1.Name = "textCDS5SetPoint1";
            this.textCDS5SetPoint1.Size = new System.Drawing.Size(68, 23);
            this.textCDS5SetPoint1.TabIndex = 13;
            this.textCDS5SetPoint1.Text = "0.0°";
            this.textCDS5SetPoint1.GotFocus += new System.EventHandler(this.textMainMode_GotFocus_1);
            // 
            // MainScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelCDS5);
            this.Controls.Add(this.HideMe);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.panelCh4);
            this.Controls.Add(this.panelCh3);
            this.Controls.Add(this.panelCh2);
            this.Controls.Add(this.panelCh1);
            this.Controls.Add(this.panelCenter);
            this.Name = "MainScreen";
            this.Size = new System.Drawing.Size(718, 369);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainScreen_MouseDown);
            this.panelCh4.ResumeLayout(false);
            this.panelCh3.ResumeLayout(false);
            this.panelCh2.ResumeLayout(false);
            this.panelCh1.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.panelCDS5Two.ResumeLayout(false);
            this.panelCDS5.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
				// The timer is disabled before disposal so that no further Tick calls
				// UpdateControls on labels that are being disposed.
				if( tmr_Update != null )
				{
					tmr_Update.Enabled = false;
					tmr_Update.Dispose();
				}

			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Called when the TabPanel is made visible
		/// </summary>
		public void ShowTab()
		{
			// Starts the 1000 ms Tick, so UpdateControls runs only between ShowTab and HideTab.
			this.tmr_Update.Enabled = true;
			this.BringToFront();
		}

		/// <summary>
		/// Called when the TabPanel is made invisible
		/// </summary>
		public void HideTab()
		{
			this.tmr_Update.Enabled = false;
		}

		/// <summary>
		/// Called when the form is loaded.
		/// [called after the mainform has been completely initialized]
		/// </summary>
		public void OnLoad()
		{

			// configure the channel display
			// this is a little misleading... most are not actually
			// visible as labels inside panels. They are made visible
			// later in updateControls()
			if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && m_JalreRo.GetRunMode() != JalreRo.RUNMODE.RP)
			{
                // Seeds both boxes from the setpoints already stored for channels 0 and 1, so the
                // first edit starts from the current value.
                textCDS5SetPoint1.Text = m_JalreRo.FormatData((byte)0, JalreRo.FORMAT.SP, m_JalreRo.m_ManModeParams[0].newSetPt, 0u);
                textBoxSetPointCDS2.Text = m_JalreRo.FormatData((byte)1, JalreRo.FORMAT.SP, m_JalreRo.m_ManModeParams[1].newSetPt, 0u);

                panelCDS5.Visible = true;

                // set the correct backcolor, the backcolors might be off from a
                // different chamber type
                panelCDS5.BackColor = ThemeBackground;

                // set the labels correctly
                this.labelCDS5SetPoint.Text = Lang.GetString("SETPOINT");
                this.labelSetPointCDS2.Text = Lang.GetString("SETPOINT");

				// cnt is incremented once per pass, so it always equals i and each slot i is
				// resized here.
				int cnt=0;
				for(int i=0;i<4;i++)
				{
					this.lblTH[i].Visible = false;
					this.lblSP[i].Visible = false;

                    this.panelCH[i].Size = new Size(300, 350);

                    // Rectangle is a struct, but indexing the array changes the stored slot in
                    // place, so every slot becomes 235 high. In CDS5 mode UpdateControls assigns
                    // each panel its slot rectangle, so the panel's shown bounds come from rectCH
                    // rather than from the Size and Location set in this loop.
                    this.rectCH[cnt].Height = 235;

					// set the correct backcolors
                    this.panelCH[i].BackColor = Color.Black;
                    
                        // Channel 0 goes to the left column and every other channel to x=375, all
                        // at top 5.
                        if (i == 0)
                        {
                            this.panelCH[0].Location = new Point(43, 5);


                        }
                        else
                        {
                            this.panelCH[i].Location = new Point(375, 5);

                        }
                    
                    // Enlarges the value and name labels for the CDS5 view, with value text at 48
                    // pt and the name at 24 pt.
                    this.lblPV[i].Size = new Size(300, 300);
                    this.lblPV[i].Location = new Point(5, 75);
                    this.lblPV[i].Font = new Font("Tahoma", 48, FontStyle.Bold);
                    
                    this.lblCH[i].Size = new Size(300, 50);
                    this.lblCH[i].Location = new Point(0, 0);
                    this.lblCH[i].Font = new Font("Arial", 24, FontStyle.Bold);

					cnt+=1;

				}

                // Single-setpoint layout: with humidity off and access level above 1, only the
                // first box is shown, moved to (345,12) near the centre of the 657-wide row.
                if(!(m_JalreRo.m_ManModeOptions.humidity) && (byte)m_JalreRo.m_CDS5AccessLevel > 1)
                {
                    labelCDS5SetPoint.Visible = true;
                    textCDS5SetPoint1.Visible = true;
                    textBoxSetPointCDS2.Visible = false;
                    labelSetPointCDS2.Visible = false;
                    textCDS5SetPoint1.Location = new Point(345, 12);
                    labelCDS5SetPoint.Location = new Point(245, 16);

                }
                else
                {
                    // six zone CDS5 so create the second panels
                    panelCh4.Visible = true;

                    // This writes into the shared options, so any later OnLoad finds humidity true
                    // and always takes this two-setpoint branch.
                    m_JalreRo.m_ManModeOptions.humidity = true;
                    textCDS5SetPoint1.Visible = true;
                    labelSetPointCDS2.Visible = true;
                    textBoxSetPointCDS2.Visible = true;
                    labelCDS5SetPoint.Visible = true;

                    textCDS5SetPoint1.Location = new Point(155, 12);
                    labelCDS5SetPoint.Location = new Point(55, 16);
                }

                // Access level 0 makes both setpoint boxes read-only, and any other level enables
                // both.
                if ((byte)m_JalreRo.m_CDS5AccessLevel == 0)
                {
                    textCDS5SetPoint1.Enabled = false;
                    textBoxSetPointCDS2.Enabled = false;
                }
                else
                {
                    textCDS5SetPoint1.Enabled = true;
                    textBoxSetPointCDS2.Enabled = true;
                }                


                // tell mainform to update CDS5 custom controls
                ((MainForm)this.Parent).updateControlsForCDS5(false);

			}
			else
			{
				// Standard layout: restores designer-sized labels with bold fonts, makes setpoint
				// and throttle visible, and fills their text once before the first timed update.
				for(int i=0;i<4;i++)
				{
					this.lblSP[i].Visible = true;
					this.lblTH[i].Visible = true;

					this.lblPV[i].Size = new Size(290,63);
                    this.lblPV[i].Location = new Point(5,30);
                    this.lblPV[i].Font = new Font("Tahoma",36,FontStyle.Bold);

					this.lblCH[i].Size = new Size(290,24);
                    this.lblCH[i].Location = new Point(5,5);
                    this.lblCH[i].Font = new Font("Arial", 14, FontStyle.Bold);

                    this.panelCH[i].BackColor = this.BackColor;
				
	                this.lblSP[i].Text = Lang.GetString("SETPOINT")+": "+m_JalreRo.FormatData((byte)i,JalreRo.FORMAT.SP);
	                this.lblTH[i].Text = Lang.GetString("THROTTLE")+": "+m_JalreRo.FormatData((byte)i,JalreRo.FORMAT.TH);
				
				}
                // Hides the whole CDS5 setpoint row and its boxes so they cannot take focus in the
                // standard layout.
                panelCDS5.Visible = false;
                labelSetPointCDS2.Visible = false;
                textBoxSetPointCDS2.Visible = false;
                labelCDS5SetPoint.Visible = false;
                textCDS5SetPoint1.Visible = false;
                labelSetPointCDS2.Visible = false;

			}

			// perform the initial data update
			UpdateControls();

		}

		/// <summary>
		/// Inserting a control requires processing on-every-update
		/// </summary>
		private void UpdateControls()
		{
			// chCnt counts active channels placed so far and is used as the slot index. visCnt is
			// the total number of active channels and picks the centring rule.
			int chCnt = 0;
			int visCnt = 0;

			for(int i=0;i<4;i++)
				visCnt += m_JalreRo.m_bActChannels[i]  ? 1 : 0;

			for(int i=0;i<4;i++)
			{
				// visible channel setup
				if (m_JalreRo.m_bActChannels[i])
				{
                    
                    // For non-CDS5 models, one active channel takes panelCenter's bounds
                    // (209,125,300,118). With two, for example channels 1 and 3, the panels keep
                    // slot 0 and slot 1 x-positions (43 and 375) but move to top 125.
                    if (visCnt == 1 && m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
                    {
                        panelCH[i].Bounds = this.panelCenter.Bounds;
                    }
                    else if (visCnt == 2 && m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
                    {
                        panelCH[i].Bounds = new Rectangle(rectCH[chCnt].Left, this.panelCenter.Top, rectCH[chCnt].Width, rectCH[chCnt].Height);
                    }
                    else if (visCnt == 3 && chCnt == 2 && m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
                    {
                        panelCH[i].Bounds = new Rectangle(this.panelCenter.Left, rectCH[chCnt].Top, rectCH[chCnt].Width, rectCH[chCnt].Height);
                    }
                    else
                    {
                        // Four active channels, or any CDS5 model, use the slots unchanged in
                        // order.
                        panelCH[i].Bounds = rectCH[chCnt];
                    }
                    

					panelCH[i].Visible = true;
					chCnt+=1;
						
			
					// update the text
	               	lblCH[i].Text = m_JalreRo.m_AIConfig[i].name;
	                // A raw process value above 32767 shows the localized "OPEN" text instead of a
	                // formatted number.
	                if (m_JalreRo.GetPV((byte)i) > 32767)
	                    lblPV[i].Text = Lang.GetString("OPEN");
	                else
	                    lblPV[i].Text = m_JalreRo.FormatData((byte)i, JalreRo.FORMAT.PV, 1u);
                    lblSP[i].Text = Lang.GetString("SETPOINT") + ": " + m_JalreRo.FormatData((byte)i, JalreRo.FORMAT.SP, 1u);
                    lblTH[i].Text = Lang.GetString("THROTTLE") + ": " + m_JalreRo.FormatData((byte)i, JalreRo.FORMAT.TH, 1u);
					

				}
				else
				{
					// inactive channel
					panelCH[i].Visible = false;
				}

			}

		}

		/// <summary>
		/// Elapsed ticker event handler [1-second ticks]
		/// </summary>
		private void OnTimer_Update(object sender, EventArgs e)
		{
			// Each tick re-runs the full layout and text refresh, so channel activation changes
			// are picked up within a second.
			UpdateControls();
		}
		#endregion

		#region CDS5
        public void CDS5Run()
        {
           
            // Parses the current text of both boxes into the channel 0 and channel 1 setpoints,
            // whether or not the second box is visible.
            m_JalreRo.m_ManModeParams[0].newSetPt = m_JalreRo.ParseData(0, JalreRo.FORMAT.SP, this.textCDS5SetPoint1.Text);
            m_JalreRo.m_ManModeParams[1].newSetPt = m_JalreRo.ParseData(1, JalreRo.FORMAT.SP, this.textBoxSetPointCDS2.Text);
        }
		#endregion

		#region Mouse Input
		/// <summary>
		/// Mouse down event handler
		/// </summary>
		private void MainScreen_MouseDown(object sender, MouseEventArgs e)
		{
          
		}

		#endregion

		/// <summary>
        /// Shows us we are in a text box
		/// </summary>
        private void textMainMode_GotFocus_1(object sender, EventArgs e)
        {
            // Any sender other than the box named "textCDS5SetPoint1" is treated as the second
            // setpoint box.
            Control c = (Control)sender;
            bool iscds5textbox5 = false;
            if (c.Name == "textCDS5SetPoint1")
                {
                    iscds5textbox5 = true;
                }
            // we need to bail out quickly if the sender is the same as the last
            // creating a modal dialog messes up the GotFocus Logic.
            if (this.m_LastSender != sender)
            {
                this.m_LastSender = sender;

                // make the replaced textbox hidden if we are on a demo unit 
                // so we can continue to use the Menu.
                // - perhaps not even needed to do this now.
                if (GlobalMethods.IsDemo())
                {
                    ((Control)sender).Parent.Focus();
                }


                // The stored setpoint changes only when the input call returns true; otherwise
                // m_ManModeParams keeps its previous value.
                if (Input.GetNumericInput((Control)sender, m_JalreRo))
                {
                    if (iscds5textbox5)
                    {
                        m_JalreRo.m_ManModeParams[0].newSetPt = m_JalreRo.ParseData(0, JalreRo.FORMAT.SP, this.textCDS5SetPoint1.Text);
                    }
                    else
                    {
                        m_JalreRo.m_ManModeParams[1].newSetPt = m_JalreRo.ParseData(1, JalreRo.FORMAT.SP, this.textBoxSetPointCDS2.Text);
                    }
                }
                // make the edit textbox disappear.
                this.HideMe.Focus();
            }
        }

        /// <summary>
        /// Clean up variables if we click the control on GotFocus.  Might be a bug in the control.
        /// </summary>
        private void HideMe_GotFocus(object sender, EventArgs e)
        {
            // Clearing the last sender lets the same setpoint box open numeric input again the
            // next time it gets focus.
            this.m_LastSender = null;
        }

		
	}
}

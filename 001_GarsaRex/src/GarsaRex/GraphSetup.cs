/*
 * Options dialog of the graph screen. GraphMode fills the lists, names and check marks before
 * ShowDialog, shows only the tabs that apply (it rebuilds tabControl1.TabPages) and reads the
 * choices back after OK: time span, colour scheme, run-mode band, Y limits, and which process
 * values, setpoints, throttles, internal channels, monitors, refrigeration readings
 * (m_bRefrigInfo[module, reading]) and thermal/analog alarms are plotted.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex
{
	public class GraphSetup : CenteredForm
	{
		private System.ComponentModel.IContainer components = null;
		private JalreRo.Config m_JalreRo;
		private object m_LastFocusControl;
		private int m_nRefrigCM = 0;

		public TabControl tabControl1;
		public TabPage tabView;
		public TabPage tabControlSel;
		public TabPage tabIntChannels;
		public TabPage tabMonitorSel;
		public TabPage tabRefrigInfo;
		public TabPage tabThermAlarms;
		private Button buOK;
		private Button buCancel;

		// view tab
		private Label lblTimespan;
		public ListBox listTimespans;
		private Label lblColorScheme;
		public ListBox listColorScheme;
		private Label lblRunMode;
		public ListBox listRunMode;
		private Label lblMinY;
		public TextBox textMinY;
		private Label lblMaxY;
		public TextBox textMaxY;
		public Button buGetLimits;
		public string m_ZoomedMin = "";
		public string m_ZoomedMax = "";

		// process variable and internal channel tabs: one panel per loop with PV, SP, TH
		public Label pv1Label;
		public Label pv2Label;
		public Label pv3Label;
		public Label pv4Label;
		public Label ic1Label;
		public Label ic2Label;
		public Label ic3Label;
		public Label ic4Label;
		public Collection<Panel> m_pvPanel = new Collection<Panel>();
		public Collection<CheckBox> m_pvProcVar = new Collection<CheckBox>();
		public Collection<CheckBox> m_pvSetpoint = new Collection<CheckBox>();
		public Collection<CheckBox> m_pvThrottle = new Collection<CheckBox>();
		public Collection<Panel> m_icPanel = new Collection<Panel>();
		public Collection<CheckBox> m_icProcVar = new Collection<CheckBox>();
		public Collection<CheckBox> m_icSetpoint = new Collection<CheckBox>();
		public Collection<CheckBox> m_icThrottle = new Collection<CheckBox>();

		// monitor, refrigeration and alarm tabs
		public Collection<CheckBox> m_Monitor = new Collection<CheckBox>();
		public Collection<RadioButton> m_CMSel = new Collection<RadioButton>();
		private Collection<CheckBox> m_RefrigInfo = new Collection<CheckBox>();
		public bool[,] m_bRefrigInfo = new bool[4, 8];
		public Collection<CheckBox> m_ThermAlarm = new Collection<CheckBox>();
		public Collection<CheckBox> m_AnalogAlarm = new Collection<CheckBox>();

		private static readonly string[] RefrigNames = new string[] {
			"HSS PSI", "HSD PSI", "LSS PSI", "LSD PSI",
			"HSS Temp", "HSD Temp", "LSS Temp", "LSD Temp" };

		public GraphSetup(JalreRo.Config jalrero)
		{
			m_JalreRo = jalrero;
			InitializeComponent();
			InitChannelPanels(tabControlSel, m_pvPanel, m_pvProcVar, m_pvSetpoint, m_pvThrottle, "pv");
			InitChannelPanels(tabIntChannels, m_icPanel, m_icProcVar, m_icSetpoint, m_icThrottle, "ic");
			pv1Label = (Label)m_pvPanel[0].Controls[0];
			pv2Label = (Label)m_pvPanel[1].Controls[0];
			pv3Label = (Label)m_pvPanel[2].Controls[0];
			pv4Label = (Label)m_pvPanel[3].Controls[0];
			ic1Label = (Label)m_icPanel[0].Controls[0];
			ic2Label = (Label)m_icPanel[1].Controls[0];
			ic3Label = (Label)m_icPanel[2].Controls[0];
			ic4Label = (Label)m_icPanel[3].Controls[0];
			InitOtherTabs();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer definition
		private void InitializeComponent()
		{
			this.tabControl1 = new TabControl();
			this.tabView = new TabPage();
			this.tabControlSel = new TabPage();
			this.tabIntChannels = new TabPage();
			this.tabMonitorSel = new TabPage();
			this.tabRefrigInfo = new TabPage();
			this.tabThermAlarms = new TabPage();
			this.buOK = new Button();
			this.buCancel = new Button();
			this.lblTimespan = new Label();
			this.listTimespans = new ListBox();
			this.lblColorScheme = new Label();
			this.listColorScheme = new ListBox();
			this.lblRunMode = new Label();
			this.listRunMode = new ListBox();
			this.lblMinY = new Label();
			this.textMinY = new TextBox();
			this.lblMaxY = new Label();
			this.textMaxY = new TextBox();
			this.buGetLimits = new Button();
			this.tabControl1.SuspendLayout();
			this.tabView.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabView);
			this.tabControl1.Controls.Add(this.tabControlSel);
			this.tabControl1.Controls.Add(this.tabIntChannels);
			this.tabControl1.Controls.Add(this.tabMonitorSel);
			this.tabControl1.Controls.Add(this.tabRefrigInfo);
			this.tabControl1.Controls.Add(this.tabThermAlarms);
			this.tabControl1.Location = new Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(600, 330);
			// 
			// tabView
			// 
			this.tabView.Controls.Add(this.lblTimespan);
			this.tabView.Controls.Add(this.listTimespans);
			this.tabView.Controls.Add(this.lblColorScheme);
			this.tabView.Controls.Add(this.listColorScheme);
			this.tabView.Controls.Add(this.lblRunMode);
			this.tabView.Controls.Add(this.listRunMode);
			this.tabView.Controls.Add(this.lblMinY);
			this.tabView.Controls.Add(this.textMinY);
			this.tabView.Controls.Add(this.lblMaxY);
			this.tabView.Controls.Add(this.textMaxY);
			this.tabView.Controls.Add(this.buGetLimits);
			this.tabView.Name = "tabView";
			this.tabView.Text = "View";
			this.tabControlSel.Name = "tabControlSel";
			this.tabControlSel.Text = "Channels";
			this.tabIntChannels.Name = "tabIntChannels";
			this.tabIntChannels.Text = "Internal";
			this.tabMonitorSel.Name = "tabMonitorSel";
			this.tabMonitorSel.Text = "Monitors";
			this.tabRefrigInfo.Name = "tabRefrigInfo";
			this.tabRefrigInfo.Text = "Refrigeration";
			this.tabThermAlarms.Name = "tabThermAlarms";
			this.tabThermAlarms.Text = "Alarms";
			// 
			// lblTimespan
			// 
			this.lblTimespan.Location = new Point(10, 10);
			this.lblTimespan.Name = "lblTimespan";
			this.lblTimespan.Size = new Size(130, 20);
			this.lblTimespan.Text = "Time Span";
			// 
			// listTimespans
			// 
			this.listTimespans.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.listTimespans.Location = new Point(10, 32);
			this.listTimespans.Name = "listTimespans";
			this.listTimespans.Size = new Size(130, 140);
			// 
			// lblColorScheme
			// 
			this.lblColorScheme.Location = new Point(160, 10);
			this.lblColorScheme.Name = "lblColorScheme";
			this.lblColorScheme.Size = new Size(130, 20);
			this.lblColorScheme.Text = "Colors";
			// 
			// listColorScheme
			// 
			this.listColorScheme.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.listColorScheme.Location = new Point(160, 32);
			this.listColorScheme.Name = "listColorScheme";
			this.listColorScheme.Size = new Size(130, 50);
			// 
			// lblRunMode
			// 
			this.lblRunMode.Location = new Point(160, 100);
			this.lblRunMode.Name = "lblRunMode";
			this.lblRunMode.Size = new Size(130, 20);
			this.lblRunMode.Text = "Run Mode";
			// 
			// listRunMode
			// 
			this.listRunMode.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.listRunMode.Location = new Point(160, 122);
			this.listRunMode.Name = "listRunMode";
			this.listRunMode.Size = new Size(130, 50);
			// 
			// lblMinY
			// 
			this.lblMinY.Location = new Point(320, 10);
			this.lblMinY.Name = "lblMinY";
			this.lblMinY.Size = new Size(110, 20);
			this.lblMinY.Text = "Y Minimum";
			// 
			// textMinY
			// 
			this.textMinY.Location = new Point(440, 8);
			this.textMinY.Name = "textMinY";
			this.textMinY.Size = new Size(100, 23);
			this.textMinY.TabStop = false;
			this.textMinY.GotFocus += new EventHandler(this.GotFocus_Limit);
			// 
			// lblMaxY
			// 
			this.lblMaxY.Location = new Point(320, 44);
			this.lblMaxY.Name = "lblMaxY";
			this.lblMaxY.Size = new Size(110, 20);
			this.lblMaxY.Text = "Y Maximum";
			// 
			// textMaxY
			// 
			this.textMaxY.Location = new Point(440, 42);
			this.textMaxY.Name = "textMaxY";
			this.textMaxY.Size = new Size(100, 23);
			this.textMaxY.TabStop = false;
			this.textMaxY.GotFocus += new EventHandler(this.GotFocus_Limit);
			// 
			// buGetLimits
			// 
			this.buGetLimits.BackColor = Color.WhiteSmoke;
			this.buGetLimits.Location = new Point(440, 78);
			this.buGetLimits.Name = "buGetLimits";
			this.buGetLimits.Size = new Size(100, 32);
			this.buGetLimits.Text = "Get Limits";
			this.buGetLimits.Click += new EventHandler(this.buGetLimits_Click);
			// 
			// buOK
			// 
			this.buOK.BackColor = Color.WhiteSmoke;
			this.buOK.DialogResult = DialogResult.OK;
			this.buOK.Location = new Point(390, 336);
			this.buOK.Name = "buOK";
			this.buOK.Size = new Size(96, 40);
			this.buOK.Text = "OK";
			// 
			// buCancel
			// 
			this.buCancel.BackColor = Color.WhiteSmoke;
			this.buCancel.DialogResult = DialogResult.Cancel;
			this.buCancel.Location = new Point(496, 336);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new Size(96, 40);
			this.buCancel.Text = "Cancel";
			// 
			// GraphSetup
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.WhiteSmoke;
			this.ClientSize = new Size(600, 384);
			this.ControlBox = false;
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buOK);
			this.Controls.Add(this.tabControl1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GraphSetup";
			this.Text = "Graph Setup";
			this.tabView.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private static CheckBox NewCheck(string name, string text, int x, int y)
		{
			CheckBox check = new CheckBox();
			check.Name = name;
			check.Text = text;
			check.Location = new Point(x, y);
			check.Size = new Size(130, 24);
			return check;
		}

		// Four panels side by side, each with the loop name (Controls[0]) and its three plots.
		private void InitChannelPanels(TabPage tab, Collection<Panel> panels, Collection<CheckBox> pv,
			Collection<CheckBox> sp, Collection<CheckBox> th, string prefix)
		{
			for (int i = 0; i < 4; i++)
			{
				Panel panel = new Panel();
				panel.Name = prefix + "Panel" + (i + 1);
				panel.Location = new Point(4 + i * 146, 8);
				panel.Size = new Size(140, 120);

				Label label = new Label();
				label.Name = prefix + (i + 1) + "Label";
				label.BackColor = Color.SteelBlue;
				label.ForeColor = Color.WhiteSmoke;
				label.Location = new Point(0, 0);
				label.Size = new Size(140, 20);
				panel.Controls.Add(label);

				CheckBox checkPV = NewCheck(prefix + "ProcVar" + (i + 1), Lang.GetString("PROCESS_VAR"), 4, 26);
				CheckBox checkSP = NewCheck(prefix + "Setpoint" + (i + 1), Lang.GetString("SETPOINT"), 4, 56);
				CheckBox checkTH = NewCheck(prefix + "Throttle" + (i + 1), Lang.GetString("THROTTLE"), 4, 86);
				panel.Controls.Add(checkPV);
				panel.Controls.Add(checkSP);
				panel.Controls.Add(checkTH);
				tab.Controls.Add(panel);

				panels.Add(panel);
				pv.Add(checkPV);
				sp.Add(checkSP);
				th.Add(checkTH);
			}
		}

		private void InitOtherTabs()
		{
			// 16 monitor channels in four columns; GraphMode names them
			for (int i = 0; i < 16; i++)
			{
				CheckBox check = NewCheck("checkMonitor" + (i + 1), "", 4 + (i / 4) * 146, 8 + (i % 4) * 30);
				tabMonitorSel.Controls.Add(check);
				m_Monitor.Add(check);
			}

			// refrigeration: pick a module, then its readings
			for (int cm = 0; cm < 4; cm++)
			{
				RadioButton radio = new RadioButton();
				radio.Name = "radioCM" + (cm + 1);
				radio.Text = Lang.GetString("RFG_SYSTEM_" + (char)('A' + cm));
				radio.Location = new Point(4, 8 + cm * 30);
				radio.Size = new Size(180, 24);
				radio.Checked = (cm == 0);
				radio.CheckedChanged += new EventHandler(this.OnChange_RefrigCM);
				tabRefrigInfo.Controls.Add(radio);
				m_CMSel.Add(radio);
			}
			for (int k = 0; k < RefrigNames.Length; k++)
			{
				CheckBox check = NewCheck("checkRefrig" + (k + 1), RefrigNames[k], 200 + (k / 4) * 146, 8 + (k % 4) * 30);
				check.CheckedChanged += new EventHandler(this.OnCheck_RefrigInfo);
				tabRefrigInfo.Controls.Add(check);
				m_RefrigInfo.Add(check);
			}

			for (int i = 0; i < 4; i++)
			{
				CheckBox ta = NewCheck("checkTA" + (i + 1), Lang.GetString("THERM_ALARM") + (i + 1), 4, 8 + i * 30);
				CheckBox aa = NewCheck("checkAA" + (i + 1), Lang.GetString("ANALOG_ALARM") + (i + 1), 200, 8 + i * 30);
				ta.Width = aa.Width = 180;
				tabThermAlarms.Controls.Add(ta);
				tabThermAlarms.Controls.Add(aa);
				m_ThermAlarm.Add(ta);
				m_AnalogAlarm.Add(aa);
			}
		}

		// GraphMode sets m_bRefrigInfo before each ShowDialog; the check marks follow it.
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (this.Visible)
			{
				if (!m_CMSel[m_nRefrigCM].Enabled)
				{
					for (int cm = 0; cm < m_CMSel.Count; cm++)
					{
						if (m_CMSel[cm].Enabled)
						{
							m_CMSel[cm].Checked = true;
							break;
						}
					}
				}
				LoadRefrigChecks();
			}
		}

		private void LoadRefrigChecks()
		{
			for (int k = 0; k < m_RefrigInfo.Count; k++)
			{
				m_RefrigInfo[k].Checked = m_bRefrigInfo[m_nRefrigCM, k];
			}
		}

		private void OnChange_RefrigCM(object sender, EventArgs e)
		{
			RadioButton radio = (RadioButton)sender;
			if (radio.Checked)
			{
				m_nRefrigCM = m_CMSel.IndexOf(radio);
				LoadRefrigChecks();
			}
		}

		private void OnCheck_RefrigInfo(object sender, EventArgs e)
		{
			m_bRefrigInfo[m_nRefrigCM, m_RefrigInfo.IndexOf((CheckBox)sender)] = ((CheckBox)sender).Checked;
		}

		// back to the limits of the zoomed or automatic view
		private void buGetLimits_Click(object sender, EventArgs e)
		{
			textMinY.Text = m_ZoomedMin;
			textMaxY.Text = m_ZoomedMax;
		}

		private void GotFocus_Limit(object sender, EventArgs e)
		{
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				buOK.Focus();
				Input.GetNumericInput((Control)sender, m_JalreRo);
				m_LastFocusControl = null;
			}
		}
	}
}

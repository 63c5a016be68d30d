/*
 * Manual-mode screen: for each of the four control loops the new setpoint, ramp rate and
 * deviation the chamber runs to in manual mode (RM), and the manual-mode options (PTC,
 * humidity, low humidity, altitude, purge, refrigeration mode, auxiliaries and parameter group).
 * Edits are held on the screen until SaveParams copies them into the jalreRo's manual-mode
 * parameters, which the tick loop takes as its setpoints (Config.SetRunTimeParams); MainForm
 * calls SaveParams before it starts a manual run and when the screen is left. The computer I/O
 * servers change the same parameters and ask the screen to reload them through UpdateScreen.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using GarsaRex.Globalization;
using GarsaRex.UserInput;
using GarsaRex.Controls;

namespace GarsaRex
{
	public class ManualMode : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private Panel panelOptions;
		private Label lblOptions;
		private MZCheckBox checkPTC;
		private MZCheckBox checkHumidity;
		private MZCheckBox checkLowHum;
		private MZCheckBox checkAltitude;
		private MZCheckBox checkPurge;
		private Label lblParamGroup;
		private TextBox textParamGroup;
		private Label lblRefrig;
		private ListBox listRefrig;
		private Label lblAux;
		private MultipleSelectionListBox listAux;
		private Timer tmrUpdate;

		private Collection<Panel> panelChannel = new Collection<Panel>();
		private Collection<Label> lblCH = new Collection<Label>();
		private Collection<Label> lblPV = new Collection<Label>();
		private Collection<Label> lblSP = new Collection<Label>();
		private Collection<Label> lblTH = new Collection<Label>();
		private Collection<Label> lblNewSP = new Collection<Label>();
		private Collection<Label> lblRR = new Collection<Label>();
		private Collection<Label> lblDV = new Collection<Label>();
		private Collection<TextBox> textSP = new Collection<TextBox>();
		private Collection<TextBox> textRR = new Collection<TextBox>();
		private Collection<TextBox> textDV = new Collection<TextBox>();

		private JalreRo.Config m_JalreRo;
		private JalreRo.RUNMODE m_LastMode;
		private object m_LastFocusControl = null;
		private int m_PrevLanguage = -1;
		private bool m_bLoading = false;
		private Color m_ThemeHighlights = Color.SteelBlue;

		// the values being edited, copied to the jalreRo by SaveParams
		private float[] m_fNewSP = new float[4];
		private float[] m_fRampRate = new float[4];
		private float[] m_fDev = new float[4];
		private bool m_bPTC;
		private bool m_bHumidity;
		private bool m_bLowHumidity;
		private bool m_bAltitude;
		private bool m_bPurge;
		private byte m_RefrigMode;
		private byte m_ParamGroup;
		private bool[] m_bAux;

		public ManualMode(JalreRo.Config ram)
		{
			InitializeComponent();
			InitControlCollections();

			m_JalreRo = ram;
			m_bAux = new bool[m_JalreRo.m_ManModeOptions.aux.Length];

			LocalizeText();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer definition
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelOptions = new Panel();
			this.lblOptions = new Label();
			this.checkPTC = new MZCheckBox();
			this.checkHumidity = new MZCheckBox();
			this.checkLowHum = new MZCheckBox();
			this.checkAltitude = new MZCheckBox();
			this.checkPurge = new MZCheckBox();
			this.lblParamGroup = new Label();
			this.textParamGroup = new TextBox();
			this.lblRefrig = new Label();
			this.listRefrig = new ListBox();
			this.lblAux = new Label();
			this.listAux = new MultipleSelectionListBox();
			this.tmrUpdate = new Timer();
			this.panelOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelOptions
			// 
			this.panelOptions.BackColor = Color.SteelBlue;
			this.panelOptions.Controls.Add(this.checkPurge);
			this.panelOptions.Controls.Add(this.checkAltitude);
			this.panelOptions.Controls.Add(this.checkLowHum);
			this.panelOptions.Controls.Add(this.checkHumidity);
			this.panelOptions.Controls.Add(this.checkPTC);
			this.panelOptions.Controls.Add(this.lblParamGroup);
			this.panelOptions.Controls.Add(this.textParamGroup);
			this.panelOptions.Controls.Add(this.lblOptions);
			this.panelOptions.Location = new Point(3, 262);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new Size(300, 112);
			// 
			// lblOptions
			// 
			this.lblOptions.BackColor = Color.SteelBlue;
			this.lblOptions.Dock = DockStyle.Top;
			this.lblOptions.ForeColor = Color.WhiteSmoke;
			this.lblOptions.Location = new Point(0, 0);
			this.lblOptions.Name = "lblOptions";
			this.lblOptions.Size = new Size(300, 20);
			this.lblOptions.Text = "Options";
			this.lblOptions.TextAlign = ContentAlignment.TopCenter;
			// 
			// checkPTC
			// 
			this.checkPTC.BackColor = Color.SteelBlue;
			this.checkPTC.DisabledForeColor = Color.LightSteelBlue;
			this.checkPTC.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.checkPTC.ForeColor = Color.WhiteSmoke;
			this.checkPTC.LabelText = "PTC";
			this.checkPTC.Location = new Point(15, 24);
			this.checkPTC.Name = "checkPTC";
			this.checkPTC.Size = new Size(130, 20);
			this.checkPTC.TabIndex = 1;
			this.checkPTC.CheckBoxClicked += new EventHandler(this.OnClick_Options);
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
			this.checkHumidity.Size = new Size(130, 20);
			this.checkHumidity.TabIndex = 2;
			this.checkHumidity.CheckBoxClicked += new EventHandler(this.OnClick_Options);
			// 
			// checkLowHum
			// 
			this.checkLowHum.BackColor = Color.SteelBlue;
			this.checkLowHum.DisabledForeColor = Color.LightSteelBlue;
			this.checkLowHum.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.checkLowHum.ForeColor = Color.WhiteSmoke;
			this.checkLowHum.LabelText = "Low Humidity";
			this.checkLowHum.Location = new Point(15, 68);
			this.checkLowHum.Name = "checkLowHum";
			this.checkLowHum.Size = new Size(130, 20);
			this.checkLowHum.TabIndex = 3;
			this.checkLowHum.CheckBoxClicked += new EventHandler(this.OnClick_Options);
			// 
			// checkAltitude
			// 
			this.checkAltitude.BackColor = Color.SteelBlue;
			this.checkAltitude.DisabledForeColor = Color.LightSteelBlue;
			this.checkAltitude.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.checkAltitude.ForeColor = Color.WhiteSmoke;
			this.checkAltitude.LabelText = "Altitude";
			this.checkAltitude.Location = new Point(155, 24);
			this.checkAltitude.Name = "checkAltitude";
			this.checkAltitude.Size = new Size(130, 20);
			this.checkAltitude.TabIndex = 4;
			this.checkAltitude.CheckBoxClicked += new EventHandler(this.OnClick_Options);
			// 
			// checkPurge
			// 
			this.checkPurge.BackColor = Color.SteelBlue;
			this.checkPurge.DisabledForeColor = Color.LightSteelBlue;
			this.checkPurge.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.checkPurge.ForeColor = Color.WhiteSmoke;
			this.checkPurge.LabelText = "Purge";
			this.checkPurge.Location = new Point(155, 46);
			this.checkPurge.Name = "checkPurge";
			this.checkPurge.Size = new Size(130, 20);
			this.checkPurge.TabIndex = 5;
			this.checkPurge.CheckBoxClicked += new EventHandler(this.OnClick_Options);
			// 
			// lblParamGroup
			// 
			this.lblParamGroup.ForeColor = Color.WhiteSmoke;
			this.lblParamGroup.Location = new Point(1, 88);
			this.lblParamGroup.Name = "lblParamGroup";
			this.lblParamGroup.Size = new Size(144, 20);
			this.lblParamGroup.Text = "Param Gp:";
			this.lblParamGroup.TextAlign = ContentAlignment.TopRight;
			// 
			// textParamGroup
			// 
			this.textParamGroup.Location = new Point(155, 85);
			this.textParamGroup.Name = "textParamGroup";
			this.textParamGroup.Size = new Size(60, 23);
			this.textParamGroup.TabIndex = 6;
			this.textParamGroup.TabStop = false;
			this.textParamGroup.GotFocus += new EventHandler(this.GotFocus_ParamGroup);
			// 
			// lblRefrig
			// 
			this.lblRefrig.BackColor = Color.SteelBlue;
			this.lblRefrig.ForeColor = Color.WhiteSmoke;
			this.lblRefrig.Location = new Point(309, 262);
			this.lblRefrig.Name = "lblRefrig";
			this.lblRefrig.Size = new Size(160, 20);
			this.lblRefrig.Text = "Refrig Mode";
			this.lblRefrig.TextAlign = ContentAlignment.TopCenter;
			// 
			// listRefrig
			// 
			this.listRefrig.Font = new Font("Tahoma", 14F, FontStyle.Regular);
			this.listRefrig.Location = new Point(309, 282);
			this.listRefrig.Name = "listRefrig";
			this.listRefrig.Size = new Size(160, 92);
			this.listRefrig.TabIndex = 7;
			this.listRefrig.SelectedIndexChanged += new EventHandler(this.OnChange_RefrigMode);
			// 
			// lblAux
			// 
			this.lblAux.BackColor = Color.SteelBlue;
			this.lblAux.ForeColor = Color.WhiteSmoke;
			this.lblAux.Location = new Point(475, 262);
			this.lblAux.Name = "lblAux";
			this.lblAux.Size = new Size(240, 20);
			this.lblAux.Text = "Auxiliaries";
			this.lblAux.TextAlign = ContentAlignment.TopCenter;
			// 
			// listAux
			// 
			this.listAux.BackColor = SystemColors.Window;
			this.listAux.DisabledForeColor = Color.Gray;
			this.listAux.Font = new Font("Tahoma", 14F, FontStyle.Regular);
			this.listAux.Location = new Point(475, 282);
			this.listAux.Name = "listAux";
			this.listAux.SelectedBackColor = SystemColors.Highlight;
			this.listAux.SelectedForeColor = SystemColors.HighlightText;
			this.listAux.Size = new Size(240, 92);
			this.listAux.TabIndex = 8;
			this.listAux.ListChanged += new EventHandler<ListChangedEventArgs>(this.OnChanged_AuxList);
			// 
			// tmrUpdate
			// 
			this.tmrUpdate.Interval = 1000;
			this.tmrUpdate.Tick += new EventHandler(this.OnTimer_Data);
			// 
			// ManualMode
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.listAux);
			this.Controls.Add(this.lblAux);
			this.Controls.Add(this.listRefrig);
			this.Controls.Add(this.lblRefrig);
			this.Controls.Add(this.panelOptions);
			this.Name = "ManualMode";
			this.Size = new Size(720, 380);
			this.panelOptions.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		// The four loop panels are alike; each holds the live values and the three edit boxes.
		private void InitControlCollections()
		{
			for(int i = 0; i < 4; i++)
			{
				Panel panel = new Panel();
				panel.Location = new Point(3 + i * 179, 3);
				panel.Size = new Size(174, 254);
				panel.Name = "panelCh" + (i + 1);

				Label chan = NewLabel("lblChan" + (i + 1), 0, 0, 174, 19, new Font("Arial", 12F, FontStyle.Bold));
				chan.BackColor = m_ThemeHighlights;
				chan.ForeColor = Color.WhiteSmoke;
				chan.TextAlign = ContentAlignment.TopCenter;

				Label pv = NewLabel("lblPV" + (i + 1), 0, 19, 174, 48, new Font("Tahoma", 26F, FontStyle.Regular));
				Label sp = NewLabel("lblSP" + (i + 1), 0, 67, 174, 17, new Font("Arial", 10F, FontStyle.Regular));
				Label th = NewLabel("lblTH" + (i + 1), 0, 84, 174, 17, new Font("Arial", 10F, FontStyle.Regular));
				pv.BackColor = sp.BackColor = th.BackColor = Color.Black;
				pv.ForeColor = sp.ForeColor = th.ForeColor = Color.Lime;
				pv.TextAlign = ContentAlignment.MiddleCenter;

				Font font = new Font("Tahoma", 12F, FontStyle.Regular);
				Label newsp = NewLabel("lblNewSP" + (i + 1), 3, 112, 168, 20, font);
				newsp.Text = "New Setpoint:";
				Label rr = NewLabel("lblRR" + (i + 1), 3, 160, 168, 20, font);
				rr.Text = "Ramp Rate:";
				Label dv = NewLabel("lblDV" + (i + 1), 3, 208, 168, 20, font);
				dv.Text = "Deviation:";

				TextBox spText = NewTextBox("textNewSP" + (i + 1), 3, 133, new EventHandler(this.GotFocus_SP));
				TextBox rrText = NewTextBox("textRampRate" + (i + 1), 3, 181, new EventHandler(this.GotFocus_RR));
				TextBox dvText = NewTextBox("textDV" + (i + 1), 3, 229, new EventHandler(this.GotFocus_DV));

				panel.Controls.Add(chan);
				panel.Controls.Add(pv);
				panel.Controls.Add(sp);
				panel.Controls.Add(th);
				panel.Controls.Add(newsp);
				panel.Controls.Add(rr);
				panel.Controls.Add(dv);
				panel.Controls.Add(spText);
				panel.Controls.Add(rrText);
				panel.Controls.Add(dvText);
				this.Controls.Add(panel);

				panelChannel.Add(panel);
				lblCH.Add(chan);
				lblPV.Add(pv);
				lblSP.Add(sp);
				lblTH.Add(th);
				lblNewSP.Add(newsp);
				lblRR.Add(rr);
				lblDV.Add(dv);
				textSP.Add(spText);
				textRR.Add(rrText);
				textDV.Add(dvText);
			}
		}

		private static Label NewLabel(string name, int x, int y, int w, int h, Font font)
		{
			Label label = new Label();
			label.Name = name;
			label.Location = new Point(x, y);
			label.Size = new Size(w, h);
			label.Font = font;
			return label;
		}

		private static TextBox NewTextBox(string name, int x, int y, EventHandler onFocus)
		{
			TextBox text = new TextBox();
			text.Name = name;
			text.Location = new Point(x, y);
			text.Size = new Size(120, 23);
			text.TabStop = false;
			text.GotFocus += onFocus;
			return text;
		}

		private void LocalizeText()
		{
			if(m_PrevLanguage != (int)m_JalreRo.CurrentLanguage)
			{
				Lang.LoadStrings(this);
				m_PrevLanguage = (int)m_JalreRo.CurrentLanguage;

				checkPTC.LabelText = Lang.GetString(checkPTC.Name);
				checkHumidity.LabelText = Lang.GetString(checkHumidity.Name);
				checkLowHum.LabelText = Lang.GetString(checkLowHum.Name);
				checkAltitude.LabelText = Lang.GetString(checkAltitude.Name);
				checkPurge.LabelText = Lang.GetString(checkPurge.Name);
			}
		}

		public Color ThemeHighlights
		{
			set
			{
				m_ThemeHighlights = value;
				for(int i = 0; i < lblCH.Count; i++)
				{
					lblCH[i].BackColor = value;
				}
				panelOptions.BackColor = value;
				lblOptions.BackColor = value;
				lblRefrig.BackColor = value;
				lblAux.BackColor = value;
			}
		}

		public void ShowTab()
		{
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

			// channel names, refrigeration modes and auxiliaries
			InitScreen();

			// the values being edited start from what the chamber holds
			LoadParams();

			OnUpdate();
		}

		public void OnUpdate()
		{
			LoadScreen();
			UpdateData();
		}

		private void InitScreen()
		{
			for(byte i = 0; i < 4; i++)
			{
				lblCH[i].Text = m_JalreRo.m_AIConfig[i].name;
			}

			m_bLoading = true;
			listRefrig.Items.Clear();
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
			for(byte i = 0; i < m_JalreRo.m_AuxConfig.Length && i < m_bAux.Length; i++)
			{
				if(m_JalreRo.m_AuxConfig[i].enabled)
				{
					listAux.Items.Add(new ListItem(m_JalreRo.m_AuxConfig[i].name, i));
				}
			}
			lblAux.Visible = listAux.Items.Count > 0;
			listAux.Visible = listAux.Items.Count > 0;
			m_bLoading = false;
		}

		// copies the jalreRo's manual-mode parameters into the values being edited
		private void LoadParams()
		{
			for(byte i = 0; i < 4; i++)
			{
				LoadChannelParams(i);
			}
			LoadOptionParams();
			m_ParamGroup = m_JalreRo.m_ManModeOptions.paramGroup;
			for(int i = 0; i < m_bAux.Length; i++)
			{
				m_bAux[i] = m_JalreRo.m_ManModeOptions.aux[i];
			}
		}

		private void LoadChannelParams(int chan)
		{
			m_fNewSP[chan] = m_JalreRo.m_ManModeParams[chan].newSetPt;
			m_fRampRate[chan] = m_JalreRo.m_ManModeParams[chan].rampRate;
			m_fDev[chan] = m_JalreRo.m_ManModeParams[chan].dev;
		}

		private void LoadOptionParams()
		{
			m_bPTC = m_JalreRo.m_ManModeOptions.ptc;
			m_bHumidity = m_JalreRo.m_ManModeOptions.humidity;
			m_bLowHumidity = m_JalreRo.m_ManModeOptions.lowHumidity;
			m_bAltitude = m_JalreRo.m_ManModeOptions.altitude;
			m_bPurge = m_JalreRo.m_ManModeOptions.purge;
			m_RefrigMode = m_JalreRo.m_ManModeOptions.refrigMode;
		}

		public void SaveParams()
		{
			SaveParams(false);
		}

		// Copies the edited values into the jalreRo; the tick loop takes them from there. With
		// bSaveToDisk the run-time data file is written too, so they survive a restart.
		public void SaveParams(bool bSaveToDisk)
		{
			for(int i = 0; i < 4; i++)
			{
				m_JalreRo.m_ManModeParams[i].newSetPt = m_fNewSP[i];
				m_JalreRo.m_ManModeParams[i].rampRate = m_fRampRate[i];
				m_JalreRo.m_ManModeParams[i].dev = m_fDev[i];
			}
			m_JalreRo.m_ManModeOptions.ptc = m_bPTC;
			m_JalreRo.m_ManModeOptions.humidity = m_bHumidity;
			m_JalreRo.m_ManModeOptions.lowHumidity = m_bLowHumidity;
			m_JalreRo.m_ManModeOptions.altitude = m_bAltitude;
			m_JalreRo.m_ManModeOptions.purge = m_bPurge;
			m_JalreRo.m_ManModeOptions.refrigMode = m_RefrigMode;
			m_JalreRo.m_ManModeOptions.paramGroup = m_ParamGroup;
			for(int i = 0; i < m_bAux.Length; i++)
			{
				m_JalreRo.m_ManModeOptions.aux[i] = m_bAux[i];
			}

			if(bSaveToDisk)
			{
				m_JalreRo.SaveRunTimeData(false);
			}
		}

		// With cooling turned off, asks (as the program editor does) before a run starts.
		public bool RefrigCheck()
		{
			if(m_RefrigMode != 0 || !m_JalreRo.m_bNeedRefrigStop)
			{
				return true;
			}

			bool bProceed = false;
			StopRefrigDlg srDlg = new StopRefrigDlg();
			if(srDlg.ShowDialog() == DialogResult.OK)
			{
				bProceed = true;
				if(srDlg.m_StopRefrigAsking)
				{
					m_JalreRo.m_bNeedRefrigStop = false;
					m_JalreRo.SaveConfig();
				}
			}
			srDlg.Dispose();
			return bProceed;
		}

		private void LoadScreen()
		{
			m_bLoading = true;

			for(byte i = 0; i < 4; i++)
			{
				LoadChannel(i);
			}

			checkPTC.Checked = m_bPTC && m_JalreRo.m_RTParams.ptcAvail;
			checkHumidity.Checked = m_bHumidity && m_JalreRo.m_RTParams.humAvail;
			checkLowHum.Checked = m_bLowHumidity && m_JalreRo.m_RTParams.lowhumAvail && checkHumidity.Checked;
			checkAltitude.Checked = m_bAltitude && m_JalreRo.m_RTParams.altAvail;
			checkPurge.Checked = m_bPurge && m_JalreRo.m_RTParams.purgeAvail;

			textParamGroup.Text = (m_ParamGroup + 1).ToString();

			for(int i = 0; i < listAux.Items.Count; i++)
			{
				listAux.Items[i].Selected = m_bAux[listAux.Items[i].Data];
			}

			int nRefrigMode = m_RefrigMode;
			if(nRefrigMode >= listRefrig.Items.Count)
			{
				nRefrigMode = listRefrig.Items.Count - 1;
			}
			listRefrig.SelectedIndex = nRefrigMode;

			UpdateControls();

			m_bLoading = false;
		}

		private void LoadChannel(byte chan)
		{
			textSP[chan].Text = m_JalreRo.FormatData(chan, JalreRo.FORMAT.SP, m_fNewSP[chan], 0);
			textRR[chan].Text = m_JalreRo.FormatData(chan, JalreRo.FORMAT.RR, m_fRampRate[chan], 0);
			textDV[chan].Text = m_JalreRo.FormatData(chan, JalreRo.FORMAT.DEV, m_fDev[chan], 0);
		}

		private bool CanEdit()
		{
			if(m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
				return (int)m_JalreRo.m_CDS5AccessLevel > 0;
			return (int)m_JalreRo.m_AccessLevel > 0;
		}

		private void UpdateControls()
		{
			bool bEdit = CanEdit();
			int nPanelCount = 0;

			for(int iChan = 0; iChan < 4; iChan++)
			{
				bool bActive;
				switch(m_JalreRo.m_AIConfig[iChan].nType)
				{
					case (int)JalreRo.CH_TYPE.UNUSED:
						bActive = false;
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
						bActive = true;
						break;
				}

				if(bActive)
				{
					panelChannel[iChan].Left = 3 + nPanelCount * 179;
					nPanelCount++;
				}
				panelChannel[iChan].Visible = bActive;
				panelChannel[iChan].BackColor = this.BackColor;

				textSP[iChan].ReadOnly = !bEdit;
				textRR[iChan].ReadOnly = !bEdit;
				textDV[iChan].ReadOnly = !bEdit;
			}

			checkPTC.Enabled = bEdit && m_JalreRo.m_RTParams.ptcAvail && !checkHumidity.Checked;
			checkHumidity.Enabled = bEdit && m_JalreRo.m_RTParams.humAvail && !checkPTC.Checked && !checkAltitude.Checked;
			checkLowHum.Enabled = bEdit && m_JalreRo.m_RTParams.lowhumAvail && checkHumidity.Checked && !checkPTC.Checked && !checkAltitude.Checked;
			checkAltitude.Enabled = bEdit && m_JalreRo.m_RTParams.altAvail && !checkHumidity.Checked;
			checkPurge.Enabled = bEdit && m_JalreRo.m_RTParams.purgeAvail;

			textParamGroup.ReadOnly = !bEdit;
			listRefrig.Enabled = bEdit;
			listAux.Enabled = bEdit;
		}

		private void OnTimer_Data(object sender, EventArgs e)
		{
			if(this.Visible)
			{
				UpdateData();

				if(m_JalreRo.GetRunMode() != m_LastMode)
				{
					UpdateControls();
				}
				m_LastMode = m_JalreRo.GetRunMode();
			}
		}

		// live process value, active setpoint and throttle
		private void UpdateData()
		{
			for(byte iChan = 0; iChan < 4; iChan++)
			{
				if(m_JalreRo.GetPV(iChan) > Int16.MaxValue)
				{
					lblPV[iChan].Text = Lang.GetString("OPEN");
				}
				else
				{
					lblPV[iChan].Text = m_JalreRo.FormatData(iChan, JalreRo.FORMAT.PV);
				}
				lblSP[iChan].Text = Lang.GetString("SETPOINT") + ": " + m_JalreRo.FormatData(iChan, JalreRo.FORMAT.SP);
				lblTH[iChan].Text = Lang.GetString("THROTTLE") + ": " + m_JalreRo.FormatData(iChan, JalreRo.FORMAT.TH);
			}
		}

		private byte ChannelOf(object sender)
		{
			string name = ((Control)sender).Name;
			return (byte)(name[name.Length - 1] - '1');
		}

		// Opens the keypad for a loop's value; parse turns the entry into the stored unit and
		// the box shows it again in the display unit.
		private void EditValue(object sender, JalreRo.FORMAT format, float[] values)
		{
			if(((TextBox)sender).ReadOnly)
			{
				return;
			}
			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				listRefrig.Focus();

				byte iChan = ChannelOf(sender);
				if(Input.GetNumericInput((Control)sender, m_JalreRo))
				{
					values[iChan] = m_JalreRo.ParseData(iChan, format, ((Control)sender).Text);
				}
				LoadChannel(iChan);
				m_LastFocusControl = null;
			}
		}

		private void GotFocus_SP(object sender, EventArgs e)
		{
			EditValue(sender, JalreRo.FORMAT.SP, m_fNewSP);
		}

		private void GotFocus_RR(object sender, EventArgs e)
		{
			EditValue(sender, JalreRo.FORMAT.RR, m_fRampRate);
		}

		private void GotFocus_DV(object sender, EventArgs e)
		{
			EditValue(sender, JalreRo.FORMAT.DEV, m_fDev);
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
				listRefrig.Focus();

				if(Input.GetNumericInput(1, JalreRo.Config.MAX_PARAM_GROUPS, 0, (Control)sender, m_JalreRo))
				{
					int nParamGroup;
					try
					{
						nParamGroup = Int32.Parse(((Control)sender).Text);
					}
					catch
					{
						nParamGroup = 1;
					}
					m_ParamGroup = (byte)(nParamGroup - 1);
				}
				textParamGroup.Text = (m_ParamGroup + 1).ToString();
				m_LastFocusControl = null;
			}
		}

		private void OnClick_Options(object sender, EventArgs e)
		{
			switch(((MZCheckBox)sender).Name)
			{
				case "checkPTC":
					m_bPTC = checkPTC.Checked;
					break;
				case "checkHumidity":
					m_bHumidity = checkHumidity.Checked;
					if(!m_bHumidity)
					{
						m_bLowHumidity = false;
						checkLowHum.Checked = false;
					}
					break;
				case "checkLowHum":
					m_bLowHumidity = checkLowHum.Checked;
					break;
				case "checkAltitude":
					m_bAltitude = checkAltitude.Checked;
					break;
				case "checkPurge":
					m_bPurge = checkPurge.Checked;
					break;
			}
			UpdateControls();
		}

		private void OnChange_RefrigMode(object sender, EventArgs e)
		{
			if(m_bLoading || listRefrig.SelectedIndex < 0)
				return;

			m_RefrigMode = (byte)listRefrig.SelectedIndex;
		}

		private void OnChanged_AuxList(object sender, ListChangedEventArgs e)
		{
			if(!m_bLoading && e.ChangeType == ListChangedType.SelChanged && e.ChangedItem != null)
			{
				m_bAux[e.ChangedItem.Data] = e.ChangedItem.Selected;
			}
		}

		// A computer I/O command changed the manual-mode parameters: reload what it changed
		// (param is the 0-based loop for SETPOINT and RAMP).
		public void UpdateScreen(MANMODE_MSG msg, int param)
		{
			switch(msg)
			{
				case MANMODE_MSG.SETPOINT:
				case MANMODE_MSG.RAMP:
					if(param >= 0 && param < 4)
					{
						LoadChannelParams(param);
					}
					break;
				case MANMODE_MSG.OPTIONS:
					LoadOptionParams();
					break;
				case MANMODE_MSG.PARAMGROUP:
					m_ParamGroup = m_JalreRo.m_ManModeOptions.paramGroup;
					break;
				default:
					LoadParams();
					break;
			}

			if(this.Visible)
			{
				LoadScreen();
			}
		}
	}
}

/*
 * Pick-one-of-a-list dialog of the configuration screens. The caller names the setting
 * (sender token) in SetupOptions together with the text its button shows now; the dialog lists
 * that setting's choices with the current one selected, and after OK SetConfigSender returns
 * the chosen position. A choice's position is the value the caller stores, so each list below
 * is in the order of the caller's switch on the returned value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex
{
	public class DeepConfigOptions : CenteredForm
	{
		private System.ComponentModel.IContainer components = null;
		private ListBox listOptions;
		private Button buOK;
		private Button buCancel;
		private MainForm m_MainForm;
		private string m_strSender = "";

		public DeepConfigOptions(MainForm main)
		{
			m_MainForm = main;
			InitializeComponent();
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
			this.listOptions = new ListBox();
			this.buOK = new Button();
			this.buCancel = new Button();
			this.SuspendLayout();
			// 
			// listOptions
			// 
			this.listOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listOptions.Font = new Font("Tahoma", 14F, FontStyle.Regular);
			this.listOptions.IntegralHeight = false;
			this.listOptions.Location = new Point(8, 8);
			this.listOptions.Name = "listOptions";
			this.listOptions.Size = new Size(284, 190);
			this.listOptions.TabIndex = 0;
			this.listOptions.DoubleClick += new EventHandler(this.buOK_Click);
			// 
			// buOK
			// 
			this.buOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buOK.BackColor = Color.WhiteSmoke;
			this.buOK.Location = new Point(106, 206);
			this.buOK.Name = "buOK";
			this.buOK.Size = new Size(90, 40);
			this.buOK.TabIndex = 1;
			this.buOK.Text = Lang.GetString("OK");
			this.buOK.Click += new EventHandler(this.buOK_Click);
			// 
			// buCancel
			// 
			this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buCancel.BackColor = Color.WhiteSmoke;
			this.buCancel.DialogResult = DialogResult.Cancel;
			this.buCancel.Location = new Point(202, 206);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new Size(90, 40);
			this.buCancel.TabIndex = 2;
			this.buCancel.Text = Lang.GetString("CANCEL");
			// 
			// DeepConfigOptions
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.SteelBlue;
			this.CancelButton = this.buCancel;
			this.ClientSize = new Size(300, 254);
			this.ControlBox = false;
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buOK);
			this.Controls.Add(this.listOptions);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DeepConfigOptions";
			this.ResumeLayout(false);
		}
		#endregion

		// sender: the setting; bSpecial, bAlt, bSystem, bChannels: the variants some callers
		// ask for (they do not change the list); index: the caller's row; current: its button text.
		public void SetupOptions(string sender, bool bSpecial, bool bAlt, int index, string current, bool bSystem, bool bChannels)
		{
			m_strSender = sender;
			listOptions.Items.Clear();
			listOptions.Items.AddRange(GetOptions(sender));

			listOptions.SelectedIndex = listOptions.Items.Count > 0 ? 0 : -1;
			for (int i = 0; i < listOptions.Items.Count; i++)
			{
				if ((string)listOptions.Items[i] == current)
				{
					listOptions.SelectedIndex = i;
					break;
				}
			}
		}

		// the position of the choice made for sender
		public int SetConfigSender(string sender)
		{
			return (sender == m_strSender) ? listOptions.SelectedIndex : -1;
		}

		private void buOK_Click(object sender, EventArgs e)
		{
			if (listOptions.SelectedIndex >= 0)
			{
				DialogResult = DialogResult.OK;
			}
		}

		private static string[] Strings(params string[] ids)
		{
			string[] texts = new string[ids.Length];
			for (int i = 0; i < ids.Length; i++)
			{
				texts[i] = Lang.GetString(ids[i]);
			}
			return texts;
		}

		private static string[] Numbered(string format, int first, int count)
		{
			string[] texts = new string[count];
			for (int i = 0; i < count; i++)
			{
				texts[i] = Lang.GetString(string.Format(format, first + i));
			}
			return texts;
		}

		private static string[] Numbers(int first, int count)
		{
			string[] texts = new string[count];
			for (int i = 0; i < count; i++)
			{
				texts[i] = (first + i).ToString();
			}
			return texts;
		}

		// 0 unused, 1-36 analog inputs, 37-52 refrigeration pressures (four per system),
		// 53 digital input, 54-56 run/stop/hold, 57 PLC event, 58 refrigeration mode
		private string[] Channels(bool bRefrigMode)
		{
			JalreRo.Config cfg = m_MainForm.m_TickLoop.m_JalreRo;
			List<string> texts = new List<string>();
			texts.Add(Lang.GetString("UNUSED"));
			for (int ch = 1; ch < 37; ch++)
			{
				texts.Add(cfg.m_AIConfig[ch - 1].name);
			}
			string[] refrig = new string[] { "RFGX_HS_SP", "RFGX_HS_DP", "RFGX_LS_SP", "RFGX_LS_DP" };
			for (int ch = 37; ch < 53; ch++)
			{
				texts.Add(string.Format(Lang.GetString(refrig[(ch - 37) % 4]), (ch - 37) / 4));
			}
			texts.AddRange(Strings("DIGITAL_INPUT", "RUN_MODE", "STOP_MODE", "HOLD_MODE", "PLC_EVENT"));
			if (bRefrigMode)
			{
				texts.Add(Lang.GetString("REFRIG_MODE"));
			}
			return texts.ToArray();
		}

		private string[] AIChannelNames(int count)
		{
			JalreRo.Config cfg = m_MainForm.m_TickLoop.m_JalreRo;
			string[] texts = new string[count];
			for (int i = 0; i < count; i++)
			{
				texts[i] = cfg.m_AIConfig[i].name;
			}
			return texts;
		}

		private string[] GetOptions(string sender)
		{
			switch (sender)
			{
				case "AI_CTRL_MODE":		return Strings("HEAT_ONLY", "COOL_ONLY", "HEAT_COOL");
				case "AI_PTC_STATUS":		return Strings("NONE", "AIR", "LOAD", "HUM");
				case "AI_RESOLUTION":		return Numbers(0, 4);
				case "AI_AVG_FACT":			return Numbers(0, 6);
				case "AI_SRC_INPUT":		return Numbers(1, 8);
				case "AI_SRC_CM":
				{
					List<string> texts = new List<string>(Numbers(0, 4));
					texts.AddRange(Strings("COM1", "COM2", "COM3", "COM4", "USB_TC", "USB_IO"));
					return texts.ToArray();
				}
				case "AI_REF_PV":			return Numbered("PROCESS_VARIABLE{0}", 1, 4);
				case "AI_SIGNAL_TYPE":		return Numbered("SIGNAL_TYPES{0}", 1, 5);
				case "AI_TYPE":
					return Strings("UNUSED", "TEMPERATURE", "RH_WB_DB", "RH_LINEAR", "RH_TEMP_COMP", "LINEAR",
						"ALTITUDE_KFT", "VIBRATION", "SCALED_LINEAR", "ALTITUDE_LINEAR", "TEMP_AVERAGE",
						"HUMIDITY_RATIO", "DEW_POINT", "TRANSDUCER", "DIFFERENTIAL", "RFG_PSI");
				case "SE_CHANNEL":			return Channels(true);
				case "SETUP_CHANNEL":		return Channels(false);
				case "VARIABLE":
				case "SETUP_SYS_EVENT_VAR":
					return Strings("PROCESS_VARIABLE", "SET_POINT", "THROTTLE", "DEVIATION", "HUMIDITY_RATIO");
				case "LOGIC":
				case "SETUP_SYS_EVENT_LOGIC":
					return Strings("RANGE", "POINT", "DUTY_CYCLE", "REPEAT_CYCLE");
				case "DO_TYPE":
					return Strings("UNUSED", "EXTENDED", "ALARM", "SYSTEM_EVENT", "SYSTEM_ENABLE", "AUX_EVENT",
						"MACH_CONTROL", "TIME_PROP");
				case "DO_ALARM":			return Numbered("DO_ALARM{0}", 0, 7);
				case "PLC_LOGIC":			return Strings("PLC_LOGIC", "PLC_LOGIC1");
				case "DI_LOGIC":
				case "DI_LOGIC2":
					return new string[] { Lang.GetString("DI_LOGIC0"), Lang.GetString("DI_LOGIC1"),
						"- " + Lang.GetString("EDGE"), "+ " + Lang.GetString("EDGE") };
				case "DI_TYPE":				return Numbered("DI_TYPES{0}", 0, 21);
				case "PLC_TYPE":
				{
					List<string> texts = new List<string>(Strings("PLC_TYPES"));
					texts.AddRange(Numbered("PLC_TYPES{0}", 1, 6));
					return texts.ToArray();
				}
				case "PLC_BOOL":			return Strings("PLC_BOOLEAN", "PLC_BOOLEAN1");
				case "AO_VARIABLE":
				{
					List<string> texts = new List<string>(Strings("AO_VARIABLES"));
					texts.AddRange(Numbered("AO_VARIABLES{0}", 1, 3));
					return texts.ToArray();
				}
				case "AO_CHANNEL":			return AIChannelNames(m_MainForm.m_TickLoop.m_JalreRo.m_AIConfig.Length);
				case "AO_SIGNAL_TYPE":		return Strings("VOLTAGE", "CURRENT");
				case "COOLING_MODE":		return Strings("CUSTOM", "SPD", "SL", "SL_R23");
				case "CM":
				case "BOOST_CM":			return Strings("radioCM0", "radioCM1", "radioCM2", "radioCM3");
				case "REFRIG_MODE":			return Strings("STANDARD", "THERMOTRIMMER", "INDEPENDENT", "IDS_CASCADE");
				case "SETUP_TYPE":
					return Strings("UNUSED", "CALENDAR", "DIGITAL_INPUT", "SYS_RUN_TIME", "DIGITAL_OUTPUT");
				case "MSG_SYSTEM":
				{
					// three refrigeration systems, then the analog inputs (value - 3)
					List<string> texts = new List<string>(Numbered("SERV_MSG_SYSTEM{0}", 1, 3));
					texts.AddRange(AIChannelNames(m_MainForm.m_TickLoop.m_JalreRo.m_AIConfig.Length));
					return texts.ToArray();
				}
				case "SETUP_RECOVER_MODE":	return Strings("STOP_MODE", "HOLD_MODE", "RUN_MODE", "RESTART_MODE");
				case "SETUP_TEMP_RECOVER":	return Strings("CELSIUS", "FAHRENHEIT");
				case "SETUP_LANGUAGE":		return Strings("ENGLISH", "FRENCH", "RUSSIAN");
				case "THERM_AA_TYPE":		return Strings("LINEAR", "RH_TEMP_COMP", "ALTITUDE", "VIBRATION");
				case "THERM_MAX_FREQ":		return new string[] { "1000", "2000", "5000", "10000", "20000" };
				case "THERM_RESET":			return new string[] { "Man.", "Auto." };
				default:					return new string[0];
			}
		}
	}
}

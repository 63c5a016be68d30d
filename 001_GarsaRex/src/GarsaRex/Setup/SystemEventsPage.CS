using System;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
using JalreRo;

namespace GarsaRex.Setup
{
	public class SystemEventsPage : TabControlExtremePage
	{
		private object m_LastFocusControl = null;
		private bool bLoading = false;
		private MainForm m_MainForm;
		private int msg_SysEventVar;
		private int msg_SysEventLogic;
		private int msg_SysEventChannel;
		private System.ComponentModel.IContainer components;
		private Label lblSE4;
		private TextBox textSEHigh4;
		private TextBox textSELow4;
		private Label lblSE3;
		private TextBox textSEHigh3;
		private TextBox textSELow3;
		private Label lblSE2;
		private TextBox textSEHigh2;
		private TextBox textSELow2;
		private Label lblHigh;
		private Label lblLow;
		private Label lblLogic;
		private Label lblVariable;
		private Label lblChannel;
		private Label lblSE1;
		private TextBox textSEHigh1;
		private TextBox textSELow1;
		private Button btnVariable4;
		private Button btnVariable3;
		private Button btnVariable2;
		private Button btnVariable1;
		private Button btnChannel1;
		private Button btnChannel2;
		private Button btnChannel3;
		private Button btnChannel4;
		private Button btnLogic1;
		private Button btnLogic2;
		private Button btnLogic3;
		private Button btnLogic4;
		private Collection<Button> btnMsgSysEventChannel = new Collection<Button>();
		private Collection<Button> btnMsgSysEventVar = new Collection<Button>();
		private Collection<Button> btnMsgSysEventLogic = new Collection<Button>();
		private Collection<TextBox> textLow = new Collection<TextBox>();
		private Collection<TextBox> textHigh = new Collection<TextBox>();
		private int[] tempMsgSysEventVar = new int[4];
		private int[] tempMsgSysEventLogic = new int[4];
		private int[] tempMsgSysEventChannel = new int[4];

		public SystemEventsPage(JalreRo.Config jalrero, MainForm main): base(jalrero)
		{
			m_MainForm = main;
			InitializeComponent();
			LocalizeText();
			InitControlCollections();
		}

		void InitControlCollections()
		{
			btnMsgSysEventChannel.Add(this.btnChannel1);
			btnMsgSysEventChannel.Add(this.btnChannel2);
			btnMsgSysEventChannel.Add(this.btnChannel3);
			btnMsgSysEventChannel.Add(this.btnChannel4);

			btnMsgSysEventVar.Add(this.btnVariable1);
			btnMsgSysEventVar.Add(this.btnVariable2);
			btnMsgSysEventVar.Add(this.btnVariable3);
			btnMsgSysEventVar.Add(this.btnVariable4);

			btnMsgSysEventLogic.Add(this.btnLogic1);
			btnMsgSysEventLogic.Add(this.btnLogic2);
			btnMsgSysEventLogic.Add(this.btnLogic3);
			btnMsgSysEventLogic.Add(this.btnLogic4);

			textLow.Add(this.textSELow1);
			textLow.Add(this.textSELow2);
			textLow.Add(this.textSELow3);
			textLow.Add(this.textSELow4);

			textHigh.Add(this.textSEHigh1);
			textHigh.Add(this.textSEHigh2);
			textHigh.Add(this.textSEHigh3);
			textHigh.Add(this.textSEHigh4);
		}

		public override void LoadData()
		{
			bLoading = true;

			for(int i=0; i<btnMsgSysEventChannel.Count; i++)
			{
				// Make a copy to set if is changed
				tempMsgSysEventChannel[i] = (int)m_JalreRo.m_SysEvents[i].channel;
				tempMsgSysEventLogic[i] = (int)m_JalreRo.m_SysEvents[i].logic;
				tempMsgSysEventVar[i] = (int)m_JalreRo.m_SysEvents[i].variable;

				TranslateToComboIdx(tempMsgSysEventChannel[i], i);

				switch (m_JalreRo.m_SysEvents[i].variable)
				{
				case 0:
					btnMsgSysEventVar[i].Text = Lang.GetString("PROCESS_VARIABLE");
					break;
				case 1:
					btnMsgSysEventVar[i].Text = Lang.GetString("SET_POINT");
					break;
				case 2:
					btnMsgSysEventVar[i].Text = Lang.GetString("THROTTLE");
					break;
				case 3:
					btnMsgSysEventVar[i].Text = Lang.GetString("DEVIATION");
					break;
				case 4:
					btnMsgSysEventVar[i].Text = Lang.GetString("HUMIDITY_RATIO");
					break;
				}

				switch (m_JalreRo.m_SysEvents[i].logic)
				{
				case 0:
					btnMsgSysEventLogic[i].Text = Lang.GetString("RANGE");
					break;
				case 1:
					btnMsgSysEventLogic[i].Text = Lang.GetString("POINT");
					break;
				case 2:
					btnMsgSysEventLogic[i].Text = Lang.GetString("DUTY_CYCLE");
					break;
				case 3:
					btnMsgSysEventLogic[i].Text = Lang.GetString("REPEAT_CYCLE");
					break;
				}

				textLow[i].Text = m_JalreRo.m_SysEvents[i].lowlim.ToString();;
				textHigh[i].Text = m_JalreRo.m_SysEvents[i].highlim.ToString();
			}

			bLoading = false;
			base.LoadData();
		}

		public override bool SaveData()
		{
			try
			{
				for(int i=0; i< btnMsgSysEventChannel.Count; i++)
				{
					m_JalreRo.m_SysEvents[i].channel = (byte)tempMsgSysEventChannel[i];
					m_JalreRo.m_SysEvents[i].variable = (byte)tempMsgSysEventVar[i];
					m_JalreRo.m_SysEvents[i].logic = (byte)tempMsgSysEventLogic[i];
					m_JalreRo.m_SysEvents[i].lowlim  = Lang.ParseFloat(textLow[i].Text);
					m_JalreRo.m_SysEvents[i].highlim = Lang.ParseFloat(textHigh[i].Text);
				}

			}
			catch
			{
				MsgBox.Show("SaveSEConfig() Error!");
			}
			base.SaveData();
			return true;
		}

		int TranslateToComboIdx(int ch, int i)
		{
			int result = 0;

			if (ch == 0)
			{
				btnMsgSysEventChannel[i].Text = Lang.GetString("UNUSED");
			}
			else if ((ch > 0) && (ch < 37))
			{
				btnMsgSysEventChannel[i].Text = (new ComboData(ch, m_JalreRo.m_AIConfig[ch-1].name)).ToString();
			}
			else if ((ch == 37) || (ch == 41) || (ch == 45) || (ch == 49))
			{
				btnMsgSysEventChannel[i].Text = Lang.GetString("RFGX_HS_SP");
			}
			else if ((ch == 38) || (ch == 42) || (ch == 46) || (ch == 50))
			{
				btnMsgSysEventChannel[i].Text = Lang.GetString("RFGX_HS_DP");
			}
			else if ((ch == 39) || (ch == 43) || (ch == 47) || (ch == 51))
			{
				btnMsgSysEventChannel[i].Text = Lang.GetString("RFGX_LS_SP");
			}
			else if ((ch == 40) || (ch == 44) || (ch == 48) || (ch == 52))
			{
				btnMsgSysEventChannel[i].Text = Lang.GetString("RFGX_LS_DP");
			}
			else if (ch == 53)
			{
				btnMsgSysEventChannel[i].Text = Lang.GetString("DIGITAL_INPUT");
			}
			else if (ch == 54)
			{
				btnMsgSysEventChannel[i].Text = Lang.GetString("RUN_MODE");
			}
			else if (ch == 55)
			{
				btnMsgSysEventChannel[i].Text = Lang.GetString("STOP_MODE");
			}
			else if (ch == 56)
			{
				btnMsgSysEventChannel[i].Text = Lang.GetString("HOLD_MODE");
			}
			else if (ch == 57)
			{
				btnMsgSysEventChannel[i].Text = Lang.GetString("PLC_EVENT");
			}

			if (result == -1)
				result = 0;

			return result;
		}

		int TranslateFromComboIdx(int i)
		{
			return m_JalreRo.m_SysEvents[msg_SysEventChannel].channel;
		}

		public override void OnSetActive()
		{
			base.OnSetActive();
			Program.GetMainForm().EnableOpenButton(false);
			Program.GetMainForm().EnableSaveAsButton(false);
			UpdateControls();
		}

		public override void OnUpdate() 
		{
			UpdateControls(); 
			base.OnUpdate();
		}

		void UpdateControls()
		{
			bool userIsAdmin;

			if(m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
				userIsAdmin = (byte)m_JalreRo.m_CDS5AccessLevel >= 2;
			else
				userIsAdmin = (byte)m_JalreRo.m_AccessLevel >= 4;

			for(int i =0; i < 4; i++)
			{
				btnMsgSysEventChannel[i].Enabled = userIsAdmin;

				if((tempMsgSysEventChannel[i] == 0) || (tempMsgSysEventChannel[i] == 54) || (tempMsgSysEventChannel[i] == 55) || (tempMsgSysEventChannel[i] == 56))  //None, RUN, STOP, HOLD
				{
					btnMsgSysEventVar[i].Enabled = false;
					btnMsgSysEventLogic[i].Enabled = false;
					textLow[i].Enabled = false;
					textHigh[i].Enabled = false;
				}
				else if (tempMsgSysEventChannel[i] < 13)  //phys channel
				{
					btnMsgSysEventVar[i].Enabled = userIsAdmin;
					btnMsgSysEventLogic[i].Enabled = userIsAdmin;
					textLow[i].Enabled = userIsAdmin;
					textHigh[i].Enabled = userIsAdmin;
				}
				else if (tempMsgSysEventChannel[i] < 37)  //vchan
				{
					btnMsgSysEventVar[i].Enabled = false;
					btnMsgSysEventLogic[i].Enabled = userIsAdmin;
					textLow[i].Enabled = userIsAdmin;
					textHigh[i].Enabled = userIsAdmin;
				}
				else if ((tempMsgSysEventChannel[i] >= 37) && (tempMsgSysEventChannel[i] <= 52))  //RFGX
				{
					btnMsgSysEventVar[i].Enabled = false;
					btnMsgSysEventLogic[i].Enabled = userIsAdmin;
					textLow[i].Enabled = userIsAdmin;
					textHigh[i].Enabled = userIsAdmin;
				}
				else if (tempMsgSysEventChannel[i] == 53) //DIGITAL_IN
				{
					btnMsgSysEventVar[i].Enabled = false;
					btnMsgSysEventLogic[i].Enabled = false;
					textLow[i].Enabled = userIsAdmin;
					textHigh[i].Enabled = userIsAdmin;
				}
				else if (tempMsgSysEventChannel[i] == 57) //PLC
				{
					btnMsgSysEventVar[i].Enabled = false;
					btnMsgSysEventLogic[i].Enabled = false;
					textLow[i].Enabled = false;
					textHigh[i].Enabled = userIsAdmin;
				}
			}
		}

		void Setup_OnChangeChannelClick(object sender, EventArgs e)
		{
			string sender1 = "SETUP_CHANNEL";
			DeepConfigOptions dlg = new DeepConfigOptions(m_MainForm);
			dlg.Text = Lang.GetString("lblChannel");
			Button button = sender as Button;
			int index = int.Parse(button.Name.Substring(10))-1;
			dlg.SetupOptions(sender1, false, false, index, button.Text, false, true);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				msg_SysEventChannel = dlg.SetConfigSender(sender1); 
				
				// save selection to parrallel structure, controls updated at save
				tempMsgSysEventChannel[index] = msg_SysEventChannel;
				TranslateToComboIdx(tempMsgSysEventChannel[index], index);
			}

			if(bLoading == true)
				return;

			UpdateControls();
			ConfigChanged = true;
		}

		void OnChange_Channel(object sender, EventArgs e)
		{
			if(bLoading == true)
				return;

			UpdateControls();
			ConfigChanged = true;
		}

		void SysEvent_OnVariableSelChange(object sender, EventArgs e)
		{
			string sender1 = "SETUP_SYS_EVENT_VAR";
			DeepConfigOptions dlg = new DeepConfigOptions(m_MainForm);
			dlg.Text = Lang.GetString("lblVariable");
			Button button = sender as Button;
			int i = int.Parse(button.Name.Substring(11))-1;
			dlg.SetupOptions(sender1, false, false, 1, button.Text, false, false);
			dlg.Size = new Size(380,338);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				msg_SysEventVar = dlg.SetConfigSender(sender1); 
				// save selection to parrallel structure, controls updated at save
				for (int j = 0; j < btnMsgSysEventVar.Count; j++)
				{
					if (j == i)
					{
						tempMsgSysEventVar[j] = msg_SysEventVar;
					}
				}

				switch (msg_SysEventVar)
				{
					case 0 : button.Text = Lang.GetString("PROCESS_VARIABLE"); break;
					case 1 : button.Text = Lang.GetString("SET_POINT"); break;
					case 2 : button.Text = Lang.GetString("THROTTLE"); break;
					case 3 : button.Text = Lang.GetString("DEVIATION"); break;
					case 4 : button.Text = Lang.GetString("HUMIDITY_RATIO"); break;
				}
			}

			if(bLoading == true)
				return;

			ConfigChanged = true;
		}

		void SysEvent_OnLogicSelChange(object sender, EventArgs e)
		{
			string sender1 = "SETUP_SYS_EVENT_LOGIC";
			DeepConfigOptions dlg = new DeepConfigOptions(m_MainForm);
			Button button = sender as Button;
			int i = int.Parse(button.Name.Substring(8))-1;
			dlg.SetupOptions(sender1, false, false, 1, button.Text, false, false);
			dlg.Size = new Size(380,338);
			dlg.Text = Lang.GetString("LOGIC");

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				msg_SysEventLogic = dlg.SetConfigSender(sender1); 
				// save selection to parrallel structure, controls updated at save
				for (int j = 0; j < btnMsgSysEventLogic.Count; j++)
				{
					if (j == i)
					{
						tempMsgSysEventLogic[j] = msg_SysEventLogic;
					}
				}

				switch (msg_SysEventLogic)
				{
					case 0 : button.Text = Lang.GetString("RANGE"); break;
					case 1 : button.Text = Lang.GetString("POINT"); break;
					case 2 : button.Text = Lang.GetString("DUTY_CYCLE"); break;
					case 3 : button.Text = Lang.GetString("REPEAT_CYCLE"); break;
				}
			}

			if(bLoading == true)
				return;

			ConfigChanged = true;
		}

		void OnChange(object sender, EventArgs e)
		{
			if(bLoading == true)
				return;

			ConfigChanged = true;
		}


		private void GotFocus_Text(object sender, EventArgs e)
		{
			if(m_LastFocusControl != sender)
			{
				//Activate the form to hold the control being modified
				m_LastFocusControl = sender;
				
				TextBox t = (TextBox)sender;
				t.Parent.Focus();
				
				if( Input.GetNumericInput((Control)sender, m_JalreRo) )
					ConfigChanged = true;
				
				m_LastFocusControl = null;
				return;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSE4 = new Label();
			this.textSEHigh4 = new TextBox();
			this.textSELow4 = new TextBox();
			this.lblSE3 = new Label();
			this.textSEHigh3 = new TextBox();
			this.textSELow3 = new TextBox();
			this.lblSE2 = new Label();
			this.textSEHigh2 = new TextBox();
			this.textSELow2 = new TextBox();
			this.lblHigh = new Label();
			this.lblLow = new Label();
			this.lblLogic = new Label();
			this.lblVariable = new Label();
			this.lblChannel = new Label();
			this.lblSE1 = new Label();
			this.textSEHigh1 = new TextBox();
			this.textSELow1 = new TextBox();
			this.btnVariable4 = new Button();
			this.btnVariable3 = new Button();
			this.btnVariable2 = new Button();
			this.btnVariable1 = new Button();
			this.btnChannel1 = new Button();
			this.btnChannel2 = new Button();
			this.btnChannel3 = new Button();
			this.btnChannel4 = new Button();
			this.btnLogic1 = new Button();
			this.btnLogic2 = new Button();
			this.btnLogic3 = new Button();
			this.btnLogic4 = new Button();
			this.SuspendLayout();
			// 
			// lblSE4
			// 
			this.lblSE4.Font = new Font("Tahoma", 11F, FontStyle.Regular);
			this.lblSE4.Location = new Point(18, 145);
			this.lblSE4.Name = "lblSE4";
			this.lblSE4.Size = new Size(32, 20);
			this.lblSE4.Text = "4";
			this.lblSE4.TextAlign = ContentAlignment.TopRight;
			// 
			// textSEHigh4
			// 
			this.textSEHigh4.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.textSEHigh4.Location = new Point(618, 143);
			this.textSEHigh4.Name = "textSEHigh4";
			this.textSEHigh4.Size = new Size(60, 26);
			this.textSEHigh4.TabIndex = 62;
			this.textSEHigh4.TabStop = false;
			this.textSEHigh4.GotFocus += new EventHandler(GotFocus_Text);
			// 
			// textSELow4
			// 
			this.textSELow4.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.textSELow4.Location = new Point(528, 143);
			this.textSELow4.Name = "textSELow4";
			this.textSELow4.Size = new Size(60, 26);
			this.textSELow4.TabIndex = 61;
			this.textSELow4.TabStop = false;
			this.textSELow4.GotFocus += new EventHandler(GotFocus_Text);
			// 
			// lblSE3
			// 
			this.lblSE3.Font = new Font("Tahoma", 11F, FontStyle.Regular);
			this.lblSE3.Location = new Point(18, 116);
			this.lblSE3.Name = "lblSE3";
			this.lblSE3.Size = new Size(32, 20);
			this.lblSE3.Text = "3";
			this.lblSE3.TextAlign = ContentAlignment.TopRight;
			// 
			// textSEHigh3
			// 
			this.textSEHigh3.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.textSEHigh3.Location = new Point(618, 114);
			this.textSEHigh3.Name = "textSEHigh3";
			this.textSEHigh3.Size = new Size(60, 26);
			this.textSEHigh3.TabIndex = 57;
			this.textSEHigh3.TabStop = false;
			this.textSEHigh3.GotFocus += new EventHandler(GotFocus_Text);
			// 
			// textSELow3
			// 
			this.textSELow3.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.textSELow3.Location = new Point(528, 114);
			this.textSELow3.Name = "textSELow3";
			this.textSELow3.Size = new Size(60, 26);
			this.textSELow3.TabIndex = 56;
			this.textSELow3.TabStop = false;
			this.textSELow3.GotFocus += new EventHandler(GotFocus_Text);
			// 
			// lblSE2
			// 
			this.lblSE2.Font = new Font("Tahoma", 11F, FontStyle.Regular);
			this.lblSE2.Location = new Point(18, 87);
			this.lblSE2.Name = "lblSE2";
			this.lblSE2.Size = new Size(32, 20);
			this.lblSE2.Text = "2";
			this.lblSE2.TextAlign = ContentAlignment.TopRight;
			// 
			// textSEHigh2
			// 
			this.textSEHigh2.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.textSEHigh2.Location = new Point(618, 85);
			this.textSEHigh2.Name = "textSEHigh2";
			this.textSEHigh2.Size = new Size(60, 26);
			this.textSEHigh2.TabIndex = 52;
			this.textSEHigh2.TabStop = false;
			this.textSEHigh2.GotFocus += new EventHandler(GotFocus_Text);
			// 
			// textSELow2
			// 
			this.textSELow2.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.textSELow2.Location = new Point(528, 85);
			this.textSELow2.Name = "textSELow2";
			this.textSELow2.Size = new Size(60, 26);
			this.textSELow2.TabIndex = 51;
			this.textSELow2.TabStop = false;
			this.textSELow2.GotFocus += new EventHandler(GotFocus_Text);
			// 
			// lblHigh
			// 
			this.lblHigh.Font = new Font("Tahoma", 11F, FontStyle.Regular);
			this.lblHigh.Location = new Point(615, 33);
			this.lblHigh.Name = "lblHigh";
			this.lblHigh.Size = new Size(84, 20);
			this.lblHigh.Text = "High/On";
			// 
			// lblLow
			// 
			this.lblLow.Font = new Font("Tahoma", 11F, FontStyle.Regular);
			this.lblLow.Location = new Point(524, 33);
			this.lblLow.Name = "lblLow";
			this.lblLow.Size = new Size(73, 20);
			this.lblLow.Text = "Low/Off";
			// 
			// lblLogic
			// 
			this.lblLogic.Font = new Font("Tahoma", 11F, FontStyle.Regular);
			this.lblLogic.Location = new Point(398, 33);
			this.lblLogic.Name = "lblLogic";
			this.lblLogic.Size = new Size(100, 20);
			this.lblLogic.Text = "Logic";
			this.lblLogic.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblVariable
			// 
			this.lblVariable.Font = new Font("Tahoma", 11F, FontStyle.Regular);
			this.lblVariable.Location = new Point(220, 33);
			this.lblVariable.Name = "lblVariable";
			this.lblVariable.Size = new Size(149, 20);
			this.lblVariable.Text = "Variable";
			this.lblVariable.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblChannel
			// 
			this.lblChannel.Font = new Font("Tahoma", 11F, FontStyle.Regular);
			this.lblChannel.Location = new Point(60, 33);
			this.lblChannel.Name = "lblChannel";
			this.lblChannel.Size = new Size(130, 20);
			this.lblChannel.Text = "Channel";
			this.lblChannel.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblSE1
			// 
			this.lblSE1.Font = new Font("Tahoma", 11F, FontStyle.Regular);
			this.lblSE1.Location = new Point(18, 58);
			this.lblSE1.Name = "lblSE1";
			this.lblSE1.Size = new Size(32, 20);
			this.lblSE1.Text = "1";
			this.lblSE1.TextAlign = ContentAlignment.TopRight;
			// 
			// textSEHigh1
			// 
			this.textSEHigh1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.textSEHigh1.Location = new Point(618, 56);
			this.textSEHigh1.Name = "textSEHigh1";
			this.textSEHigh1.Size = new Size(60, 26);
			this.textSEHigh1.TabIndex = 47;
			this.textSEHigh1.TabStop = false;
			this.textSEHigh1.GotFocus += new EventHandler(GotFocus_Text);
			// 
			// textSELow1
			// 
			this.textSELow1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.textSELow1.Location = new Point(528, 56);
			this.textSELow1.Name = "textSELow1";
			this.textSELow1.Size = new Size(60, 26);
			this.textSELow1.TabIndex = 46;
			this.textSELow1.TabStop = false;
			this.textSELow1.GotFocus += new EventHandler(GotFocus_Text);
			// 
			// btnVariable4
			// 
			this.btnVariable4.Location = new Point(220, 143);
			this.btnVariable4.Name = "btnVariable4";
			this.btnVariable4.Size = new Size(149, 26);
			this.btnVariable4.TabIndex = 74;
			this.btnVariable4.Click += new EventHandler(SysEvent_OnVariableSelChange);
			// 
			// btnVariable3
			// 
			this.btnVariable3.Location = new Point(220, 114);
			this.btnVariable3.Name = "btnVariable3";
			this.btnVariable3.Size = new Size(149, 26);
			this.btnVariable3.TabIndex = 73;
			this.btnVariable3.Click += new EventHandler(SysEvent_OnVariableSelChange);
			// 
			// btnVariable2
			// 
			this.btnVariable2.Location = new Point(220, 85);
			this.btnVariable2.Name = "btnVariable2";
			this.btnVariable2.Size = new Size(149, 26);
			this.btnVariable2.TabIndex = 72;
			this.btnVariable2.Click += new EventHandler(SysEvent_OnVariableSelChange);
			// 
			// btnVariable1
			// 
			this.btnVariable1.Location = new Point(220, 56);
			this.btnVariable1.Name = "btnVariable1";
			this.btnVariable1.Size = new Size(149, 26);
			this.btnVariable1.TabIndex = 71;
			this.btnVariable1.Click += new EventHandler(SysEvent_OnVariableSelChange);
			// 
			// btnChannel1
			// 
			this.btnChannel1.Location = new Point(60, 56);
			this.btnChannel1.Name = "btnChannel1";
			this.btnChannel1.Size = new Size(130, 26);
			this.btnChannel1.TabIndex = 84;
			this.btnChannel1.Click += new EventHandler(Setup_OnChangeChannelClick);
			// 
			// btnChannel2
			// 
			this.btnChannel2.Location = new Point(60, 85);
			this.btnChannel2.Name = "btnChannel2";
			this.btnChannel2.Size = new Size(130, 26);
			this.btnChannel2.TabIndex = 85;
			this.btnChannel2.Click += new EventHandler(Setup_OnChangeChannelClick);
			// 
			// btnChannel3
			// 
			this.btnChannel3.Location = new Point(60, 114);
			this.btnChannel3.Name = "btnChannel3";
			this.btnChannel3.Size = new Size(130, 26);
			this.btnChannel3.TabIndex = 86;
			this.btnChannel3.Click += new EventHandler(Setup_OnChangeChannelClick);
			// 
			// btnChannel4
			// 
			this.btnChannel4.Location = new Point(60, 143);
			this.btnChannel4.Name = "btnChannel4";
			this.btnChannel4.Size = new Size(130, 26);
			this.btnChannel4.TabIndex = 87;
			this.btnChannel4.Click += new EventHandler(Setup_OnChangeChannelClick);
			// 
			// btnLogic1
			// 
			this.btnLogic1.Location = new Point(398, 56);
			this.btnLogic1.Name = "btnLogic1";
			this.btnLogic1.Size = new Size(100, 26);
			this.btnLogic1.TabIndex = 97;
			this.btnLogic1.Click += new EventHandler(SysEvent_OnLogicSelChange);
			// 
			// btnLogic2
			// 
			this.btnLogic2.Location = new Point(398, 85);
			this.btnLogic2.Name = "btnLogic2";
			this.btnLogic2.Size = new Size(100, 26);
			this.btnLogic2.TabIndex = 98;
			this.btnLogic2.Click += new EventHandler(SysEvent_OnLogicSelChange);
			// 
			// btnLogic3
			// 
			this.btnLogic3.Location = new Point(398, 114);
			this.btnLogic3.Name = "btnLogic3";
			this.btnLogic3.Size = new Size(100, 26);
			this.btnLogic3.TabIndex = 99;
			this.btnLogic3.Click += new EventHandler(SysEvent_OnLogicSelChange);
			// 
			// btnLogic4
			// 
			this.btnLogic4.Location = new Point(398, 143);
			this.btnLogic4.Name = "btnLogic4";
			this.btnLogic4.Size = new Size(100, 26);
			this.btnLogic4.TabIndex = 100;
			this.btnLogic4.Click += new EventHandler(SysEvent_OnLogicSelChange);
			// 
			// SystemEventsPage
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.btnLogic4);
			this.Controls.Add(this.btnLogic3);
			this.Controls.Add(this.btnLogic2);
			this.Controls.Add(this.btnLogic1);
			this.Controls.Add(this.btnChannel4);
			this.Controls.Add(this.btnChannel3);
			this.Controls.Add(this.btnChannel2);
			this.Controls.Add(this.btnChannel1);
			this.Controls.Add(this.btnVariable4);
			this.Controls.Add(this.btnVariable3);
			this.Controls.Add(this.btnVariable2);
			this.Controls.Add(this.btnVariable1);
			this.Controls.Add(this.lblSE4);
			this.Controls.Add(this.textSEHigh4);
			this.Controls.Add(this.textSELow4);
			this.Controls.Add(this.lblSE3);
			this.Controls.Add(this.textSEHigh3);
			this.Controls.Add(this.textSELow3);
			this.Controls.Add(this.lblSE2);
			this.Controls.Add(this.textSEHigh2);
			this.Controls.Add(this.textSELow2);
			this.Controls.Add(this.lblHigh);
			this.Controls.Add(this.lblLow);
			this.Controls.Add(this.lblLogic);
			this.Controls.Add(this.lblVariable);
			this.Controls.Add(this.lblChannel);
			this.Controls.Add(this.lblSE1);
			this.Controls.Add(this.textSEHigh1);
			this.Controls.Add(this.textSELow1);
			this.Name = "SystemEventsPage";
			this.Size = new Size(705, 338);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

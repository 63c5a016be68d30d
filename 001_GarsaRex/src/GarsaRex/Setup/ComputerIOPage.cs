/*
 * Setup page for the computer I/O interfaces held in jalreRo.m_CompIO: the TCP port, the
 * first serial port (RS232), the CM I/O port (RS232, GPIB or RS485 on the second serial line)
 * and the web server. SaveData writes the settings back and restarts the servers, which copy
 * their settings when they start (CIOManager.StartServer). The VNC check turns VNC on and off at once.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using GarsaRex.ComputerIO;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.Setup
{
	public class ComputerIOPage : TabControlExtremePage
	{
		private System.ComponentModel.IContainer components = null;
		private MainForm m_MainForm;
		private bool bLoading;
		private object m_LastFocusControl;

		private CheckBox checkTCPEnable;
		private TextBox textTCPPort;
		private ComboBox comboTCPTerm;
		private ComboBox comboTCPCompat;
		private CheckBox checkTCPAck;
		private CheckBox checkWebServer;

		private CheckBox check232Enable;
		private ComboBox combo232Baud;
		private ComboBox combo232Parity;
		private ComboBox combo232DataBits;
		private ComboBox combo232StopBits;
		private ComboBox combo232Term;
		private ComboBox combo232Compat;
		private CheckBox check232Ack;

		private CheckBox checkCMIOEnable;
		private ComboBox comboInterface;
		private ComboBox comboCMBaud;
		private ComboBox comboCMParity;
		private ComboBox comboCMDataBits;
		private ComboBox comboCMStopBits;
		private ComboBox comboCMTerm;
		private ComboBox comboCMCompat;
		private CheckBox checkCMAck;
		private TextBox textGPIBAddress;
		private TextBox textRS485Address;
		private CheckBox checkVNC;

		public ComputerIOPage(JalreRo.Config jalrero, MainForm main)
			: base(jalrero)
		{
			m_MainForm = main;
			InitializeComponent();
			InitLists();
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
			this.SuspendLayout();
			// TCP column
			NewHeader("lblTCP", "TCP/IP", 4);
			this.checkTCPEnable = NewCheck("checkTCPEnable", "Enabled", 4, 0);
			this.textTCPPort = NewText("textTCPPort", "Port:", 4, 1);
			this.comboTCPTerm = NewCombo("comboTCPTerm", "Terminator:", 4, 2);
			this.comboTCPCompat = NewCombo("comboTCPCompat", "Commands:", 4, 3);
			this.checkTCPAck = NewCheck("checkTCPAck", "Send Acknowledge", 4, 4);
			this.checkWebServer = NewCheck("checkWebServer", "Web Server", 4, 6);
			// RS232 column (first serial port)
			NewHeader("lbl232", "RS232", 244);
			this.check232Enable = NewCheck("check232Enable", "Enabled", 244, 0);
			this.combo232Baud = NewCombo("combo232Baud", "Baud Rate:", 244, 1);
			this.combo232Parity = NewCombo("combo232Parity", "Parity:", 244, 2);
			this.combo232DataBits = NewCombo("combo232DataBits", "Data Bits:", 244, 3);
			this.combo232StopBits = NewCombo("combo232StopBits", "Stop Bits:", 244, 4);
			this.combo232Term = NewCombo("combo232Term", "Terminator:", 244, 5);
			this.combo232Compat = NewCombo("combo232Compat", "Commands:", 244, 6);
			this.check232Ack = NewCheck("check232Ack", "Send Acknowledge", 244, 7);
			// CM I/O column (second serial port, GPIB or RS485)
			NewHeader("lblCMIO", "CM I/O", 484);
			this.checkCMIOEnable = NewCheck("checkCMIOEnable", "Enabled", 484, 0);
			this.comboInterface = NewCombo("comboInterface", "Interface:", 484, 1);
			this.comboCMBaud = NewCombo("comboCMBaud", "Baud Rate:", 484, 2);
			this.comboCMParity = NewCombo("comboCMParity", "Parity:", 484, 3);
			this.comboCMDataBits = NewCombo("comboCMDataBits", "Data Bits:", 484, 4);
			this.comboCMStopBits = NewCombo("comboCMStopBits", "Stop Bits:", 484, 5);
			this.comboCMTerm = NewCombo("comboCMTerm", "Terminator:", 484, 6);
			this.comboCMCompat = NewCombo("comboCMCompat", "Commands:", 484, 7);
			this.checkCMAck = NewCheck("checkCMAck", "Send Acknowledge", 484, 8);
			this.textGPIBAddress = NewText("textGPIBAddress", "GPIB Address:", 484, 9);
			this.textRS485Address = NewText("textRS485Address", "RS485 Address:", 484, 10);
			// network shares, the remote places that Export, Backup and Open/Save offer
			NewButton("btnAddShare", "Add Share", 4, 9).Click += new EventHandler(this.OnClick_AddShare);
			NewButton("btnRemoveShare", "Remove Share", 122, 9).Click += new EventHandler(this.OnClick_RemoveShare);
			// VNC remote access: turned on and off at once by its own dialogs (checkVNC_Click)
			this.checkVNC = NewCheck("checkVNC", "VNC", 4, 8);
			this.checkVNC.AutoCheck = false;
			this.checkVNC.Click += new EventHandler(this.checkVNC_Click);

			this.textTCPPort.GotFocus += new EventHandler(this.GotFocus_Number);
			this.textGPIBAddress.GotFocus += new EventHandler(this.GotFocus_Number);
			this.textRS485Address.GotFocus += new EventHandler(this.GotFocus_Number);
			// 
			// ComputerIOPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "ComputerIOPage";
			this.Size = new System.Drawing.Size(720, 350);
			this.ResumeLayout(false);
		}
		#endregion

		// Three columns of 236 pixels; row n of a column sits under its header.
		private Label NewHeader(string name, string text, int x)
		{
			Label label = NewLabel(name, text, x, 4);
			label.Size = new Size(232, 22);
			label.BackColor = Color.SteelBlue;
			label.ForeColor = Color.WhiteSmoke;
			label.TextAlign = ContentAlignment.TopCenter;
			return label;
		}

		private Label NewLabel(string name, string text, int x, int y)
		{
			Label label = new Label();
			label.Name = name;
			label.Text = text;
			label.Location = new Point(x, y);
			label.Size = new Size(110, 22);
			this.Controls.Add(label);
			return label;
		}

		private CheckBox NewCheck(string name, string text, int x, int row)
		{
			CheckBox check = new CheckBox();
			check.Name = name;
			check.Text = text;
			check.Location = new Point(x, 30 + row * 28);
			check.Size = new Size(232, 24);
			check.CheckStateChanged += new EventHandler(this.OnChange);
			this.Controls.Add(check);
			return check;
		}

		private TextBox NewText(string name, string label, int x, int row)
		{
			NewLabel("lbl" + name.Substring(4), label, x, 32 + row * 28);
			TextBox text = new TextBox();
			text.Name = name;
			text.Location = new Point(x + 114, 30 + row * 28);
			text.Size = new Size(118, 23);
			text.TabStop = false;
			this.Controls.Add(text);
			return text;
		}

		private Button NewButton(string name, string text, int x, int row)
		{
			Button button = new Button();
			button.Name = name;
			button.Text = text;
			button.Location = new Point(x, 30 + row * 28);
			button.Size = new Size(110, 40);
			this.Controls.Add(button);
			return button;
		}

		private ComboBox NewCombo(string name, string label, int x, int row)
		{
			NewLabel("lbl" + name.Substring(5), label, x, 32 + row * 28);
			ComboBox combo = new ComboBox();
			combo.Name = name;
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.Location = new Point(x + 114, 30 + row * 28);
			combo.Size = new Size(118, 23);
			combo.SelectedIndexChanged += new EventHandler(this.OnChange);
			this.Controls.Add(combo);
			return combo;
		}

		// Each list's index is the stored value (TERMINATOR, CIO_CMD_COMPAT, nCMInterface,
		// Parity); the baud list starts at CIO_BAUDRATES.BAUD_2400 = 1.
		private void InitLists()
		{
			string[] terms = new string[] { "CR", "LF", "CR/LF", Lang.GetString("IDS_LAST_INPUT") };
			string[] bauds = new string[] { "2400", "4800", "9600", "19200" };
			string[] parity = new string[] { Lang.GetString("IDS_NONE"), Lang.GetString("IDS_ODD"), Lang.GetString("IDS_EVEN") };
			string[] compat = Enum.GetNames(typeof(CIO_CMD_COMPAT));
			foreach (ComboBox combo in new ComboBox[] { comboTCPTerm, combo232Term, comboCMTerm })
				combo.Items.AddRange(terms);
			foreach (ComboBox combo in new ComboBox[] { comboTCPCompat, combo232Compat, comboCMCompat })
				combo.Items.AddRange(compat);
			foreach (ComboBox combo in new ComboBox[] { combo232Baud, comboCMBaud })
				combo.Items.AddRange(bauds);
			foreach (ComboBox combo in new ComboBox[] { combo232Parity, comboCMParity })
				combo.Items.AddRange(parity);
			foreach (ComboBox combo in new ComboBox[] { combo232DataBits, comboCMDataBits })
				combo.Items.AddRange(new string[] { "7", "8" });
			foreach (ComboBox combo in new ComboBox[] { combo232StopBits, comboCMStopBits })
				combo.Items.AddRange(new string[] { "1", "2" });
			comboInterface.Items.AddRange(new string[] { "RS232", "GPIB", "RS485" });
		}

		public override void LoadData()
		{
			bLoading = true;
			CompIOCfg cio = m_JalreRo.m_CompIO;

			checkTCPEnable.Checked = m_JalreRo.IsTCPCompIOEnabled();
			textTCPPort.Text = cio.ipPort.ToString();
			comboTCPTerm.SelectedIndex = (int)cio.ipTerm;
			comboTCPCompat.SelectedIndex = (int)m_JalreRo.m_nCmdCompat[(int)CmdCompat.TCP];
			checkTCPAck.Checked = cio.ipSendAck;
			checkWebServer.Checked = m_JalreRo.IsWebServerEnabled();

			check232Enable.Checked = cio.b232Active;
			LoadSerial(combo232Baud, combo232Parity, combo232DataBits, combo232StopBits,
				cio.st232BaudRate, cio.bt232Parity, cio.bt232WordLength, cio.bt232StopBits);
			combo232Term.SelectedIndex = (int)cio.st232Term;
			combo232Compat.SelectedIndex = (int)m_JalreRo.m_nCmdCompat[(int)CmdCompat.RS232];
			check232Ack.Checked = cio.b232SendAck;

			checkCMIOEnable.Checked = m_JalreRo.IsCMCompIOEnabled();
			comboInterface.SelectedIndex = cio.nCMInterface;
			LoadSerial(comboCMBaud, comboCMParity, comboCMDataBits, comboCMStopBits,
				cio.st232BaudRate2, cio.bt232Parity2, cio.bt232WordLength2, cio.bt232StopBits2);
			comboCMTerm.SelectedIndex = (int)cio.st232Term2;
			comboCMCompat.SelectedIndex = (int)m_JalreRo.m_nCmdCompat[(int)CmdCompat.CM_IO];
			checkCMAck.Checked = cio.b232SendAck2;
			textGPIBAddress.Text = cio.gpibAddress.ToString();
			textRS485Address.Text = cio.nAddress.ToString();
			checkVNC.Checked = m_JalreRo.m_bVNC_ON;

			bLoading = false;
			base.LoadData();
		}

		// The baud list starts at CIO_BAUDRATES.BAUD_2400; parity indexes are the Parity values.
		private void LoadSerial(ComboBox baud, ComboBox parity, ComboBox databits, ComboBox stopbits,
			int nBaud, Parity nParity, byte nDataBits, StopBits nStopBits)
		{
			baud.SelectedIndex = nBaud - CIO_BAUDRATES.BAUD_2400;
			parity.SelectedIndex = (int)nParity;
			databits.SelectedIndex = nDataBits == 7 ? 0 : 1;
			stopbits.SelectedIndex = nStopBits == StopBits.Two ? 1 : 0;
		}

		public override bool SaveData()
		{
			m_JalreRo.EnableTCPCompIO(checkTCPEnable.Checked);
			m_JalreRo.m_CompIO.ipPort = int.Parse(textTCPPort.Text);
			m_JalreRo.m_CompIO.ipTerm = (TERMINATOR)comboTCPTerm.SelectedIndex;
			m_JalreRo.m_nCmdCompat[(int)CmdCompat.TCP] = (CIO_CMD_COMPAT)comboTCPCompat.SelectedIndex;
			m_JalreRo.m_CompIO.ipSendAck = checkTCPAck.Checked;
			m_JalreRo.EnableWebServer(checkWebServer.Checked);

			m_JalreRo.m_CompIO.b232Active = check232Enable.Checked;
			m_JalreRo.m_CompIO.st232BaudRate = combo232Baud.SelectedIndex + CIO_BAUDRATES.BAUD_2400;
			m_JalreRo.m_CompIO.bt232Parity = (Parity)combo232Parity.SelectedIndex;
			m_JalreRo.m_CompIO.bt232WordLength = (byte)(combo232DataBits.SelectedIndex == 0 ? 7 : 8);
			m_JalreRo.m_CompIO.bt232StopBits = combo232StopBits.SelectedIndex == 1 ? StopBits.Two : StopBits.One;
			m_JalreRo.m_CompIO.st232Term = (TERMINATOR)combo232Term.SelectedIndex;
			m_JalreRo.m_nCmdCompat[(int)CmdCompat.RS232] = (CIO_CMD_COMPAT)combo232Compat.SelectedIndex;
			m_JalreRo.m_CompIO.b232SendAck = check232Ack.Checked;

			m_JalreRo.EnableCMCompIO(checkCMIOEnable.Checked);
			m_JalreRo.m_CompIO.nCMInterface = comboInterface.SelectedIndex;
			m_JalreRo.m_CompIO.st232BaudRate2 = comboCMBaud.SelectedIndex + CIO_BAUDRATES.BAUD_2400;
			m_JalreRo.m_CompIO.bt232Parity2 = (Parity)comboCMParity.SelectedIndex;
			m_JalreRo.m_CompIO.bt232WordLength2 = (byte)(comboCMDataBits.SelectedIndex == 0 ? 7 : 8);
			m_JalreRo.m_CompIO.bt232StopBits2 = comboCMStopBits.SelectedIndex == 1 ? StopBits.Two : StopBits.One;
			m_JalreRo.m_CompIO.st232Term2 = (TERMINATOR)comboCMTerm.SelectedIndex;
			m_JalreRo.m_nCmdCompat[(int)CmdCompat.CM_IO] = (CIO_CMD_COMPAT)comboCMCompat.SelectedIndex;
			m_JalreRo.m_CompIO.b232SendAck2 = checkCMAck.Checked;
			m_JalreRo.m_CompIO.gpibAddress = int.Parse(textGPIBAddress.Text);
			m_JalreRo.m_CompIO.nAddress = int.Parse(textRS485Address.Text);

			// the servers take their settings when they start
			RestartServer(COMM_INTERFACE.TCP, m_JalreRo.IsTCPCompIOEnabled());
			RestartServer(COMM_INTERFACE.DISCOVER, m_JalreRo.IsTCPCompIOEnabled());
			RestartServer(COMM_INTERFACE.RS232, m_JalreRo.m_CompIO.b232Active);
			RestartServer(COMM_INTERFACE.CM_IO, m_JalreRo.IsCMCompIOEnabled());
			RestartServer(COMM_INTERFACE.HTTP, m_JalreRo.IsWebServerEnabled());

			return base.SaveData();
		}

		private void RestartServer(COMM_INTERFACE comm, bool enabled)
		{
			m_MainForm.m_CIOManager.KillServer(comm);
			if (enabled)
			{
				m_MainForm.m_CIOManager.StartServer(comm);
			}
		}

		public override void OnSetActive()
		{
			base.OnSetActive();
			UpdateControls();
		}

		public override void OnUpdate()
		{
			base.OnUpdate();
			UpdateControls();
		}

		// Changing the interfaces needs the same access as the rest of the setup pages that talk
		// to other equipment.
		private void UpdateControls()
		{
			bool bEdit;
			if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
				bEdit = m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.SERVICE;
			else
				bEdit = m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.ENGINEERING;

			foreach (Control c in this.Controls)
			{
				if (!(c is Label))
					c.Enabled = bEdit;
			}
			textGPIBAddress.Enabled = bEdit && comboInterface.SelectedIndex == 1;
			textRS485Address.Enabled = bEdit && comboInterface.SelectedIndex == 2;
		}

		private void OnChange(object sender, EventArgs e)
		{
			if (bLoading) return;
			if (sender == comboInterface)
				UpdateControls();
			ConfigChanged = true;
		}

		// the dialogs map or drop the share and keep the list in m_strMappedDriveFile, mapped again at start
		private void OnClick_AddShare(object sender, EventArgs e)
		{
			new FileBrowser.AddNetShareDlg(m_JalreRo).ShowDialog();
		}

		private void OnClick_RemoveShare(object sender, EventArgs e)
		{
			new FileBrowser.RemoveNetShareDlg(m_JalreRo).ShowDialog();
		}

		// On: the agreement and its time period, then the server; off: the countdown, then the server ends.
		private void checkVNC_Click(object sender, EventArgs e)
		{
			if (!m_JalreRo.m_bVNC_ON)
			{
				if (VNCAgreement.Show("", "", false, m_JalreRo, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
				{
					m_JalreRo.m_bVNCRunningOnTimer = m_JalreRo.m_VNCTimeSelected != 4;
					m_JalreRo.m_VNCTimeout = DateTime.Now.AddHours(new int[] { 1, 8, 24, 168, 0 }[m_JalreRo.m_VNCTimeSelected]);
					m_JalreRo.m_bVNC_ON = true;
					m_MainForm.StartVNC();
				}
			}
			else
			{
				new VNCBootoffCountdown(m_JalreRo).ShowDialog();
				if (m_JalreRo.CountdownComplete)
				{
					try
					{
						System.Diagnostics.Process.GetProcessById(m_JalreRo.m_nVNCProcessId).Kill();
					}
					catch (Exception)
					{
					}
					m_JalreRo.m_nVNCProcessId = -1;
					m_JalreRo.m_bVNC_ON = false;
					m_JalreRo.m_bVNCRunningOnTimer = false;
					m_MainForm.EnableVNCButton(false);
					m_JalreRo.SaveConfig();
				}
			}
			bLoading = true;
			checkVNC.Checked = m_JalreRo.m_bVNC_ON;
			bLoading = false;
		}

		private void GotFocus_Number(object sender, EventArgs e)
		{
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				checkTCPEnable.Focus();
				string old = ((Control)sender).Text;
				// whole numbers: a TCP port (0 starts no server), a GPIB primary address, the RS485 address byte
				float high = (sender == textTCPPort) ? 65535 : (sender == textGPIBAddress) ? 30 : 255;
				if (Input.GetNumericInput(sender == textTCPPort ? 1 : 0, high, 0, (Control)sender, m_JalreRo) && ((Control)sender).Text != old)
				{
					int value;
					if (!int.TryParse(((Control)sender).Text, out value) || value < 0)
						((Control)sender).Text = old;
					else
						ConfigChanged = true;
				}
				m_LastFocusControl = null;
			}
		}
	}
}

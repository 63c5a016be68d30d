/*
 * The access button's dialog (MainForm.buAccess_Click). The operator types an access code; the
 * codes are the six Config keeps in m_Passwords, m_Passwords[i] opening access level i + 1 (on
 * CDS5 chambers the CDS5 level). The highest level whose code matches is set and saved; a code
 * that matches none is refused and the level stays. A level with no code stored opens with an
 * empty entry. Lock sets the lowest level without a code. Set Code stores the code typed as the
 * code of the current level (an empty one leaves the level open without a code).
 * UpdateSoftware (computer I/O "update" command) hands the program over to the updater.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex
{
	public class AccessLevel : CenteredForm
	{
		private System.ComponentModel.IContainer components = null;
		private Label lblCurrent;
		private Label lblCode;
		private TextBox textCode;
		private Button buOK;
		private Button buLock;
		private Button buCancel;
		private Button buSetCode;
		private MainForm m_MainForm;
		private JalreRo.Config m_JalreRo;
		private object m_LastFocusControl;

		public AccessLevel(MainForm main)
		{
			m_MainForm = main;
			m_JalreRo = main.m_TickLoop.m_JalreRo;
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
			this.lblCurrent = new Label();
			this.lblCode = new Label();
			this.textCode = new TextBox();
			this.buOK = new Button();
			this.buLock = new Button();
			this.buCancel = new Button();
			this.buSetCode = new Button();
			this.SuspendLayout();
			// 
			// lblCurrent
			// 
			this.lblCurrent.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblCurrent.ForeColor = Color.WhiteSmoke;
			this.lblCurrent.Location = new Point(10, 10);
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.Size = new Size(320, 24);
			this.lblCurrent.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblCode
			// 
			this.lblCode.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.lblCode.ForeColor = Color.WhiteSmoke;
			this.lblCode.Location = new Point(10, 50);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new Size(150, 24);
			this.lblCode.Text = Lang.GetString("IDS_ACCESS_CODE");
			this.lblCode.TextAlign = ContentAlignment.TopRight;
			// 
			// textCode
			// 
			this.textCode.Location = new Point(170, 48);
			this.textCode.Name = "textCode";
			this.textCode.PasswordChar = '*';
			this.textCode.Size = new Size(150, 23);
			this.textCode.TabStop = false;
			this.textCode.GotFocus += new EventHandler(this.GotFocus_Code);
			// 
			// buOK
			// 
			this.buOK.BackColor = Color.WhiteSmoke;
			this.buOK.Location = new Point(10, 96);
			this.buOK.Name = "buOK";
			this.buOK.Size = new Size(100, 46);
			this.buOK.TabIndex = 1;
			this.buOK.Text = Lang.GetString("OK");
			this.buOK.Click += new EventHandler(this.buOK_Click);
			// 
			// buLock
			// 
			this.buLock.BackColor = Color.WhiteSmoke;
			this.buLock.Location = new Point(120, 96);
			this.buLock.Name = "buLock";
			this.buLock.Size = new Size(100, 46);
			this.buLock.TabIndex = 2;
			this.buLock.Text = Lang.GetString("IDS_LOCK");
			this.buLock.Click += new EventHandler(this.buLock_Click);
			// 
			// buCancel
			// 
			this.buCancel.BackColor = Color.WhiteSmoke;
			this.buCancel.DialogResult = DialogResult.Cancel;
			this.buCancel.Location = new Point(230, 96);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new Size(100, 46);
			this.buCancel.TabIndex = 3;
			this.buCancel.Text = Lang.GetString("CANCEL");
			// 
			// buSetCode
			// 
			this.buSetCode.BackColor = Color.WhiteSmoke;
			this.buSetCode.Location = new Point(10, 152);
			this.buSetCode.Name = "buSetCode";
			this.buSetCode.Size = new Size(320, 46);
			this.buSetCode.TabIndex = 4;
			this.buSetCode.Text = Lang.GetString("IDS_SET_CODE");
			this.buSetCode.Click += new EventHandler(this.buSetCode_Click);
			// 
			// AccessLevel
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.SteelBlue;
			this.CancelButton = this.buCancel;
			this.ClientSize = new Size(340, 208);
			this.ControlBox = false;
			this.Controls.Add(this.buSetCode);
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buLock);
			this.Controls.Add(this.buOK);
			this.Controls.Add(this.textCode);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.lblCurrent);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccessLevel";
			this.Text = Lang.GetString("ACCESS_LEVEL");
			this.ResumeLayout(false);
		}
		#endregion

		private bool IsCDS5
		{
			get { return m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (IsCDS5)
				lblCurrent.Text = Lang.GetString("ACCESS_LEVEL") + ": " + Lang.GetString(string.Format("IDS_CDS5ACCESS_LEVELS{0:D}", (int)m_JalreRo.m_CDS5AccessLevel));
			else
				lblCurrent.Text = Lang.GetString("ACCESS_LEVEL") + ": " + Lang.GetString(string.Format("IDS_ACCESS_LEVELS{0:D}", (int)m_JalreRo.m_AccessLevel + 1));
			textCode.Text = "";
		}

		private void GotFocus_Code(object sender, EventArgs e)
		{
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				buOK.Focus();
				Input.GetTextInput(textCode, true);
				m_LastFocusControl = null;
			}
		}

		private void SetLevel(int level)
		{
			if (IsCDS5)
				m_JalreRo.m_CDS5AccessLevel = (JalreRo.CDS5ACCESSLEVEL)level;
			else
				m_JalreRo.m_AccessLevel = (JalreRo.ACCESSLEVEL)level;
			m_JalreRo.SaveConfig();
			DialogResult = DialogResult.OK;
		}

		private void buOK_Click(object sender, EventArgs e)
		{
			for (int i = m_JalreRo.m_Passwords.Length - 1; i >= 0; i--)
			{
				string code = m_JalreRo.m_Passwords[i] == null ? "" : m_JalreRo.m_Passwords[i];
				if (code == textCode.Text)
				{
					SetLevel(i + 1);
					return;
				}
			}

			MsgBox.Show(Lang.GetString("IDS_INVALID_ACCESS_CODE"), Lang.GetString("ERROR"),
				MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			textCode.Text = "";
		}

		private void buLock_Click(object sender, EventArgs e)
		{
			SetLevel(0);
		}

		private void buSetCode_Click(object sender, EventArgs e)
		{
			int level = IsCDS5 ? (int)m_JalreRo.m_CDS5AccessLevel : (int)m_JalreRo.m_AccessLevel;
			if (level > 0 && level <= m_JalreRo.m_Passwords.Length)
			{
				m_JalreRo.m_Passwords[level - 1] = textCode.Text;
				m_JalreRo.SaveConfig();
			}
			DialogResult = DialogResult.OK;
		}

		// Looks for an update folder on the removable disks, the same places the updater looks
		// at start-up, copies the updater from it next to the program and starts it with the
		// folder, this process's id and the program path; the updater stops this program,
		// copies the new files and restarts it.
		public void UpdateSoftware()
		{
			string updatePath = null;
			for (int i = 0; i < 11 && updatePath == null; i++)
			{
				string folder = Path.Combine((i == 0) ? "Hard Disk" : string.Format("Hard Disk{0:D}", i), "8200+ Update");
				if (File.Exists(Path.Combine(folder, "MZUpdater.exe")))
					updatePath = folder;
			}
			if (updatePath == null)
			{
				ActivityLog.Add(Lang.GetString("IDS_NO_SOFTWARE_UPDATE"), ACT_CATEGORY.ERROR, m_JalreRo);
				return;
			}

			string updater = m_JalreRo.ApplicationPath + "MZUpdater.exe";
			File.Copy(Path.Combine(updatePath, "MZUpdater.exe"), updater, true);
			m_JalreRo.SaveConfig();
			m_JalreRo.SaveRunTimeData(true);

			Process.Start(updater, string.Format("\"{0}\" {1} \"{2}\"", updatePath,
				Process.GetCurrentProcess().Id, Application.ExecutablePath));
		}
	}
}

/*
 * Note editor of the configuration screens: shows the free-text note of one row (an input,
 * output or PLC event) under the button that opened it. Touching the note opens the keyboard;
 * OK returns DialogResult.OK and the caller reads textInfo.Text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex
{
	public class InfoPanel : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		public TextBox textInfo;
		private Button buOK;
		private Button buCancel;
		private Control m_Owner;
		private bool m_bEditing = false;

		public InfoPanel(Control owner, string text, string title)
		{
			m_Owner = owner;
			InitializeComponent();
			textInfo.Text = text;
			Text = title;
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
			this.textInfo = new TextBox();
			this.buOK = new Button();
			this.buCancel = new Button();
			this.SuspendLayout();
			// 
			// textInfo
			// 
			this.textInfo.Location = new Point(8, 8);
			this.textInfo.Multiline = true;
			this.textInfo.Name = "textInfo";
			this.textInfo.ScrollBars = ScrollBars.Vertical;
			this.textInfo.Size = new Size(304, 110);
			this.textInfo.TabStop = false;
			this.textInfo.GotFocus += new EventHandler(this.GotFocus_Info);
			// 
			// buOK
			// 
			this.buOK.BackColor = Color.WhiteSmoke;
			this.buOK.DialogResult = DialogResult.OK;
			this.buOK.Location = new Point(126, 126);
			this.buOK.Name = "buOK";
			this.buOK.Size = new Size(90, 40);
			this.buOK.TabIndex = 1;
			this.buOK.Text = Lang.GetString("OK");
			// 
			// buCancel
			// 
			this.buCancel.BackColor = Color.WhiteSmoke;
			this.buCancel.DialogResult = DialogResult.Cancel;
			this.buCancel.Location = new Point(222, 126);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new Size(90, 40);
			this.buCancel.TabIndex = 2;
			this.buCancel.Text = Lang.GetString("CANCEL");
			// 
			// InfoPanel
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.SteelBlue;
			this.CancelButton = this.buCancel;
			this.ClientSize = new Size(320, 174);
			this.ControlBox = false;
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buOK);
			this.Controls.Add(this.textInfo);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InfoPanel";
			this.StartPosition = FormStartPosition.Manual;
			this.ResumeLayout(false);
		}
		#endregion

		// placed under the button that opened it, kept on the screen
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Rectangle screen = Screen.PrimaryScreen.WorkingArea;
			Point pt = (m_Owner != null && m_Owner.Parent != null)
				? m_Owner.Parent.PointToScreen(new Point(m_Owner.Left, m_Owner.Bottom))
				: new Point(screen.Left + (screen.Width - Width) / 2, screen.Top + (screen.Height - Height) / 2);
			pt.X = Math.Max(screen.Left, Math.Min(pt.X, screen.Right - Width));
			pt.Y = Math.Max(screen.Top, Math.Min(pt.Y, screen.Bottom - Height));
			Location = pt;
		}

		private void GotFocus_Info(object sender, EventArgs e)
		{
			if (!m_bEditing)
			{
				m_bEditing = true;
				buOK.Focus();
				Input.GetTextInput(textInfo);
				m_bEditing = false;
			}
		}
	}
}

/*
 * The on-screen keyboard that the English and French panels build on. It owns the text line and
 * the editing keys (backspace, cursor left and right, shift, enter and cancel); the subclasses lay
 * out the character keys, wire them to OnAlpha and relabel them in UpdateKeyText. Each time the
 * panel is shown it starts from the text of TextControl, hidden when IsPassword is set and limited
 * to MaxChars characters (-1 for no limit). Enter copies the line back into TextControl and closes
 * the panel with DialogResult.OK; Cancel closes it with DialogResult.Cancel and leaves TextControl
 * as it was.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.UserInput
{
	public class TextInputPanel : Form
	{
		private static readonly Color HighlightColor = Color.FromArgb(255, 192, 164);

		private bool m_bIsPassword = false;
		private int m_nMaxChars = -1;
		private TextBox m_TextControl = null;
		private Button HiLitedBtn = null;

		protected bool bShift = false;

		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.TextBox TextString;
		protected System.Windows.Forms.Button key_backspace;
		protected System.Windows.Forms.Button key_cancel;
		protected System.Windows.Forms.Button key_enter;
		protected System.Windows.Forms.Button key_left;
		protected System.Windows.Forms.Button key_right;
		protected System.Windows.Forms.Button key_shift;

		public TextInputPanel()
		{
			InitializeComponent();
		}

		public bool IsPassword
		{
			get { return m_bIsPassword; }
			set { m_bIsPassword = value; }
		}

		public int MaxChars
		{
			get { return m_nMaxChars; }
			set { m_nMaxChars = value; }
		}

		public TextBox TextControl
		{
			get { return m_TextControl; }
			set { m_TextControl = value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Lang.LoadStrings(this);

			bShift = false;
			key_shift.BackColor = Color.WhiteSmoke;
			if (HiLitedBtn != null)
			{
				HiLitedBtn.BackColor = Color.WhiteSmoke;
				HiLitedBtn = null;
			}

			TextString.PasswordChar = m_bIsPassword ? '*' : '\0';
			TextString.Text = (m_TextControl != null) ? m_TextControl.Text : "";
			TextString.SelectionStart = TextString.Text.Length;
			TextString.SelectionLength = 0;

			UpdateKeyText();
			TextString.Focus();
		}

		/// <summary>
		/// Relabels the character keys for the shift (and, in subclasses, accent) state.
		/// </summary>
		protected virtual void UpdateKeyText()
		{
		}

		/// <summary>
		/// Marks btn as the active mode key, or clears it when it already is; the previous one is
		/// cleared either way.
		/// </summary>
		protected void HighlightButton(Button btn)
		{
			if (HiLitedBtn != null)
				HiLitedBtn.BackColor = Color.WhiteSmoke;

			HiLitedBtn = (btn == HiLitedBtn) ? null : btn;

			if (HiLitedBtn != null)
				HiLitedBtn.BackColor = HighlightColor;
		}

		/// <summary>
		/// A character key: inserts its label at the cursor, replacing any selection.
		/// </summary>
		protected void OnAlpha(object sender, EventArgs e)
		{
			Button key = (Button)sender;
			string s = (key.Name == "key_space") ? " " : key.Text.Replace("&&", "&");

			int pos = TextString.SelectionStart;
			string text = TextString.Text.Remove(pos, TextString.SelectionLength);
			if (m_nMaxChars >= 0 && text.Length + s.Length > m_nMaxChars)
				return;

			TextString.Text = text.Insert(pos, s);
			TextString.SelectionStart = pos + s.Length;
			TextString.Focus();
		}

		private void OnBackspace(object sender, EventArgs e)
		{
			int pos = TextString.SelectionStart;
			if (TextString.SelectionLength > 0)
			{
				TextString.Text = TextString.Text.Remove(pos, TextString.SelectionLength);
			}
			else if (pos > 0)
			{
				TextString.Text = TextString.Text.Remove(--pos, 1);
			}
			TextString.SelectionStart = pos;
			TextString.Focus();
		}

		private void OnLeft(object sender, EventArgs e)
		{
			if (TextString.SelectionStart > 0)
				TextString.SelectionStart--;
			TextString.SelectionLength = 0;
			TextString.Focus();
		}

		private void OnRight(object sender, EventArgs e)
		{
			if (TextString.SelectionStart < TextString.Text.Length)
				TextString.SelectionStart++;
			TextString.SelectionLength = 0;
			TextString.Focus();
		}

		private void OnShift(object sender, EventArgs e)
		{
			bShift = !bShift;
			key_shift.BackColor = bShift ? HighlightColor : Color.WhiteSmoke;
			UpdateKeyText();
			TextString.Focus();
		}

		private void OnEnter(object sender, EventArgs e)
		{
			if (m_TextControl != null)
				m_TextControl.Text = TextString.Text;
			this.DialogResult = DialogResult.OK;
		}

		private void OnCancel(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.TextString = new System.Windows.Forms.TextBox();
			this.key_backspace = new System.Windows.Forms.Button();
			this.key_cancel = new System.Windows.Forms.Button();
			this.key_enter = new System.Windows.Forms.Button();
			this.key_left = new System.Windows.Forms.Button();
			this.key_right = new System.Windows.Forms.Button();
			this.key_shift = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// TextString
			// 
			this.TextString.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
			this.TextString.Location = new System.Drawing.Point(4, 4);
			this.TextString.Name = "TextString";
			this.TextString.Size = new System.Drawing.Size(622, 39);
			this.TextString.TabIndex = 0;
			// 
			// key_backspace
			// 
			this.key_backspace.BackColor = System.Drawing.Color.WhiteSmoke;
			this.key_backspace.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.key_backspace.Location = new System.Drawing.Point(524, 47);
			this.key_backspace.Name = "key_backspace";
			this.key_backspace.Size = new System.Drawing.Size(102, 50);
			this.key_backspace.TabIndex = 1;
			this.key_backspace.TabStop = false;
			this.key_backspace.Text = "Backspace";
			this.key_backspace.Click += new System.EventHandler(this.OnBackspace);
			// 
			// key_cancel
			// 
			this.key_cancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.key_cancel.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.key_cancel.Location = new System.Drawing.Point(524, 254);
			this.key_cancel.Name = "key_cancel";
			this.key_cancel.Size = new System.Drawing.Size(102, 50);
			this.key_cancel.TabIndex = 2;
			this.key_cancel.TabStop = false;
			this.key_cancel.Text = "Cancel";
			this.key_cancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// key_enter
			// 
			this.key_enter.BackColor = System.Drawing.Color.WhiteSmoke;
			this.key_enter.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.key_enter.Location = new System.Drawing.Point(524, 151);
			this.key_enter.Name = "key_enter";
			this.key_enter.Size = new System.Drawing.Size(102, 50);
			this.key_enter.TabIndex = 3;
			this.key_enter.TabStop = false;
			this.key_enter.Text = "Enter";
			this.key_enter.Click += new System.EventHandler(this.OnEnter);
			// 
			// key_left
			// 
			this.key_left.BackColor = System.Drawing.Color.WhiteSmoke;
			this.key_left.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.key_left.Location = new System.Drawing.Point(4, 254);
			this.key_left.Name = "key_left";
			this.key_left.Size = new System.Drawing.Size(102, 50);
			this.key_left.TabIndex = 4;
			this.key_left.TabStop = false;
			this.key_left.Text = "<";
			this.key_left.Click += new System.EventHandler(this.OnLeft);
			// 
			// key_right
			// 
			this.key_right.BackColor = System.Drawing.Color.WhiteSmoke;
			this.key_right.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.key_right.Location = new System.Drawing.Point(420, 254);
			this.key_right.Name = "key_right";
			this.key_right.Size = new System.Drawing.Size(102, 50);
			this.key_right.TabIndex = 5;
			this.key_right.TabStop = false;
			this.key_right.Text = ">";
			this.key_right.Click += new System.EventHandler(this.OnRight);
			// 
			// key_shift
			// 
			this.key_shift.BackColor = System.Drawing.Color.WhiteSmoke;
			this.key_shift.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.key_shift.Location = new System.Drawing.Point(524, 203);
			this.key_shift.Name = "key_shift";
			this.key_shift.Size = new System.Drawing.Size(102, 50);
			this.key_shift.TabIndex = 6;
			this.key_shift.TabStop = false;
			this.key_shift.Text = "Shift";
			this.key_shift.Click += new System.EventHandler(this.OnShift);
			// 
			// TextInputPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.MidnightBlue;
			this.ClientSize = new System.Drawing.Size(630, 308);
			this.ControlBox = false;
			this.Controls.Add(this.TextString);
			this.Controls.Add(this.key_backspace);
			this.Controls.Add(this.key_cancel);
			this.Controls.Add(this.key_enter);
			this.Controls.Add(this.key_left);
			this.Controls.Add(this.key_right);
			this.Controls.Add(this.key_shift);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextInputPanel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}

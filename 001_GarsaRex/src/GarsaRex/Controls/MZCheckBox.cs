/*
 * A touch-friendly check box drawn by hand: a square box on the left and the label (Text, also
 * reachable as LabelText) beside it. A tap on an enabled box toggles Checked and then raises
 * CheckBoxClicked; setting Checked from code raises nothing. A disabled box draws its label and box
 * in DisabledForeColor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	public class MZCheckBox : Control
	{
		private bool m_bChecked = false;
		private Color m_DisabledForeColor = SystemColors.GrayText;

		public event EventHandler CheckBoxClicked;

		public MZCheckBox()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.Size = new Size(100, 20);
		}

		public bool Checked
		{
			get { return m_bChecked; }
			set { m_bChecked = value; Invalidate(); }
		}

		public string LabelText
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		public Color DisabledForeColor
		{
			get { return m_DisabledForeColor; }
			set { m_DisabledForeColor = value; Invalidate(); }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			if (this.Enabled)
			{
				m_bChecked = !m_bChecked;
				Invalidate();
				if (CheckBoxClicked != null)
					CheckBoxClicked(this, EventArgs.Empty);
			}
			base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Color fore = this.Enabled ? this.ForeColor : m_DisabledForeColor;
			int box = Math.Max(4, Math.Min(this.ClientSize.Height - 4, 18));
			Rectangle rcBox = new Rectangle(2, (this.ClientSize.Height - box) / 2, box, box);

			using (SolidBrush back = new SolidBrush(Color.WhiteSmoke))
				e.Graphics.FillRectangle(back, rcBox);
			using (Pen pen = new Pen(fore))
				e.Graphics.DrawRectangle(pen, rcBox);

			if (m_bChecked)
			{
				using (Pen check = new Pen(this.Enabled ? Color.Black : m_DisabledForeColor, 2))
				{
					e.Graphics.DrawLine(check, rcBox.Left + 3, rcBox.Top + box / 2, rcBox.Left + box / 2 - 1, rcBox.Bottom - 4);
					e.Graphics.DrawLine(check, rcBox.Left + box / 2 - 1, rcBox.Bottom - 4, rcBox.Right - 3, rcBox.Top + 3);
				}
			}

			Rectangle rcText = new Rectangle(rcBox.Right + 5, 0, Math.Max(0, this.ClientSize.Width - rcBox.Right - 5), this.ClientSize.Height);
			TextRenderer.DrawText(e.Graphics, this.Text, this.Font, rcText, fore,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine);
		}
	}
}

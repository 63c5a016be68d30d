/*
 * A separator line with an etched look: a dark line over a light one, both taken from the control's
 * BackColor, centred vertically in the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	public class EtchedLine : Control
	{
		public EtchedLine()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.Size = new Size(100, 2);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			int y = Math.Max(0, this.ClientSize.Height / 2 - 1);
			using (Pen dark = new Pen(ControlPaint.Dark(this.BackColor)))
			using (Pen light = new Pen(ControlPaint.LightLight(this.BackColor)))
			{
				e.Graphics.DrawLine(dark, 0, y, this.ClientSize.Width - 1, y);
				e.Graphics.DrawLine(light, 0, y + 1, this.ClientSize.Width - 1, y + 1);
			}
		}
	}
}

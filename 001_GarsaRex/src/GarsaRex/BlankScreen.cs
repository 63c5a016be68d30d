/*
 * Screen blanker: a black window over the whole display, shown by MainForm.OnTimer_Backlight
 * when the backlight times out and hidden again on the next touch. A touch on it only wakes the
 * screen; it does not reach the controls underneath.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex
{
	public class BlankScreen : System.Windows.Forms.Form
	{
		public BlankScreen()
		{
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Black;
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BlankScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Bounds = Screen.PrimaryScreen.Bounds;
			this.TopMost = true;
		}
	}
}

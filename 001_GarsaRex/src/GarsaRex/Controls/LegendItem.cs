/*
 * Draws a legend entry as its text with a line beneath it. The whole control is composed in an
 * off-screen bitmap and copied to the screen in one step.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace GarsaRex.Controls
{
	/// <summary>
	/// Summary description for LegendItem.
	/// </summary>
	public class LegendItem : System.Windows.Forms.Control
	{
		#region Autocode

		private System.ComponentModel.IContainer components = null;

		public LegendItem()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Left empty because OnPaint clears and fills every pixel itself; erasing here first would
		/// only add flicker.
		/// </summary>
		protected override void OnPaintBackground (System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe) 
		{
			using (Bitmap bmp = new Bitmap(Width, Height))
			using (Graphics gx = Graphics.FromImage(bmp))
			{
				// Clear background
				gx.Clear(BackColor);

				// Draw text
				using(Brush br = new SolidBrush(ForeColor))
				{
					gx.DrawString(Text, Font, br, (float)1.0, 0);
				}

				// Draw underline
				using(Pen pn = new Pen(ForeColor))
				{
					// The line sits a quarter of the height above the bottom: at the default
					// height of 25, 25 - (int)6.25 = 19. It spans from x 1 to Width-2, which is 1
					// to 86 at the default width of 88.
					int y = Height - (int)(Height*.25);
					gx.DrawLine (pn, 1, y, Width-2, y);
				}

				// Copy bitmap to screen
				pe.Graphics.DrawImage (bmp, 0, 0);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing );
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// LegendItem
			// 
			this.Size = new System.Drawing.Size(88, 25);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}

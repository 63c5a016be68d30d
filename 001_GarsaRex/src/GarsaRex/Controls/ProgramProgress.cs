/*
 * Draws a bordered status bar for a running program: the Program text centered at the top, elapsed
 * time on the left, total or remaining time on the right, and a bar between them filled in
 * proportion to elapsed over total. Callers push times through UpdateStatus, which stores them and
 * repaints at once. OnPaint builds each frame in an offscreen bitmap through DrawBackground,
 * DrawTitle and DrawProgress, in that order, then copies it to the screen. Tapping the right-hand
 * time area switches that text between total and remaining time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace GarsaRex.Controls
{
	/// <summary>
	/// Summary description for ProgramProgress.
	/// </summary>
	public class ProgramProgress : System.Windows.Forms.Control
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Hit area for the right-hand time text, used by OnClick; it stays zero-sized until
		/// DrawProgress first runs, so taps before the first paint do nothing.
		/// </summary>
		private Rectangle		m_rectTotalTime = new Rectangle(0, 0, 0, 0);
		private string			strProgram = "";
		private Bitmap			m_bmpBackground;
		private Color			colBorder = Color.SteelBlue;

		/// <summary>
		/// False shows the total time on the right, true shows the remaining time; only OnClick
		/// changes it.
		/// </summary>
		private bool			bDisplayTimeLeft = false;

		/// <summary>
		/// All three times are in seconds, shown as hh:mm:ss by dividing by 3600 and 60.
		/// </summary>
		private uint			nElapsed;
		private uint			nTotal;
		private uint			nTimeLeft;

		public ProgramProgress()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Tile image for the filled part of the bar; DrawProgress repeats it across the bar
			// using its width as the step.
			m_bmpBackground = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.PrgProgress Background.bmp");
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			if (m_bmpBackground != null)
				m_bmpBackground.Dispose();

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		public Color BorderColor
		{
			get { return colBorder; }
			set { colBorder = value; }
		}

		public string Program
		{
			get { return strProgram; }
			set { strProgram = value; }
		}

		public void UpdateStatus(uint time_left, uint total_time)
		{
			nTotal = total_time;
			nTimeLeft = time_left;
			// Elapsed is total minus left, plus one second while time remains: total 100 and left
			// 40 gives 61, while left 0 gives exactly 100, so the bar reaches full only at the
			// end.
			nElapsed = total_time - time_left;

			if (time_left != 0)
				nElapsed++;

			// Invalidate followed by Update repaints before this method returns, rather than
			// waiting for the message loop.
			Invalidate();
			Update();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			using (Bitmap bmp = new Bitmap(Width, Height))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					DrawBackground(g);
					DrawTitle(g);
					DrawProgress(g);

					// Draw bitmap to screen
					pe.Graphics.DrawImage(bmp, 0, 0);
				}
			}
		}

		/// <summary>
		/// Left empty so the background is not erased before OnPaint, which covers the whole
		/// control from its bitmap anyway.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs paintg)
		{
		}

		private void DrawBackground(Graphics g)
		{
			// Clear background with parent's background color
			g.Clear(this.BackColor);

			Pen penBorder = new Pen(colBorder);

			g.DrawRectangle(penBorder, 0, 0, Width - 1, Height - 1);

			penBorder.Dispose();
		}

		private void DrawTitle(Graphics g)
		{
			SizeF fSize = g.MeasureString(strProgram, this.Font);
			// Centers the name horizontally; a name wider than the control gives a negative left
			// edge and is clipped on both sides.
			int left = (Width - (int)fSize.Width) / 2;
			Brush brush = new SolidBrush(this.ForeColor);

			g.DrawString(strProgram, this.Font, brush, left, 0);

			brush.Dispose();
		}

		private void DrawProgress(Graphics g)
		{
			Pen penBlack = new Pen(Color.Black);
			Brush brush = new SolidBrush(this.ForeColor);
			// The bar sits 16 px down and 10 px high, leaving 80 px on each side for the time
			// texts.
			Rectangle rectProgressRegion = new Rectangle(80, 16, Width - 160, 10);
			Rectangle rectSourceRegion = new Rectangle(0, 0, m_bmpBackground.Width, m_bmpBackground.Height);

			g.DrawRectangle(penBlack, rectProgressRegion);

			string strStartTime = String.Format("{0:D2}:{1:D2}:{2:D2}", nElapsed / 3600, (nElapsed / 60) % 60, nElapsed % 60);
			string strTimeRemaining = String.Format("{0:D2}:{1:D2}:{2:D2}", nTimeLeft / 3600, (nTimeLeft / 60) % 60, nTimeLeft % 60);
			string strTotalTime = String.Format("{0:D2}:{1:D2}:{2:D2}", nTotal / 3600, (nTotal / 60) % 60, nTotal % 60);
			SizeF fSize = g.MeasureString(strStartTime, this.Font);
			SizeF fSizeTotalTime = g.MeasureString(strTotalTime, this.Font);
			SizeF fSizeTimeRemaining = g.MeasureString(strTimeRemaining, this.Font);
			// Centers the text vertically on the bar, rounding the measured height to the nearest
			// pixel.
			int top = rectProgressRegion.Top + (rectProgressRegion.Height - (int)(fSize.Height + 0.5)) / 2;
			// Right-aligns the elapsed time so it ends at x = 76, just left of the bar.
			g.DrawString(strStartTime, this.Font, brush, 76 - (int)(fSize.Width), top);

			// Region that will update to toggle between elapsed time and total time
			m_rectTotalTime.X = Width - 76;
			m_rectTotalTime.Y = 0;
			m_rectTotalTime.Width = 76;
			m_rectTotalTime.Height = Height;
			if (bDisplayTimeLeft == true)
				g.DrawString(strTimeRemaining, this.Font, brush, Width - 76, top);
			else
				g.DrawString(strTotalTime, this.Font, brush, Width - 76, top);

			// Progress region
			rectProgressRegion.Offset(1, 1);
			// After the one-pixel offset, these shrink the area so the fill stays inside the black
			// frame.
			rectProgressRegion.Width = rectProgressRegion.Width - 1;
			rectProgressRegion.Height = rectProgressRegion.Height - 1;
			// Fills the whole inner bar with ForeColor; the tiles drawn next cover only the
			// elapsed share.
			g.FillRectangle(brush, rectProgressRegion.Left, rectProgressRegion.Top, rectProgressRegion.Width, rectProgressRegion.Height);

			float fPrecentComplete = 0;
			if (nTotal > 0)
				fPrecentComplete = (float)nElapsed / (float)nTotal;

			// Example: inner width 159, elapsed 61 of 100 gives 0.61 and a filled width of 96.
			rectProgressRegion.Width = (int)(rectProgressRegion.Width * fPrecentComplete);

			int i;
			// Draws whole tiles while another full tile still fits; with a 20 px tile and width
			// 96, tiles go at 0, 20, 40 and 60, leaving i at 80.
			for (i = 0; i < rectProgressRegion.Width - m_bmpBackground.Width; i += m_bmpBackground.Width)
				g.DrawImage(m_bmpBackground, rectProgressRegion.Left + i, rectProgressRegion.Top);

			Rectangle rectDestRegion = new Rectangle();
			rectDestRegion.X = 0;
			rectDestRegion.Y = 0;
			rectDestRegion.Width = rectProgressRegion.Width - i;
			rectDestRegion.Height = m_bmpBackground.Height;
			// Draws the left part of one more tile to cover what remains, 96 − 80 = 16 px in the
			// example; a zero-width remainder draws nothing.
			g.DrawImage(m_bmpBackground, rectProgressRegion.Left + i, rectProgressRegion.Top, rectDestRegion, GraphicsUnit.Pixel);

			brush.Dispose();
			penBlack.Dispose();
		}

		protected override void OnClick(EventArgs e)
		{
			// Click events carry no coordinates, so the current pointer position is converted to
			// client coordinates.
			Point pt = PointToClient(Control.MousePosition);
			if (m_rectTotalTime.Contains(pt) == true)
			{
				bDisplayTimeLeft = !bDisplayTimeLeft;
				Invalidate();
				Update();
			}

			base.OnClick (e);
		}
	}
}

// MZStatusBar.cs
//

using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	// MZStatusBar class
	//

	public enum SB_STYLE
	{
		/// <summary>
		/// Palette fills the bar with the background brush. Bitmap stretches one of the four alert
		/// bitmaps over the whole bar.
		/// </summary>
		Palette,
		Bitmap
	}

	public enum SB_ALERT
	{
		None,
		Warning,
		Alarm,
		Tip
	}

	public enum SB_SIZING
	{
		Fixed,
		Auto
	}

	public enum SB_ALIGNMENT
	{
		Left,
		Center,
		Right
	}

	/// <summary>
	/// Owner-drawn bar with up to four panes. Pane 0's rectangle shows the SetAlert text, and panes
	/// 1 to 3 draw their own text through MZStatusBarPane.Draw.
	/// </summary>
	public class MZStatusBar : UserControl
	{
		// Members
		//

		private MZStatusBarPane[] m_panes = new MZStatusBarPane[4];
		/// <summary>
		/// Filled only by SetBitmap, in SB_ALERT order. It must hold images before the Bitmap style
		/// paints.
		/// </summary>
		private Bitmap[] m_alertbmps = new Bitmap[4];
		private SB_STYLE m_nStyle = SB_STYLE.Palette;
		private SB_ALERT m_nAlert = SB_ALERT.None;
		private string m_sAlert = " ";
		/// <summary>
		/// Number of panes added and also the next free slot in m_panes. AddPane keeps it at 4 or
		/// below.
		/// </summary>
		private int m_nCount = 0;
		private Font m_fontAlert;
		private int m_nLeftMargin = 0;
		private int m_nRightMargin = 0;
		private Color m_clrBkgnd = SystemColors.Control;
		private SolidBrush m_brshBkgnd;
		private Color m_clrWarning = Color.Orange;
		private Color m_clrAlarm = Color.Red;
		private Color m_clrTip = Color.GreenYellow;
		private Color m_clrText = Color.Black;
		private SolidBrush m_brshWarning;
		private SolidBrush m_brshAlarm;
		private SolidBrush m_brshTip;
		private SolidBrush m_brshText;
		private StringFormat m_alertformat;

		// Construction
		//

		public MZStatusBar()
		{
			this.BackColor = m_clrBkgnd;

			// Brushes are made once from the colour fields and reused by every paint. Changing a
			// colour field later does not change them.
			m_brshBkgnd = new SolidBrush(m_clrBkgnd);
			m_brshWarning = new SolidBrush(m_clrWarning);
			m_brshAlarm = new SolidBrush(m_clrAlarm);
			m_brshTip = new SolidBrush(m_clrTip);
			m_brshText = new SolidBrush(m_clrText);

			m_fontAlert = new Font("Tahoma", (float)14, FontStyle.Bold);

			// Alert text is left-aligned, vertically centred, and ended with an ellipsis when
			// wider than pane 0's rectangle.
			m_alertformat = new StringFormat();
			m_alertformat.Alignment = StringAlignment.Near;
			m_alertformat.LineAlignment = StringAlignment.Center;
			m_alertformat.Trimming = StringTrimming.EllipsisCharacter;
		}

		// Operations
		//

		public void SetMargin(int nLeft, int nRight)
		{
			// Margins are read only in OnLayout, and nothing here requests layout or repaint, so
			// they apply from the next layout pass.
			m_nLeftMargin = nLeft;
			m_nRightMargin = nRight;
		}

		public void SetStyle(SB_STYLE nStyle)
		{
			m_nStyle = nStyle;
			this.Invalidate();
		}

		public void SetBitmap(Bitmap bmp0, Bitmap bmp1, Bitmap bmp2, Bitmap bmp3)
		{
			m_alertbmps[0] = bmp0;
			m_alertbmps[1] = bmp1;
			m_alertbmps[2] = bmp2;
			m_alertbmps[3] = bmp3;

			// Repaints only when the bitmaps are visible. In Palette style they are just stored
			// for a later switch.
			if (m_nStyle == SB_STYLE.Bitmap)
			{
				this.Invalidate();
			}
		}

		/// <summary>
		/// Every call invalidates the whole bar, even when the alert is unchanged.
		/// </summary>
		public void SetAlert(SB_ALERT nType, string sText)
		{
			m_nAlert = nType;
			m_sAlert = sText;

			this.Invalidate();
		}

		public void AddPane(string sIDText, string sText, SB_SIZING nSizing)
		{
			// Panes past the fourth are dropped silently. A new pane has no rectangle until
			// OnLayout next runs.
			if (m_nCount < 4)
			{
				MZStatusBarPane pane = new MZStatusBarPane();

				pane.Text = sText;
				pane.Sizing = nSizing;
				pane.IDText = sIDText;

				m_panes[m_nCount++] = pane;
			}
		}

		/// <summary>
		/// Updates the first pane whose IDText matches; unknown IDs do nothing. Only a real text
		/// change invalidates the pane.
		/// </summary>
		public void SetPaneText(string sIDText, string sText)
		{
			for(int n = 0; n < m_nCount; n++)
			{
				if (m_panes[n].IDText == sIDText)
				{
					Rectangle rect = new Rectangle((int)m_panes[n].Rect.X, (int)(m_panes[n].Rect.Y+(m_panes[n].Rect.Height/2)), (int)m_panes[n].Rect.Width, 0);

					if (m_panes[n].Text != sText)
					{
						m_panes[n].Text = sText;
						m_panes[n].Invalidate();
					}
					break;
				}
			}
		}

		// CMZStatusBar overrides
		//

		protected override void OnLayout(LayoutEventArgs l)
		{
			// Fixed panes are placed left to right from the left margin first. Auto panes then
			// take the space left, whatever order the panes were added in.
			int px = m_nLeftMargin;
			int width = this.Width - m_nLeftMargin - m_nRightMargin;
			int py = 0;
			int height = this.Height;
			Rectangle rect;

			// Adjust the rect size
			//

			for (int n = 0; n < m_nCount; n++)
			{
				if (m_panes[n].Sizing == SB_SIZING.Fixed)
				{
					m_panes[n].Rect = new RectangleF(px, py, (float)MZStatusBarPane.Width, (float)height);

					px += MZStatusBarPane.Width;
					width -= MZStatusBarPane.Width;
				}
			}

			// The first Auto pane takes all remaining width, leaving later Auto panes zero wide.
			// For example, a 794-wide bar with three fixed panes of width W puts them at 0, W and
			// 2W, and the Auto pane at 3W with width 794 - 3W.
			for (int n = 0; n < m_nCount; n++)
			{
				if (m_panes[n].Sizing == SB_SIZING.Auto)
				{
					int px1 = px;
					int width1 = width;

					m_panes[n].Rect = new RectangleF(px1, py, (float)width1, (float)height);

					px += width1;
					width -= width1;
				}
			}

			// Call base OnLayout
			//

			base.OnLayout(l);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics gr = e.Graphics;
			int n;
			Rectangle rect;
			RectangleF rectf;

			// Draw our background
			//

			if (m_nStyle == SB_STYLE.Palette)
			{
				gr.FillRectangle(m_brshBkgnd, 0.0f, 0.0f, (float)this.Width, (float)this.Height);
			}
			else
			{
				if (m_nAlert == SB_ALERT.None)
				{
					gr.DrawImage(m_alertbmps[0], 0, 0, this.Width, this.Height);
				}
				else if (m_nAlert == SB_ALERT.Warning)
				{
					gr.DrawImage(m_alertbmps[1], 0, 0, this.Width, this.Height);
				}
				else if (m_nAlert == SB_ALERT.Alarm)
				{
					gr.DrawImage(m_alertbmps[2], 0, 0, this.Width, this.Height);
				}
				else
				{
					gr.DrawImage(m_alertbmps[3], 0, 0, this.Width, this.Height);
				}
			}

			for (n = 0; n < m_nCount; n++)
			{
				rect = new Rectangle((int)m_panes[n].Rect.X, (int)m_panes[n].Rect.Y, (int)m_panes[n].Rect.Width, (int)m_panes[n].Rect.Height);
				
				rect.Inflate(0, 0);

				rectf = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);

				// Draw our alert text
				//

				if (n == 0)
				{
					int nx = this.Width;
					// None and Tip alerts use the tip brush. Only Warning and Alarm change colour.
					SolidBrush brsh = m_brshTip;

					if (m_nAlert == SB_ALERT.Warning)
					{
						brsh = m_brshWarning;
					}
					else if (m_nAlert == SB_ALERT.Alarm)
					{
						brsh = m_brshAlarm;
					}

					// Pane 0 never draws its own text; its rectangle carries the alert string
					// instead.
					gr.DrawString(m_sAlert, m_fontAlert, brsh, rectf, m_alertformat);
				}
				else
				{
					// Do panes
					//

					SolidBrush brsh = m_brshText;

					m_panes[n].Draw(gr, brsh);
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs mea)
		{
			base.OnMouseUp (mea);
		}

		protected override void OnMouseDown(MouseEventArgs mea)
		{
			base.OnMouseDown (mea);
		}

		/// <summary>
		/// Releases only what the constructor created. Bitmaps handed to SetBitmap are not disposed
		/// here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_brshBkgnd.Dispose();
				m_brshWarning.Dispose();
				m_brshAlarm.Dispose();
				m_brshTip.Dispose();
				m_brshText.Dispose();
				m_fontAlert.Dispose();
				m_alertformat.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

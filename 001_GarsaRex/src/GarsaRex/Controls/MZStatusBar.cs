/*
 * Owner-drawn status bar that lays out a row of named text panes, paints them into an off-screen
 * bitmap and copies the result to the screen. m_PaneDict maps each pane name to its position in
 * m_Panes and is renumbered on removal so the two stay aligned. Every paint recomputes pane
 * rectangles from the current text widths, then fills the background (plain silver, or tiled
 * bitmaps with an alert image behind pane 0), then draws borders or separators and the text.
 * SetStyle, SetBitmap, and changing text or alert calls Invalidate so the next paint shows it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace	GarsaRex.Controls
{
	public enum SB_STYLE
	{
		Palette,
		Bitmap,
		Standard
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
	/// Summary description for MZStatusBar.
	/// </summary>
	public class MZStatusBar : Control
	{
		/// <summary>
		/// Shared by CalcPaneBounds and the drawing code; pane_spacing/2 is 3 under integer
		/// division, the point in each gap where separators and the alert image's edge fall.
		/// </summary>
		const int pane_text_padding	= 6;		// in pixels
		const int pane_spacing		= 7;		// in pixels
		const int pane_left_margin	= 3;		// in pixels
		const int pane_top_margin	= 2;		// in pixels

		private Bitmap				m_bmpBackground;
		private Bitmap				m_bmpWarning;
		private Bitmap				m_bmpAlarm;
		private Bitmap				m_bmpTip;
		private SB_STYLE			m_Style;
		private SB_ALERT			m_Alert;
		private Collection<StatusPaneInfo>	m_Panes = new Collection<StatusPaneInfo>();
		private Dictionary<string, int> m_PaneDict = new Dictionary<string, int>();
		private Pen					m_GrayPen = new Pen(Color.Gray);
		private Pen					m_WhitePen = new Pen(Color.White);
		private Font				m_Font = new Font(FontFamily.GenericSansSerif,8f,FontStyle.Regular);	// point
		private System.ComponentModel.IContainer components = null;

		public MZStatusBar() : base()
		{
			InitializeComponent();
		}
		public void SetStyle(SB_STYLE style)
		{
			m_Style	= style;
			Invalidate();
		}
		public void SetBitmap(Bitmap bmp)
		{
			SetBitmap(bmp, null, null, null);
		}
		public void SetBitmap(Bitmap bmp, Bitmap warning, Bitmap alarm, Bitmap tip)
		{
			m_bmpBackground	= bmp;
			m_bmpWarning	= warning;
			m_bmpAlarm		= alarm;
			m_bmpTip		= tip;
			Invalidate();
		}
		/// <summary>
		/// The name is registered before the pane is appended, so a duplicate name makes
		/// Dictionary.Add throw and no pane is added; the empty bounds are replaced on the next
		/// paint.
		/// </summary>
		public void AddPane(string name, string text, SB_SIZING sizing)
		{
			m_PaneDict.Add(name, m_Panes.Count);
			StatusPaneInfo pi = new StatusPaneInfo(text, sizing, new Rectangle(0,0,0,0));
			m_Panes.Add(pi);
		}
		public void RemovePane(string name)
		{
			RemovePane(m_PaneDict[name]);
		}
		/// <summary>
		/// Name entries pointing at the removed index are dropped and higher ones shift down, e.g.
		/// a=0, b=1, c=2 with index 1 removed leaves c=1. The keys are copied to a list first
		/// because changing a Dictionary while enumerating its Keys throws.
		/// </summary>
		public void RemovePane(int index)
		{
			m_Panes.RemoveAt(index);
			foreach(string key in new List<string>(m_PaneDict.Keys))
			{
				if(m_PaneDict[key] == index)
					m_PaneDict.Remove(key);
				else if(m_PaneDict[key] > index)
					m_PaneDict[key]--;
			}
		}
		public void SetPaneText(string name, string text)
		{
			SetPaneText(m_PaneDict[name], text);
		}
		public void SetPaneText(int index, string text)
		{
			if(text != m_Panes[index].text)
			{
				m_Panes[index].text	= text;
				Invalidate();
			}
		}
		public SB_ALERT GetAlert()
		{
			return m_Alert;
		}
		/// <summary>
		/// Pane 0 doubles as the alert pane, so at least one pane must exist; the alert kind
		/// selects which image DrawBackground tiles behind it.
		/// </summary>
		public void SetAlert(SB_ALERT alert, string text)
		{
			if(alert != m_Alert || text != m_Panes[0].text)
			{
				m_Panes[0].text	 = text;
				m_Alert = alert;
				Invalidate();
			}
		}
		/// <summary>
		/// Bounds are computed before the background because DrawBackground needs pane 0's right
		/// edge, and the whole frame reaches the screen in one DrawImage call.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			using(Bitmap bmp = new Bitmap(Width, Height))
			{
				using(Graphics g = Graphics.FromImage(bmp))
				{
					CalcPaneBounds(g);
					DrawBackground(g);
					DrawPanes(g);
					pe.Graphics.DrawImage(bmp,0,0);
				}
			}
		}
		/// <summary>
		/// Standard style or a missing background bitmap gives plain silver. Otherwise whole
		/// background tiles are drawn while a tile still ends short of the right edge, and the rest
		/// is a strip cropped from the bitmap's left, e.g. Width 250, tile 100: tiles at 0 and 100,
		/// then a 50-pixel strip at 200.
		/// </summary>
		private void DrawBackground(Graphics g)
		{
			if(m_Style == SB_STYLE.Standard || m_bmpBackground == null)
				g.Clear(Color.Silver);
			else
			{
				g.Clear(Color.Aquamarine);
				int deltaX = 0;
				Bitmap image = null;
				if(m_Alert == SB_ALERT.Warning)
					image = m_bmpWarning;
				else if(m_Alert == SB_ALERT.Alarm)
					image = m_bmpAlarm;
				else if(m_Alert == SB_ALERT.Tip)
					image = m_bmpTip;
				// The alert image is tiled from the left edge until it covers pane 0 plus half the
				// gap after it, and the background tiles then start exactly at that point.
				if(image != null)
				{
					int limitL = m_Panes[0].bounds.Right + pane_spacing/2;
					while(deltaX < limitL)
					{
						g.DrawImage(image, deltaX,0);
						deltaX += image.Width;
					}
					deltaX = limitL;
				}
				while (deltaX < Width - m_bmpBackground.Width)
				{
					g.DrawImage(m_bmpBackground, deltaX, 0);
					deltaX += m_bmpBackground.Width;
				}
				Rectangle r = new Rectangle();
				r.X = 0;
				r.Y = 0;
				r.Width = Width - deltaX;
				r.Height = m_bmpBackground.Height;
				g.DrawImage(m_bmpBackground, deltaX, 0, r, GraphicsUnit.Pixel);
			}
		}
		/// <summary>
		/// Every pane gets the full height minus the top margin at both edges. Fixed panes are as
		/// wide as their measured text plus pane_text_padding; only the first Auto pane stretches:
		/// panes before it are packed from the left, panes after it from the right, and it takes
		/// the space between them less pane_spacing on each side. A single pane fills the width
		/// whatever its sizing.
		/// </summary>
		private void CalcPaneBounds(Graphics g)
		{
			int top		 = pane_top_margin;
			int bottom	 = this.Height - pane_top_margin;
			int height	 = bottom - top;
			int width	 = 0;
			Rectangle r;
			if(m_Panes.Count == 1)
			{
				r = new Rectangle(pane_left_margin, top, Width - 2 * pane_left_margin, height);
				m_Panes[0].bounds = r;
				return;
			}
			int nAutoIndex = -1;
			for(int i=0; i<m_Panes.Count; i++)
			{
				if(m_Panes[i].sizing == SB_SIZING.Auto)
				{
					nAutoIndex = i;
					break;
				}
			}
			if(nAutoIndex == -1)
			{
				int left = pane_left_margin;
				for(int i=0; i<m_Panes.Count; i++)
				{
					SizeF size = g.MeasureString(m_Panes[i].text, m_Font);
					// The cast truncates the measured width, e.g. 40.7 becomes 40, and the padding
					// makes a 46-pixel pane.
					width = (int)size.Width + pane_text_padding;
					r = new Rectangle(left, top, width, height);
					m_Panes[i].bounds = r;
					left += r.Width + pane_spacing;
				}
			}
			else if(nAutoIndex == 0)
			{
				int right = this.Width - pane_left_margin;
				// Stops at i > 0 to leave pane 0 for the stretch step; at least two panes exist
				// here because the single-pane case returned earlier.
				for(int i=m_Panes.Count-1; i>0; i--)
				{
					SizeF size = g.MeasureString(m_Panes[i].text, m_Font);
					width = (int)size.Width + pane_text_padding;
					r = new Rectangle(right - width, top, width, height);
					m_Panes[i].bounds = r;
					right -= r.Width + pane_spacing;
				}
				Rectangle rNext = m_Panes[1].bounds;
				r = new Rectangle(pane_left_margin, top, rNext.Left - pane_spacing - pane_left_margin, height);
				m_Panes[0].bounds = r;
			}
			else if(nAutoIndex == m_Panes.Count - 1)
			{
				int left = pane_left_margin;
				for(int i=0; i<m_Panes.Count-1; i++)
				{
					SizeF size = g.MeasureString(m_Panes[i].text, m_Font);
					width = (int)size.Width + pane_text_padding;
					r = new Rectangle(left, top, width, height);
					m_Panes[i].bounds = r;
					left += r.Width + pane_spacing;
				}
				Rectangle rPrevious = m_Panes[m_Panes.Count-2].bounds;
				// E.g. Width 300 with panes 46 and 30 wide at 3 and 56: the previous right edge is
				// 86, so the last pane starts at 93 and is 300-3-93 = 204 wide.
				r = new Rectangle(rPrevious.Right + pane_spacing, top, this.Width - pane_left_margin - (rPrevious.Right + pane_spacing), height);
				m_Panes[m_Panes.Count-1].bounds = r;
			}
			else
			{
				int left = pane_left_margin;
				for(int i=0; i<nAutoIndex; i++)
				{
					SizeF size = g.MeasureString(m_Panes[i].text, m_Font);
					width = (int)size.Width + pane_text_padding;
					r = new Rectangle(left, top, width, height);
					m_Panes[i].bounds = r;
					left += r.Width + pane_spacing;
				}
				int right = this.Width - pane_left_margin;
				for(int i=m_Panes.Count-1; i>nAutoIndex; i--)
				{
					SizeF size = g.MeasureString(m_Panes[i].text, m_Font);
					width = (int)size.Width + pane_text_padding;
					r = new Rectangle(right - width, top, width, height);
					m_Panes[i].bounds = r;
					right -= r.Width + pane_spacing;
				}
				Rectangle rPrevious = m_Panes[nAutoIndex-1].bounds;
				Rectangle rNext = m_Panes[nAutoIndex+1].bounds;
				r = new Rectangle(rPrevious.Right + pane_spacing, top, rNext.Left - pane_spacing - (rPrevious.Right + pane_spacing), height);
				m_Panes[nAutoIndex].bounds = r;
			}
		}
		/// <summary>
		/// Standard style draws a sunken frame (gray top and left, white right and bottom) only
		/// around panes with text; other styles draw a gray separator in the middle of the gap
		/// after each pane but the last. Text is vertically centered and starts 4 pixels inside the
		/// pane's left edge.
		/// </summary>
		private void DrawPanes(Graphics g)
		{
			for(int i=0; i<m_Panes.Count; i++)
			{
				Rectangle r = m_Panes[i].bounds;
				if(m_Style == SB_STYLE.Standard)
				{
					if(m_Panes[i].text.Length > 0)
					{
						g.DrawLine(m_GrayPen, r.Left, r.Top, r.Right, r.Top);
						g.DrawLine(m_GrayPen, r.Left, r.Top, r.Left, r.Bottom);
						g.DrawLine(m_WhitePen, r.Right, r.Top + 1, r.Right, r.Bottom);
						g.DrawLine(m_WhitePen, r.Left + 1, r.Bottom, r.Right, r.Bottom);
					}
				}
				else if(i != m_Panes.Count - 1)
				{
					int x = r.Right + pane_spacing/2;
					g.DrawLine(m_GrayPen, x, r.Top, x, r.Bottom);
				}
				SolidBrush brush = new SolidBrush(Color.Black);
				SizeF size = g.MeasureString(m_Panes[i].text, m_Font);
				float offsetY = (r.Height - size.Height)/2;
				g.DrawString(m_Panes[i].text, m_Font, brush, r.Left + pane_text_padding - 2, r.Top + (int)offsetY);
				brush.Dispose();
			}
		}
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// nothing - to thwart Control.PaintBackground()
		}
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
				m_GrayPen.Dispose();
				m_WhitePen.Dispose();
				m_Font.Dispose();
			}
			if(m_bmpBackground != null)
				m_bmpBackground.Dispose();
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
	/// <summary>
	/// Mutable per-pane record; bounds is overwritten by CalcPaneBounds on every paint.
	/// </summary>
	public class StatusPaneInfo
	{
		public string text;
		public SB_SIZING sizing;
		public Rectangle bounds;
		public StatusPaneInfo(string s, SB_SIZING sz, Rectangle r)
		{
			this.text	= s;
			this.sizing	= sz;
			this.bounds	= r;
		}
	}
}

/*
 * Shows a cached graph image and handles touch input on it, either as a draggable vertical value
 * cursor or as a rubber-band zoom box. The parent, which must be a Graph, supplies the image
 * through CacheBitmap and provides the cursor colour and labels. It also receives the zoom
 * rectangle in graph units. Scaling methods map between pixels and graph values, with X held as
 * whole seconds and Y as a float range. Drawing during drags goes straight to the screen from the
 * cache rather than through Paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace GarsaRex.Controls
{
	/// <summary> 
	/// Summary description for GraphArea.
	/// </summary>
	public class GraphArea : System.Windows.Forms.UserControl
	{
		#region Autocode
		
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (bmpCache != null)
				{
					bmpCache.Dispose();
					bmpCache = null;
				}
			}
			base.Dispose( disposing );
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
			// GraphArea
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "GraphArea";
			this.Size = new System.Drawing.Size(361, 186);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphArea_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphArea_MouseMove);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphArea_Paint);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphArea_MouseUp);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		public DateTime XMinDate;
		public DateTime XMaxDate;
		public float YMin;
		public float YMax;
		public bool m_bZoomBox = true;
		public bool bCursor;
		private int m_iCursorPos;
		public bool bDragging;

		private Point StartDrag;
		private Point EndDrag;

		private Rectangle ZoomBox;

		private Bitmap bmpCache; 

		public GraphArea() 
		{ 
			InitializeComponent();
			// Starts at the centre of the designer size: 361 / 2 = 180.
			m_iCursorPos = Width/2;
		} 

		// Convert DateTime object into a number of seconds since 12:00 01/01/0001
		public long DateToLong(DateTime date)
		{
			// Times in DateTime objects are stored as ticks i.e. 10^-7 secs.
			// As this is overkill for the resolution we're dealing with,
			// convert the time down to seconds.
			return date.Ticks / 10000000;
		}

		// Convert long into DateTime
		public DateTime LongToDate(long date)
		{
			return new DateTime(date * 10000000);
		}

		// Convert DateTime to long and get/set field
		public long XMin
		{
			get { return DateToLong(XMinDate); }
			set { XMinDate = LongToDate(value); }
		}

		// Convert DateTime to long and get/set field
		public long XMax
		{
			get { return DateToLong(XMaxDate); }
			set { XMaxDate = LongToDate(value); }
		}

		// Stop the background being erased on each paint to avoid flicker
		protected override void OnPaintBackground(PaintEventArgs paintg) 
		{ 
		} 

		// Convert graph co-ordinates into screen co-ordinates
		public int GetScreenX(double x)
		{
			// Maps XMin to column 0 and XMax to the last column. With XMin 1000, XMax 2000 and
			// width 361, x 1500 gives 500 / 1000 * 360 = 180.
			return ((int)Math.Round((x - XMin) /
				(double)(XMax - XMin) * (ClientRectangle.Width-1)));
		}

		// Convert screen co-ordinates into graph co-ordinates
		public DateTime GetGraphX(int x)
		{
			double multiplier = (double)(XMax-XMin)/(double)(ClientRectangle.Width-1);
			// The (long) cast drops the fraction, so the offset is cut down to whole seconds.
			return LongToDate((long)(x * multiplier) + XMin);
		}

		// Convert graph co-ordinates into screen co-ordinates
		public int GetScreenY(float y)
		{
			Rectangle r = ClientRectangle;
			// Y is flipped because screen rows grow downward, which puts YMin on the bottom row.
			// With height 186 and a 0 to 100 range, y 40 gives 185 - round(74.0) = 111.
			return (r.Height-1) -
				   (int)(Math.Round((y-YMin)/(YMax-YMin)*
				   (ClientRectangle.Height-1)));
		}

		public float GetGraphY(int y)
		{
			double Y;

			Rectangle r = ClientRectangle;
			
			Y = (float)(r.Height-1-y) / 
				(float)(ClientRectangle.Height-1) * (YMax-YMin)+YMin;
			// Rounds to one decimal, so row 111 in the same example gives back exactly 40.0.
			Y = Math.Round(Y*10)/10;
			return (float)Y;
		}



		private void GraphArea_Paint(object sender, PaintEventArgs e)
		{
			// If we have a cached bitmap, paint it
			if (bmpCache != null) 
			{
				// Without a cache nothing is drawn here, since background erasing is turned off.
				e.Graphics.DrawImage(bmpCache, 0, 0, ClientRectangle,
					GraphicsUnit.Pixel);
			}

			if (bCursor)
			{
				DrawCursor(e.Graphics);
			}
		}

		private void GraphArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (bCursor)
			{
				SetCursor(e.X);
			}
			else 
			{
				if (m_bZoomBox)
				{
					bDragging = true;
					StartDrag = new Point(e.X, e.Y);
				}
			}
		}

		/// <summary>
		/// Clone gives this control its own copy, so the caller stays free to dispose the bitmap it
		/// passed; the previous copy is disposed first.
		/// </summary>
		public void CacheBitmap(Bitmap bmp)
		{
			// Delete the old cache
			if (bmpCache != null) 
			{
				bmpCache.Dispose();
			}

			// Copy the new bitmap to the cache
			bmpCache = (Bitmap)bmp.Clone();
		}

		private void GraphArea_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
				if (bDragging && !bCursor && m_bZoomBox)
				{

					EndDrag = new Point(e.X, e.Y);
					ZoomBox = new Rectangle(StartDrag.X, StartDrag.Y,
						EndDrag.X - StartDrag.X, EndDrag.Y - StartDrag.Y);

					bDragging = false;

					// Math.Abs lets a drag in any direction count; anything under 5 pixels either
					// way is treated as a tap and redrawn away.
					if (Math.Abs(ZoomBox.Width) >= 5 && 
						Math.Abs(ZoomBox.Height) >= 5)
					{
						DateTime x1, x2, tDate;
						float y1, y2, t;

						// Get zoom co-ordinates
						x1 = GetGraphX(StartDrag.X);
						y1 = GetGraphY(StartDrag.Y);
						x2 = GetGraphX(EndDrag.X);
						y2 = GetGraphY(EndDrag.Y);

						// Make sure (x1,y1) is the lower left corner
						if (x1 > x2) 
						{
							tDate = x1; x1 = x2; x2 = tDate;
						}
						// Screen rows grow downward, so a top-to-bottom drag gives y1 > y2 before
						// this swap.
						if (y1 > y2) 
						{
							t = y1; y1 = y2; y2 = t;
						}
						((Graph)Parent).ZoomBox(x1, y1, x2, y2);
					}
					else
					{
						// Too small, fix it by redrawing.
						Invalidate();
					}
				}
		}
		
		private void GraphArea_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (bCursor && e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				SetCursor(e.X);
			}
			else if (bDragging && e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (bmpCache != null)
				{
					ZoomBox = new Rectangle(StartDrag.X, StartDrag.Y,
						e.X - StartDrag.X, e.Y - StartDrag.Y);

					// The frame is built off screen from the cache and copied in one step, so the
					// previous rubber band disappears without repainting the control.
					using(Bitmap bmp = new Bitmap(Width, Height))
					using(Graphics gx = Graphics.FromImage(bmp))
					{
						// Draw cached bitmap
						gx.DrawImage(bmpCache, 0, 0, ClientRectangle, 
							GraphicsUnit.Pixel);
				
						// Draw zoombox over it
						using(Pen pn = new Pen(((Graph)Parent).colCursor))
						{
							gx.DrawRectangle(pn, ZoomBox);
						}

						// Copy it to the screen
						using(Graphics dest = CreateGraphics())
						{
							dest.DrawImage(bmp, 0, 0, ClientRectangle,
								GraphicsUnit.Pixel);
						}
					}
				}
			}
			else
			{
				// User has released the button while outside the control,
				// assume mouse up and cancel drag.
				GraphArea_MouseUp(sender, e);
				// The call above only acts while bDragging is set, so ordinary moves with no
				// button pressed do nothing. Clearing the flag again covers cursor mode, where
				// MouseUp skips its own reset.
				bDragging = false;
			}
		}

		public void SetCursor()
		{
			SetCursor(m_iCursorPos);
		}

		/// <summary>
		/// Clamps to the control's columns: at width 361, x = -10 gives 0 and x = 400 gives 360.
		/// The position is kept even when there is no cache to draw on.
		/// </summary>
		private void SetCursor(int x)
		{
			if (bCursor)
			{
				// Make sure cursor pos is a valid value.
				if (x<0) 
				{
					m_iCursorPos = 0;
				}
				else if (x>=Width) 
				{
					m_iCursorPos = Width-1;
				}
				else 
				{
					m_iCursorPos = x;
				}

				if (bmpCache != null)
				{
					using(Bitmap bmp = new Bitmap(Width, Height))
					using(Graphics gx = Graphics.FromImage(bmp))
					{
						// Draw cached bitmap
						gx.DrawImage(bmpCache, 0, 0, ClientRectangle, 
							GraphicsUnit.Pixel);

						// Draw the cursor
						DrawCursor(gx);
	
						// Copy it to the screen
						using(Graphics dest = CreateGraphics())
						{
							dest.DrawImage(bmp, 0, 0, ClientRectangle,
								GraphicsUnit.Pixel);
						}
					}
				}
			}
		}

		public void DrawCursor(Graphics gx)
		{
			using(Pen pn = new Pen(((Graph)Parent).colCursor))
			{
				// The parent's label drawing may return a different column, which replaces the
				// stored position before the line is drawn there.
				m_iCursorPos = ((Graph)Parent).DrawCursorLabels(gx, m_iCursorPos);

				gx.DrawLine(pn, m_iCursorPos, 0, m_iCursorPos, Height);
			}
		}
	}
}

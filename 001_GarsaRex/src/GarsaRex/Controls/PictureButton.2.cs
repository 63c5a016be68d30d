/*
 * Draws a custom button that paints one of several images depending on whether it is enabled and
 * pressed, optionally adds an end-cap image on the right, and then draws its text centred
 * horizontally. Mouse down and mouse up change the shared pressed flag and invalidate the control
 * so OnPaint redraws it. In toggle mode each press flips the flag, and mouse up leaves it alone.
 * Setting an image property does not repaint the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	public class PictureButton : System.Windows.Forms.Control
	{
		private Image backgroundImage;
		private Image pressedImage;
		private Image disabledImage;
		private Image endcap;
		private Image endcappressed;

		private bool pressed;
		private bool centerVertically;
		private bool bToggleButton;

		public bool ToggleButton
		{
			get { return bToggleButton; }
			set { bToggleButton = value; }
		}
		public bool ButtonPressed
		{
			get { return pressed; }
			set { pressed = value; }
		}
		public bool CenterVertically  
		{
			get{ return centerVertically;}
			set{ centerVertically = value;}
		}   
		public Image BackgroundImage
		{
			get{ return backgroundImage;}
			set{ backgroundImage = value;}
		}

		public Image PressedImage
		{
			get{ return pressedImage;}
			set{ pressedImage = value;}
		}

		public Image DisabledImage
		{
			get{ return disabledImage;}
			set{ disabledImage = value;}
		}

		public Image EndCap
		{
			get{ return endcap;}
			set{ endcap = value;}
		}

		public Image EndCapPressed
		{
			get{ return endcappressed;}
			set{ endcappressed = value;}
		}

		/// <summary>
		/// When false, mouse down still sets the pressed flag, but it does not repaint and OnPaint
		/// never picks the pressed image.
		/// </summary>
		public bool ShowPressed = true;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (Enabled)
			{
				if (bToggleButton)
				{
					// A toggle press returns before ShowPressed is checked. OnMouseUp skips toggle
					// buttons, so the flipped state stays until the next press.
					pressed = !pressed;
					Invalidate();
					return;
				}

				pressed = true;

				if (ShowPressed)
					Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// This runs even when the control is disabled, so a momentary button always drops its
			// pressed state on release.
			if (!bToggleButton)
			{
				pressed = false;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The image is chosen in this order: disabled, pressed, background. A missing image
			// falls through to the next test, so a disabled button with no disabled image still
			// shows its pressed or background image, and nothing is drawn if all three are null.
			if (!Enabled && disabledImage != null)
			{
				e.Graphics.DrawImage(disabledImage, 0, 0);
			}
			else if (pressed && pressedImage != null && ShowPressed)
			{
				e.Graphics.DrawImage(pressedImage, 0, 0);
				if (endcappressed != null)
					e.Graphics.DrawImage(endcappressed, Width - endcappressed.Width, 0);
			}
			else if (backgroundImage != null)
			{
				e.Graphics.DrawImage(backgroundImage, 0, 0);
				if (endcap != null)
					e.Graphics.DrawImage(endcap, Width - endcap.Width, 0);

			}

			if (Text.Length > 0)
			{
				SizeF size = e.Graphics.MeasureString(Text, Font);
				int adjust = 0;

				SolidBrush brush; 
				if (Enabled)
					brush = new SolidBrush(ForeColor);
				else
					brush = new SolidBrush(Color.Gray);
				// The text is either centred on both axes or sat on the bottom edge with one pixel
				// spare. For example, a height of 40 and a text height of 14 give y = 25. adjust
				// is always 0.
				if (CenterVertically) 
				{
					e.Graphics.DrawString(Text,
						Font,
						brush,
						(ClientSize.Width - (float)size.Width)/2,
						(ClientSize.Height - (float)size.Height)/2);
				}
				else
				{
					e.Graphics.DrawString(Text,
						Font,
						brush,
						(ClientSize.Width - size.Width)/2 + adjust,
						ClientSize.Height - size.Height + adjust - 1);
				}
				brush.Dispose();
			}
		}
	}
}

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	public class PictureButton : System.Windows.Forms.UserControl
	{
		// The image that is displayed whenever the mouse button
		// is not being pressed or the button is not toggling
		private System.Drawing.Image	m_BackgroundImage;

		// The image that is displayed whenever the mouse button
		// is being pressed or the button is toggled
		private System.Drawing.Image	m_PressedImage;

		// The image that is displayed whenever the button is disabled
		private System.Drawing.Image	m_DisabledImage;

		// Determines if the _PressedImage is displayed.  This is set
		// by the container and is usually false when resizing.
		private bool	m_ShowPressed = false;

		// Indicates whether the toggle button has been toggled
		private bool	m_ToggleHasBeenPressed = false;

		// Determines whether or not the button image should be 
		// in a toggle button mode.  That is, turn on / turn off
		private bool	m_toggle_button = false;

		// Used to determine if the cursor is inside or outside of the control
		private bool	m_MouseInControl = true;

		private System.Windows.Forms.Label labelControl;

		private System.ComponentModel.Container components = null;

		public bool CenterVertically = false;

		#region Constructors / Destructors

		public PictureButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Disable keyboard input
			this.TabStop = false;
			
			// Default Message Pump Flags
			this.SetStyle(
				System.Windows.Forms.ControlStyles.UserPaint |
				System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
				System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer |
				System.Windows.Forms.ControlStyles.UserPaint |
				System.Windows.Forms.ControlStyles.Selectable |
				System.Windows.Forms.ControlStyles.StandardClick, true ) ;

			this.Cursor = System.Windows.Forms.Cursors.Hand;

			this.ForeColor = Color.Black;
			this.Font = CreateFont();
			this.labelControl.Font = this.Font;
			this.labelControl.TextAlign = ContentAlignment.MiddleCenter;
			this.labelControl.BackColor = Color.Transparent;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		public Font CreateFont()
		{
			LOGFONT lf = new LOGFONT();
			lf.height = -9;
			lf.escapement = 0;
			lf.orientation = 0;
			lf.weight = 1000;
			lf.italic = 0;
			lf.underline = 0;
			lf.strikeOut = 0;
			lf.charSet = 0;
			lf.outPrecision = 2;
			lf.clipPrecision = 1;
			lf.quality = 0;
			lf.pitchAndFamily = 34;
			lf.lfFaceName = "Tahoma";
			Font font = Font.FromLogFont(lf);
			return font;
		}

		#endregion 

		#region Properties
		
		/// <summary>
		/// This is the image that is drawn when the PictureButton
		/// is in the unpressed state
		/// </summary>
		public Image BackgroundImage
		{
			set
			{
				// Load the image and update
				m_BackgroundImage = value;
				this.Invalidate();
				this.Refresh();
			}
			get
			{
				return m_BackgroundImage;
			}
		}

		/// <summary>
		/// This is the image that is drawn when the PictureButton
		/// is disabled
		/// </summary>
		public Image DisabledImage
		{
			set
			{
				// Load the image and update.
				m_DisabledImage = value;
				this.Invalidate();		
				this.Refresh();
			}
			get
			{
				return m_DisabledImage;
			}
		}

		/// <summary>
		/// This is the image that is drawn when the PictureButton
		/// is in the pressed state
		/// </summary>

		public Image PressedImage
		{
			set
			{
				// Load the image and update.
				m_PressedImage = value;
				this.Invalidate();
				this.Refresh();
			}
			get
			{
				return m_PressedImage;
			}
		}

		/// <summary>
		/// Determines whether the pressed or unpressed image is shown.
		/// </summary>
		public bool ShowPressed
		{
			set
			{
				m_ShowPressed = value;
				this.Invalidate();		
				this.Refresh();
			}
            
			get
			{
				return m_ShowPressed;
			}
		}

		/// <summary>
		/// Indicates whether this control will act as a toggle button
		/// </summary>
		public bool ToggleButton
		{
			set
			{
				m_toggle_button = value;
			}
			get
			{
				return m_toggle_button;
			}
		}

		/// <summary>
		/// Indicates the state of our toggle button
		/// </summary>
		public bool ToggleState
		{
			set
			{
				m_ToggleHasBeenPressed = value;
				this.ShowPressed = value;
			}
            
			get
			{
				return m_ToggleHasBeenPressed;
			}
		}

		#endregion

		#region Mouse Event Handlers

        protected override void OnMouseUp(MouseEventArgs mea)
		{
			if( this.Enabled )
			{
				//if we are dealing with a toggle button...
				if( m_toggle_button )
				{
					//keep the pressed image only while the tgb is toggled...
					ShowPressed = m_ToggleHasBeenPressed;
				}
				else
				{
					ShowPressed = false;
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs mea)
		{
			if( this.Enabled )
			{
				if( m_toggle_button )
				{
					m_ToggleHasBeenPressed = !m_ToggleHasBeenPressed;
				}

				ShowPressed = true;
			}
		}

		protected override void OnMouseHover(EventArgs ea)
		{
			if( this.Enabled )
			{
				if( !m_ToggleHasBeenPressed )
				{
					ShowPressed = true;
				}
			}
			m_MouseInControl = true;
		}

		protected override void OnMouseLeave(EventArgs ea)
		{
			if( this.Enabled )
			{
				if( !m_ToggleHasBeenPressed )
				{
					ShowPressed = false;
				}
			}
			m_MouseInControl = false;
		}

		#endregion

		#region Private Helper Methods

		// Handles all of the actual drawing of the bitmaps
		private void drawButton( System.Drawing.Graphics screen, System.Drawing.Image bgimage)
		{
			screen.DrawImageTransparent(bgimage, 0, 0);
		}
		
		#endregion 


		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControl = new System.Windows.Forms.Label();
			// 
			// labelControl
			// 
			this.labelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl.Location = new System.Drawing.Point(8, 4);
			this.labelControl.Name = "labelControl";
			this.labelControl.Size = new System.Drawing.Size(56, 8);
			this.labelControl.Text = "Run";
			this.Controls.Add(this.labelControl);
		}

		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics screen = e.Graphics;
			
			int ction = 0;
			if (CenterVertically)
			{
			  ction = (int) ((this.Height - 42) / 2);
			}

			screen.Clear(Color.White);

			if(this.Enabled)
			{
				// We will check if we are in a toggle button.
				// Toggle buttons are strange.  They can be in either pressed or unpressed
				// states whenever the user is not clicking on it.  In other words, we need to check
				// if it is toggled as well as if the user is holding it down.
				if (m_toggle_button)
				{
					// Check if we the button is toggled.	
					if( ToggleState )
					{
						drawButton( screen, PressedImage );
					}
					else
				
                // If not toggled, we must check if the user is holding it down.
					// If user is depressing it, we must draw the appropriate pressed image
					if (ShowPressed)
					{
						drawButton(screen, PressedImage);
					}
					else
						drawButton(screen, BackgroundImage);
				}
				else
				{
					// If not a toggle button and the user is depressing it, 
					// we must draw the appropriate pressed image
					if (ShowPressed)
					{
						drawButton(screen, PressedImage);
					}
					else
						drawButton(screen, BackgroundImage);
				}
			}
			else
			{
				// If user is disabled, draw appropriate message (if exists)
				drawButton(screen, DisabledImage);
			}
			if( Text.Length > 0)
			{
				labelControl.Location = new Point(0,6+ction);
				labelControl.Width = Width;
				labelControl.Text = Text;
				labelControl.ForeColor = ForeColor;
				labelControl.Show();
				
				labelControl.Invalidate();
				labelControl.Refresh();
			}
			else
			{
				labelControl.Hide();
			}


			// Do not call base.OnPaint(pe) because we are handling the painting
			// ourselves. We don't want to risk EVER drawing the control which is
			// not double buffered.
		}	
	}
}

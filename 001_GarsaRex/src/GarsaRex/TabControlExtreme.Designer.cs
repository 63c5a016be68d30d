using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex
{
	partial class TabControlExtreme
	{
		private const int Tabs_LeftMargin = 6;
		private const int Tabs_Spacing = 0;

		private int m_iActivePanelIdx;

		private Bitmap		m_bmpActive;
		private Bitmap m_bmpEndActive;
		private Bitmap		m_bmpInactive;
		private Bitmap m_bmpEndInactive;
		private Bitmap		m_bmpPressed;
		private Bitmap m_bmpEndPressed;

		private System.Collections.ObjectModel.Collection<TabControlExtremePage> m_Panels = new System.Collections.ObjectModel.Collection<TabControlExtremePage>();

		// tabs
		private System.Collections.ObjectModel.Collection<GarsaRex.Controls.PictureButton> m_Tabs = new System.Collections.ObjectModel.Collection<GarsaRex.Controls.PictureButton>();

		bool[] m_bVisibleTabs = new bool[10];

		private bool bConfigChanged;

		public MainForm m_MainForm;

		private int m_PrevLanguage = -1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{

				components.Dispose();
			}

			if (m_bmpActive != null) m_bmpActive.Dispose();
			if (m_bmpEndActive != null) m_bmpEndActive.Dispose();
			if (m_bmpEndInactive != null) m_bmpEndInactive.Dispose();
			if (m_bmpEndPressed != null) m_bmpEndPressed.Dispose();
			if (m_bmpInactive != null) m_bmpInactive.Dispose();
			if (m_bmpPressed != null) m_bmpPressed.Dispose();

			base.Dispose(disposing);
		}
		private GarsaRex.Controls.PictureButton button1;
		private GarsaRex.Controls.PictureButton button2;
		private GarsaRex.Controls.PictureButton button3;
		private GarsaRex.Controls.PictureButton button4;
		private GarsaRex.Controls.PictureButton button5;
		private GarsaRex.Controls.PictureButton button6;
		private GarsaRex.Controls.PictureButton button7;
		private GarsaRex.Controls.PictureButton button8;
		private Panel panelLoc;
		private GarsaRex.Controls.PictureButton button9;
		private GarsaRex.Controls.PictureButton button10;
		private PictureBox HorizBar;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabControlExtreme));
            this.panelLoc = new System.Windows.Forms.Panel();
            this.HorizBar = new System.Windows.Forms.PictureBox();
            this.button10 = new GarsaRex.Controls.PictureButton();
            this.button9 = new GarsaRex.Controls.PictureButton();
            this.button8 = new GarsaRex.Controls.PictureButton();
            this.button7 = new GarsaRex.Controls.PictureButton();
            this.button6 = new GarsaRex.Controls.PictureButton();
            this.button5 = new GarsaRex.Controls.PictureButton();
            this.button4 = new GarsaRex.Controls.PictureButton();
            this.button3 = new GarsaRex.Controls.PictureButton();
            this.button2 = new GarsaRex.Controls.PictureButton();
            this.button1 = new GarsaRex.Controls.PictureButton();
            this.SuspendLayout();
			// 
			// panelLoc
			// 
            this.panelLoc.Location = new System.Drawing.Point(6, 35);
			this.panelLoc.Name = "panelLoc";
            this.panelLoc.Size = new System.Drawing.Size(705, 338);
            this.panelLoc.Visible = false;
			// 
			// HorizBar
			// 
            this.HorizBar.Image = ((System.Drawing.Image)(resources.GetObject("HorizBar.Image")));
            this.HorizBar.Location = new System.Drawing.Point(6, 33);
			this.HorizBar.Name = "HorizBar";
            this.HorizBar.Size = new System.Drawing.Size(705, 2);
			// 
			// button10
			// 
			this.button10.BackgroundImage = null;
			this.button10.CenterVertically = true;
			this.button10.DisabledImage = null;
			this.button10.Location = new System.Drawing.Point(636, 3);
			this.button10.Name = "button10";
			this.button10.PressedImage = null;
			this.button10.Size = new System.Drawing.Size(59, 32);
			this.button10.TabIndex = 9;
			this.button10.Text = "button10";
			this.button10.Visible = false;
			this.button10.Click += new System.EventHandler(this.button_Click);
			// 
			// button9
			// 
			this.button9.BackgroundImage = null;
			this.button9.CenterVertically = true;
			this.button9.DisabledImage = null;
			this.button9.Location = new System.Drawing.Point(567, 3);
			this.button9.Name = "button9";
			this.button9.PressedImage = null;
			this.button9.Size = new System.Drawing.Size(72, 32);
			this.button9.TabIndex = 8;
			this.button9.Text = "button9";
			this.button9.Visible = false;
			this.button9.Click += new System.EventHandler(this.button_Click);
			// 
			// button8
			// 
			this.button8.BackgroundImage = null;
			this.button8.CenterVertically = true;
			this.button8.DisabledImage = null;
			this.button8.Location = new System.Drawing.Point(489, 3);
			this.button8.Name = "button8";
			this.button8.PressedImage = null;
			this.button8.Size = new System.Drawing.Size(72, 32);
			this.button8.TabIndex = 7;
			this.button8.Text = "button8";
			this.button8.Visible = false;
			this.button8.Click += new System.EventHandler(this.button_Click);
			// 
			// button7
			// 
			this.button7.BackgroundImage = null;
			this.button7.CenterVertically = true;
			this.button7.DisabledImage = null;
			this.button7.Location = new System.Drawing.Point(411, 3);
			this.button7.Name = "button7";
			this.button7.PressedImage = null;
			this.button7.Size = new System.Drawing.Size(72, 32);
			this.button7.TabIndex = 6;
			this.button7.Text = "button7";
			this.button7.Visible = false;
			this.button7.Click += new System.EventHandler(this.button_Click);
			// 
			// button6
			// 
			this.button6.BackgroundImage = null;
			this.button6.CenterVertically = true;
			this.button6.DisabledImage = null;
			this.button6.Location = new System.Drawing.Point(333, 3);
			this.button6.Name = "button6";
			this.button6.PressedImage = null;
			this.button6.Size = new System.Drawing.Size(72, 32);
			this.button6.TabIndex = 5;
			this.button6.Text = "button6";
			this.button6.Visible = false;
			this.button6.Click += new System.EventHandler(this.button_Click);
			// 
			// button5
			// 
			this.button5.BackgroundImage = null;
			this.button5.CenterVertically = true;
			this.button5.DisabledImage = null;
			this.button5.Location = new System.Drawing.Point(264, 3);
			this.button5.Name = "button5";
			this.button5.PressedImage = null;
			this.button5.Size = new System.Drawing.Size(72, 32);
			this.button5.TabIndex = 4;
			this.button5.Text = "button5";
			this.button5.Visible = false;
			this.button5.Click += new System.EventHandler(this.button_Click);
			// 
			// button4
			// 
			this.button4.BackgroundImage = null;
			this.button4.CenterVertically = true;
			this.button4.DisabledImage = null;
			this.button4.Location = new System.Drawing.Point(211, 3);
			this.button4.Name = "button4";
			this.button4.PressedImage = null;
			this.button4.Size = new System.Drawing.Size(47, 32);
			this.button4.TabIndex = 3;
			this.button4.Text = "button4";
			this.button4.Visible = false;
			this.button4.Click += new System.EventHandler(this.button_Click);
			// 
			// button3
			// 
			this.button3.BackgroundImage = null;
			this.button3.CenterVertically = true;
			this.button3.DisabledImage = null;
			this.button3.Location = new System.Drawing.Point(133, 3);
			this.button3.Name = "button3";
			this.button3.PressedImage = null;
			this.button3.Size = new System.Drawing.Size(72, 32);
			this.button3.TabIndex = 2;
			this.button3.Text = "button3";
			this.button3.Visible = false;
			this.button3.Click += new System.EventHandler(this.button_Click);
			// 
			// button2
			// 
			this.button2.BackgroundImage = null;
			this.button2.CenterVertically = true;
			this.button2.DisabledImage = null;
			this.button2.Location = new System.Drawing.Point(77, 3);
			this.button2.Name = "button2";
			this.button2.PressedImage = null;
			this.button2.Size = new System.Drawing.Size(50, 32);
			this.button2.TabIndex = 1;
			this.button2.Text = "button2";
			this.button2.Visible = false;
			this.button2.Click += new System.EventHandler(this.button_Click);
			// 
			// button1
			// 
			this.button1.BackgroundImage = null;
			this.button1.CenterVertically = true;
			this.button1.DisabledImage = null;
			this.button1.Location = new System.Drawing.Point(6, 3);
			this.button1.Name = "button1";
			this.button1.PressedImage = null;
			this.button1.Size = new System.Drawing.Size(70, 32);
			this.button1.TabIndex = 0;
			this.button1.Text = "button1";
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button_Click);
			// 
			// TabControlExtreme
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.HorizBar);
			this.Controls.Add(this.button10);
			this.Controls.Add(this.button9);
			this.Controls.Add(this.panelLoc);
			this.Controls.Add(this.button8);
			this.Controls.Add(this.button7);
			this.Controls.Add(this.button6);
			this.Controls.Add(this.button5);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Name = "TabControlExtreme";
			this.Size = new System.Drawing.Size(714, 376);
			this.GotFocus += new System.EventHandler(this.TabControlExtreme_GotFocus);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TabControlExtreme_Paint);
			this.ResumeLayout(false);

		}

		#endregion
	}
}

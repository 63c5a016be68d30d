/*
 * Dialog in which the operator picks a preset from one of two radio-button panels. The constructor
 * flag chooses which panel and title are shown. Load runs both code lookups and closes the dialog
 * with OK, and Cancel closes it with Cancel. The caller then calls WhatDisplayDefault or
 * WhatConfigDefault to get the chosen code. The two panels use different code tables: S Chamber is
 * 2 in both, but SM 1.0 - Old is 4 in the display table and 6 in the CM table.
 */
using GarsaRex;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using Microsoft.Win32;
using JalreRo;

using System.Windows.Forms;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for LoadDefaults.
	/// </summary>
	public class LoadDefaultsForm : CenteredForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblLoadDefs;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panelLoadDefaults;
		private System.Windows.Forms.RadioButton radioSEChamber;
		private System.Windows.Forms.RadioButton radioFactory;
		private System.Windows.Forms.RadioButton radioSChamber;
		private System.Windows.Forms.RadioButton radioSLChamber;
		private System.Windows.Forms.Panel panelCMDefaults;
		private System.Windows.Forms.RadioButton radioCM1Factory;
		private System.Windows.Forms.RadioButton radioCMSEChamber;
		private System.Windows.Forms.RadioButton radioCM0Factory;
		private System.Windows.Forms.RadioButton radioCMSChamber;
		private System.Windows.Forms.RadioButton radioCMSLChamber;
		private System.Windows.Forms.RadioButton radioCM3Factory;
		private System.Windows.Forms.RadioButton radioCM2Factory;
		private System.Windows.Forms.RadioButton radioSM1Old;
		private System.Windows.Forms.RadioButton radioCDS5;
		private System.Windows.Forms.RadioButton radioS12;
		private System.Windows.Forms.RadioButton radioSM1;
		private System.Windows.Forms.RadioButton radioCMS122800Retro;
		private System.Windows.Forms.RadioButton radioCMSM1Old;
		private System.Windows.Forms.RadioButton radioCMCDS5;
		private System.Windows.Forms.RadioButton radioCMSM1;
		private System.Windows.Forms.RadioButton radioS122800Retro;
		private System.Windows.Forms.RadioButton radioCMS12;
		private System.Windows.Forms.RadioButton radioS1;
		private System.Windows.Forms.RadioButton radioSM15;
		private System.Windows.Forms.RadioButton radioCMSM15or25;
		private System.Windows.Forms.RadioButton radioCDS5Tenths;
		private System.Windows.Forms.RadioButton radioCustom;
		/// <summary>
		/// The last code chosen by WhatDisplayDefault. It starts at 0, the same as the SE Chamber
		/// code.
		/// </summary>
		private int numDisplayDefault;

		/// <summary>
		/// Disposes the designer container only when disposing is true, then lets the base form
		/// release the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblLoadDefs = new System.Windows.Forms.Label();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelLoadDefaults = new System.Windows.Forms.Panel();
			this.radioCustom = new System.Windows.Forms.RadioButton();
			this.radioCDS5Tenths = new System.Windows.Forms.RadioButton();
			this.radioSM15 = new System.Windows.Forms.RadioButton();
			this.radioS1 = new System.Windows.Forms.RadioButton();
			this.radioS122800Retro = new System.Windows.Forms.RadioButton();
			this.radioSM1Old = new System.Windows.Forms.RadioButton();
			this.radioCDS5 = new System.Windows.Forms.RadioButton();
			this.radioS12 = new System.Windows.Forms.RadioButton();
			this.radioSM1 = new System.Windows.Forms.RadioButton();
			this.radioSEChamber = new System.Windows.Forms.RadioButton();
			this.radioFactory = new System.Windows.Forms.RadioButton();
			this.radioSChamber = new System.Windows.Forms.RadioButton();
			this.radioSLChamber = new System.Windows.Forms.RadioButton();
			this.radioCMS122800Retro = new System.Windows.Forms.RadioButton();
			this.panelCMDefaults = new System.Windows.Forms.Panel();
			this.radioCMS12 = new System.Windows.Forms.RadioButton();
			this.radioCMSM15or25 = new System.Windows.Forms.RadioButton();
			this.radioCMSM1Old = new System.Windows.Forms.RadioButton();
			this.radioCMCDS5 = new System.Windows.Forms.RadioButton();
			this.radioCMSM1 = new System.Windows.Forms.RadioButton();
			this.radioCM3Factory = new System.Windows.Forms.RadioButton();
			this.radioCM2Factory = new System.Windows.Forms.RadioButton();
			this.radioCM1Factory = new System.Windows.Forms.RadioButton();
			this.radioCMSEChamber = new System.Windows.Forms.RadioButton();
			this.radioCM0Factory = new System.Windows.Forms.RadioButton();
			this.radioCMSChamber = new System.Windows.Forms.RadioButton();
			this.radioCMSLChamber = new System.Windows.Forms.RadioButton();
			this.panelLoadDefaults.SuspendLayout();
			this.panelCMDefaults.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblLoadDefs
			// 
			this.lblLoadDefs.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.lblLoadDefs.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLoadDefs.Location = new System.Drawing.Point(0, 0);
			this.lblLoadDefs.Name = "lblLoadDefs";
			this.lblLoadDefs.Size = new System.Drawing.Size(255, 55);
			this.lblLoadDefs.Text = "Select the configuration you wish to load from the list below.";
			// 
			// btnLoad
			// 
			this.btnLoad.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnLoad.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnLoad.Location = new System.Drawing.Point(8, 241);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(82, 42);
			this.btnLoad.TabIndex = 2;
			this.btnLoad.Text = "Load";
			this.btnLoad.Click += new System.EventHandler(this.OnLoadDefs);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.btnCancel.Location = new System.Drawing.Point(424, 241);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(82, 42);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// panelLoadDefaults
			// 
			this.panelLoadDefaults.Controls.Add(this.radioCustom);
			this.panelLoadDefaults.Controls.Add(this.radioCDS5Tenths);
			this.panelLoadDefaults.Controls.Add(this.radioSM15);
			this.panelLoadDefaults.Controls.Add(this.radioS1);
			this.panelLoadDefaults.Controls.Add(this.radioS122800Retro);
			this.panelLoadDefaults.Controls.Add(this.radioSM1Old);
			this.panelLoadDefaults.Controls.Add(this.radioCDS5);
			this.panelLoadDefaults.Controls.Add(this.radioS12);
			this.panelLoadDefaults.Controls.Add(this.radioSM1);
			this.panelLoadDefaults.Controls.Add(this.radioSEChamber);
			this.panelLoadDefaults.Controls.Add(this.radioFactory);
			this.panelLoadDefaults.Controls.Add(this.radioSChamber);
			this.panelLoadDefaults.Controls.Add(this.radioSLChamber);
			this.panelLoadDefaults.Location = new System.Drawing.Point(8, 38);
			this.panelLoadDefaults.Name = "panelLoadDefaults";
			this.panelLoadDefaults.Size = new System.Drawing.Size(498, 188);
			this.panelLoadDefaults.Visible = false;
			// 
			// radioCustom
			// 
			this.radioCustom.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioCustom.Location = new System.Drawing.Point(373, 6);
			this.radioCustom.Name = "radioCustom";
			this.radioCustom.Size = new System.Drawing.Size(181, 25);
			this.radioCustom.TabIndex = 19;
			this.radioCustom.TabStop = false;
			this.radioCustom.Text = "Custom";
			// 
			// radioCDS5Tenths
			// 
			this.radioCDS5Tenths.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioCDS5Tenths.Location = new System.Drawing.Point(186, 158);
			this.radioCDS5Tenths.Name = "radioCDS5Tenths";
			this.radioCDS5Tenths.Size = new System.Drawing.Size(181, 25);
			this.radioCDS5Tenths.TabIndex = 18;
			this.radioCDS5Tenths.TabStop = false;
			this.radioCDS5Tenths.Text = "CDS - 5 Tenths";
			// 
			// radioSM15
			// 
			this.radioSM15.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioSM15.Location = new System.Drawing.Point(4, 130);
			this.radioSM15.Name = "radioSM15";
			this.radioSM15.Size = new System.Drawing.Size(165, 25);
			this.radioSM15.TabIndex = 17;
			this.radioSM15.TabStop = false;
			this.radioSM15.Text = "SM 1.5/2.5";
			// 
			// radioS1
			// 
			this.radioS1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioS1.Location = new System.Drawing.Point(3, 68);
			this.radioS1.Name = "radioS1";
			this.radioS1.Size = new System.Drawing.Size(165, 25);
			this.radioS1.TabIndex = 16;
			this.radioS1.TabStop = false;
			this.radioS1.Text = "S 1.0";
			// 
			// radioS122800Retro
			// 
			this.radioS122800Retro.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioS122800Retro.Location = new System.Drawing.Point(186, 6);
			this.radioS122800Retro.Name = "radioS122800Retro";
			this.radioS122800Retro.Size = new System.Drawing.Size(181, 25);
			this.radioS122800Retro.TabIndex = 15;
			this.radioS122800Retro.TabStop = false;
			this.radioS122800Retro.Text = "S 1.2 2800 Retro";
			// 
			// radioSM1Old
			// 
			this.radioSM1Old.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioSM1Old.Location = new System.Drawing.Point(186, 99);
			this.radioSM1Old.Name = "radioSM1Old";
			this.radioSM1Old.Size = new System.Drawing.Size(165, 25);
			this.radioSM1Old.TabIndex = 13;
			this.radioSM1Old.TabStop = false;
			this.radioSM1Old.Text = "SM 1.0 - Old";
			// 
			// radioCDS5
			// 
			this.radioCDS5.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioCDS5.Location = new System.Drawing.Point(3, 158);
			this.radioCDS5.Name = "radioCDS5";
			this.radioCDS5.Size = new System.Drawing.Size(165, 25);
			this.radioCDS5.TabIndex = 12;
			this.radioCDS5.TabStop = false;
			this.radioCDS5.Text = "CDS - 5 Integer";
			// 
			// radioS12
			// 
			this.radioS12.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioS12.Location = new System.Drawing.Point(3, 99);
			this.radioS12.Name = "radioS12";
			this.radioS12.Size = new System.Drawing.Size(165, 25);
			this.radioS12.TabIndex = 11;
			this.radioS12.TabStop = false;
			this.radioS12.Text = "S 1.2/1.5";
			// 
			// radioSM1
			// 
			this.radioSM1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioSM1.Location = new System.Drawing.Point(2, 37);
			this.radioSM1.Name = "radioSM1";
			this.radioSM1.Size = new System.Drawing.Size(165, 25);
			this.radioSM1.TabIndex = 10;
			this.radioSM1.TabStop = false;
			this.radioSM1.Text = "SM 1.0";
			// 
			// radioSEChamber
			// 
			this.radioSEChamber.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioSEChamber.Location = new System.Drawing.Point(186, 37);
			this.radioSEChamber.Name = "radioSEChamber";
			this.radioSEChamber.Size = new System.Drawing.Size(181, 25);
			this.radioSEChamber.TabIndex = 7;
			this.radioSEChamber.TabStop = false;
			this.radioSEChamber.Text = "SE Chamber";
			// 
			// radioFactory
			// 
			this.radioFactory.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioFactory.Location = new System.Drawing.Point(186, 130);
			this.radioFactory.Name = "radioFactory";
			this.radioFactory.Size = new System.Drawing.Size(181, 25);
			this.radioFactory.TabIndex = 9;
			this.radioFactory.TabStop = false;
			this.radioFactory.Text = "Factory";
			// 
			// radioSChamber
			// 
			this.radioSChamber.Checked = true;
			this.radioSChamber.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioSChamber.Location = new System.Drawing.Point(4, 6);
			this.radioSChamber.Name = "radioSChamber";
			this.radioSChamber.Size = new System.Drawing.Size(165, 25);
			this.radioSChamber.TabIndex = 5;
			this.radioSChamber.Text = "S Chamber";
			// 
			// radioSLChamber
			// 
			this.radioSLChamber.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioSLChamber.Location = new System.Drawing.Point(186, 68);
			this.radioSLChamber.Name = "radioSLChamber";
			this.radioSLChamber.Size = new System.Drawing.Size(181, 25);
			this.radioSLChamber.TabIndex = 8;
			this.radioSLChamber.TabStop = false;
			this.radioSLChamber.Text = "SL Chamber";
			// 
			// radioCMS122800Retro
			// 
			this.radioCMS122800Retro.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCMS122800Retro.Location = new System.Drawing.Point(3, 130);
			this.radioCMS122800Retro.Name = "radioCMS122800Retro";
			this.radioCMS122800Retro.Size = new System.Drawing.Size(172, 20);
			this.radioCMS122800Retro.TabIndex = 17;
			this.radioCMS122800Retro.TabStop = false;
			this.radioCMS122800Retro.Text = "S 1.2 2800 Retro";
			// 
			// panelCMDefaults
			// 
			this.panelCMDefaults.Controls.Add(this.radioCMS12);
			this.panelCMDefaults.Controls.Add(this.radioCMS122800Retro);
			this.panelCMDefaults.Controls.Add(this.radioCMSM15or25);
			this.panelCMDefaults.Controls.Add(this.radioCMSM1Old);
			this.panelCMDefaults.Controls.Add(this.radioCMCDS5);
			this.panelCMDefaults.Controls.Add(this.radioCMSM1);
			this.panelCMDefaults.Controls.Add(this.radioCM3Factory);
			this.panelCMDefaults.Controls.Add(this.radioCM2Factory);
			this.panelCMDefaults.Controls.Add(this.radioCM1Factory);
			this.panelCMDefaults.Controls.Add(this.radioCMSEChamber);
			this.panelCMDefaults.Controls.Add(this.radioCM0Factory);
			this.panelCMDefaults.Controls.Add(this.radioCMSChamber);
			this.panelCMDefaults.Controls.Add(this.radioCMSLChamber);
			this.panelCMDefaults.Location = new System.Drawing.Point(6, 38);
			this.panelCMDefaults.Name = "panelCMDefaults";
			this.panelCMDefaults.Size = new System.Drawing.Size(377, 188);
			// 
			// radioCMS12
			// 
			this.radioCMS12.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCMS12.Location = new System.Drawing.Point(3, 52);
			this.radioCMS12.Name = "radioCMS12";
			this.radioCMS12.Size = new System.Drawing.Size(166, 20);
			this.radioCMS12.TabIndex = 18;
			this.radioCMS12.TabStop = false;
			this.radioCMS12.Text = "S 1.2/1.5";
			// 
			// radioCMSM15or25
			// 
			this.radioCMSM15or25.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCMSM15or25.Location = new System.Drawing.Point(3, 78);
			this.radioCMSM15or25.Name = "radioCMSM15or25";
			this.radioCMSM15or25.Size = new System.Drawing.Size(165, 20);
			this.radioCMSM15or25.TabIndex = 16;
			this.radioCMSM15or25.TabStop = false;
			this.radioCMSM15or25.Text = "SM1.5/2.5";
			// 
			// radioCMSM1Old
			// 
			this.radioCMSM1Old.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCMSM1Old.Location = new System.Drawing.Point(174, 29);
			this.radioCMSM1Old.Name = "radioCMSM1Old";
			this.radioCMSM1Old.Size = new System.Drawing.Size(166, 20);
			this.radioCMSM1Old.TabIndex = 15;
			this.radioCMSM1Old.TabStop = false;
			this.radioCMSM1Old.Text = "SM 1.0 - Old";
			// 
			// radioCMCDS5
			// 
			this.radioCMCDS5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCMCDS5.Location = new System.Drawing.Point(2, 104);
			this.radioCMCDS5.Name = "radioCMCDS5";
			this.radioCMCDS5.Size = new System.Drawing.Size(166, 20);
			this.radioCMCDS5.TabIndex = 14;
			this.radioCMCDS5.TabStop = false;
			this.radioCMCDS5.Text = "CDS - 5";
			// 
			// radioCMSM1
			// 
			this.radioCMSM1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCMSM1.Location = new System.Drawing.Point(3, 26);
			this.radioCMSM1.Name = "radioCMSM1";
			this.radioCMSM1.Size = new System.Drawing.Size(166, 20);
			this.radioCMSM1.TabIndex = 13;
			this.radioCMSM1.TabStop = false;
			this.radioCMSM1.Text = "S/SM 1.0";
			// 
			// radioCM3Factory
			// 
			this.radioCM3Factory.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCM3Factory.Location = new System.Drawing.Point(174, 130);
			this.radioCM3Factory.Name = "radioCM3Factory";
			this.radioCM3Factory.Size = new System.Drawing.Size(220, 20);
			this.radioCM3Factory.TabIndex = 12;
			this.radioCM3Factory.TabStop = false;
			this.radioCM3Factory.Text = "CM 3 Factory Config";
			// 
			// radioCM2Factory
			// 
			this.radioCM2Factory.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCM2Factory.Location = new System.Drawing.Point(174, 104);
			this.radioCM2Factory.Name = "radioCM2Factory";
			this.radioCM2Factory.Size = new System.Drawing.Size(220, 20);
			this.radioCM2Factory.TabIndex = 11;
			this.radioCM2Factory.TabStop = false;
			this.radioCM2Factory.Text = "CM 2 Factory Config";
			// 
			// radioCM1Factory
			// 
			this.radioCM1Factory.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCM1Factory.Location = new System.Drawing.Point(174, 78);
			this.radioCM1Factory.Name = "radioCM1Factory";
			this.radioCM1Factory.Size = new System.Drawing.Size(220, 20);
			this.radioCM1Factory.TabIndex = 10;
			this.radioCM1Factory.TabStop = false;
			this.radioCM1Factory.Text = "CM 1 Factory Config";
			// 
			// radioCMSEChamber
			// 
			this.radioCMSEChamber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCMSEChamber.Location = new System.Drawing.Point(3, 156);
			this.radioCMSEChamber.Name = "radioCMSEChamber";
			this.radioCMSEChamber.Size = new System.Drawing.Size(168, 20);
			this.radioCMSEChamber.TabIndex = 7;
			this.radioCMSEChamber.TabStop = false;
			this.radioCMSEChamber.Text = "SE Chamber";
			// 
			// radioCM0Factory
			// 
			this.radioCM0Factory.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCM0Factory.Location = new System.Drawing.Point(174, 52);
			this.radioCM0Factory.Name = "radioCM0Factory";
			this.radioCM0Factory.Size = new System.Drawing.Size(220, 20);
			this.radioCM0Factory.TabIndex = 9;
			this.radioCM0Factory.TabStop = false;
			this.radioCM0Factory.Text = "CM 0 Factory Config";
			// 
			// radioCMSChamber
			// 
			this.radioCMSChamber.Checked = true;
			this.radioCMSChamber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCMSChamber.Location = new System.Drawing.Point(3, 3);
			this.radioCMSChamber.Name = "radioCMSChamber";
			this.radioCMSChamber.Size = new System.Drawing.Size(166, 20);
			this.radioCMSChamber.TabIndex = 5;
			this.radioCMSChamber.Text = "S Chamber";
			// 
			// radioCMSLChamber
			// 
			this.radioCMSLChamber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.radioCMSLChamber.Location = new System.Drawing.Point(174, 3);
			this.radioCMSLChamber.Name = "radioCMSLChamber";
			this.radioCMSLChamber.Size = new System.Drawing.Size(168, 20);
			this.radioCMSLChamber.TabIndex = 8;
			this.radioCMSLChamber.TabStop = false;
			this.radioCMSLChamber.Text = "SL Chamber";
			// 
			// LoadDefaultsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(516, 304);
			this.ControlBox = false;
			this.Controls.Add(this.panelLoadDefaults);
			this.Controls.Add(this.panelCMDefaults);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.lblLoadDefs);
			this.Name = "LoadDefaultsForm";
			this.Text = "Load Display Defaults";
			this.panelLoadDefaults.ResumeLayout(false);
			this.panelCMDefaults.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// When bDisplayDefs is true, the display panel is shown with its localized title and S
		/// Chamber gets focus. When false, the CM panel, its title and CM S Chamber are used
		/// instead.
		/// </summary>
		public LoadDefaultsForm(bool bDisplayDefs)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if(bDisplayDefs)
			{
                this.Text = Globalization.Lang.GetString("LOAD_DISP_DEFS");
				panelCMDefaults.Visible = false;
				panelLoadDefaults.Visible = true;
				radioSChamber.Focus();
			}
			else
			{
                this.Text = Globalization.Lang.GetString("LOAD_CM_DEFS");
				panelCMDefaults.Visible = true;
				panelLoadDefaults.Visible = false;
				radioCMSChamber.Focus();
			}
		}
		
		/// <summary>
		/// Both lookups run whichever panel is visible, and their return values are discarded. The
		/// only lasting effect is that WhatDisplayDefault updates numDisplayDefault before the
		/// dialog closes with OK.
		/// </summary>
		private void OnLoadDefs(object sender, System.EventArgs e)
		{
            WhatDisplayDefault();
            WhatConfigDefault();

			DialogResult = DialogResult.OK;
		}

		private void OnCancel(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// The first checked button in this fixed order wins. The codes have gaps, with 3, 6 and 11
		/// never returned. For example, choosing SM 1.0 - Old stores and returns 4.
		/// </summary>
		public int WhatDisplayDefault()
        {
            if (radioSChamber.Checked)
            {
                return numDisplayDefault = 2;               // "S Chamber"
            }

            if (radioSEChamber.Checked)
            {
                return numDisplayDefault = 0;               // "SE Chamber"
            }

            if (radioSLChamber.Checked)
            {
                return numDisplayDefault = 1;              // "SL Chamber"
            }

            if (radioSM1.Checked)
            {
                return numDisplayDefault = 5;              // "SM 1.0"
            }

            if (radioS12.Checked)
            {
                return numDisplayDefault = 12;              // "S 1.2/1.5"
            }

            if (radioCDS5.Checked)
            {
                return numDisplayDefault = 7;              // "CDS - 5"
            }

            if (radioCDS5Tenths.Checked)
            {
                return numDisplayDefault = 13;              // "CDS - 5 Tenths"
            }

            if (radioSM1Old.Checked)
            {
                return numDisplayDefault = 4;              // "SM 1.0 - Old"
            }

            if (radioS122800Retro.Checked)
            {
                return numDisplayDefault = 8;              // "S 1.2 2800 Retro"
            }

            if (radioS1.Checked)
            {
                return numDisplayDefault = 9;              // "S 1.0"
            }
            if (radioSM15.Checked)
            {
                return numDisplayDefault = 10;              // "SM 1.5/2.5"
            }

            if (radioCustom.Checked)
            {
                return numDisplayDefault = 14;              // "Custom"
            }

            // If no display button is checked, the previous code comes back unchanged. That is 0
            // when none was ever chosen, the same as SE Chamber.
            return numDisplayDefault;
        }

		/// <summary>
		/// Maps the checked CM button to a code from 0 to 12. The result is only returned and never
		/// stored. For example, CM 2 Factory Config gives 10.
		/// </summary>
		public int WhatConfigDefault()
		{
            int test=0;

            if (radioCMSChamber.Checked)
            {
                return test = 2;               // "S Chamber"
            }

            if (radioCMSEChamber.Checked)
            {
                return test = 0;               // "SE Chamber"
            }

            if (radioCMSLChamber.Checked)
            {
                return test = 1;              // "SL Chamber"
            }

            if (radioCM0Factory.Checked)
            {
                return test = 8;              // "CM 0 Factory Config"
            }

            if (radioCM1Factory.Checked)
            {
                return test = 9;              // "CM 1 Factory Config"
            }

            if (radioCM2Factory.Checked)
            {
                return test = 10;              // "CM 2 Factory Config"
            }

            if (radioCM3Factory.Checked)
            {
                return test = 11;              // "CM 3 Factory Config"
            }

            if (radioCMCDS5.Checked)
            {
                return test = 5;              // "CDS - 5"
            }

            if (radioCMS12.Checked)
            {
                return test = 3;              // "S 1.2/1.5"
            }

            if (radioCMSM1.Checked)
            {
                return test = 4;              // "S/SM 1.0"
            }

            if (radioCMS122800Retro.Checked)
            {
                return test = 7;              // "S 1.2 2800 Retro"
            }

            if (radioCMSM15or25.Checked)
            {
                return test = 12;              // "SM1.5/2.5"
            }

            if (radioCMSM1Old.Checked)
            {
                return test = 6;              // "SM 1.0 - Old"
            }
            // If no CM button is checked, the result is 0, which cannot be told apart from SE
            // Chamber.
            return test;     
        }
	}
}

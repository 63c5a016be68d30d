/*
 * Provides a settings tab for the digital refrigeration controls, arranged as three panels for
 * injection cooling, bypass pressure and liquid cooling, each with editable tuning fields and
 * read-only live readouts. LoadData copies the stored channel numbers, PBand and integral values,
 * set points, refrigerant type and curve points into the text boxes, and SaveData parses them
 * back. While the page is active, a one-second timer calls UpdateControls, which enables the
 * editable fields by access level, and UpdateData, which refreshes the live readouts. Each
 * editable numeric box opens numeric input through GotFocus_Number, and a successful entry marks
 * the configuration as changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.SysInfo
{
	public class DigitalRefrigControlPage :
		GarsaRex.TabControlExtremePage
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox textInjectChan;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textInjectTH;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textInjectPV;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textInjectSP;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textInjectIntegral;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textInjectPBand;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox textBypassTH;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBypassPV;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBypassSP;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox textBypassIntegral;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBypassPBand;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox textBypassChan;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ComboBox comboEvapRefrig;
		private System.Windows.Forms.TextBox textEvapPressSP;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox textEvapAvgPress;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox textEvapPressLimit;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox textEvapSuperHeat;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox textEvapTH;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox textEvapOutlet;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox textEvapIntegral;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox textEvapPBand;
		private System.Windows.Forms.TextBox textEvapChan;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox textNonLinX;
		private System.Windows.Forms.TextBox textNonLinTempTH;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.TextBox textNonLinY;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox textNonLinTempControlTH;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox textNonLinChamberTemp;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.TextBox textSuperHeatHighX;
		private System.Windows.Forms.TextBox textSuperHeatHighY;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox textSuperHeatLowX;
		private System.Windows.Forms.TextBox textSuperHeatLowY;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox textLiquidCoolTH;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Timer tmr_Update;

		/// <summary>
		/// Last access levels applied to the editable fields, so UpdateControls only recomputes
		/// Enabled when m_JalreRo reports a different level.
		/// </summary>
		private JalreRo.ACCESSLEVEL m_LastAccessLevel;
		private JalreRo.CDS5ACCESSLEVEL m_LastCDS5AccessLevel;
		/// <summary>
		/// Box whose numeric input is in progress; GotFocus_Number checks it so that a repeated
		/// GotFocus from the same box is ignored.
		/// </summary>
		private object m_LastFocusControl = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds three panels: panel1 at the top left, panel2 at the top right and panel3 spanning
		/// below them. Boxes set ReadOnly hold live values written by UpdateData. Every editable
		/// text box routes GotFocus to GotFocus_Number. The combo box items must stay in the order
		/// R23, R508, R404, R507, because LoadData and SaveData convert the selected index directly
		/// to and from the refrigerant enum.
		/// </summary>
		private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.textInjectTH = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textInjectPV = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textInjectSP = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textInjectIntegral = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textInjectPBand = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textInjectChan = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBypassTH = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBypassPV = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBypassSP = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBypassIntegral = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBypassPBand = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBypassChan = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.textLiquidCoolTH = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.textSuperHeatHighX = new System.Windows.Forms.TextBox();
            this.textSuperHeatHighY = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.textSuperHeatLowX = new System.Windows.Forms.TextBox();
            this.textSuperHeatLowY = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.textNonLinX = new System.Windows.Forms.TextBox();
            this.textNonLinTempTH = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textNonLinY = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textNonLinTempControlTH = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textNonLinChamberTemp = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.comboEvapRefrig = new System.Windows.Forms.ComboBox();
            this.textEvapPressSP = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textEvapAvgPress = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textEvapPressLimit = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textEvapSuperHeat = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.textEvapTH = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textEvapOutlet = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textEvapIntegral = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textEvapPBand = new System.Windows.Forms.TextBox();
            this.textEvapChan = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tmr_Update = new System.Windows.Forms.Timer();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.textInjectTH);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.textInjectPV);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.textInjectSP);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.textInjectIntegral);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textInjectPBand);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.textInjectChan);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(303, 117);
            // 
            // textInjectTH
            // 
            this.textInjectTH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textInjectTH.Location = new System.Drawing.Point(215, 82);
            this.textInjectTH.Name = "textInjectTH";
            this.textInjectTH.ReadOnly = true;
            this.textInjectTH.Size = new System.Drawing.Size(54, 26);
            this.textInjectTH.TabIndex = 16;
            this.textInjectTH.TabStop = false;
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Location = new System.Drawing.Point(142, 85);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 20);
            this.label7.Text = "Throttle:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textInjectPV
            // 
            this.textInjectPV.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textInjectPV.Location = new System.Drawing.Point(215, 53);
            this.textInjectPV.Name = "textInjectPV";
            this.textInjectPV.ReadOnly = true;
            this.textInjectPV.Size = new System.Drawing.Size(54, 26);
            this.textInjectPV.TabIndex = 13;
            this.textInjectPV.TabStop = false;
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Location = new System.Drawing.Point(126, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 20);
            this.label6.Text = "Temp:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textInjectSP
            // 
            this.textInjectSP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textInjectSP.Location = new System.Drawing.Point(215, 24);
            this.textInjectSP.Name = "textInjectSP";
            this.textInjectSP.Size = new System.Drawing.Size(54, 26);
            this.textInjectSP.TabIndex = 10;
            this.textInjectSP.TabStop = false;
            this.textInjectSP.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label5.Location = new System.Drawing.Point(126, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 20);
            this.label5.Text = "Set Point:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textInjectIntegral
            // 
            this.textInjectIntegral.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textInjectIntegral.Location = new System.Drawing.Point(72, 82);
            this.textInjectIntegral.Name = "textInjectIntegral";
            this.textInjectIntegral.Size = new System.Drawing.Size(54, 26);
            this.textInjectIntegral.TabIndex = 7;
            this.textInjectIntegral.TabStop = false;
            this.textInjectIntegral.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label4.Location = new System.Drawing.Point(-1, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 20);
            this.label4.Text = "Integral:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textInjectPBand
            // 
            this.textInjectPBand.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textInjectPBand.Location = new System.Drawing.Point(72, 53);
            this.textInjectPBand.Name = "textInjectPBand";
            this.textInjectPBand.Size = new System.Drawing.Size(54, 26);
            this.textInjectPBand.TabIndex = 4;
            this.textInjectPBand.TabStop = false;
            this.textInjectPBand.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Location = new System.Drawing.Point(-1, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 20);
            this.label3.Text = "PBand:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textInjectChan
            // 
            this.textInjectChan.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textInjectChan.Location = new System.Drawing.Point(72, 24);
            this.textInjectChan.Name = "textInjectChan";
            this.textInjectChan.Size = new System.Drawing.Size(54, 26);
            this.textInjectChan.TabIndex = 2;
            this.textInjectChan.TabStop = false;
            this.textInjectChan.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Location = new System.Drawing.Point(-1, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.Text = "Chan:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.PowderBlue;
            this.label1.Location = new System.Drawing.Point(65, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 20);
            this.label1.Text = "Injection Cooling Control";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Controls.Add(this.textBypassTH);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.textBypassPV);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.textBypassSP);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.textBypassIntegral);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.textBypassPBand);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.textBypassChan);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Location = new System.Drawing.Point(312, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(303, 117);
            // 
            // textBypassTH
            // 
            this.textBypassTH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textBypassTH.Location = new System.Drawing.Point(215, 82);
            this.textBypassTH.Name = "textBypassTH";
            this.textBypassTH.ReadOnly = true;
            this.textBypassTH.Size = new System.Drawing.Size(54, 26);
            this.textBypassTH.TabIndex = 16;
            this.textBypassTH.TabStop = false;
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label8.Location = new System.Drawing.Point(142, 85);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 20);
            this.label8.Text = "Throttle:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBypassPV
            // 
            this.textBypassPV.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textBypassPV.Location = new System.Drawing.Point(215, 53);
            this.textBypassPV.Name = "textBypassPV";
            this.textBypassPV.ReadOnly = true;
            this.textBypassPV.Size = new System.Drawing.Size(54, 26);
            this.textBypassPV.TabIndex = 13;
            this.textBypassPV.TabStop = false;
            // 
            // label9
            // 
            this.label9.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label9.Location = new System.Drawing.Point(142, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 20);
            this.label9.Text = "Pressure:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBypassSP
            // 
            this.textBypassSP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textBypassSP.Location = new System.Drawing.Point(215, 24);
            this.textBypassSP.Name = "textBypassSP";
            this.textBypassSP.ReadOnly = true;
            this.textBypassSP.Size = new System.Drawing.Size(54, 26);
            this.textBypassSP.TabIndex = 10;
            this.textBypassSP.TabStop = false;
            // 
            // label10
            // 
            this.label10.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label10.Location = new System.Drawing.Point(126, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 20);
            this.label10.Text = "Set Point:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBypassIntegral
            // 
            this.textBypassIntegral.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textBypassIntegral.Location = new System.Drawing.Point(72, 82);
            this.textBypassIntegral.Name = "textBypassIntegral";
            this.textBypassIntegral.Size = new System.Drawing.Size(54, 26);
            this.textBypassIntegral.TabIndex = 7;
            this.textBypassIntegral.TabStop = false;
            this.textBypassIntegral.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label11
            // 
            this.label11.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label11.Location = new System.Drawing.Point(-1, 85);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 20);
            this.label11.Text = "Integral:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBypassPBand
            // 
            this.textBypassPBand.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textBypassPBand.Location = new System.Drawing.Point(72, 53);
            this.textBypassPBand.Name = "textBypassPBand";
            this.textBypassPBand.Size = new System.Drawing.Size(54, 26);
            this.textBypassPBand.TabIndex = 4;
            this.textBypassPBand.TabStop = false;
            this.textBypassPBand.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label12
            // 
            this.label12.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label12.Location = new System.Drawing.Point(-1, 56);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 20);
            this.label12.Text = "PBand:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBypassChan
            // 
            this.textBypassChan.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textBypassChan.Location = new System.Drawing.Point(72, 24);
            this.textBypassChan.Name = "textBypassChan";
            this.textBypassChan.Size = new System.Drawing.Size(54, 26);
            this.textBypassChan.TabIndex = 2;
            this.textBypassChan.TabStop = false;
            this.textBypassChan.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label13.Location = new System.Drawing.Point(-1, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 20);
            this.label13.Text = "Chan:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label14
            // 
            this.label14.ForeColor = System.Drawing.Color.PowderBlue;
            this.label14.Location = new System.Drawing.Point(65, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(172, 20);
            this.label14.Text = "Bypass Pressure Control";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Controls.Add(this.textLiquidCoolTH);
            this.panel3.Controls.Add(this.label38);
            this.panel3.Controls.Add(this.label36);
            this.panel3.Controls.Add(this.textSuperHeatHighX);
            this.panel3.Controls.Add(this.textSuperHeatHighY);
            this.panel3.Controls.Add(this.label37);
            this.panel3.Controls.Add(this.label34);
            this.panel3.Controls.Add(this.textSuperHeatLowX);
            this.panel3.Controls.Add(this.textSuperHeatLowY);
            this.panel3.Controls.Add(this.label35);
            this.panel3.Controls.Add(this.label33);
            this.panel3.Controls.Add(this.label32);
            this.panel3.Controls.Add(this.textNonLinX);
            this.panel3.Controls.Add(this.textNonLinTempTH);
            this.panel3.Controls.Add(this.label31);
            this.panel3.Controls.Add(this.textNonLinY);
            this.panel3.Controls.Add(this.label30);
            this.panel3.Controls.Add(this.textNonLinTempControlTH);
            this.panel3.Controls.Add(this.label29);
            this.panel3.Controls.Add(this.textNonLinChamberTemp);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.label27);
            this.panel3.Controls.Add(this.comboEvapRefrig);
            this.panel3.Controls.Add(this.textEvapPressSP);
            this.panel3.Controls.Add(this.label22);
            this.panel3.Controls.Add(this.textEvapAvgPress);
            this.panel3.Controls.Add(this.label23);
            this.panel3.Controls.Add(this.textEvapPressLimit);
            this.panel3.Controls.Add(this.label24);
            this.panel3.Controls.Add(this.textEvapSuperHeat);
            this.panel3.Controls.Add(this.label25);
            this.panel3.Controls.Add(this.label26);
            this.panel3.Controls.Add(this.textEvapTH);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.textEvapOutlet);
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.textEvapIntegral);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.textEvapPBand);
            this.panel3.Controls.Add(this.textEvapChan);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.label19);
            this.panel3.Location = new System.Drawing.Point(3, 125);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(699, 210);
            // 
            // textLiquidCoolTH
            // 
            this.textLiquidCoolTH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textLiquidCoolTH.Location = new System.Drawing.Point(399, 5);
            this.textLiquidCoolTH.Name = "textLiquidCoolTH";
            this.textLiquidCoolTH.ReadOnly = true;
            this.textLiquidCoolTH.Size = new System.Drawing.Size(54, 26);
            this.textLiquidCoolTH.TabIndex = 101;
            this.textLiquidCoolTH.TabStop = false;
            // 
            // label38
            // 
            this.label38.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label38.Location = new System.Drawing.Point(231, 8);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(167, 20);
            this.label38.Text = "Liquid Cooling Throttle:";
            this.label38.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label36
            // 
            this.label36.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label36.Location = new System.Drawing.Point(635, 95);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(15, 20);
            this.label36.Text = ",";
            this.label36.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textSuperHeatHighX
            // 
            this.textSuperHeatHighX.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textSuperHeatHighX.Location = new System.Drawing.Point(595, 88);
            this.textSuperHeatHighX.Name = "textSuperHeatHighX";
            this.textSuperHeatHighX.Size = new System.Drawing.Size(37, 26);
            this.textSuperHeatHighX.TabIndex = 77;
            this.textSuperHeatHighX.TabStop = false;
            this.textSuperHeatHighX.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textSuperHeatHighY
            // 
            this.textSuperHeatHighY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textSuperHeatHighY.Location = new System.Drawing.Point(650, 88);
            this.textSuperHeatHighY.Name = "textSuperHeatHighY";
            this.textSuperHeatHighY.Size = new System.Drawing.Size(37, 26);
            this.textSuperHeatHighY.TabIndex = 76;
            this.textSuperHeatHighY.TabStop = false;
            this.textSuperHeatHighY.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label37
            // 
            this.label37.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label37.Location = new System.Drawing.Point(506, 91);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(87, 20);
            this.label37.Text = "High (x,y):";
            this.label37.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label34
            // 
            this.label34.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label34.Location = new System.Drawing.Point(635, 66);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(15, 20);
            this.label34.Text = ",";
            this.label34.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textSuperHeatLowX
            // 
            this.textSuperHeatLowX.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textSuperHeatLowX.Location = new System.Drawing.Point(595, 59);
            this.textSuperHeatLowX.Name = "textSuperHeatLowX";
            this.textSuperHeatLowX.Size = new System.Drawing.Size(37, 26);
            this.textSuperHeatLowX.TabIndex = 71;
            this.textSuperHeatLowX.TabStop = false;
            this.textSuperHeatLowX.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textSuperHeatLowY
            // 
            this.textSuperHeatLowY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textSuperHeatLowY.Location = new System.Drawing.Point(650, 59);
            this.textSuperHeatLowY.Name = "textSuperHeatLowY";
            this.textSuperHeatLowY.Size = new System.Drawing.Size(37, 26);
            this.textSuperHeatLowY.TabIndex = 70;
            this.textSuperHeatLowY.TabStop = false;
            this.textSuperHeatLowY.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label35
            // 
            this.label35.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label35.Location = new System.Drawing.Point(506, 62);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(87, 20);
            this.label35.Text = "Low (x,y):";
            this.label35.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label33
            // 
            this.label33.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label33.Location = new System.Drawing.Point(506, 38);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(190, 20);
            this.label33.Text = "Super Heat Limit Points";
            this.label33.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label32
            // 
            this.label32.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label32.Location = new System.Drawing.Point(448, 124);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(15, 20);
            this.label32.Text = ",";
            this.label32.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textNonLinX
            // 
            this.textNonLinX.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textNonLinX.Location = new System.Drawing.Point(408, 117);
            this.textNonLinX.Name = "textNonLinX";
            this.textNonLinX.Size = new System.Drawing.Size(37, 26);
            this.textNonLinX.TabIndex = 63;
            this.textNonLinX.TabStop = false;
            this.textNonLinX.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textNonLinTempTH
            // 
            this.textNonLinTempTH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textNonLinTempTH.Location = new System.Drawing.Point(446, 146);
            this.textNonLinTempTH.Name = "textNonLinTempTH";
            this.textNonLinTempTH.ReadOnly = true;
            this.textNonLinTempTH.Size = new System.Drawing.Size(54, 26);
            this.textNonLinTempTH.TabIndex = 61;
            this.textNonLinTempTH.TabStop = false;
            // 
            // label31
            // 
            this.label31.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label31.Location = new System.Drawing.Point(275, 149);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(170, 20);
            this.label31.Text = "Temperature Throttle:";
            this.label31.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textNonLinY
            // 
            this.textNonLinY.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textNonLinY.Location = new System.Drawing.Point(463, 117);
            this.textNonLinY.Name = "textNonLinY";
            this.textNonLinY.Size = new System.Drawing.Size(37, 26);
            this.textNonLinY.TabIndex = 58;
            this.textNonLinY.TabStop = false;
            this.textNonLinY.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label30
            // 
            this.label30.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label30.Location = new System.Drawing.Point(279, 120);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(127, 20);
            this.label30.Text = "Adjust Point (x,y):";
            this.label30.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textNonLinTempControlTH
            // 
            this.textNonLinTempControlTH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textNonLinTempControlTH.Location = new System.Drawing.Point(446, 88);
            this.textNonLinTempControlTH.Name = "textNonLinTempControlTH";
            this.textNonLinTempControlTH.ReadOnly = true;
            this.textNonLinTempControlTH.Size = new System.Drawing.Size(54, 26);
            this.textNonLinTempControlTH.TabIndex = 55;
            this.textNonLinTempControlTH.TabStop = false;
            // 
            // label29
            // 
            this.label29.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label29.Location = new System.Drawing.Point(275, 91);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(170, 20);
            this.label29.Text = "Temp Control Throttle:";
            this.label29.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textNonLinChamberTemp
            // 
            this.textNonLinChamberTemp.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textNonLinChamberTemp.Location = new System.Drawing.Point(446, 59);
            this.textNonLinChamberTemp.Name = "textNonLinChamberTemp";
            this.textNonLinChamberTemp.ReadOnly = true;
            this.textNonLinChamberTemp.Size = new System.Drawing.Size(54, 26);
            this.textNonLinChamberTemp.TabIndex = 52;
            this.textNonLinChamberTemp.TabStop = false;
            // 
            // label28
            // 
            this.label28.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label28.Location = new System.Drawing.Point(275, 62);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(170, 20);
            this.label28.Text = "Chamber Temperature:";
            this.label28.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label27
            // 
            this.label27.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label27.Location = new System.Drawing.Point(279, 38);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(229, 20);
            this.label27.Text = "Non-Linear Temperature Throttle";
            this.label27.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboEvapRefrig
            // 
            this.comboEvapRefrig.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.comboEvapRefrig.Items.Add("R23");
            this.comboEvapRefrig.Items.Add("R508");
            this.comboEvapRefrig.Items.Add("R404");
            this.comboEvapRefrig.Items.Add("R507");
            this.comboEvapRefrig.Location = new System.Drawing.Point(215, 60);
            this.comboEvapRefrig.Name = "comboEvapRefrig";
            this.comboEvapRefrig.Size = new System.Drawing.Size(54, 26);
            this.comboEvapRefrig.TabIndex = 48;
            this.comboEvapRefrig.TabStop = false;
            // 
            // textEvapPressSP
            // 
            this.textEvapPressSP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textEvapPressSP.Location = new System.Drawing.Point(215, 175);
            this.textEvapPressSP.Name = "textEvapPressSP";
            this.textEvapPressSP.ReadOnly = true;
            this.textEvapPressSP.Size = new System.Drawing.Size(54, 26);
            this.textEvapPressSP.TabIndex = 42;
            this.textEvapPressSP.TabStop = false;
            // 
            // label22
            // 
            this.label22.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label22.Location = new System.Drawing.Point(122, 178);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(92, 20);
            this.label22.Text = "Press SP:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textEvapAvgPress
            // 
            this.textEvapAvgPress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textEvapAvgPress.Location = new System.Drawing.Point(215, 146);
            this.textEvapAvgPress.Name = "textEvapAvgPress";
            this.textEvapAvgPress.ReadOnly = true;
            this.textEvapAvgPress.Size = new System.Drawing.Size(54, 26);
            this.textEvapAvgPress.TabIndex = 41;
            this.textEvapAvgPress.TabStop = false;
            // 
            // label23
            // 
            this.label23.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label23.Location = new System.Drawing.Point(122, 149);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(92, 20);
            this.label23.Text = "Avg Press:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textEvapPressLimit
            // 
            this.textEvapPressLimit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textEvapPressLimit.Location = new System.Drawing.Point(215, 117);
            this.textEvapPressLimit.Name = "textEvapPressLimit";
            this.textEvapPressLimit.Size = new System.Drawing.Size(54, 26);
            this.textEvapPressLimit.TabIndex = 40;
            this.textEvapPressLimit.TabStop = false;
            this.textEvapPressLimit.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label24
            // 
            this.label24.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label24.Location = new System.Drawing.Point(122, 120);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(92, 20);
            this.label24.Text = "Press Limit:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textEvapSuperHeat
            // 
            this.textEvapSuperHeat.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textEvapSuperHeat.Location = new System.Drawing.Point(215, 88);
            this.textEvapSuperHeat.Name = "textEvapSuperHeat";
            this.textEvapSuperHeat.Size = new System.Drawing.Size(54, 26);
            this.textEvapSuperHeat.TabIndex = 39;
            this.textEvapSuperHeat.TabStop = false;
            this.textEvapSuperHeat.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label25
            // 
            this.label25.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label25.Location = new System.Drawing.Point(122, 91);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(92, 20);
            this.label25.Text = "Super Heat:";
            this.label25.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label26
            // 
            this.label26.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label26.Location = new System.Drawing.Point(122, 62);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(92, 20);
            this.label26.Text = "Refrigerant:";
            this.label26.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textEvapTH
            // 
            this.textEvapTH.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textEvapTH.Location = new System.Drawing.Point(67, 175);
            this.textEvapTH.Name = "textEvapTH";
            this.textEvapTH.ReadOnly = true;
            this.textEvapTH.Size = new System.Drawing.Size(54, 26);
            this.textEvapTH.TabIndex = 30;
            this.textEvapTH.TabStop = false;
            // 
            // label20
            // 
            this.label20.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label20.Location = new System.Drawing.Point(-25, 178);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(91, 20);
            this.label20.Text = "Throttle:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textEvapOutlet
            // 
            this.textEvapOutlet.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textEvapOutlet.Location = new System.Drawing.Point(67, 146);
            this.textEvapOutlet.Name = "textEvapOutlet";
            this.textEvapOutlet.ReadOnly = true;
            this.textEvapOutlet.Size = new System.Drawing.Size(54, 26);
            this.textEvapOutlet.TabIndex = 29;
            this.textEvapOutlet.TabStop = false;
            // 
            // label21
            // 
            this.label21.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label21.Location = new System.Drawing.Point(-25, 149);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(91, 20);
            this.label21.Text = "Outlet:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textEvapIntegral
            // 
            this.textEvapIntegral.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textEvapIntegral.Location = new System.Drawing.Point(67, 117);
            this.textEvapIntegral.Name = "textEvapIntegral";
            this.textEvapIntegral.Size = new System.Drawing.Size(54, 26);
            this.textEvapIntegral.TabIndex = 23;
            this.textEvapIntegral.TabStop = false;
            this.textEvapIntegral.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label16
            // 
            this.label16.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label16.Location = new System.Drawing.Point(1, 38);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(268, 20);
            this.label16.Text = "Evaporator Control";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label17.Location = new System.Drawing.Point(-25, 120);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 20);
            this.label17.Text = "Integral:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label15
            // 
            this.label15.ForeColor = System.Drawing.Color.PowderBlue;
            this.label15.Location = new System.Drawing.Point(42, 11);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(172, 20);
            this.label15.Text = "Liquid Cooling Control";
            // 
            // textEvapPBand
            // 
            this.textEvapPBand.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textEvapPBand.Location = new System.Drawing.Point(67, 86);
            this.textEvapPBand.Name = "textEvapPBand";
            this.textEvapPBand.Size = new System.Drawing.Size(54, 26);
            this.textEvapPBand.TabIndex = 22;
            this.textEvapPBand.TabStop = false;
            this.textEvapPBand.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textEvapChan
            // 
            this.textEvapChan.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textEvapChan.Location = new System.Drawing.Point(67, 59);
            this.textEvapChan.Name = "textEvapChan";
            this.textEvapChan.Size = new System.Drawing.Size(54, 26);
            this.textEvapChan.TabIndex = 21;
            this.textEvapChan.TabStop = false;
            this.textEvapChan.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // label18
            // 
            this.label18.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label18.Location = new System.Drawing.Point(-25, 91);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 20);
            this.label18.Text = "PBand:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label19
            // 
            this.label19.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label19.Location = new System.Drawing.Point(-25, 62);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(91, 20);
            this.label19.Text = "Channel:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tmr_Update
            // 
            this.tmr_Update.Interval = 1000;
            this.tmr_Update.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // DigitalRefrigControlPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DigitalRefrigControlPage";
            this.Size = new System.Drawing.Size(705, 338);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		public DigitalRefrigControlPage(
			JalreRo.Config ram) :
			base(ram) {
			// Controls are created first, so LocalizeText runs on controls that already exist.
			InitializeComponent();

			LocalizeText();
		}

		public override void OnSetActive() {
			base.OnSetActive ();
			// Starts the one-second refresh, then refreshes at once so the readouts are filled
			// without waiting for the first tick.
			tmr_Update.Enabled = true;
			UpdateControls();
			UpdateData();
		}
		
		public override void OnKillActive() {
			// Stops the refresh while the page is hidden; OnSetActive restarts it.
			tmr_Update.Enabled = false;
			base.OnKillActive ();
		}

		public override void OnUpdate() {
			base.OnUpdate ();
			// Only reapplies access-level enabling, not the live readouts.
			UpdateControls();
		}

		public override void LoadData() {
			int channel;

			// The boxes show 1-based channel numbers, and channel - 1 is the index passed to
			// m_JalreRo. The format "####0.0" always keeps one integer digit and one decimal, so
			// 12 shows as "12.0" and 0.5 as "0.5".
			channel = (int)m_JalreRo.m_DRC.injectionChannel;
			textInjectChan.Text			= channel.ToString();
			textInjectPBand.Text		= m_JalreRo.GetCoolPBand((byte)(channel - 1), 0).ToString("####0.0");
			textInjectIntegral.Text		= m_JalreRo.GetCoolIntTime((byte)(channel - 1), 0).ToString("####0.0");
			textInjectSP.Text			= m_JalreRo.m_DRC.coolingSetpoint.ToString("####0.0");

			channel = (int)m_JalreRo.m_DRC.bypassChannel;
			textBypassChan.Text			= channel.ToString();
			// The bypass loop reads the heat PBand and integral of its channel, while injection
			// uses the cool values.
			textBypassPBand.Text		= m_JalreRo.GetHeatPBand((byte)(channel - 1), 0).ToString("####0.0");
			textBypassIntegral.Text		= m_JalreRo.GetHeatIntTime((byte)(channel - 1), 0).ToString("####0.0");

			// Only element 0 of the evaporator arrays is shown and edited on this page.
			channel = (int)m_JalreRo.m_DRC.evapChannel[0];
			textEvapChan.Text			= channel.ToString();
			textEvapPBand.Text			= m_JalreRo.GetHeatPBand((byte)(channel - 1), 0).ToString("####0.0");
			textEvapIntegral.Text		= m_JalreRo.GetHeatIntTime((byte)(channel - 1), 0).ToString("####0.0");
			textEvapSuperHeat.Text		= m_JalreRo.m_DRC.evapSuperheat[0].ToString("####0.0");
			textEvapPressLimit.Text		= m_JalreRo.m_DRC.evapLimit[0].ToString("####0.0");
			// The enum value is used directly as the combo index, so its numbering must match the
			// item order set in InitializeComponent.
			comboEvapRefrig.SelectedIndex	= (int)m_JalreRo.m_DRC.refrigType[0];

			textSuperHeatHighX.Text		= m_JalreRo.m_DRC.SuperHeatLimitHigh[0].x.ToString("####0.0");
			textSuperHeatHighY.Text		= m_JalreRo.m_DRC.SuperHeatLimitHigh[0].y.ToString("####0.0");
			textSuperHeatLowX.Text		= m_JalreRo.m_DRC.SuperHeatLimitLow[0].x.ToString("####0.0");
			textSuperHeatLowY.Text		= m_JalreRo.m_DRC.SuperHeatLimitLow[0].y.ToString("####0.0");

			textNonLinX.Text			= m_JalreRo.m_DRC.NonLinearPoint.x.ToString("####0.0");
			textNonLinY.Text			= m_JalreRo.m_DRC.NonLinearPoint.y.ToString("####0.0");
		}

		public override bool SaveData() {
			int channel;

			// Values are stored one after another. If a parse throws partway through, the fields
			// already assigned keep their new values, and the method shows an error and returns
			// false.
			try {
				// The injection channel is parsed first because every injection value below is
				// stored under channel - 1.
				channel = int.Parse(textInjectChan.Text);
				m_JalreRo.m_DRC.injectionChannel	= (uint)channel;
				// ParseData receives the channel index and a FORMAT, so the text is converted for
				// that channel and quantity before it is stored.
				m_JalreRo.SetCoolPBand((byte)(channel - 1),
										0,
										m_JalreRo.ParseData((byte)(channel - 1), JalreRo.FORMAT.CPBAND, textInjectPBand.Text));
				// The integral is stored through a short cast of the parsed value.
				m_JalreRo.SetCoolIntTime((byte)(channel - 1),
										  0,
										  (short)m_JalreRo.ParseData((byte)(channel - 1), JalreRo.FORMAT.CINTTIME, textInjectIntegral.Text));
				m_JalreRo.m_DRC.coolingSetpoint	= m_JalreRo.ParseData((byte)(channel - 1), JalreRo.FORMAT.SP, textInjectSP.Text);

				channel = int.Parse(textBypassChan.Text);
				m_JalreRo.m_DRC.bypassChannel	= (uint)channel;
				m_JalreRo.SetHeatPBand((byte)(channel - 1),
										0,
										m_JalreRo.ParseData((byte)(channel - 1), JalreRo.FORMAT.HPBAND, textBypassPBand.Text));
				m_JalreRo.SetHeatIntTime((byte)(channel - 1),
										  0,
										  (short)m_JalreRo.ParseData((byte)(channel - 1), JalreRo.FORMAT.HINTTIME, textBypassIntegral.Text));

				channel = int.Parse(textEvapChan.Text);
				m_JalreRo.m_DRC.evapChannel[0] = (uint)channel;
				// Evaporator PBand and integral go through the heat setters, the same ones used
				// for the bypass channel. If both channels are equal, these values overwrite the
				// bypass values written just above.
				m_JalreRo.SetHeatPBand((byte)(channel - 1),
										0,
										m_JalreRo.ParseData((byte)(channel - 1), JalreRo.FORMAT.HPBAND, textEvapPBand.Text));
				m_JalreRo.SetHeatIntTime((byte)(channel - 1),
										  0,
										  (short)m_JalreRo.ParseData((byte)(channel - 1), JalreRo.FORMAT.HINTTIME, textEvapIntegral.Text));
				m_JalreRo.m_DRC.evapSuperheat[0] = m_JalreRo.ParseData((byte)(channel - 1), JalreRo.FORMAT.SP, textEvapSuperHeat.Text);
				m_JalreRo.m_DRC.evapLimit[0] = m_JalreRo.ParseData((byte)(channel - 1), JalreRo.FORMAT.SP, textEvapPressLimit.Text);
				// SelectedIndex becomes the refrigerant enum value, the reverse of the mapping in
				// LoadData.
				m_JalreRo.m_DRC.refrigType[0] = (JalreRo.REFRIGERANT)comboEvapRefrig.SelectedIndex;

				// The curve points are parsed with Lang.ParseFloat instead of the channel-aware
				// ParseData.
				m_JalreRo.m_DRC.SuperHeatLimitHigh[0].x = Lang.ParseFloat(textSuperHeatHighX.Text);
				m_JalreRo.m_DRC.SuperHeatLimitHigh[0].y = Lang.ParseFloat(textSuperHeatHighY.Text);
				m_JalreRo.m_DRC.SuperHeatLimitLow[0].x = Lang.ParseFloat(textSuperHeatLowX.Text);
				m_JalreRo.m_DRC.SuperHeatLimitLow[0].y = Lang.ParseFloat(textSuperHeatLowY.Text);

				m_JalreRo.m_DRC.NonLinearPoint.x = Lang.ParseFloat(textNonLinX.Text);
				m_JalreRo.m_DRC.NonLinearPoint.y = Lang.ParseFloat(textNonLinY.Text);
			}
			catch {
				MsgBox.Show("Saving DRC Error!");
				return false;
			}

			return true;
		}

		private void UpdateControls() {
			// The work runs only when either access level differs from the last one applied. The
			// super heat and non-linear point boxes are not touched here, so their Enabled state
			// stays as it is.
			if(m_JalreRo.m_AccessLevel != m_LastAccessLevel ||
			   m_JalreRo.m_CDS5AccessLevel != m_LastCDS5AccessLevel) {			
				// Non-CDS5 models gate editing on ACCESSLEVEL.NINE or higher; CDS5 models use
				// their own scale and need CDS5ACCESSLEVEL.FIVE or higher.
				if(m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5) {
					textInjectChan.Enabled		= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;
					textInjectPBand.Enabled		= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;
					textInjectIntegral.Enabled	= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;
					textInjectSP.Enabled		= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;

					textBypassChan.Enabled		= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;
					textBypassPBand.Enabled		= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;
					textBypassIntegral.Enabled	= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;

					textEvapChan.Enabled		= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;
					textEvapPBand.Enabled		= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;
					textEvapIntegral.Enabled	= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;
					textEvapSuperHeat.Enabled	= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;
					textEvapPressLimit.Enabled	= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;
					comboEvapRefrig.Enabled		= m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.NINE;

					m_LastAccessLevel = m_JalreRo.m_AccessLevel;
				}
				else {
					textInjectChan.Enabled		= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;
					textInjectPBand.Enabled		= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;
					textInjectIntegral.Enabled	= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;
					textInjectSP.Enabled		= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;

					textBypassChan.Enabled		= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;
					textBypassPBand.Enabled		= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;
					textBypassIntegral.Enabled	= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;

					textEvapChan.Enabled		= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;
					textEvapPBand.Enabled		= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;
					textEvapIntegral.Enabled	= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;
					textEvapSuperHeat.Enabled	= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;
					textEvapPressLimit.Enabled	= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;
					comboEvapRefrig.Enabled		= m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.FIVE;

					m_LastCDS5AccessLevel = m_JalreRo.m_CDS5AccessLevel;
				}
			}
		}

		/// <summary>
		/// Timer tick, once every 1000 ms while the page is active.
		/// </summary>
		private void OnTimer_Update(object sender, System.EventArgs e) {
			UpdateControls();
			UpdateData();
		}

		private void UpdateData() {
			int evapChan, injectChan, bypassChan;

			// Channels are read from the boxes, not from stored data, so the readouts follow the
			// typed channel even before saving. If any of the three boxes does not parse, every
			// readout keeps its previous text.
			try {
				evapChan = int.Parse(textEvapChan.Text);
				injectChan = int.Parse(textInjectChan.Text);
				bypassChan = int.Parse(textBypassChan.Text);
			}
			catch {
				return;
			}

			// A channel of 0 or less is shown as "UNUSED" on every readout for that loop.
			if(injectChan > 0) {
				// The injection temperature always comes from m_fTCData[0][6], whatever the
				// injection channel is. A raw value above 32767 is shown as "OPEN" instead of a
				// number.
				textInjectPV.Text = m_JalreRo.m_fTCData[0][6] > 32767 ? Lang.GetString("OPEN") : m_JalreRo.FormatData(0, JalreRo.FORMAT.PV,	m_JalreRo.m_fTCData[0][6], 0u);
				textInjectTH.Text = m_JalreRo.FormatData((byte)(injectChan - 1), JalreRo.FORMAT.THROTTLE);
			}
			else {
				textInjectPV.Text = Lang.GetString("UNUSED");
				textInjectTH.Text = Lang.GetString("UNUSED");
			}

			if(evapChan > 0) {
				// A PV above 32767 on the evaporator channel is shown as "OPEN".
				if(m_JalreRo.GetPV((byte)(evapChan - 1))>32767) {
					textEvapOutlet.Text = Lang.GetString("OPEN");
				}
				else {
					textEvapOutlet.Text = m_JalreRo.FormatData((byte)(evapChan - 1), JalreRo.FORMAT.PV);
				}
				// A negative pressure is labelled "Hg" and zero or above "psi". For example, -3.0
				// takes the "Hg" branch and 12.5 takes "psi".
				if(m_JalreRo.m_DRC.avgSuctionPressure[0] < 0.0f)
					textEvapAvgPress.Text = Lang.FloatToString(m_JalreRo.m_DRC.avgSuctionPressure[0], 1) + "Hg";
				else
					textEvapAvgPress.Text = Lang.FloatToString(m_JalreRo.m_DRC.avgSuctionPressure[0], 1) + "psi";

				if(m_JalreRo.m_DRC.saturationSetpoint[0] < 0.0f)
					textEvapPressSP.Text = Lang.FloatToString(m_JalreRo.m_DRC.saturationSetpoint[0], 1) + "Hg";
				else
					textEvapPressSP.Text = Lang.FloatToString(m_JalreRo.m_DRC.saturationSetpoint[0], 1) + "psi";

				textEvapTH.Text = m_JalreRo.FormatData((byte)(evapChan - 1), JalreRo.FORMAT.THROTTLE);
			}
			else {
				textEvapOutlet.Text = Lang.GetString("UNUSED");
				textEvapAvgPress.Text = Lang.GetString("UNUSED");
				textEvapPressSP.Text = Lang.GetString("UNUSED");
				textEvapTH.Text = Lang.GetString("UNUSED");
			}

			if(bypassChan > 0) {
				// The bypass pressure and its set point use the same sign rule: negative values
				// are labelled "Hg", others "psi".
				if(m_JalreRo.m_DRC.bpPressure < 0.0f)
					textBypassPV.Text = Lang.FloatToString(m_JalreRo.m_DRC.bpPressure, 1) + "Hg";
				else
					textBypassPV.Text = Lang.FloatToString(m_JalreRo.m_DRC.bpPressure, 1) + "psi";

				if(m_JalreRo.m_DRC.bpPressureSetpoint < 0.0f)
					textBypassSP.Text = Lang.FloatToString(m_JalreRo.m_DRC.bpPressureSetpoint, 1) + "Hg";
				else
					textBypassSP.Text = Lang.FloatToString(m_JalreRo.m_DRC.bpPressureSetpoint, 1) + "psi";

				textBypassTH.Text = m_JalreRo.FormatData((byte)(bypassChan - 1), JalreRo.FORMAT.THROTTLE);
			}
			else {
				textBypassPV.Text = Lang.GetString("UNUSED");
				textBypassSP.Text = Lang.GetString("UNUSED");
				textBypassTH.Text = Lang.GetString("UNUSED");
			}

			// These readouts do not depend on any channel box, so they are refreshed even when
			// every loop is unused.
			textNonLinChamberTemp.Text		= m_JalreRo.FormatData(0, JalreRo.FORMAT.PV);
			textNonLinTempControlTH.Text	= Lang.FloatToString(m_JalreRo.m_DRC.tempControlThrottle[0], 1) + "%";
			textNonLinTempTH.Text			= Lang.FloatToString(m_JalreRo.m_DRC.nonLinearThrottle[0], 1) + "%";

			textLiquidCoolTH.Text			= Lang.FloatToString(m_JalreRo.m_DRC.valveThrottle[0], 1) + "%";
		}

		private void GotFocus_Number(object sender, System.EventArgs e) {
			TextBox t = (TextBox)sender;

			// Read-only readout boxes never open numeric input.
			if(t.ReadOnly == true)
				return;

			if(m_LastFocusControl == sender)
				return;
			
			m_LastFocusControl = sender;

			// Focus moves to the parent panel, so the box no longer holds focus and a later tap on
			// it raises GotFocus again.
			t.Parent.Focus ();

			// ConfigChanged is set only when GetNumericInput returns true, so a cancelled entry
			// leaves it unchanged.
			if(Input.GetNumericInput((Control)sender, m_JalreRo) == true) {
				ConfigChanged = true;
			}
			// Clearing the guard lets the same box open numeric input again the next time it gets
			// focus.
			m_LastFocusControl = null;
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex
{
	public partial class DeepConfig : System.Windows.Forms.UserControl {

		private void	InitializeComponentPart6() {

			// 
			// textSrc2CM6
			// 
			this.textSrc2CM6.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc2Num5
			// 
			this.textSrc2Num5.Location = new System.Drawing.Point(547,172);
			this.textSrc2Num5.Name = "textSrc2Num5";
			this.textSrc2Num5.Size = new System.Drawing.Size(51,23);
			this.textSrc2Num5.TabIndex = 89;
			this.textSrc2Num5.TabStop = false;
			this.textSrc2Num5.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc2CM5
			// 
			this.textSrc2CM5.Location = new System.Drawing.Point(490,172);
			this.textSrc2CM5.Name = "textSrc2CM5";
			this.textSrc2CM5.Size = new System.Drawing.Size(51,23);
			this.textSrc2CM5.TabIndex = 88;
			this.textSrc2CM5.TabStop = false;
			this.textSrc2CM5.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc2Num4
			// 
			this.textSrc2Num4.Location = new System.Drawing.Point(547,143);
			this.textSrc2Num4.Name = "textSrc2Num4";
			this.textSrc2Num4.Size = new System.Drawing.Size(51,23);
			this.textSrc2Num4.TabIndex = 87;
			this.textSrc2Num4.TabStop = false;
			this.textSrc2Num4.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc2CM4
			// 
			this.textSrc2CM4.Location = new System.Drawing.Point(490,143);
			this.textSrc2CM4.Name = "textSrc2CM4";
			this.textSrc2CM4.Size = new System.Drawing.Size(51,23);
			this.textSrc2CM4.TabIndex = 86;
			this.textSrc2CM4.TabStop = false;
			this.textSrc2CM4.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc2Num3
			// 
			this.textSrc2Num3.Location = new System.Drawing.Point(547,114);
			this.textSrc2Num3.Name = "textSrc2Num3";
			this.textSrc2Num3.Size = new System.Drawing.Size(51,23);
			this.textSrc2Num3.TabIndex = 85;
			this.textSrc2Num3.TabStop = false;
			this.textSrc2Num3.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc2CM3
			// 
			this.textSrc2CM3.Location = new System.Drawing.Point(490,114);
			this.textSrc2CM3.Name = "textSrc2CM3";
			this.textSrc2CM3.Size = new System.Drawing.Size(51,23);
			this.textSrc2CM3.TabIndex = 84;
			this.textSrc2CM3.TabStop = false;
			this.textSrc2CM3.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc2Num2
			// 
			this.textSrc2Num2.Location = new System.Drawing.Point(547,85);
			this.textSrc2Num2.Name = "textSrc2Num2";
			this.textSrc2Num2.Size = new System.Drawing.Size(51,23);
			this.textSrc2Num2.TabIndex = 83;
			this.textSrc2Num2.TabStop = false;
			this.textSrc2Num2.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc2CM2
			// 
			this.textSrc2CM2.Location = new System.Drawing.Point(490,85);
			this.textSrc2CM2.Name = "textSrc2CM2";
			this.textSrc2CM2.Size = new System.Drawing.Size(51,23);
			this.textSrc2CM2.TabIndex = 82;
			this.textSrc2CM2.TabStop = false;
			this.textSrc2CM2.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc2Num1
			// 
			this.textSrc2Num1.Location = new System.Drawing.Point(547,56);
			this.textSrc2Num1.Name = "textSrc2Num1";
			this.textSrc2Num1.Size = new System.Drawing.Size(51,23);
			this.textSrc2Num1.TabIndex = 81;
			this.textSrc2Num1.TabStop = false;
			this.textSrc2Num1.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc2CM1
			// 
			this.textSrc2CM1.Location = new System.Drawing.Point(490,56);
			this.textSrc2CM1.Name = "textSrc2CM1";
			this.textSrc2CM1.Size = new System.Drawing.Size(51,23);
			this.textSrc2CM1.TabIndex = 80;
			this.textSrc2CM1.TabStop = false;
			this.textSrc2CM1.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// lbl_Source2
			// 
			this.lbl_Source2.Location = new System.Drawing.Point(384,10);
			this.lbl_Source2.Name = "lbl_Source2";
			this.lbl_Source2.Size = new System.Drawing.Size(274,20);
			this.lbl_Source2.Text = "Source 2";
			this.lbl_Source2.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// lbl_Source1
			// 
			this.lbl_Source1.Location = new System.Drawing.Point(18,10);
			this.lbl_Source1.Name = "lbl_Source1";
			this.lbl_Source1.Size = new System.Drawing.Size(274,20);
			this.lbl_Source1.Text = "Source 1";
			this.lbl_Source1.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// lbl_Boolean
			// 
			this.lbl_Boolean.Location = new System.Drawing.Point(311,30);
			this.lbl_Boolean.Name = "lbl_Boolean";
			this.lbl_Boolean.Size = new System.Drawing.Size(54,20);
			this.lbl_Boolean.Text = "Boolean";
			this.lbl_Boolean.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// lbl_Logic2
			// 
			this.lbl_Logic2.Location = new System.Drawing.Point(604,30);
			this.lbl_Logic2.Name = "lbl_Logic2";
			this.lbl_Logic2.Size = new System.Drawing.Size(54,20);
			this.lbl_Logic2.Text = "Logic";
			this.lbl_Logic2.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// lbl_Logic1
			// 
			this.lbl_Logic1.Location = new System.Drawing.Point(238,30);
			this.lbl_Logic1.Name = "lbl_Logic1";
			this.lbl_Logic1.Size = new System.Drawing.Size(54,20);
			this.lbl_Logic1.Text = "Logic";
			this.lbl_Logic1.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// lbl_Num2
			// 
			this.lbl_Num2.Location = new System.Drawing.Point(547,30);
			this.lbl_Num2.Name = "lbl_Num2";
			this.lbl_Num2.Size = new System.Drawing.Size(51,20);
			this.lbl_Num2.Text = "Num";
			this.lbl_Num2.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// lbl_Num1
			// 
			this.lbl_Num1.Location = new System.Drawing.Point(181,30);
			this.lbl_Num1.Name = "lbl_Num1";
			this.lbl_Num1.Size = new System.Drawing.Size(51,20);
			this.lbl_Num1.Text = "Num";
			this.lbl_Num1.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// lbl_CM2
			// 
			this.lbl_CM2.Location = new System.Drawing.Point(490,30);
			this.lbl_CM2.Name = "lbl_CM2";
			this.lbl_CM2.Size = new System.Drawing.Size(51,20);
			this.lbl_CM2.Text = "CM";
			this.lbl_CM2.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// lbl_CM1
			// 
			this.lbl_CM1.Location = new System.Drawing.Point(124,30);
			this.lbl_CM1.Name = "lbl_CM1";
			this.lbl_CM1.Size = new System.Drawing.Size(51,20);
			this.lbl_CM1.Text = "CM";
			this.lbl_CM1.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// lbl_Type2
			// 
			this.lbl_Type2.Location = new System.Drawing.Point(384,30);
			this.lbl_Type2.Name = "lbl_Type2";
			this.lbl_Type2.Size = new System.Drawing.Size(100,20);
			this.lbl_Type2.Text = "Type";
			this.lbl_Type2.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// lbl_Type1
			// 
			this.lbl_Type1.Location = new System.Drawing.Point(19,30);
			this.lbl_Type1.Name = "lbl_Type1";
			this.lbl_Type1.Size = new System.Drawing.Size(100,20);
			this.lbl_Type1.Text = "Type";
			this.lbl_Type1.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// btn_Info8
			// 
			this.btn_Info8.Location = new System.Drawing.Point(667,259);
			this.btn_Info8.Name = "btn_Info8";
			this.btn_Info8.Size = new System.Drawing.Size(35,23);
			this.btn_Info8.TabIndex = 79;
			this.btn_Info8.Tag = "7";
			this.btn_Info8.Text = "Info";
			this.btn_Info8.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// textSrc1Num8
			// 
			this.textSrc1Num8.Location = new System.Drawing.Point(181,259);
			this.textSrc1Num8.Name = "textSrc1Num8";
			this.textSrc1Num8.Size = new System.Drawing.Size(51,23);
			this.textSrc1Num8.TabIndex = 78;
			this.textSrc1Num8.TabStop = false;
			this.textSrc1Num8.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM8
			// 
			this.textSrc1CM8.Location = new System.Drawing.Point(124,259);
			this.textSrc1CM8.Name = "textSrc1CM8";
			this.textSrc1CM8.Size = new System.Drawing.Size(51,23);
			this.textSrc1CM8.TabIndex = 77;
			this.textSrc1CM8.TabStop = false;
			this.textSrc1CM8.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// btn_Info7
			// 
			this.btn_Info7.Location = new System.Drawing.Point(667,230);
			this.btn_Info7.Name = "btn_Info7";
			this.btn_Info7.Size = new System.Drawing.Size(35,23);
			this.btn_Info7.TabIndex = 69;
			this.btn_Info7.Tag = "6";
			this.btn_Info7.Text = "Info";
			this.btn_Info7.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// textSrc1Num7
			// 
			this.textSrc1Num7.Location = new System.Drawing.Point(181,230);
			this.textSrc1Num7.Name = "textSrc1Num7";
			this.textSrc1Num7.Size = new System.Drawing.Size(51,23);
			this.textSrc1Num7.TabIndex = 68;
			this.textSrc1Num7.TabStop = false;
			this.textSrc1Num7.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM7
			// 
			this.textSrc1CM7.Location = new System.Drawing.Point(124,230);
			this.textSrc1CM7.Name = "textSrc1CM7";
			this.textSrc1CM7.Size = new System.Drawing.Size(51,23);
			this.textSrc1CM7.TabIndex = 67;
			this.textSrc1CM7.TabStop = false;
			this.textSrc1CM7.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// btn_Info6
			// 
			this.btn_Info6.Location = new System.Drawing.Point(667,201);
			this.btn_Info6.Name = "btn_Info6";
			this.btn_Info6.Size = new System.Drawing.Size(35,23);
			this.btn_Info6.TabIndex = 59;
			this.btn_Info6.Tag = "5";
			this.btn_Info6.Text = "Info";
			this.btn_Info6.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// textSrc1Num6
			// 
			this.textSrc1Num6.Location = new System.Drawing.Point(181,201);
			this.textSrc1Num6.Name = "textSrc1Num6";
			this.textSrc1Num6.Size = new System.Drawing.Size(51,23);
			this.textSrc1Num6.TabIndex = 58;
			this.textSrc1Num6.TabStop = false;
			this.textSrc1Num6.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM6
			// 
			this.textSrc1CM6.Location = new System.Drawing.Point(124,201);
			this.textSrc1CM6.Name = "textSrc1CM6";
			this.textSrc1CM6.Size = new System.Drawing.Size(51,23);
			this.textSrc1CM6.TabIndex = 57;
			this.textSrc1CM6.TabStop = false;
			this.textSrc1CM6.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// btn_Info5
			// 
			this.btn_Info5.Location = new System.Drawing.Point(667,172);
			this.btn_Info5.Name = "btn_Info5";
			this.btn_Info5.Size = new System.Drawing.Size(35,23);
			this.btn_Info5.TabIndex = 49;
			this.btn_Info5.Tag = "4";
			this.btn_Info5.Text = "Info";
			this.btn_Info5.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// textSrc1Num5
			// 
			this.textSrc1Num5.Location = new System.Drawing.Point(181,172);
			this.textSrc1Num5.Name = "textSrc1Num5";
			this.textSrc1Num5.Size = new System.Drawing.Size(51,23);
			this.textSrc1Num5.TabIndex = 48;
			this.textSrc1Num5.TabStop = false;
			this.textSrc1Num5.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM5
			// 
			this.textSrc1CM5.Location = new System.Drawing.Point(124,172);
			this.textSrc1CM5.Name = "textSrc1CM5";
			this.textSrc1CM5.Size = new System.Drawing.Size(51,23);
			this.textSrc1CM5.TabIndex = 47;
			this.textSrc1CM5.TabStop = false;
			this.textSrc1CM5.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// btn_Info4
			// 
			this.btn_Info4.Location = new System.Drawing.Point(667,143);
			this.btn_Info4.Name = "btn_Info4";
			this.btn_Info4.Size = new System.Drawing.Size(35,23);
			this.btn_Info4.TabIndex = 39;
			this.btn_Info4.Tag = "3";
			this.btn_Info4.Text = "Info";
			this.btn_Info4.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// textSrc1Num4
			// 
			this.textSrc1Num4.Location = new System.Drawing.Point(181,143);
			this.textSrc1Num4.Name = "textSrc1Num4";
			this.textSrc1Num4.Size = new System.Drawing.Size(51,23);
			this.textSrc1Num4.TabIndex = 38;
			this.textSrc1Num4.TabStop = false;
			this.textSrc1Num4.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM4
			// 
			this.textSrc1CM4.Location = new System.Drawing.Point(124,143);
			this.textSrc1CM4.Name = "textSrc1CM4";
			this.textSrc1CM4.Size = new System.Drawing.Size(51,23);
			this.textSrc1CM4.TabIndex = 37;
			this.textSrc1CM4.TabStop = false;
			this.textSrc1CM4.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// btn_Info3
			// 
			this.btn_Info3.Location = new System.Drawing.Point(667,114);
			this.btn_Info3.Name = "btn_Info3";
			this.btn_Info3.Size = new System.Drawing.Size(35,23);
			this.btn_Info3.TabIndex = 29;
			this.btn_Info3.Tag = "2";
			this.btn_Info3.Text = "Info";
			this.btn_Info3.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// textSrc1Num3
			// 
			this.textSrc1Num3.Location = new System.Drawing.Point(181,114);
			this.textSrc1Num3.Name = "textSrc1Num3";
			this.textSrc1Num3.Size = new System.Drawing.Size(51,23);
			this.textSrc1Num3.TabIndex = 28;
			this.textSrc1Num3.TabStop = false;
			this.textSrc1Num3.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM3
			// 
			this.textSrc1CM3.Location = new System.Drawing.Point(124,114);
			this.textSrc1CM3.Name = "textSrc1CM3";
			this.textSrc1CM3.Size = new System.Drawing.Size(51,23);
			this.textSrc1CM3.TabIndex = 27;
			this.textSrc1CM3.TabStop = false;
			this.textSrc1CM3.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// btn_Info2
			// 
			this.btn_Info2.Location = new System.Drawing.Point(667,85);
			this.btn_Info2.Name = "btn_Info2";
			this.btn_Info2.Size = new System.Drawing.Size(35,23);
			this.btn_Info2.TabIndex = 19;
			this.btn_Info2.Tag = "1";
			this.btn_Info2.Text = "Info";
			this.btn_Info2.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// textSrc1Num2
			// 
			this.textSrc1Num2.Location = new System.Drawing.Point(181,85);
			this.textSrc1Num2.Name = "textSrc1Num2";
			this.textSrc1Num2.Size = new System.Drawing.Size(51,23);
			this.textSrc1Num2.TabIndex = 18;
			this.textSrc1Num2.TabStop = false;
			this.textSrc1Num2.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM2
			// 
			this.textSrc1CM2.Location = new System.Drawing.Point(124,85);
			this.textSrc1CM2.Name = "textSrc1CM2";
			this.textSrc1CM2.Size = new System.Drawing.Size(51,23);
			this.textSrc1CM2.TabIndex = 17;
			this.textSrc1CM2.TabStop = false;
			this.textSrc1CM2.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// btn_Info1
			// 
			this.btn_Info1.Location = new System.Drawing.Point(667,56);
			this.btn_Info1.Name = "btn_Info1";
			this.btn_Info1.Size = new System.Drawing.Size(35,23);
			this.btn_Info1.TabIndex = 9;
			this.btn_Info1.Tag = "0";
			this.btn_Info1.Text = "Info";
			this.btn_Info1.Click += new System.EventHandler(this.PLC_OnInfoClick);
			// 
			// textSrc1Num1
			// 
			this.textSrc1Num1.Location = new System.Drawing.Point(181,56);
			this.textSrc1Num1.Name = "textSrc1Num1";
			this.textSrc1Num1.Size = new System.Drawing.Size(51,23);
			this.textSrc1Num1.TabIndex = 8;
			this.textSrc1Num1.TabStop = false;
			this.textSrc1Num1.GotFocus += new System.EventHandler(this.PLC_GotFocus);
			// 
			// textSrc1CM1
			// 
			this.textSrc1CM1.Location = new System.Drawing.Point(124,56);
			this.textSrc1CM1.Name = "textSrc1CM1";
			this.textSrc1CM1.Size = new System.Drawing.Size(51,23);
			this.textSrc1CM1.TabIndex = 7;
			this.textSrc1CM1.TabStop = false;
			this.textSrc1CM1.GotFocus += new System.EventHandler(this.PLC_GotFocus);

			this.tabIC.Controls.Add(this.ic_divCtrlParams);
			this.tabIC.Controls.Add(this.ic_lblCtrlParams);
			this.tabIC.Controls.Add(ic_textCoolThLimit8);
			this.tabIC.Controls.Add(ic_textHeatThLimit8);
			this.tabIC.Controls.Add(ic_textCoolIntTime8);
			this.tabIC.Controls.Add(ic_textHeatIntTime8);
			this.tabIC.Controls.Add(ic_lblCool8);
			this.tabIC.Controls.Add(ic_textCoolPBand8);
			this.tabIC.Controls.Add(ic_lblHeat8);
			this.tabIC.Controls.Add(ic_textHeatPBand8);
			this.tabIC.Controls.Add(ic_textCoolThLimit7);
			this.tabIC.Controls.Add(ic_textHeatThLimit7);
			this.tabIC.Controls.Add(ic_textCoolIntTime7);
			this.tabIC.Controls.Add(ic_textHeatIntTime7);
			this.tabIC.Controls.Add(ic_lblCool7);
			this.tabIC.Controls.Add(ic_textCoolPBand7);
			this.tabIC.Controls.Add(ic_lblHeat7);
			this.tabIC.Controls.Add(ic_textHeatPBand7);
			this.tabIC.Controls.Add(ic_textCoolThLimit6);
			this.tabIC.Controls.Add(ic_textHeatThLimit6);
			this.tabIC.Controls.Add(ic_textCoolIntTime6);
			this.tabIC.Controls.Add(ic_textHeatIntTime6);
			this.tabIC.Controls.Add(ic_lblCool6);
			this.tabIC.Controls.Add(ic_textCoolPBand6);
			this.tabIC.Controls.Add(ic_lblHeat6);
			this.tabIC.Controls.Add(ic_textHeatPBand6);
			this.tabIC.Controls.Add(ic_textCoolThLimit5);
			this.tabIC.Controls.Add(ic_textHeatThLimit5);
			this.tabIC.Controls.Add(ic_textCoolIntTime5);
			this.tabIC.Controls.Add(ic_textHeatIntTime5);
			this.tabIC.Controls.Add(ic_lblCool5);
			this.tabIC.Controls.Add(ic_textCoolPBand5);
			this.tabIC.Controls.Add(ic_lblHeat5);
			this.tabIC.Controls.Add(ic_textHeatPBand5);
			this.tabIC.Controls.Add(ic_lblThLimit);
			this.tabIC.Controls.Add(ic_lblIntTime);
			this.tabIC.Controls.Add(ic_lblPBand);
			this.tabIC.Controls.Add(ic_lblCh6);
			this.tabIC.Controls.Add(ic_lblHigh6);
			this.tabIC.Controls.Add(ic_textHigh6);
			this.tabIC.Controls.Add(ic_lblLow6);
			this.tabIC.Controls.Add(ic_textLow6);
			this.tabIC.Controls.Add(ic_lblDV6);
			this.tabIC.Controls.Add(ic_textDV6);
			this.tabIC.Controls.Add(ic_lblPV6);
			this.tabIC.Controls.Add(ic_textPV6);
			this.tabIC.Controls.Add(ic_lblTH6);
			this.tabIC.Controls.Add(ic_textTH6);
			this.tabIC.Controls.Add(ic_lblSP6);
			this.tabIC.Controls.Add(ic_textSP6);
			this.tabIC.Controls.Add(ic_lblCh7);
			this.tabIC.Controls.Add(ic_lblHigh7);
			this.tabIC.Controls.Add(ic_textHigh7);
			this.tabIC.Controls.Add(ic_lblLow7);
			this.tabIC.Controls.Add(ic_textLow7);
			this.tabIC.Controls.Add(ic_lblDV7);
			this.tabIC.Controls.Add(ic_textDV7);
			this.tabIC.Controls.Add(ic_lblPV7);
			this.tabIC.Controls.Add(ic_textPV7);
			this.tabIC.Controls.Add(ic_lblTH7);
			this.tabIC.Controls.Add(ic_textTH7);
			this.tabIC.Controls.Add(ic_lblSP7);
			this.tabIC.Controls.Add(ic_textSP7);
			this.tabIC.Controls.Add(ic_lblCh8);
			this.tabIC.Controls.Add(ic_lblHigh8);
			this.tabIC.Controls.Add(ic_textHigh8);
			this.tabIC.Controls.Add(ic_lblLow8);
			this.tabIC.Controls.Add(ic_textLow8);
			this.tabIC.Controls.Add(ic_lblDV8);
			this.tabIC.Controls.Add(ic_textDV8);
			this.tabIC.Controls.Add(ic_lblPV8);
			this.tabIC.Controls.Add(ic_textPV8);
			this.tabIC.Controls.Add(ic_lblTH8);
			this.tabIC.Controls.Add(ic_textTH8);
			this.tabIC.Controls.Add(ic_lblSP8);
			this.tabIC.Controls.Add(ic_textSP8);
			this.tabIC.Controls.Add(ic_lblCh5);
			this.tabIC.Controls.Add(ic_lblHigh5);
			this.tabIC.Controls.Add(ic_textHigh5);
			this.tabIC.Controls.Add(ic_lblLow5);
			this.tabIC.Controls.Add(ic_textLow5);
			this.tabIC.Controls.Add(ic_lblDV5);
			this.tabIC.Controls.Add(ic_textDV5);
			this.tabIC.Controls.Add(ic_lblPV5);
			this.tabIC.Controls.Add(ic_textPV5);
			this.tabIC.Controls.Add(ic_lblTH5);
			this.tabIC.Controls.Add(ic_textTH5);
			this.tabIC.Controls.Add(ic_lblSP5);
			this.tabIC.Controls.Add(ic_textSP5);

			this.tabIC.Location = new System.Drawing.Point(4,25);
			this.tabIC.Name = "tabIC";
			this.tabIC.Size = new System.Drawing.Size(706,347);
			this.tabIC.Text = "Internal Chan";
			// 
			// ic_divCtrlParams
			// 
			this.ic_divCtrlParams.BackColor = SystemColors.ControlDarkDark;
			this.ic_divCtrlParams.Location = new System.Drawing.Point(128,197);
			this.ic_divCtrlParams.Name = "ic_divCtrlParams";
			this.ic_divCtrlParams.Size = new System.Drawing.Size(572,1);
			// 
			// ic_lblCtrlParams
			// 
			this.ic_lblCtrlParams.Location = new System.Drawing.Point(11,191);
			this.ic_lblCtrlParams.Name = "ic_lblCtrlParams";
			this.ic_lblCtrlParams.Size = new System.Drawing.Size(142,20);
			this.ic_lblCtrlParams.Text = "Control Parameters";
			// 
			// ic_textCoolThLimit8
			// 
			this.ic_textCoolThLimit8.Location = new System.Drawing.Point(642,286);
			this.ic_textCoolThLimit8.Name = "ic_textCoolThLimit8";
			this.ic_textCoolThLimit8.Size = new System.Drawing.Size(60,23);
			this.ic_textCoolThLimit8.TabIndex = 140;
			this.ic_textCoolThLimit8.TabStop = false;
			this.ic_textCoolThLimit8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatThLimit8
			// 
			this.ic_textHeatThLimit8.Location = new System.Drawing.Point(573,286);
			this.ic_textHeatThLimit8.Name = "ic_textHeatThLimit8";
			this.ic_textHeatThLimit8.Size = new System.Drawing.Size(60,23);
			this.ic_textHeatThLimit8.TabIndex = 139;
			this.ic_textHeatThLimit8.TabStop = false;
			this.ic_textHeatThLimit8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolIntTime8
			// 
			this.ic_textCoolIntTime8.Location = new System.Drawing.Point(642,257);
			this.ic_textCoolIntTime8.Name = "ic_textCoolIntTime8";
			this.ic_textCoolIntTime8.Size = new System.Drawing.Size(60,23);
			this.ic_textCoolIntTime8.TabIndex = 138;
			this.ic_textCoolIntTime8.TabStop = false;
			this.ic_textCoolIntTime8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatIntTime8
			// 
			this.ic_textHeatIntTime8.Location = new System.Drawing.Point(573,257);
			this.ic_textHeatIntTime8.Name = "ic_textHeatIntTime8";
			this.ic_textHeatIntTime8.Size = new System.Drawing.Size(60,23);
			this.ic_textHeatIntTime8.TabIndex = 137;
			this.ic_textHeatIntTime8.TabStop = false;
			this.ic_textHeatIntTime8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblCool8
			// 
			this.ic_lblCool8.Location = new System.Drawing.Point(642,208);
			this.ic_lblCool8.Name = "ic_lblCool8";
			this.ic_lblCool8.Size = new System.Drawing.Size(60,20);
			this.ic_lblCool8.Text = "Cool";
			this.ic_lblCool8.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// ic_textCoolPBand8
			// 
			this.ic_textCoolPBand8.Location = new System.Drawing.Point(642,228);
			this.ic_textCoolPBand8.Name = "ic_textCoolPBand8";
			this.ic_textCoolPBand8.Size = new System.Drawing.Size(60,23);
			this.ic_textCoolPBand8.TabIndex = 136;
			this.ic_textCoolPBand8.TabStop = false;
			this.ic_textCoolPBand8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblHeat8
			// 
			this.ic_lblHeat8.Location = new System.Drawing.Point(573,208);
			this.ic_lblHeat8.Name = "ic_lblHeat8";
			this.ic_lblHeat8.Size = new System.Drawing.Size(60,20);
			this.ic_lblHeat8.Text = "Heat";
			this.ic_lblHeat8.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// ic_textHeatPBand8
			// 
			this.ic_textHeatPBand8.Location = new System.Drawing.Point(573,228);
			this.ic_textHeatPBand8.Name = "ic_textHeatPBand8";
			this.ic_textHeatPBand8.Size = new System.Drawing.Size(60,23);
			this.ic_textHeatPBand8.TabIndex = 135;
			this.ic_textHeatPBand8.TabStop = false;
			this.ic_textHeatPBand8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolThLimit7
			// 
			this.ic_textCoolThLimit7.Location = new System.Drawing.Point(497,286);
			this.ic_textCoolThLimit7.Name = "ic_textCoolThLimit7";
			this.ic_textCoolThLimit7.Size = new System.Drawing.Size(60,23);
			this.ic_textCoolThLimit7.TabIndex = 130;
			this.ic_textCoolThLimit7.TabStop = false;
			this.ic_textCoolThLimit7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatThLimit7
			// 
			this.ic_textHeatThLimit7.Location = new System.Drawing.Point(428,286);
			this.ic_textHeatThLimit7.Name = "ic_textHeatThLimit7";
			this.ic_textHeatThLimit7.Size = new System.Drawing.Size(60,23);
			this.ic_textHeatThLimit7.TabIndex = 129;
			this.ic_textHeatThLimit7.TabStop = false;
			this.ic_textHeatThLimit7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolIntTime7
			// 
			this.ic_textCoolIntTime7.Location = new System.Drawing.Point(497,257);
			this.ic_textCoolIntTime7.Name = "ic_textCoolIntTime7";
			this.ic_textCoolIntTime7.Size = new System.Drawing.Size(60,23);
			this.ic_textCoolIntTime7.TabIndex = 128;
			this.ic_textCoolIntTime7.TabStop = false;
			this.ic_textCoolIntTime7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatIntTime7
			// 
			this.ic_textHeatIntTime7.Location = new System.Drawing.Point(428,257);
			this.ic_textHeatIntTime7.Name = "ic_textHeatIntTime7";
			this.ic_textHeatIntTime7.Size = new System.Drawing.Size(60,23);
			this.ic_textHeatIntTime7.TabIndex = 127;
			this.ic_textHeatIntTime7.TabStop = false;
			this.ic_textHeatIntTime7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblCool7
			// 
			this.ic_lblCool7.Location = new System.Drawing.Point(497,208);
			this.ic_lblCool7.Name = "ic_lblCool7";
			this.ic_lblCool7.Size = new System.Drawing.Size(60,20);
			this.ic_lblCool7.Text = "Cool";
			this.ic_lblCool7.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// ic_textCoolPBand7
			// 
			this.ic_textCoolPBand7.Location = new System.Drawing.Point(497,228);
			this.ic_textCoolPBand7.Name = "ic_textCoolPBand7";
			this.ic_textCoolPBand7.Size = new System.Drawing.Size(60,23);
			this.ic_textCoolPBand7.TabIndex = 126;
			this.ic_textCoolPBand7.TabStop = false;
			this.ic_textCoolPBand7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblHeat7
			// 
			this.ic_lblHeat7.Location = new System.Drawing.Point(428,208);
			this.ic_lblHeat7.Name = "ic_lblHeat7";
			this.ic_lblHeat7.Size = new System.Drawing.Size(60,20);
			this.ic_lblHeat7.Text = "Heat";
			this.ic_lblHeat7.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// ic_textHeatPBand7
			// 
			this.ic_textHeatPBand7.Location = new System.Drawing.Point(428,228);
			this.ic_textHeatPBand7.Name = "ic_textHeatPBand7";
			this.ic_textHeatPBand7.Size = new System.Drawing.Size(60,23);
			this.ic_textHeatPBand7.TabIndex = 125;
			this.ic_textHeatPBand7.TabStop = false;
			this.ic_textHeatPBand7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolThLimit6
			// 
			this.ic_textCoolThLimit6.Location = new System.Drawing.Point(344,286);
			this.ic_textCoolThLimit6.Name = "ic_textCoolThLimit6";
			this.ic_textCoolThLimit6.Size = new System.Drawing.Size(60,23);
			this.ic_textCoolThLimit6.TabIndex = 120;
			this.ic_textCoolThLimit6.TabStop = false;
			this.ic_textCoolThLimit6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatThLimit6
			// 
			this.ic_textHeatThLimit6.Location = new System.Drawing.Point(275,286);
			this.ic_textHeatThLimit6.Name = "ic_textHeatThLimit6";
			this.ic_textHeatThLimit6.Size = new System.Drawing.Size(60,23);
			this.ic_textHeatThLimit6.TabIndex = 119;
			this.ic_textHeatThLimit6.TabStop = false;
			this.ic_textHeatThLimit6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolIntTime6
			// 
			this.ic_textCoolIntTime6.Location = new System.Drawing.Point(344,257);
			this.ic_textCoolIntTime6.Name = "ic_textCoolIntTime6";
			this.ic_textCoolIntTime6.Size = new System.Drawing.Size(60,23);
			this.ic_textCoolIntTime6.TabIndex = 118;
			this.ic_textCoolIntTime6.TabStop = false;
			this.ic_textCoolIntTime6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatIntTime6
			// 
			this.ic_textHeatIntTime6.Location = new System.Drawing.Point(275,257);
			this.ic_textHeatIntTime6.Name = "ic_textHeatIntTime6";
			this.ic_textHeatIntTime6.Size = new System.Drawing.Size(60,23);
			this.ic_textHeatIntTime6.TabIndex = 117;
			this.ic_textHeatIntTime6.TabStop = false;
			this.ic_textHeatIntTime6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblCool6
			// 
			this.ic_lblCool6.Location = new System.Drawing.Point(344,208);
			this.ic_lblCool6.Name = "ic_lblCool6";
			this.ic_lblCool6.Size = new System.Drawing.Size(60,20);
			this.ic_lblCool6.Text = "Cool";
			this.ic_lblCool6.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// ic_textCoolPBand6
			// 
			this.ic_textCoolPBand6.Location = new System.Drawing.Point(344,228);
			this.ic_textCoolPBand6.Name = "ic_textCoolPBand6";
			this.ic_textCoolPBand6.Size = new System.Drawing.Size(60,23);
			this.ic_textCoolPBand6.TabIndex = 116;
			this.ic_textCoolPBand6.TabStop = false;
			this.ic_textCoolPBand6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblHeat6
			// 
			this.ic_lblHeat6.Location = new System.Drawing.Point(275,208);
			this.ic_lblHeat6.Name = "ic_lblHeat6";
			this.ic_lblHeat6.Size = new System.Drawing.Size(60,20);
			this.ic_lblHeat6.Text = "Heat";
			this.ic_lblHeat6.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// ic_textHeatPBand6
			// 
			this.ic_textHeatPBand6.Location = new System.Drawing.Point(275,228);
			this.ic_textHeatPBand6.Name = "ic_textHeatPBand6";
			this.ic_textHeatPBand6.Size = new System.Drawing.Size(60,23);
			this.ic_textHeatPBand6.TabIndex = 115;
			this.ic_textHeatPBand6.TabStop = false;
			this.ic_textHeatPBand6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolThLimit5
			// 
			this.ic_textCoolThLimit5.Location = new System.Drawing.Point(188,286);
			this.ic_textCoolThLimit5.Name = "ic_textCoolThLimit5";
			this.ic_textCoolThLimit5.Size = new System.Drawing.Size(60,23);
			this.ic_textCoolThLimit5.TabIndex = 112;
			this.ic_textCoolThLimit5.TabStop = false;
			this.ic_textCoolThLimit5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatThLimit5
			// 
			this.ic_textHeatThLimit5.Location = new System.Drawing.Point(119,286);
			this.ic_textHeatThLimit5.Name = "ic_textHeatThLimit5";
			this.ic_textHeatThLimit5.Size = new System.Drawing.Size(60,23);
			this.ic_textHeatThLimit5.TabIndex = 111;
			this.ic_textHeatThLimit5.TabStop = false;
			this.ic_textHeatThLimit5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textCoolIntTime5
			// 
			this.ic_textCoolIntTime5.Location = new System.Drawing.Point(188,257);
			this.ic_textCoolIntTime5.Name = "ic_textCoolIntTime5";
			this.ic_textCoolIntTime5.Size = new System.Drawing.Size(60,23);
			this.ic_textCoolIntTime5.TabIndex = 110;
			this.ic_textCoolIntTime5.TabStop = false;
			this.ic_textCoolIntTime5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_textHeatIntTime5
			// 
			this.ic_textHeatIntTime5.Location = new System.Drawing.Point(119,257);
			this.ic_textHeatIntTime5.Name = "ic_textHeatIntTime5";
			this.ic_textHeatIntTime5.Size = new System.Drawing.Size(60,23);
			this.ic_textHeatIntTime5.TabIndex = 109;
			this.ic_textHeatIntTime5.TabStop = false;
			this.ic_textHeatIntTime5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblCool5
			// 
			this.ic_lblCool5.Location = new System.Drawing.Point(188,208);
			this.ic_lblCool5.Name = "ic_lblCool5";
			this.ic_lblCool5.Size = new System.Drawing.Size(60,20);
			this.ic_lblCool5.Text = "Cool";
			this.ic_lblCool5.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// ic_textCoolPBand5
			// 
			this.ic_textCoolPBand5.Location = new System.Drawing.Point(188,228);
			this.ic_textCoolPBand5.Name = "ic_textCoolPBand5";
			this.ic_textCoolPBand5.Size = new System.Drawing.Size(60,23);
			this.ic_textCoolPBand5.TabIndex = 107;
			this.ic_textCoolPBand5.TabStop = false;
			this.ic_textCoolPBand5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblHeat5
			// 
			this.ic_lblHeat5.Location = new System.Drawing.Point(119,208);
			this.ic_lblHeat5.Name = "ic_lblHeat5";
			this.ic_lblHeat5.Size = new System.Drawing.Size(60,20);
			this.ic_lblHeat5.Text = "Heat";
			this.ic_lblHeat5.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// ic_textHeatPBand5
			// 
			this.ic_textHeatPBand5.Location = new System.Drawing.Point(119,228);
			this.ic_textHeatPBand5.Name = "ic_textHeatPBand5";
			this.ic_textHeatPBand5.Size = new System.Drawing.Size(60,23);
			this.ic_textHeatPBand5.TabIndex = 103;
			this.ic_textHeatPBand5.TabStop = false;
			this.ic_textHeatPBand5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblThLimit
			// 
			this.ic_lblThLimit.Location = new System.Drawing.Point(1,287);
			this.ic_lblThLimit.Name = "ic_lblThLimit";
			this.ic_lblThLimit.Size = new System.Drawing.Size(110,20);
			this.ic_lblThLimit.Text = "Th Limit / Offset:";
			this.ic_lblThLimit.TextAlign = ((System.Drawing.ContentAlignment.TopRight));
			// 
			// ic_lblIntTime
			// 
			this.ic_lblIntTime.Location = new System.Drawing.Point(11,258);
			this.ic_lblIntTime.Name = "ic_lblIntTime";
			this.ic_lblIntTime.Size = new System.Drawing.Size(100,20);
			this.ic_lblIntTime.Text = "Integral Time:";
			this.ic_lblIntTime.TextAlign = ((System.Drawing.ContentAlignment.TopRight));
			// 
			// ic_lblPBand
			// 
			this.ic_lblPBand.Location = new System.Drawing.Point(11,229);
			this.ic_lblPBand.Name = "ic_lblPBand";
			this.ic_lblPBand.Size = new System.Drawing.Size(100,20);
			this.ic_lblPBand.Text = "PBand / Gain:";
			this.ic_lblPBand.TextAlign = ((System.Drawing.ContentAlignment.TopRight));
			// 
			// ic_lblCh6
			// 
			this.ic_lblCh6.ForeColor = SystemColors.Highlight;
			this.ic_lblCh6.Location = new System.Drawing.Point(275,11);
			this.ic_lblCh6.Name = "ic_lblCh6";
			this.ic_lblCh6.Size = new System.Drawing.Size(129,20);
			this.ic_lblCh6.Text = "Channel 6";
			this.ic_lblCh6.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// ic_lblHigh6
			// 
			this.ic_lblHigh6.Location = new System.Drawing.Point(344,126);
			this.ic_lblHigh6.Name = "ic_lblHigh6";
			this.ic_lblHigh6.Size = new System.Drawing.Size(60,20);
			this.ic_lblHigh6.Text = "Alarm Hi";
			// 
			// ic_textHigh6
			// 
			this.ic_textHigh6.Location = new System.Drawing.Point(344,146);
			this.ic_textHigh6.Name = "ic_textHigh6";
			this.ic_textHigh6.Size = new System.Drawing.Size(60,23);
			this.ic_textHigh6.TabIndex = 88;
			this.ic_textHigh6.TabStop = false;
			this.ic_textHigh6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblLow6
			// 
			this.ic_lblLow6.Location = new System.Drawing.Point(275,126);
			this.ic_lblLow6.Name = "ic_lblLow6";
			this.ic_lblLow6.Size = new System.Drawing.Size(60,20);
			this.ic_lblLow6.Text = "Alarm Lo";
			// 
			// ic_textLow6
			// 
			this.ic_textLow6.Location = new System.Drawing.Point(275,146);
			this.ic_textLow6.Name = "ic_textLow6";
			this.ic_textLow6.Size = new System.Drawing.Size(60,23);
			this.ic_textLow6.TabIndex = 87;
			this.ic_textLow6.TabStop = false;
			this.ic_textLow6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblDV6
			// 
			this.ic_lblDV6.Location = new System.Drawing.Point(344,80);
			this.ic_lblDV6.Name = "ic_lblDV6";
			this.ic_lblDV6.Size = new System.Drawing.Size(60,20);
			this.ic_lblDV6.Text = "Dev";
			// 
			// ic_textDV6
			// 
			this.ic_textDV6.Location = new System.Drawing.Point(344,100);
			this.ic_textDV6.Name = "ic_textDV6";
			this.ic_textDV6.Size = new System.Drawing.Size(60,23);
			this.ic_textDV6.TabIndex = 86;
			this.ic_textDV6.TabStop = false;
			this.ic_textDV6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblPV6
			// 
			this.ic_lblPV6.Location = new System.Drawing.Point(275,34);
			this.ic_lblPV6.Name = "ic_lblPV6";
			this.ic_lblPV6.Size = new System.Drawing.Size(60,20);
			this.ic_lblPV6.Text = "Proc Var";
			// 
			// ic_textPV6
			// 
			this.ic_textPV6.Location = new System.Drawing.Point(275,54);
			this.ic_textPV6.Name = "ic_textPV6";
			this.ic_textPV6.ReadOnly = true;
			this.ic_textPV6.Size = new System.Drawing.Size(60,23);
			this.ic_textPV6.TabIndex = 85;
			this.ic_textPV6.TabStop = false;
			// 
			// ic_lblTH6
			// 
			this.ic_lblTH6.Location = new System.Drawing.Point(344,34);
			this.ic_lblTH6.Name = "ic_lblTH6";
			this.ic_lblTH6.Size = new System.Drawing.Size(60,20);
			this.ic_lblTH6.Text = "Throttle";
			// 
			// ic_textTH6
			// 
			this.ic_textTH6.Location = new System.Drawing.Point(344,54);
			this.ic_textTH6.Name = "ic_textTH6";
			this.ic_textTH6.ReadOnly = true;
			this.ic_textTH6.Size = new System.Drawing.Size(60,23);
			this.ic_textTH6.TabIndex = 84;
			this.ic_textTH6.TabStop = false;
			// 
			// ic_lblSP6
			// 
			this.ic_lblSP6.Location = new System.Drawing.Point(275,80);
			this.ic_lblSP6.Name = "ic_lblSP6";
			this.ic_lblSP6.Size = new System.Drawing.Size(60,20);
			this.ic_lblSP6.Text = "Set Point";
			// 
			// ic_textSP6
			// 
			this.ic_textSP6.Location = new System.Drawing.Point(275,100);
			this.ic_textSP6.Name = "ic_textSP6";
			this.ic_textSP6.Size = new System.Drawing.Size(60,23);
			this.ic_textSP6.TabIndex = 83;
			this.ic_textSP6.TabStop = false;
			this.ic_textSP6.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblCh7
			// 
			this.ic_lblCh7.ForeColor = SystemColors.Highlight;
			this.ic_lblCh7.Location = new System.Drawing.Point(428,11);
			this.ic_lblCh7.Name = "ic_lblCh7";
			this.ic_lblCh7.Size = new System.Drawing.Size(129,20);
			this.ic_lblCh7.Text = "Channel 7";
			this.ic_lblCh7.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// ic_lblHigh7
			// 
			this.ic_lblHigh7.Location = new System.Drawing.Point(497,126);
			this.ic_lblHigh7.Name = "ic_lblHigh7";
			this.ic_lblHigh7.Size = new System.Drawing.Size(60,20);
			this.ic_lblHigh7.Text = "Alarm Hi";
			// 
			// ic_textHigh7
			// 
			this.ic_textHigh7.Location = new System.Drawing.Point(497,146);
			this.ic_textHigh7.Name = "ic_textHigh7";
			this.ic_textHigh7.Size = new System.Drawing.Size(60,23);
			this.ic_textHigh7.TabIndex = 68;
			this.ic_textHigh7.TabStop = false;
			this.ic_textHigh7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblLow7
			// 
			this.ic_lblLow7.Location = new System.Drawing.Point(428,126);
			this.ic_lblLow7.Name = "ic_lblLow7";
			this.ic_lblLow7.Size = new System.Drawing.Size(60,20);
			this.ic_lblLow7.Text = "Alarm Lo";
			// 
			// ic_textLow7
			// 
			this.ic_textLow7.Location = new System.Drawing.Point(428,146);
			this.ic_textLow7.Name = "ic_textLow7";
			this.ic_textLow7.Size = new System.Drawing.Size(60,23);
			this.ic_textLow7.TabIndex = 67;
			this.ic_textLow7.TabStop = false;
			this.ic_textLow7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblDV7
			// 
			this.ic_lblDV7.Location = new System.Drawing.Point(497,80);
			this.ic_lblDV7.Name = "ic_lblDV7";
			this.ic_lblDV7.Size = new System.Drawing.Size(60,20);
			this.ic_lblDV7.Text = "Dev";
			// 
			// ic_textDV7
			// 
			this.ic_textDV7.Location = new System.Drawing.Point(497,100);
			this.ic_textDV7.Name = "ic_textDV7";
			this.ic_textDV7.Size = new System.Drawing.Size(60,23);
			this.ic_textDV7.TabIndex = 66;
			this.ic_textDV7.TabStop = false;
			this.ic_textDV7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblPV7
			// 
			this.ic_lblPV7.Location = new System.Drawing.Point(428,34);
			this.ic_lblPV7.Name = "ic_lblPV7";
			this.ic_lblPV7.Size = new System.Drawing.Size(60,20);
			this.ic_lblPV7.Text = "Proc Var";
			// 
			// ic_textPV7
			// 
			this.ic_textPV7.Location = new System.Drawing.Point(428,54);
			this.ic_textPV7.Name = "ic_textPV7";
			this.ic_textPV7.ReadOnly = true;
			this.ic_textPV7.Size = new System.Drawing.Size(60,23);
			this.ic_textPV7.TabIndex = 65;
			this.ic_textPV7.TabStop = false;
			// 
			// ic_lblTH7
			// 
			this.ic_lblTH7.Location = new System.Drawing.Point(497,34);
			this.ic_lblTH7.Name = "ic_lblTH7";
			this.ic_lblTH7.Size = new System.Drawing.Size(60,20);
			this.ic_lblTH7.Text = "Throttle";
			// 
			// ic_textTH7
			// 
			this.ic_textTH7.Location = new System.Drawing.Point(497,54);
			this.ic_textTH7.Name = "ic_textTH7";
			this.ic_textTH7.ReadOnly = true;
			this.ic_textTH7.Size = new System.Drawing.Size(60,23);
			this.ic_textTH7.TabIndex = 64;
			this.ic_textTH7.TabStop = false;
			// 
			// ic_lblSP7
			// 
			this.ic_lblSP7.Location = new System.Drawing.Point(428,80);
			this.ic_lblSP7.Name = "ic_lblSP7";
			this.ic_lblSP7.Size = new System.Drawing.Size(60,20);
			this.ic_lblSP7.Text = "Set Point";
			// 
			// ic_textSP7
			// 
			this.ic_textSP7.Location = new System.Drawing.Point(428,100);
			this.ic_textSP7.Name = "ic_textSP7";
			this.ic_textSP7.Size = new System.Drawing.Size(60,23);
			this.ic_textSP7.TabIndex = 63;
			this.ic_textSP7.TabStop = false;
			this.ic_textSP7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblCh8
			// 
			this.ic_lblCh8.ForeColor = SystemColors.Highlight;
			this.ic_lblCh8.Location = new System.Drawing.Point(573,11);
			this.ic_lblCh8.Name = "ic_lblCh8";
			this.ic_lblCh8.Size = new System.Drawing.Size(129,20);
			this.ic_lblCh8.Text = "Channel 8";
			this.ic_lblCh8.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// ic_lblHigh8
			// 
			this.ic_lblHigh8.Location = new System.Drawing.Point(642,126);
			this.ic_lblHigh8.Name = "ic_lblHigh8";
			this.ic_lblHigh8.Size = new System.Drawing.Size(60,20);
			this.ic_lblHigh8.Text = "Alarm Hi";
			// 
			// ic_textHigh8
			// 
			this.ic_textHigh8.Location = new System.Drawing.Point(642,146);
			this.ic_textHigh8.Name = "ic_textHigh8";
			this.ic_textHigh8.Size = new System.Drawing.Size(60,23);
			this.ic_textHigh8.TabIndex = 48;
			this.ic_textHigh8.TabStop = false;
			this.ic_textHigh8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblLow8
			// 
			this.ic_lblLow8.Location = new System.Drawing.Point(573,126);
			this.ic_lblLow8.Name = "ic_lblLow8";
			this.ic_lblLow8.Size = new System.Drawing.Size(60,20);
			this.ic_lblLow8.Text = "Alarm Lo";
			// 
			// ic_textLow8
			// 
			this.ic_textLow8.Location = new System.Drawing.Point(573,146);
			this.ic_textLow8.Name = "ic_textLow8";
			this.ic_textLow8.Size = new System.Drawing.Size(60,23);
			this.ic_textLow8.TabIndex = 47;
			this.ic_textLow8.TabStop = false;
			this.ic_textLow8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblDV8
			// 
			this.ic_lblDV8.Location = new System.Drawing.Point(642,80);
			this.ic_lblDV8.Name = "ic_lblDV8";
			this.ic_lblDV8.Size = new System.Drawing.Size(60,20);
			this.ic_lblDV8.Text = "Dev";
			// 
			// ic_textDV8
			// 
			this.ic_textDV8.Location = new System.Drawing.Point(642,100);
			this.ic_textDV8.Name = "ic_textDV8";
			this.ic_textDV8.Size = new System.Drawing.Size(60,23);
			this.ic_textDV8.TabIndex = 46;
			this.ic_textDV8.TabStop = false;
			this.ic_textDV8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblPV8
			// 
			this.ic_lblPV8.Location = new System.Drawing.Point(573,34);
			this.ic_lblPV8.Name = "ic_lblPV8";
			this.ic_lblPV8.Size = new System.Drawing.Size(60,20);
			this.ic_lblPV8.Text = "Proc Var";
			// 
			// ic_textPV8
			// 
			this.ic_textPV8.Location = new System.Drawing.Point(573,54);
			this.ic_textPV8.Name = "ic_textPV8";
			this.ic_textPV8.ReadOnly = true;
			this.ic_textPV8.Size = new System.Drawing.Size(60,23);
			this.ic_textPV8.TabIndex = 45;
			this.ic_textPV8.TabStop = false;
			// 
			// ic_lblTH8
			// 
			this.ic_lblTH8.Location = new System.Drawing.Point(642,34);
			this.ic_lblTH8.Name = "ic_lblTH8";
			this.ic_lblTH8.Size = new System.Drawing.Size(60,20);
			this.ic_lblTH8.Text = "Throttle";
			// 
			// ic_textTH8
			// 
			this.ic_textTH8.Location = new System.Drawing.Point(642,54);
			this.ic_textTH8.Name = "ic_textTH8";
			this.ic_textTH8.ReadOnly = true;
			this.ic_textTH8.Size = new System.Drawing.Size(60,23);
			this.ic_textTH8.TabIndex = 44;
			this.ic_textTH8.TabStop = false;
			// 
			// ic_lblSP8
			// 
			this.ic_lblSP8.Location = new System.Drawing.Point(573,80);
			this.ic_lblSP8.Name = "ic_lblSP8";
			this.ic_lblSP8.Size = new System.Drawing.Size(60,20);
			this.ic_lblSP8.Text = "Set Point";
			// 
			// ic_textSP8
			// 
			this.ic_textSP8.Location = new System.Drawing.Point(573,100);
			this.ic_textSP8.Name = "ic_textSP8";
			this.ic_textSP8.Size = new System.Drawing.Size(60,23);
			this.ic_textSP8.TabIndex = 43;
			this.ic_textSP8.TabStop = false;
			this.ic_textSP8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblCh5
			// 
			this.ic_lblCh5.ForeColor = SystemColors.Highlight;
			this.ic_lblCh5.Location = new System.Drawing.Point(119,11);
			this.ic_lblCh5.Name = "ic_lblCh5";
			this.ic_lblCh5.Size = new System.Drawing.Size(129,20);
			this.ic_lblCh5.Text = "Channel 5";
			this.ic_lblCh5.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// ic_lblHigh5
			// 
			this.ic_lblHigh5.Location = new System.Drawing.Point(188,126);
			this.ic_lblHigh5.Name = "ic_lblHigh5";
			this.ic_lblHigh5.Size = new System.Drawing.Size(60,20);
			this.ic_lblHigh5.Text = "Alarm Hi";
			// 
			// ic_textHigh5
			// 
			this.ic_textHigh5.Location = new System.Drawing.Point(188,146);
			this.ic_textHigh5.Name = "ic_textHigh5";
			this.ic_textHigh5.Size = new System.Drawing.Size(60,23);
			this.ic_textHigh5.TabIndex = 28;
			this.ic_textHigh5.TabStop = false;
			this.ic_textHigh5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblLow5
			// 
			this.ic_lblLow5.Location = new System.Drawing.Point(119,126);
			this.ic_lblLow5.Name = "ic_lblLow5";
			this.ic_lblLow5.Size = new System.Drawing.Size(60,20);
			this.ic_lblLow5.Text = "Alarm Lo";
			// 
			// ic_textLow5
			// 
			this.ic_textLow5.Location = new System.Drawing.Point(119,146);
			this.ic_textLow5.Name = "ic_textLow5";
			this.ic_textLow5.Size = new System.Drawing.Size(60,23);
			this.ic_textLow5.TabIndex = 27;
			this.ic_textLow5.TabStop = false;
			this.ic_textLow5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblDV5
			// 
			this.ic_lblDV5.Location = new System.Drawing.Point(188,80);
			this.ic_lblDV5.Name = "ic_lblDV5";
			this.ic_lblDV5.Size = new System.Drawing.Size(60,20);
			this.ic_lblDV5.Text = "Dev";
			// 
			// ic_textDV5
			// 
			this.ic_textDV5.Location = new System.Drawing.Point(188,100);
			this.ic_textDV5.Name = "ic_textDV5";
			this.ic_textDV5.Size = new System.Drawing.Size(60,23);
			this.ic_textDV5.TabIndex = 26;
			this.ic_textDV5.TabStop = false;
			this.ic_textDV5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			// 
			// ic_lblPV5
			// 
			this.ic_lblPV5.Location = new System.Drawing.Point(119,34);
			this.ic_lblPV5.Name = "ic_lblPV5";
			this.ic_lblPV5.Size = new System.Drawing.Size(60,20);
			this.ic_lblPV5.Text = "Proc Var";
			// 
			// ic_textPV5
			// 
			this.ic_textPV5.Location = new System.Drawing.Point(119,54);
			this.ic_textPV5.Name = "ic_textPV5";
			this.ic_textPV5.ReadOnly = true;
			this.ic_textPV5.Size = new System.Drawing.Size(60,23);
			this.ic_textPV5.TabIndex = 25;
			this.ic_textPV5.TabStop = false;
			// 
			// ic_lblTH5
			// 
			this.ic_lblTH5.Location = new System.Drawing.Point(188,34);
			this.ic_lblTH5.Name = "ic_lblTH5";
			this.ic_lblTH5.Size = new System.Drawing.Size(60,20);
			this.ic_lblTH5.Text = "Throttle";
			// 
			// ic_textTH5
			// 
			this.ic_textTH5.Location = new System.Drawing.Point(188,54);
			this.ic_textTH5.Name = "ic_textTH5";
			this.ic_textTH5.ReadOnly = true;
			this.ic_textTH5.Size = new System.Drawing.Size(60,23);
			this.ic_textTH5.TabIndex = 24;
			this.ic_textTH5.TabStop = false;
			// 
			// ic_lblSP5
			// 
			this.ic_lblSP5.Location = new System.Drawing.Point(119,80);
			this.ic_lblSP5.Name = "ic_lblSP5";
			this.ic_lblSP5.Size = new System.Drawing.Size(60,20);
			this.ic_lblSP5.Text = "Set Point";
			// 
			// ic_textSP5
			// 
			this.ic_textSP5.Location = new System.Drawing.Point(119,100);
			this.ic_textSP5.Name = "ic_textSP5";
			this.ic_textSP5.Size = new System.Drawing.Size(60,23);
			this.ic_textSP5.TabIndex = 23;
			this.ic_textSP5.TabStop = false;
			this.ic_textSP5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
			this.tabDeepConfig.Controls.Add(this.tabOPT);
			this.tabDeepConfig.Controls.Add(this.tabRFG);
			this.tabDeepConfig.Controls.Add(this.tabAI);
			this.tabDeepConfig.Controls.Add(this.tabAO);
			this.tabDeepConfig.Controls.Add(this.tabDI);
			this.tabDeepConfig.Controls.Add(this.tabDO);
			this.tabDeepConfig.Controls.Add(this.tabSysEv);
			this.tabDeepConfig.Controls.Add(this.tabPLC);
			this.tabDeepConfig.Controls.Add(this.tabIC);
			this.tabDeepConfig.Location = new System.Drawing.Point(2,2);
			this.tabDeepConfig.Name = "tabDeepConfig";
			this.tabDeepConfig.SelectedIndex = 0;
			this.tabDeepConfig.Size = new System.Drawing.Size(714,376);
			this.tabDeepConfig.TabIndex = 0;
			this.tabDeepConfig.SelectedIndexChanged += new System.EventHandler(this.OnChangeTab);
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(442,6);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(43,36);
			this.label27.Text = "Span Rectangle";
			this.label27.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(393,6);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(43,36);
			this.label28.Text = "Zero Rectangle";
			this.label28.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(344,6);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(43,36);
			this.label29.Text = "Time Frame";
			this.label29.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(257,22);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(79,20);
			this.label30.Text = "Alarm Type";
			this.label30.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(207,22);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(40,20);
			this.label31.Text = "Num";
			this.label31.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(492,22);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(55,20);
			this.label32.Text = "Sense";
			this.label32.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(655,48);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(40,23);
			this.button2.TabIndex = 16;
			this.button2.Text = "Info";
			// 
			// textBox7
			// 
			this.textBox7.Location = new System.Drawing.Point(605,48);
			this.textBox7.Name = "textBox7";
			this.textBox7.Size = new System.Drawing.Size(40,23);
			this.textBox7.TabIndex = 15;
			// 
			// textBox8
			// 
			this.textBox8.Location = new System.Drawing.Point(556,48);
			this.textBox8.Name = "textBox8";
			this.textBox8.Size = new System.Drawing.Size(40,23);
			this.textBox8.TabIndex = 14;
			// 
			// comboBox5
			// 
			this.comboBox5.Location = new System.Drawing.Point(492,48);
			this.comboBox5.Name = "comboBox5";
			this.comboBox5.Size = new System.Drawing.Size(55,23);
			this.comboBox5.TabIndex = 13;
			// 
			// textBox9
			// 
			this.textBox9.Location = new System.Drawing.Point(443,48);
			this.textBox9.Name = "textBox9";
			this.textBox9.Size = new System.Drawing.Size(40,23);
			this.textBox9.TabIndex = 12;
			// 
			// textBox10
			// 
			this.textBox10.Location = new System.Drawing.Point(394,48);
			this.textBox10.Name = "textBox10";
			this.textBox10.Size = new System.Drawing.Size(40,23);
			this.textBox10.TabIndex = 11;
			// 
			// textBox11
			// 
			this.textBox11.Location = new System.Drawing.Point(345,48);
			this.textBox11.Name = "textBox11";
			this.textBox11.Size = new System.Drawing.Size(60,23);
			this.textBox11.TabIndex = 10;
			// 
			// comboBox6
			// 
			this.comboBox6.Location = new System.Drawing.Point(257,48);
			this.comboBox6.Name = "comboBox6";
			this.comboBox6.Size = new System.Drawing.Size(79,23);
			this.comboBox6.TabIndex = 9;
			// 
			// textBox12
			// 
			this.textBox12.Location = new System.Drawing.Point(207,48);
			this.textBox12.Name = "textBox12";
			this.textBox12.Size = new System.Drawing.Size(40,23);
			this.textBox12.TabIndex = 8;
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(4,51);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(11,20);
			this.label33.Text = "1";
			this.label33.TextAlign = ((System.Drawing.ContentAlignment.TopRight));
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(143,22);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(55,20);
			this.label34.Text = "Logic";
			this.label34.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(19,22);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(115,20);
			this.label35.Text = "Type";
			this.label35.TextAlign = ((System.Drawing.ContentAlignment.TopCenter));
			// 
			// comboBox7
			// 
			this.comboBox7.Location = new System.Drawing.Point(143,48);
			this.comboBox7.Name = "comboBox7";
			this.comboBox7.Size = new System.Drawing.Size(55,23);
			this.comboBox7.TabIndex = 6;
			// 
			// comboBox8
			// 
			this.comboBox8.Location = new System.Drawing.Point(19,48);
			this.comboBox8.Name = "comboBox8";
			this.comboBox8.Size = new System.Drawing.Size(115,23);
			this.comboBox8.TabIndex = 3;
			// 
			// UpdateTimer
			// 
			this.UpdateTimer.Enabled = true;
			this.UpdateTimer.Interval = 1000;
			this.UpdateTimer.Tick += new System.EventHandler(this.OnUpdateTimer);
			// 
			// DeepConfig
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.Controls.Add(this.tabDeepConfig);
			this.Name = "DeepConfig";
			this.Size = new System.Drawing.Size(718,380);
			this.tabOPT.ResumeLayout(false);
			this.tabRFG.ResumeLayout(false);
			this.tabAI.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabAO.ResumeLayout(false);
			this.tabDI.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.tabDO.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.tabSysEv.ResumeLayout(false);
			this.tabPLC.ResumeLayout(false);
			this.tabIC.ResumeLayout(false);
			this.tabDeepConfig.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}

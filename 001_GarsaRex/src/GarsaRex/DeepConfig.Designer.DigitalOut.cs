/*
 * Continues the designer-style layout: positions the digital-input type and logic buttons and
 * builds the digital-output tab, wiring their click and focus events.
 */
namespace GarsaRex
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class DeepConfig : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each output row's Info button stores its zero-based row index in Tag, so row 8 holds
		/// "7".
		/// </summary>
		private void InitializeComponentPart4()
		{
			this.di_btnSource2Logic5.Name = "di_btnSource2Logic5";
			this.di_btnSource2Logic5.Size = new System.Drawing.Size(71, 23);
			this.di_btnSource2Logic5.TabIndex = 141;
			this.di_btnSource2Logic5.Text = "Src2Logic5";
			this.di_btnSource2Logic5.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
			// 
			// di_btnSource2Logic3
			// 
			this.di_btnSource2Logic3.Location = new System.Drawing.Point(516, 127);
			this.di_btnSource2Logic3.Name = "di_btnSource2Logic3";
			this.di_btnSource2Logic3.Size = new System.Drawing.Size(71, 23);
			this.di_btnSource2Logic3.TabIndex = 140;
			this.di_btnSource2Logic3.Text = "Src2Logic3";
			this.di_btnSource2Logic3.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
			// 
			// di_btnSource2Logic2
			// 
			this.di_btnSource2Logic2.Location = new System.Drawing.Point(516, 98);
			this.di_btnSource2Logic2.Name = "di_btnSource2Logic2";
			this.di_btnSource2Logic2.Size = new System.Drawing.Size(71, 23);
			this.di_btnSource2Logic2.TabIndex = 139;
			this.di_btnSource2Logic2.Text = "Src2Logic2";
			this.di_btnSource2Logic2.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
			// 
			// di_btnSource2Logic1
			// 
			this.di_btnSource2Logic1.Location = new System.Drawing.Point(516, 69);
			this.di_btnSource2Logic1.Name = "di_btnSource2Logic1";
			this.di_btnSource2Logic1.Size = new System.Drawing.Size(71, 23);
			this.di_btnSource2Logic1.TabIndex = 138;
			this.di_btnSource2Logic1.Text = "Src2Logic1";
			this.di_btnSource2Logic1.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
			// 
			// di_btnSource1Logic8
			// 
			this.di_btnSource1Logic8.Location = new System.Drawing.Point(208, 272);
			this.di_btnSource1Logic8.Name = "di_btnSource1Logic8";
			this.di_btnSource1Logic8.Size = new System.Drawing.Size(71, 23);
			this.di_btnSource1Logic8.TabIndex = 137;
			this.di_btnSource1Logic8.Text = "Src1Logic8";
			this.di_btnSource1Logic8.Visible = false;
			this.di_btnSource1Logic8.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
			// 
			// di_btnSource1Logic7
			// 
			this.di_btnSource1Logic7.Location = new System.Drawing.Point(208, 243);
			this.di_btnSource1Logic7.Name = "di_btnSource1Logic7";
			this.di_btnSource1Logic7.Size = new System.Drawing.Size(71, 23);
			this.di_btnSource1Logic7.TabIndex = 136;
			this.di_btnSource1Logic7.Text = "Src1Logic7";
			this.di_btnSource1Logic7.Visible = false;
			this.di_btnSource1Logic7.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
			// 
			// di_btnSource1Logic6
			// 
			this.di_btnSource1Logic6.Location = new System.Drawing.Point(208, 214);
			this.di_btnSource1Logic6.Name = "di_btnSource1Logic6";
			this.di_btnSource1Logic6.Size = new System.Drawing.Size(71, 23);
			this.di_btnSource1Logic6.TabIndex = 135;
			this.di_btnSource1Logic6.Text = "Src1Logic6";
			this.di_btnSource1Logic6.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
			// 
			// di_btnSource1Logic5
			// 
			this.di_btnSource1Logic5.Location = new System.Drawing.Point(208, 185);
			this.di_btnSource1Logic5.Name = "di_btnSource1Logic5";
			this.di_btnSource1Logic5.Size = new System.Drawing.Size(71, 23);
			this.di_btnSource1Logic5.TabIndex = 134;
			this.di_btnSource1Logic5.Text = "Src1Logic5";
			this.di_btnSource1Logic5.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
			// 
			// di_btnSource1Logic4
			// 
			this.di_btnSource1Logic4.Location = new System.Drawing.Point(208, 156);
			this.di_btnSource1Logic4.Name = "di_btnSource1Logic4";
			this.di_btnSource1Logic4.Size = new System.Drawing.Size(71, 23);
			this.di_btnSource1Logic4.TabIndex = 133;
			this.di_btnSource1Logic4.Text = "Src1Logic4";
			this.di_btnSource1Logic4.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
			// 
			// di_btnSource1Logic3
			// 
			this.di_btnSource1Logic3.Location = new System.Drawing.Point(208, 127);
			this.di_btnSource1Logic3.Name = "di_btnSource1Logic3";
			this.di_btnSource1Logic3.Size = new System.Drawing.Size(71, 23);
			this.di_btnSource1Logic3.TabIndex = 132;
			this.di_btnSource1Logic3.Text = "Src1Logic3";
			this.di_btnSource1Logic3.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
			// 
			// di_btnSource1Logic2
			// 
			this.di_btnSource1Logic2.Location = new System.Drawing.Point(208, 98);
			this.di_btnSource1Logic2.Name = "di_btnSource1Logic2";
			this.di_btnSource1Logic2.Size = new System.Drawing.Size(71, 23);
			this.di_btnSource1Logic2.TabIndex = 131;
			this.di_btnSource1Logic2.Text = "Src1Logic2";
			this.di_btnSource1Logic2.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
			// 
			// di_btnSource1Logic1
			// 
			this.di_btnSource1Logic1.Location = new System.Drawing.Point(208, 69);
			this.di_btnSource1Logic1.Name = "di_btnSource1Logic1";
			this.di_btnSource1Logic1.Size = new System.Drawing.Size(71, 23);
			this.di_btnSource1Logic1.TabIndex = 130;
			this.di_btnSource1Logic1.Text = "Src1Logic1";
			this.di_btnSource1Logic1.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
			// 
			// di_btnSource2Type8
			// 
			this.di_btnSource2Type8.Location = new System.Drawing.Point(395, 272);
			this.di_btnSource2Type8.Name = "di_btnSource2Type8";
			this.di_btnSource2Type8.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource2Type8.TabIndex = 129;
			this.di_btnSource2Type8.Text = "Src2Type8";
			this.di_btnSource2Type8.Visible = false;
			this.di_btnSource2Type8.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource2Type7
			// 
			this.di_btnSource2Type7.Location = new System.Drawing.Point(395, 243);
			this.di_btnSource2Type7.Name = "di_btnSource2Type7";
			this.di_btnSource2Type7.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource2Type7.TabIndex = 128;
			this.di_btnSource2Type7.Text = "Src2Type7";
			this.di_btnSource2Type7.Visible = false;
			this.di_btnSource2Type7.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource2Type6
			// 
			this.di_btnSource2Type6.Location = new System.Drawing.Point(395, 214);
			this.di_btnSource2Type6.Name = "di_btnSource2Type6";
			this.di_btnSource2Type6.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource2Type6.TabIndex = 127;
			this.di_btnSource2Type6.Text = "Src2Type6";
			this.di_btnSource2Type6.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource2Type5
			// 
			this.di_btnSource2Type5.Location = new System.Drawing.Point(395, 185);
			this.di_btnSource2Type5.Name = "di_btnSource2Type5";
			this.di_btnSource2Type5.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource2Type5.TabIndex = 126;
			this.di_btnSource2Type5.Text = "Src2Type5";
			this.di_btnSource2Type5.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource2Type4
			// 
			this.di_btnSource2Type4.Location = new System.Drawing.Point(395, 156);
			this.di_btnSource2Type4.Name = "di_btnSource2Type4";
			this.di_btnSource2Type4.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource2Type4.TabIndex = 125;
			this.di_btnSource2Type4.Text = "Src2Type4";
			this.di_btnSource2Type4.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource2Type3
			// 
			this.di_btnSource2Type3.Location = new System.Drawing.Point(395, 127);
			this.di_btnSource2Type3.Name = "di_btnSource2Type3";
			this.di_btnSource2Type3.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource2Type3.TabIndex = 124;
			this.di_btnSource2Type3.Text = "Src2Type3";
			this.di_btnSource2Type3.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource2Type2
			// 
			this.di_btnSource2Type2.Location = new System.Drawing.Point(395, 98);
			this.di_btnSource2Type2.Name = "di_btnSource2Type2";
			this.di_btnSource2Type2.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource2Type2.TabIndex = 123;
			this.di_btnSource2Type2.Text = "Src2Type2";
			this.di_btnSource2Type2.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource2Type1
			// 
			this.di_btnSource2Type1.Location = new System.Drawing.Point(393, 69);
			this.di_btnSource2Type1.Name = "di_btnSource2Type1";
			this.di_btnSource2Type1.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource2Type1.TabIndex = 122;
			this.di_btnSource2Type1.Text = "Src2Type1";
			this.di_btnSource2Type1.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource1Type8
			// 
			this.di_btnSource1Type8.Location = new System.Drawing.Point(87, 272);
			this.di_btnSource1Type8.Name = "di_btnSource1Type8";
			this.di_btnSource1Type8.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource1Type8.TabIndex = 121;
			this.di_btnSource1Type8.Text = "Src1Type8";
			this.di_btnSource1Type8.Visible = false;
			this.di_btnSource1Type8.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource1Type7
			// 
			this.di_btnSource1Type7.Location = new System.Drawing.Point(87, 243);
			this.di_btnSource1Type7.Name = "di_btnSource1Type7";
			this.di_btnSource1Type7.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource1Type7.TabIndex = 120;
			this.di_btnSource1Type7.Text = "Src1Type7";
			this.di_btnSource1Type7.Visible = false;
			this.di_btnSource1Type7.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource1Type6
			// 
			this.di_btnSource1Type6.Location = new System.Drawing.Point(87, 214);
			this.di_btnSource1Type6.Name = "di_btnSource1Type6";
			this.di_btnSource1Type6.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource1Type6.TabIndex = 119;
			this.di_btnSource1Type6.Text = "Src1Type6";
			this.di_btnSource1Type6.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource1Type5
			// 
			this.di_btnSource1Type5.Location = new System.Drawing.Point(87, 185);
			this.di_btnSource1Type5.Name = "di_btnSource1Type5";
			this.di_btnSource1Type5.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource1Type5.TabIndex = 118;
			this.di_btnSource1Type5.Text = "Src1Type5";
			this.di_btnSource1Type5.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource1Type4
			// 
			this.di_btnSource1Type4.Location = new System.Drawing.Point(87, 156);
			this.di_btnSource1Type4.Name = "di_btnSource1Type4";
			this.di_btnSource1Type4.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource1Type4.TabIndex = 117;
			this.di_btnSource1Type4.Text = "Src1Type4";
			this.di_btnSource1Type4.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource1Type3
			// 
			this.di_btnSource1Type3.Location = new System.Drawing.Point(87, 127);
			this.di_btnSource1Type3.Name = "di_btnSource1Type3";
			this.di_btnSource1Type3.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource1Type3.TabIndex = 116;
			this.di_btnSource1Type3.Text = "Src1Type3";
			this.di_btnSource1Type3.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource1Type2
			// 
			this.di_btnSource1Type2.Location = new System.Drawing.Point(87, 98);
			this.di_btnSource1Type2.Name = "di_btnSource1Type2";
			this.di_btnSource1Type2.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource1Type2.TabIndex = 115;
			this.di_btnSource1Type2.Text = "Src1Type2";
			this.di_btnSource1Type2.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_btnSource1Type1
			// 
			this.di_btnSource1Type1.Location = new System.Drawing.Point(87, 69);
			this.di_btnSource1Type1.Name = "di_btnSource1Type1";
			this.di_btnSource1Type1.Size = new System.Drawing.Size(115, 23);
			this.di_btnSource1Type1.TabIndex = 114;
			this.di_btnSource1Type1.Text = "Src1Type1";
			this.di_btnSource1Type1.Click += new System.EventHandler(this.DI_OnTypeChangeClick);
			// 
			// di_lblInput8b
			// 
			this.di_lblInput8b.Location = new System.Drawing.Point(367, 272);
			this.di_lblInput8b.Name = "di_lblInput8b";
			this.di_lblInput8b.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput8b.Text = "8";
			this.di_lblInput8b.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.di_lblInput8b.Visible = false;
			// 
			// di_lblInput8a
			// 
			this.di_lblInput8a.Location = new System.Drawing.Point(61, 275);
			this.di_lblInput8a.Name = "di_lblInput8a";
			this.di_lblInput8a.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput8a.Text = "8";
			this.di_lblInput8a.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.di_lblInput8a.Visible = false;
			// 
			// di_lblInput7b
			// 
			this.di_lblInput7b.Location = new System.Drawing.Point(367, 243);
			this.di_lblInput7b.Name = "di_lblInput7b";
			this.di_lblInput7b.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput7b.Text = "7";
			this.di_lblInput7b.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.di_lblInput7b.Visible = false;
			// 
			// di_lblInput7a
			// 
			this.di_lblInput7a.Location = new System.Drawing.Point(61, 246);
			this.di_lblInput7a.Name = "di_lblInput7a";
			this.di_lblInput7a.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput7a.Text = "7";
			this.di_lblInput7a.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.di_lblInput7a.Visible = false;
			// 
			// di_lblInput6b
			// 
			this.di_lblInput6b.Location = new System.Drawing.Point(367, 214);
			this.di_lblInput6b.Name = "di_lblInput6b";
			this.di_lblInput6b.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput6b.Text = "6";
			this.di_lblInput6b.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// di_lblInput5b
			// 
			this.di_lblInput5b.Location = new System.Drawing.Point(367, 185);
			this.di_lblInput5b.Name = "di_lblInput5b";
			this.di_lblInput5b.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput5b.Text = "5";
			this.di_lblInput5b.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// di_lblInput4b
			// 
			this.di_lblInput4b.Location = new System.Drawing.Point(367, 156);
			this.di_lblInput4b.Name = "di_lblInput4b";
			this.di_lblInput4b.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput4b.Text = "4";
			this.di_lblInput4b.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// di_lblInput3b
			// 
			this.di_lblInput3b.Location = new System.Drawing.Point(367, 127);
			this.di_lblInput3b.Name = "di_lblInput3b";
			this.di_lblInput3b.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput3b.Text = "3";
			this.di_lblInput3b.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// di_lblInput2b
			// 
			this.di_lblInput2b.Location = new System.Drawing.Point(367, 98);
			this.di_lblInput2b.Name = "di_lblInput2b";
			this.di_lblInput2b.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput2b.Text = "2";
			this.di_lblInput2b.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// di_lblInput1b
			// 
			this.di_lblInput1b.Location = new System.Drawing.Point(367, 69);
			this.di_lblInput1b.Name = "di_lblInput1b";
			this.di_lblInput1b.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput1b.Text = "1";
			this.di_lblInput1b.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// di_lblInput6a
			// 
			this.di_lblInput6a.Location = new System.Drawing.Point(61, 217);
			this.di_lblInput6a.Name = "di_lblInput6a";
			this.di_lblInput6a.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput6a.Text = "6";
			this.di_lblInput6a.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// di_lblInput5a
			// 
			this.di_lblInput5a.Location = new System.Drawing.Point(61, 188);
			this.di_lblInput5a.Name = "di_lblInput5a";
			this.di_lblInput5a.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput5a.Text = "5";
			this.di_lblInput5a.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// di_lblInput4a
			// 
			this.di_lblInput4a.Location = new System.Drawing.Point(61, 159);
			this.di_lblInput4a.Name = "di_lblInput4a";
			this.di_lblInput4a.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput4a.Text = "4";
			this.di_lblInput4a.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// di_lblInput3a
			// 
			this.di_lblInput3a.Location = new System.Drawing.Point(61, 130);
			this.di_lblInput3a.Name = "di_lblInput3a";
			this.di_lblInput3a.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput3a.Text = "3";
			this.di_lblInput3a.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// di_lblInput2a
			// 
			this.di_lblInput2a.Location = new System.Drawing.Point(61, 101);
			this.di_lblInput2a.Name = "di_lblInput2a";
			this.di_lblInput2a.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput2a.Text = "2";
			this.di_lblInput2a.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// di_lblInput1a
			// 
			this.di_lblInput1a.Location = new System.Drawing.Point(61, 72);
			this.di_lblInput1a.Name = "di_lblInput1a";
			this.di_lblInput1a.Size = new System.Drawing.Size(20, 20);
			this.di_lblInput1a.Text = "1";
			this.di_lblInput1a.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// di_lblLogic2
			// 
			this.di_lblLogic2.Location = new System.Drawing.Point(516, 43);
			this.di_lblLogic2.Name = "di_lblLogic2";
			this.di_lblLogic2.Size = new System.Drawing.Size(71, 20);
			this.di_lblLogic2.Text = "Logic";
			this.di_lblLogic2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// di_lblType2
			// 
			this.di_lblType2.Location = new System.Drawing.Point(395, 43);
			this.di_lblType2.Name = "di_lblType2";
			this.di_lblType2.Size = new System.Drawing.Size(115, 20);
			this.di_lblType2.Text = "Type";
			this.di_lblType2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// di_lblLogic1
			// 
			this.di_lblLogic1.Location = new System.Drawing.Point(208, 43);
			this.di_lblLogic1.Name = "di_lblLogic1";
			this.di_lblLogic1.Size = new System.Drawing.Size(71, 20);
			this.di_lblLogic1.Text = "Logic";
			this.di_lblLogic1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// di_lblType1
			// 
			this.di_lblType1.Location = new System.Drawing.Point(87, 43);
			this.di_lblType1.Name = "di_lblType1";
			this.di_lblType1.Size = new System.Drawing.Size(115, 20);
			this.di_lblType1.Text = "Type";
			this.di_lblType1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel3.Controls.Add(this.di_radioTrans23);
			this.panel3.Controls.Add(this.di_radioTrans01);
			this.panel3.Controls.Add(this.di_radioCM23);
			this.panel3.Controls.Add(this.di_radioCM01);
			this.panel3.Location = new System.Drawing.Point(190, 310);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(326, 29);
			// 
			// di_radioTrans23
			// 
			this.di_radioTrans23.Location = new System.Drawing.Point(238, 4);
			this.di_radioTrans23.Name = "di_radioTrans23";
			this.di_radioTrans23.Size = new System.Drawing.Size(82, 20);
			this.di_radioTrans23.TabIndex = 3;
			this.di_radioTrans23.TabStop = false;
			this.di_radioTrans23.Text = "Trans 2-3";
			this.di_radioTrans23.Click += new System.EventHandler(this.DI_OnSwitchCM);
			// 
			// di_radioTrans01
			// 
			this.di_radioTrans01.Location = new System.Drawing.Point(154, 4);
			this.di_radioTrans01.Name = "di_radioTrans01";
			this.di_radioTrans01.Size = new System.Drawing.Size(82, 20);
			this.di_radioTrans01.TabIndex = 2;
			this.di_radioTrans01.TabStop = false;
			this.di_radioTrans01.Text = "Trans 0-1";
			this.di_radioTrans01.Click += new System.EventHandler(this.DI_OnSwitchCM);
			// 
			// di_radioCM23
			// 
			this.di_radioCM23.Location = new System.Drawing.Point(79, 4);
			this.di_radioCM23.Name = "di_radioCM23";
			this.di_radioCM23.Size = new System.Drawing.Size(69, 20);
			this.di_radioCM23.TabIndex = 1;
			this.di_radioCM23.TabStop = false;
			this.di_radioCM23.Text = "CM 2-3";
			this.di_radioCM23.Click += new System.EventHandler(this.DI_OnSwitchCM);
			// 
			// di_radioCM01
			// 
			this.di_radioCM01.Checked = true;
			this.di_radioCM01.Location = new System.Drawing.Point(4, 4);
			this.di_radioCM01.Name = "di_radioCM01";
			this.di_radioCM01.Size = new System.Drawing.Size(69, 20);
			this.di_radioCM01.TabIndex = 0;
			this.di_radioCM01.Text = "CM 0-1";
			this.di_radioCM01.Click += new System.EventHandler(this.DI_OnSwitchCM);
			// 
			// di_lblTitle2
			// 
			this.di_lblTitle2.ForeColor = System.Drawing.SystemColors.Highlight;
			this.di_lblTitle2.Location = new System.Drawing.Point(395, 18);
			this.di_lblTitle2.Name = "di_lblTitle2";
			this.di_lblTitle2.Size = new System.Drawing.Size(248, 20);
			this.di_lblTitle2.Text = "Control Module 1";
			this.di_lblTitle2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// di_lblTitle1
			// 
			this.di_lblTitle1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.di_lblTitle1.Location = new System.Drawing.Point(87, 18);
			this.di_lblTitle1.Name = "di_lblTitle1";
			this.di_lblTitle1.Size = new System.Drawing.Size(248, 20);
			this.di_lblTitle1.Text = "Control Module 0";
			this.di_lblTitle1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tabDO
			// 
			this.tabDO.Controls.Add(this.do_btnType8);
			this.tabDO.Controls.Add(this.do_btnType7);
			this.tabDO.Controls.Add(this.do_btnType6);
			this.tabDO.Controls.Add(this.do_btnType5);
			this.tabDO.Controls.Add(this.do_btnType4);
			this.tabDO.Controls.Add(this.do_btnType3);
			this.tabDO.Controls.Add(this.do_btnType2);
			this.tabDO.Controls.Add(this.do_btnType1);
			this.tabDO.Controls.Add(this.do_btnSense8);
			this.tabDO.Controls.Add(this.do_btnSense7);
			this.tabDO.Controls.Add(this.do_btnSense6);
			this.tabDO.Controls.Add(this.do_btnSense5);
			this.tabDO.Controls.Add(this.do_btnSense4);
			this.tabDO.Controls.Add(this.do_btnSense3);
			this.tabDO.Controls.Add(this.do_btnSense2);
			this.tabDO.Controls.Add(this.do_btnSense1);
			this.tabDO.Controls.Add(this.do_btnLogic8);
			this.tabDO.Controls.Add(this.do_btnLogic7);
			this.tabDO.Controls.Add(this.do_btnLogic6);
			this.tabDO.Controls.Add(this.do_btnLogic5);
			this.tabDO.Controls.Add(this.do_btnLogic4);
			this.tabDO.Controls.Add(this.do_btnLogic3);
			this.tabDO.Controls.Add(this.do_btnLogic2);
			this.tabDO.Controls.Add(this.do_btnLogic1);
			this.tabDO.Controls.Add(this.do_btnAlarm8);
			this.tabDO.Controls.Add(this.do_btnAlarm2);
			this.tabDO.Controls.Add(this.do_btnAlarm3);
			this.tabDO.Controls.Add(this.do_btnAlarm4);
			this.tabDO.Controls.Add(this.do_btnAlarm7);
			this.tabDO.Controls.Add(this.do_btnAlarm6);
			this.tabDO.Controls.Add(this.do_btnAlarm5);
			this.tabDO.Controls.Add(this.do_btnAlarm1);
			this.tabDO.Controls.Add(this.panel5);
			this.tabDO.Controls.Add(this.panel4);
			this.tabDO.Controls.Add(this.do_lblFrame);
			this.tabDO.Controls.Add(this.do_lblSpan);
			this.tabDO.Controls.Add(this.do_lblZero);
			this.tabDO.Controls.Add(this.do_lblTimeOut);
			this.tabDO.Controls.Add(this.do_lblOnPoint);
			this.tabDO.Controls.Add(this.do_btnInfo8);
			this.tabDO.Controls.Add(this.do_textTimeOut8);
			this.tabDO.Controls.Add(this.do_textOnPoint8);
			this.tabDO.Controls.Add(this.do_textSpan8);
			this.tabDO.Controls.Add(this.do_textZero8);
			this.tabDO.Controls.Add(this.do_textFrame8);
			this.tabDO.Controls.Add(this.do_textNum8);
			this.tabDO.Controls.Add(this.do_lbl8);
			this.tabDO.Controls.Add(this.do_btnInfo7);
			this.tabDO.Controls.Add(this.do_textTimeOut7);
			this.tabDO.Controls.Add(this.do_textOnPoint7);
			this.tabDO.Controls.Add(this.do_textSpan7);
			this.tabDO.Controls.Add(this.do_textZero7);
			this.tabDO.Controls.Add(this.do_textFrame7);
			this.tabDO.Controls.Add(this.do_textNum7);
			this.tabDO.Controls.Add(this.do_lbl7);
			this.tabDO.Controls.Add(this.do_btnInfo6);
			this.tabDO.Controls.Add(this.do_textTimeOut6);
			this.tabDO.Controls.Add(this.do_textOnPoint6);
			this.tabDO.Controls.Add(this.do_textSpan6);
			this.tabDO.Controls.Add(this.do_textZero6);
			this.tabDO.Controls.Add(this.do_textFrame6);
			this.tabDO.Controls.Add(this.do_textNum6);
			this.tabDO.Controls.Add(this.do_lbl6);
			this.tabDO.Controls.Add(this.do_btnInfo5);
			this.tabDO.Controls.Add(this.do_textTimeOut5);
			this.tabDO.Controls.Add(this.do_textOnPoint5);
			this.tabDO.Controls.Add(this.do_textSpan5);
			this.tabDO.Controls.Add(this.do_textZero5);
			this.tabDO.Controls.Add(this.do_textFrame5);
			this.tabDO.Controls.Add(this.do_textNum5);
			this.tabDO.Controls.Add(this.do_lbl5);
			this.tabDO.Controls.Add(this.do_btnInfo4);
			this.tabDO.Controls.Add(this.do_textTimeOut4);
			this.tabDO.Controls.Add(this.do_textOnPoint4);
			this.tabDO.Controls.Add(this.do_textSpan4);
			this.tabDO.Controls.Add(this.do_textZero4);
			this.tabDO.Controls.Add(this.do_textFrame4);
			this.tabDO.Controls.Add(this.do_textNum4);
			this.tabDO.Controls.Add(this.do_lbl4);
			this.tabDO.Controls.Add(this.do_btnInfo3);
			this.tabDO.Controls.Add(this.do_textTimeOut3);
			this.tabDO.Controls.Add(this.do_textOnPoint3);
			this.tabDO.Controls.Add(this.do_textSpan3);
			this.tabDO.Controls.Add(this.do_textZero3);
			this.tabDO.Controls.Add(this.do_textFrame3);
			this.tabDO.Controls.Add(this.do_textNum3);
			this.tabDO.Controls.Add(this.do_lbl3);
			this.tabDO.Controls.Add(this.do_btnInfo2);
			this.tabDO.Controls.Add(this.do_textTimeOut2);
			this.tabDO.Controls.Add(this.do_textOnPoint2);
			this.tabDO.Controls.Add(this.do_textSpan2);
			this.tabDO.Controls.Add(this.do_textZero2);
			this.tabDO.Controls.Add(this.do_textFrame2);
			this.tabDO.Controls.Add(this.do_textNum2);
			this.tabDO.Controls.Add(this.do_lbl2);
			this.tabDO.Controls.Add(this.do_lblAlarmType);
			this.tabDO.Controls.Add(this.do_lblNum);
			this.tabDO.Controls.Add(this.do_lblSense);
			this.tabDO.Controls.Add(this.do_btnInfo1);
			this.tabDO.Controls.Add(this.do_textTimeOut1);
			this.tabDO.Controls.Add(this.do_textOnPoint1);
			this.tabDO.Controls.Add(this.do_textSpan1);
			this.tabDO.Controls.Add(this.do_textZero1);
			this.tabDO.Controls.Add(this.do_textFrame1);
			this.tabDO.Controls.Add(this.do_textNum1);
			this.tabDO.Controls.Add(this.do_lbl1);
			this.tabDO.Controls.Add(this.do_lblLogic);
			this.tabDO.Controls.Add(this.do_lblType);
			this.tabDO.Location = new System.Drawing.Point(4, 25);
			this.tabDO.Name = "tabDO";
			this.tabDO.Size = new System.Drawing.Size(706, 347);
			this.tabDO.Text = "Digital Out";
			// 
			// do_btnType8
			// 
			this.do_btnType8.Location = new System.Drawing.Point(22, 240);
			this.do_btnType8.Name = "do_btnType8";
			this.do_btnType8.Size = new System.Drawing.Size(115, 23);
			this.do_btnType8.TabIndex = 227;
			this.do_btnType8.Text = "Type 8";
			this.do_btnType8.Click += new System.EventHandler(this.DO_OnSelChangeTypeClick);
			// 
			// do_btnType7
			// 
			this.do_btnType7.Location = new System.Drawing.Point(22, 211);
			this.do_btnType7.Name = "do_btnType7";
			this.do_btnType7.Size = new System.Drawing.Size(115, 23);
			this.do_btnType7.TabIndex = 226;
			this.do_btnType7.Text = "Type 7";
			this.do_btnType7.Click += new System.EventHandler(this.DO_OnSelChangeTypeClick);
			// 
			// do_btnType6
			// 
			this.do_btnType6.Location = new System.Drawing.Point(22, 182);
			this.do_btnType6.Name = "do_btnType6";
			this.do_btnType6.Size = new System.Drawing.Size(115, 23);
			this.do_btnType6.TabIndex = 225;
			this.do_btnType6.Text = "Type 6";
			this.do_btnType6.Click += new System.EventHandler(this.DO_OnSelChangeTypeClick);
			// 
			// do_btnType5
			// 
			this.do_btnType5.Location = new System.Drawing.Point(22, 153);
			this.do_btnType5.Name = "do_btnType5";
			this.do_btnType5.Size = new System.Drawing.Size(115, 23);
			this.do_btnType5.TabIndex = 224;
			this.do_btnType5.Text = "Type 5";
			this.do_btnType5.Click += new System.EventHandler(this.DO_OnSelChangeTypeClick);
			// 
			// do_btnType4
			// 
			this.do_btnType4.Location = new System.Drawing.Point(22, 124);
			this.do_btnType4.Name = "do_btnType4";
			this.do_btnType4.Size = new System.Drawing.Size(115, 23);
			this.do_btnType4.TabIndex = 223;
			this.do_btnType4.Text = "Type 4";
			this.do_btnType4.Click += new System.EventHandler(this.DO_OnSelChangeTypeClick);
			// 
			// do_btnType3
			// 
			this.do_btnType3.Location = new System.Drawing.Point(22, 95);
			this.do_btnType3.Name = "do_btnType3";
			this.do_btnType3.Size = new System.Drawing.Size(115, 23);
			this.do_btnType3.TabIndex = 222;
			this.do_btnType3.Text = "Type 3";
			this.do_btnType3.Click += new System.EventHandler(this.DO_OnSelChangeTypeClick);
			// 
			// do_btnType2
			// 
			this.do_btnType2.Location = new System.Drawing.Point(22, 66);
			this.do_btnType2.Name = "do_btnType2";
			this.do_btnType2.Size = new System.Drawing.Size(115, 23);
			this.do_btnType2.TabIndex = 221;
			this.do_btnType2.Text = "Type 2";
			this.do_btnType2.Click += new System.EventHandler(this.DO_OnSelChangeTypeClick);
			// 
			// do_btnType1
			// 
			this.do_btnType1.Location = new System.Drawing.Point(22, 37);
			this.do_btnType1.Name = "do_btnType1";
			this.do_btnType1.Size = new System.Drawing.Size(115, 23);
			this.do_btnType1.TabIndex = 220;
			this.do_btnType1.Text = "Type 1";
			this.do_btnType1.Click += new System.EventHandler(this.DO_OnSelChangeTypeClick);
			// 
			// do_btnSense8
			// 
			this.do_btnSense8.Location = new System.Drawing.Point(495, 240);
			this.do_btnSense8.Name = "do_btnSense8";
			this.do_btnSense8.Size = new System.Drawing.Size(55, 23);
			this.do_btnSense8.TabIndex = 199;
			this.do_btnSense8.Text = "Sense 8";
			this.do_btnSense8.Click += new System.EventHandler(this.DO_OnDOSenseChange);
			// 
			// do_btnSense7
			// 
			this.do_btnSense7.Location = new System.Drawing.Point(495, 211);
			this.do_btnSense7.Name = "do_btnSense7";
			this.do_btnSense7.Size = new System.Drawing.Size(55, 23);
			this.do_btnSense7.TabIndex = 198;
			this.do_btnSense7.Text = "Sense 7";
			this.do_btnSense7.Click += new System.EventHandler(this.DO_OnDOSenseChange);
			// 
			// do_btnSense6
			// 
			this.do_btnSense6.Location = new System.Drawing.Point(495, 182);
			this.do_btnSense6.Name = "do_btnSense6";
			this.do_btnSense6.Size = new System.Drawing.Size(55, 23);
			this.do_btnSense6.TabIndex = 197;
			this.do_btnSense6.Text = "Sense 6";
			this.do_btnSense6.Click += new System.EventHandler(this.DO_OnDOSenseChange);
			// 
			// do_btnSense5
			// 
			this.do_btnSense5.Location = new System.Drawing.Point(495, 153);
			this.do_btnSense5.Name = "do_btnSense5";
			this.do_btnSense5.Size = new System.Drawing.Size(55, 23);
			this.do_btnSense5.TabIndex = 196;
			this.do_btnSense5.Text = "Sense 5";
			this.do_btnSense5.Click += new System.EventHandler(this.DO_OnDOSenseChange);
			// 
			// do_btnSense4
			// 
			this.do_btnSense4.Location = new System.Drawing.Point(495, 124);
			this.do_btnSense4.Name = "do_btnSense4";
			this.do_btnSense4.Size = new System.Drawing.Size(55, 23);
			this.do_btnSense4.TabIndex = 195;
			this.do_btnSense4.Text = "Sense 4";
			this.do_btnSense4.Click += new System.EventHandler(this.DO_OnDOSenseChange);
			// 
			// do_btnSense3
			// 
			this.do_btnSense3.Location = new System.Drawing.Point(495, 95);
			this.do_btnSense3.Name = "do_btnSense3";
			this.do_btnSense3.Size = new System.Drawing.Size(55, 23);
			this.do_btnSense3.TabIndex = 194;
			this.do_btnSense3.Text = "Sense 3";
			this.do_btnSense3.Click += new System.EventHandler(this.DO_OnDOSenseChange);
			// 
			// do_btnSense2
			// 
			this.do_btnSense2.Location = new System.Drawing.Point(495, 66);
			this.do_btnSense2.Name = "do_btnSense2";
			this.do_btnSense2.Size = new System.Drawing.Size(55, 23);
			this.do_btnSense2.TabIndex = 193;
			this.do_btnSense2.Text = "Sense 2";
			this.do_btnSense2.Click += new System.EventHandler(this.DO_OnDOSenseChange);
			// 
			// do_btnSense1
			// 
			this.do_btnSense1.Location = new System.Drawing.Point(495, 37);
			this.do_btnSense1.Name = "do_btnSense1";
			this.do_btnSense1.Size = new System.Drawing.Size(55, 23);
			this.do_btnSense1.TabIndex = 192;
			this.do_btnSense1.Text = "Sense 1";
			this.do_btnSense1.Click += new System.EventHandler(this.DO_OnDOSenseChange);
			// 
			// do_btnLogic8
			// 
			this.do_btnLogic8.Location = new System.Drawing.Point(146, 240);
			this.do_btnLogic8.Name = "do_btnLogic8";
			this.do_btnLogic8.Size = new System.Drawing.Size(55, 23);
			this.do_btnLogic8.TabIndex = 171;
			this.do_btnLogic8.Text = "Logic 8";
			this.do_btnLogic8.Click += new System.EventHandler(this.DO_OnDOLogicChange);
			// 
			// do_btnLogic7
			// 
			this.do_btnLogic7.Location = new System.Drawing.Point(146, 211);
			this.do_btnLogic7.Name = "do_btnLogic7";
			this.do_btnLogic7.Size = new System.Drawing.Size(55, 23);
			this.do_btnLogic7.TabIndex = 170;
			this.do_btnLogic7.Text = "Logic 7";
			this.do_btnLogic7.Click += new System.EventHandler(this.DO_OnDOLogicChange);
			// 
			// do_btnLogic6
			// 
			this.do_btnLogic6.Location = new System.Drawing.Point(146, 182);
			this.do_btnLogic6.Name = "do_btnLogic6";
			this.do_btnLogic6.Size = new System.Drawing.Size(55, 23);
			this.do_btnLogic6.TabIndex = 169;
			this.do_btnLogic6.Text = "Logic 6";
			this.do_btnLogic6.Click += new System.EventHandler(this.DO_OnDOLogicChange);
			// 
			// do_btnLogic5
			// 
			this.do_btnLogic5.Location = new System.Drawing.Point(146, 153);
			this.do_btnLogic5.Name = "do_btnLogic5";
			this.do_btnLogic5.Size = new System.Drawing.Size(55, 23);
			this.do_btnLogic5.TabIndex = 168;
			this.do_btnLogic5.Text = "Logic 5";
			this.do_btnLogic5.Click += new System.EventHandler(this.DO_OnDOLogicChange);
			// 
			// do_btnLogic4
			// 
			this.do_btnLogic4.Location = new System.Drawing.Point(146, 124);
			this.do_btnLogic4.Name = "do_btnLogic4";
			this.do_btnLogic4.Size = new System.Drawing.Size(55, 23);
			this.do_btnLogic4.TabIndex = 167;
			this.do_btnLogic4.Text = "Logic 4";
			this.do_btnLogic4.Click += new System.EventHandler(this.DO_OnDOLogicChange);
			// 
			// do_btnLogic3
			// 
			this.do_btnLogic3.Location = new System.Drawing.Point(146, 95);
			this.do_btnLogic3.Name = "do_btnLogic3";
			this.do_btnLogic3.Size = new System.Drawing.Size(55, 23);
			this.do_btnLogic3.TabIndex = 166;
			this.do_btnLogic3.Text = "Logic 3";
			this.do_btnLogic3.Click += new System.EventHandler(this.DO_OnDOLogicChange);
			// 
			// do_btnLogic2
			// 
			this.do_btnLogic2.Location = new System.Drawing.Point(146, 66);
			this.do_btnLogic2.Name = "do_btnLogic2";
			this.do_btnLogic2.Size = new System.Drawing.Size(55, 23);
			this.do_btnLogic2.TabIndex = 165;
			this.do_btnLogic2.Text = "Logic 2";
			this.do_btnLogic2.Click += new System.EventHandler(this.DO_OnDOLogicChange);
			// 
			// do_btnLogic1
			// 
			this.do_btnLogic1.Location = new System.Drawing.Point(146, 37);
			this.do_btnLogic1.Name = "do_btnLogic1";
			this.do_btnLogic1.Size = new System.Drawing.Size(55, 23);
			this.do_btnLogic1.TabIndex = 164;
			this.do_btnLogic1.Text = "Logic 1";
			this.do_btnLogic1.Click += new System.EventHandler(this.DO_OnDOLogicChange);
			// 
			// do_btnAlarm8
			// 
			this.do_btnAlarm8.Location = new System.Drawing.Point(260, 240);
			this.do_btnAlarm8.Name = "do_btnAlarm8";
			this.do_btnAlarm8.Size = new System.Drawing.Size(79, 23);
			this.do_btnAlarm8.TabIndex = 143;
			this.do_btnAlarm8.Text = "Alarm 8";
			this.do_btnAlarm8.Click += new System.EventHandler(this.DO_OnAlarmChange);
			// 
			// do_btnAlarm2
			// 
			this.do_btnAlarm2.Location = new System.Drawing.Point(260, 66);
			this.do_btnAlarm2.Name = "do_btnAlarm2";
			this.do_btnAlarm2.Size = new System.Drawing.Size(79, 23);
			this.do_btnAlarm2.TabIndex = 142;
			this.do_btnAlarm2.Text = "Alarm 2";
			this.do_btnAlarm2.Click += new System.EventHandler(this.DO_OnAlarmChange);
			// 
			// do_btnAlarm3
			// 
			this.do_btnAlarm3.Location = new System.Drawing.Point(260, 95);
			this.do_btnAlarm3.Name = "do_btnAlarm3";
			this.do_btnAlarm3.Size = new System.Drawing.Size(79, 23);
			this.do_btnAlarm3.TabIndex = 141;
			this.do_btnAlarm3.Text = "Alarm 3";
			this.do_btnAlarm3.Click += new System.EventHandler(this.DO_OnAlarmChange);
			// 
			// do_btnAlarm4
			// 
			this.do_btnAlarm4.Location = new System.Drawing.Point(260, 124);
			this.do_btnAlarm4.Name = "do_btnAlarm4";
			this.do_btnAlarm4.Size = new System.Drawing.Size(79, 23);
			this.do_btnAlarm4.TabIndex = 140;
			this.do_btnAlarm4.Text = "Alarm 4";
			this.do_btnAlarm4.Click += new System.EventHandler(this.DO_OnAlarmChange);
			// 
			// do_btnAlarm7
			// 
			this.do_btnAlarm7.Location = new System.Drawing.Point(260, 211);
			this.do_btnAlarm7.Name = "do_btnAlarm7";
			this.do_btnAlarm7.Size = new System.Drawing.Size(79, 23);
			this.do_btnAlarm7.TabIndex = 139;
			this.do_btnAlarm7.Text = "Alarm 7";
			this.do_btnAlarm7.Click += new System.EventHandler(this.DO_OnAlarmChange);
			// 
			// do_btnAlarm6
			// 
			this.do_btnAlarm6.Location = new System.Drawing.Point(260, 182);
			this.do_btnAlarm6.Name = "do_btnAlarm6";
			this.do_btnAlarm6.Size = new System.Drawing.Size(79, 23);
			this.do_btnAlarm6.TabIndex = 138;
			this.do_btnAlarm6.Text = "Alarm 6";
			this.do_btnAlarm6.Click += new System.EventHandler(this.DO_OnAlarmChange);
			// 
			// do_btnAlarm5
			// 
			this.do_btnAlarm5.Location = new System.Drawing.Point(260, 153);
			this.do_btnAlarm5.Name = "do_btnAlarm5";
			this.do_btnAlarm5.Size = new System.Drawing.Size(79, 23);
			this.do_btnAlarm5.TabIndex = 137;
			this.do_btnAlarm5.Text = "Alarm 5";
			this.do_btnAlarm5.Click += new System.EventHandler(this.DO_OnAlarmChange);
			// 
			// do_btnAlarm1
			// 
			this.do_btnAlarm1.Location = new System.Drawing.Point(260, 37);
			this.do_btnAlarm1.Name = "do_btnAlarm1";
			this.do_btnAlarm1.Size = new System.Drawing.Size(79, 23);
			this.do_btnAlarm1.TabIndex = 136;
			this.do_btnAlarm1.Text = "Alarm 1";
			this.do_btnAlarm1.Click += new System.EventHandler(this.DO_OnAlarmChange);
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel5.Controls.Add(this.do_radioCM3);
			this.panel5.Controls.Add(this.do_radioCM2);
			this.panel5.Controls.Add(this.do_radioCM1);
			this.panel5.Controls.Add(this.do_radioCM0);
			this.panel5.Location = new System.Drawing.Point(403, 283);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(245, 30);
			// 
			// do_radioCM3
			// 
			this.do_radioCM3.Location = new System.Drawing.Point(187, 5);
			this.do_radioCM3.Name = "do_radioCM3";
			this.do_radioCM3.Size = new System.Drawing.Size(55, 20);
			this.do_radioCM3.TabIndex = 3;
			this.do_radioCM3.TabStop = false;
			this.do_radioCM3.Text = "CM 3";
			this.do_radioCM3.Click += new System.EventHandler(this.DO_OnRadioCM);
			// 
			// do_radioCM2
			// 
			this.do_radioCM2.Location = new System.Drawing.Point(126, 5);
			this.do_radioCM2.Name = "do_radioCM2";
			this.do_radioCM2.Size = new System.Drawing.Size(55, 20);
			this.do_radioCM2.TabIndex = 2;
			this.do_radioCM2.TabStop = false;
			this.do_radioCM2.Text = "CM 2";
			this.do_radioCM2.Click += new System.EventHandler(this.DO_OnRadioCM);
			// 
			// do_radioCM1
			// 
			this.do_radioCM1.Location = new System.Drawing.Point(65, 5);
			this.do_radioCM1.Name = "do_radioCM1";
			this.do_radioCM1.Size = new System.Drawing.Size(55, 20);
			this.do_radioCM1.TabIndex = 1;
			this.do_radioCM1.TabStop = false;
			this.do_radioCM1.Text = "CM 1";
			this.do_radioCM1.Click += new System.EventHandler(this.DO_OnRadioCM);
			// 
			// do_radioCM0
			// 
			this.do_radioCM0.Checked = true;
			this.do_radioCM0.Location = new System.Drawing.Point(4, 5);
			this.do_radioCM0.Name = "do_radioCM0";
			this.do_radioCM0.Size = new System.Drawing.Size(55, 20);
			this.do_radioCM0.TabIndex = 0;
			this.do_radioCM0.Text = "CM 0";
			this.do_radioCM0.Click += new System.EventHandler(this.DO_OnRadioCM);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel4.Controls.Add(this.do_radioOutputs3340);
			this.panel4.Controls.Add(this.do_radioOutputs2532);
			this.panel4.Controls.Add(this.do_radioOutputs1724);
			this.panel4.Controls.Add(this.do_radioOutputs916);
			this.panel4.Controls.Add(this.do_radioOutputs18);
			this.panel4.Location = new System.Drawing.Point(22, 283);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(333, 54);
			// 
			// do_radioOutputs3340
			// 
			this.do_radioOutputs3340.Location = new System.Drawing.Point(109, 31);
			this.do_radioOutputs3340.Name = "do_radioOutputs3340";
			this.do_radioOutputs3340.Size = new System.Drawing.Size(111, 20);
			this.do_radioOutputs3340.TabIndex = 4;
			this.do_radioOutputs3340.TabStop = false;
			this.do_radioOutputs3340.Text = "Outputs 33-40";
			this.do_radioOutputs3340.Click += new System.EventHandler(this.DO_OnRadioOutputs);
			// 
			// do_radioOutputs2532
			// 
			this.do_radioOutputs2532.Location = new System.Drawing.Point(4, 31);
			this.do_radioOutputs2532.Name = "do_radioOutputs2532";
			this.do_radioOutputs2532.Size = new System.Drawing.Size(111, 20);
			this.do_radioOutputs2532.TabIndex = 3;
			this.do_radioOutputs2532.TabStop = false;
			this.do_radioOutputs2532.Text = "Outputs 25-32";
			this.do_radioOutputs2532.Click += new System.EventHandler(this.DO_OnRadioOutputs);
			// 
			// do_radioOutputs1724
			// 
			this.do_radioOutputs1724.Location = new System.Drawing.Point(221, 5);
			this.do_radioOutputs1724.Name = "do_radioOutputs1724";
			this.do_radioOutputs1724.Size = new System.Drawing.Size(111, 20);
			this.do_radioOutputs1724.TabIndex = 2;
			this.do_radioOutputs1724.TabStop = false;
			this.do_radioOutputs1724.Text = "Outputs 17-24";
			this.do_radioOutputs1724.Click += new System.EventHandler(this.DO_OnRadioOutputs);
			// 
			// do_radioOutputs916
			// 
			this.do_radioOutputs916.Location = new System.Drawing.Point(109, 5);
			this.do_radioOutputs916.Name = "do_radioOutputs916";
			this.do_radioOutputs916.Size = new System.Drawing.Size(111, 20);
			this.do_radioOutputs916.TabIndex = 1;
			this.do_radioOutputs916.TabStop = false;
			this.do_radioOutputs916.Text = "Outputs 9-16";
			this.do_radioOutputs916.Click += new System.EventHandler(this.DO_OnRadioOutputs);
			// 
			// do_radioOutputs18
			// 
			this.do_radioOutputs18.Checked = true;
			this.do_radioOutputs18.Location = new System.Drawing.Point(4, 5);
			this.do_radioOutputs18.Name = "do_radioOutputs18";
			this.do_radioOutputs18.Size = new System.Drawing.Size(105, 20);
			this.do_radioOutputs18.TabIndex = 0;
			this.do_radioOutputs18.Text = "Outputs 1-8";
			this.do_radioOutputs18.Click += new System.EventHandler(this.DO_OnRadioOutputs);
			// 
			// do_lblFrame
			// 
			this.do_lblFrame.Location = new System.Drawing.Point(346, 16);
			this.do_lblFrame.Name = "do_lblFrame";
			this.do_lblFrame.Size = new System.Drawing.Size(44, 20);
			this.do_lblFrame.Text = "Frame";
			this.do_lblFrame.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// do_lblSpan
			// 
			this.do_lblSpan.Location = new System.Drawing.Point(444, 16);
			this.do_lblSpan.Name = "do_lblSpan";
			this.do_lblSpan.Size = new System.Drawing.Size(44, 20);
			this.do_lblSpan.Text = "Span";
			this.do_lblSpan.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// do_lblZero
			// 
			this.do_lblZero.Location = new System.Drawing.Point(395, 16);
			this.do_lblZero.Name = "do_lblZero";
			this.do_lblZero.Size = new System.Drawing.Size(44, 20);
			this.do_lblZero.Text = "Zero";
			this.do_lblZero.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// do_lblTimeOut
			// 
			this.do_lblTimeOut.Location = new System.Drawing.Point(598, 16);
			this.do_lblTimeOut.Name = "do_lblTimeOut";
			this.do_lblTimeOut.Size = new System.Drawing.Size(61, 20);
			this.do_lblTimeOut.Text = "Time Out";
			this.do_lblTimeOut.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// do_lblOnPoint
			// 
			this.do_lblOnPoint.Location = new System.Drawing.Point(557, 16);
			this.do_lblOnPoint.Name = "do_lblOnPoint";
			this.do_lblOnPoint.Size = new System.Drawing.Size(44, 20);
			this.do_lblOnPoint.Text = "On Pt.";
			this.do_lblOnPoint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// do_btnInfo8
			// 
			this.do_btnInfo8.Location = new System.Drawing.Point(658, 240);
			this.do_btnInfo8.Name = "do_btnInfo8";
			this.do_btnInfo8.Size = new System.Drawing.Size(40, 23);
			this.do_btnInfo8.TabIndex = 122;
			this.do_btnInfo8.Tag = "7";
			this.do_btnInfo8.Text = "Info";
			this.do_btnInfo8.Click += new System.EventHandler(this.DO_OnInfo);
			// 
			// do_textTimeOut8
			// 
			this.do_textTimeOut8.Location = new System.Drawing.Point(608, 240);
			this.do_textTimeOut8.Name = "do_textTimeOut8";
			this.do_textTimeOut8.Size = new System.Drawing.Size(40, 23);
			this.do_textTimeOut8.TabIndex = 121;
			this.do_textTimeOut8.TabStop = false;
			this.do_textTimeOut8.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textOnPoint8
			// 
			this.do_textOnPoint8.Location = new System.Drawing.Point(559, 240);
			this.do_textOnPoint8.Name = "do_textOnPoint8";
			this.do_textOnPoint8.Size = new System.Drawing.Size(40, 23);
			this.do_textOnPoint8.TabIndex = 120;
			this.do_textOnPoint8.TabStop = false;
			this.do_textOnPoint8.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textSpan8
			// 
			this.do_textSpan8.Location = new System.Drawing.Point(446, 240);
			this.do_textSpan8.Name = "do_textSpan8";
			this.do_textSpan8.Size = new System.Drawing.Size(40, 23);
			this.do_textSpan8.TabIndex = 118;
			this.do_textSpan8.TabStop = false;
			this.do_textSpan8.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textZero8
			// 
			this.do_textZero8.Location = new System.Drawing.Point(397, 240);
			this.do_textZero8.Name = "do_textZero8";
			this.do_textZero8.Size = new System.Drawing.Size(40, 23);
			this.do_textZero8.TabIndex = 117;
			this.do_textZero8.TabStop = false;
			this.do_textZero8.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textFrame8
			// 
			this.do_textFrame8.Location = new System.Drawing.Point(348, 240);
			this.do_textFrame8.Name = "do_textFrame8";
			this.do_textFrame8.Size = new System.Drawing.Size(40, 23);
			this.do_textFrame8.TabIndex = 116;
			this.do_textFrame8.TabStop = false;
			this.do_textFrame8.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textNum8
			// 
			this.do_textNum8.Location = new System.Drawing.Point(210, 240);
			this.do_textNum8.Name = "do_textNum8";
			this.do_textNum8.Size = new System.Drawing.Size(40, 23);
			this.do_textNum8.TabIndex = 114;
			this.do_textNum8.TabStop = false;
			this.do_textNum8.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_lbl8
			// 
			this.do_lbl8.Location = new System.Drawing.Point(-4, 243);
			this.do_lbl8.Name = "do_lbl8";
			this.do_lbl8.Size = new System.Drawing.Size(22, 20);
			this.do_lbl8.Text = "8";
			this.do_lbl8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// do_btnInfo7
			// 
			this.do_btnInfo7.Location = new System.Drawing.Point(658, 211);
			this.do_btnInfo7.Name = "do_btnInfo7";
			this.do_btnInfo7.Size = new System.Drawing.Size(40, 23);
			this.do_btnInfo7.TabIndex = 109;
			this.do_btnInfo7.Tag = "6";
			this.do_btnInfo7.Text = "Info";
			this.do_btnInfo7.Click += new System.EventHandler(this.DO_OnInfo);
			// 
			// do_textTimeOut7
			// 
			this.do_textTimeOut7.Location = new System.Drawing.Point(608, 211);
			this.do_textTimeOut7.Name = "do_textTimeOut7";
			this.do_textTimeOut7.Size = new System.Drawing.Size(40, 23);
			this.do_textTimeOut7.TabIndex = 108;
			this.do_textTimeOut7.TabStop = false;
			this.do_textTimeOut7.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textOnPoint7
			// 
			this.do_textOnPoint7.Location = new System.Drawing.Point(559, 211);
			this.do_textOnPoint7.Name = "do_textOnPoint7";
			this.do_textOnPoint7.Size = new System.Drawing.Size(40, 23);
			this.do_textOnPoint7.TabIndex = 107;
			this.do_textOnPoint7.TabStop = false;
			this.do_textOnPoint7.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textSpan7
			// 
			this.do_textSpan7.Location = new System.Drawing.Point(446, 211);
			this.do_textSpan7.Name = "do_textSpan7";
			this.do_textSpan7.Size = new System.Drawing.Size(40, 23);
			this.do_textSpan7.TabIndex = 105;
			this.do_textSpan7.TabStop = false;
			this.do_textSpan7.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textZero7
			// 
			this.do_textZero7.Location = new System.Drawing.Point(397, 211);
			this.do_textZero7.Name = "do_textZero7";
			this.do_textZero7.Size = new System.Drawing.Size(40, 23);
			this.do_textZero7.TabIndex = 104;
			this.do_textZero7.TabStop = false;
			this.do_textZero7.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textFrame7
			// 
			this.do_textFrame7.Location = new System.Drawing.Point(348, 211);
			this.do_textFrame7.Name = "do_textFrame7";
			this.do_textFrame7.Size = new System.Drawing.Size(40, 23);
			this.do_textFrame7.TabIndex = 103;
			this.do_textFrame7.TabStop = false;
			this.do_textFrame7.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textNum7
			// 
			this.do_textNum7.Location = new System.Drawing.Point(210, 211);
			this.do_textNum7.Name = "do_textNum7";
			this.do_textNum7.Size = new System.Drawing.Size(40, 23);
			this.do_textNum7.TabIndex = 101;
			this.do_textNum7.TabStop = false;
			this.do_textNum7.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_lbl7
			// 
			this.do_lbl7.Location = new System.Drawing.Point(-4, 214);
			this.do_lbl7.Name = "do_lbl7";
			this.do_lbl7.Size = new System.Drawing.Size(22, 20);
			this.do_lbl7.Text = "7";
			this.do_lbl7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// do_btnInfo6
			// 
			this.do_btnInfo6.Location = new System.Drawing.Point(658, 182);
			this.do_btnInfo6.Name = "do_btnInfo6";
			this.do_btnInfo6.Size = new System.Drawing.Size(40, 23);
			this.do_btnInfo6.TabIndex = 96;
			this.do_btnInfo6.Tag = "5";
			this.do_btnInfo6.Text = "Info";
			this.do_btnInfo6.Click += new System.EventHandler(this.DO_OnInfo);
			// 
			// do_textTimeOut6
			// 
			this.do_textTimeOut6.Location = new System.Drawing.Point(608, 182);
			this.do_textTimeOut6.Name = "do_textTimeOut6";
			this.do_textTimeOut6.Size = new System.Drawing.Size(40, 23);
			this.do_textTimeOut6.TabIndex = 95;
			this.do_textTimeOut6.TabStop = false;
			this.do_textTimeOut6.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textOnPoint6
			// 
			this.do_textOnPoint6.Location = new System.Drawing.Point(559, 182);
			this.do_textOnPoint6.Name = "do_textOnPoint6";
			this.do_textOnPoint6.Size = new System.Drawing.Size(40, 23);
			this.do_textOnPoint6.TabIndex = 94;
			this.do_textOnPoint6.TabStop = false;
			this.do_textOnPoint6.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textSpan6
			// 
			this.do_textSpan6.Location = new System.Drawing.Point(446, 182);
			this.do_textSpan6.Name = "do_textSpan6";
			this.do_textSpan6.Size = new System.Drawing.Size(40, 23);
			this.do_textSpan6.TabIndex = 92;
			this.do_textSpan6.TabStop = false;
			this.do_textSpan6.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textZero6
			// 
			this.do_textZero6.Location = new System.Drawing.Point(397, 182);
			this.do_textZero6.Name = "do_textZero6";
			this.do_textZero6.Size = new System.Drawing.Size(40, 23);
			this.do_textZero6.TabIndex = 91;
			this.do_textZero6.TabStop = false;
			this.do_textZero6.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textFrame6
			// 
			this.do_textFrame6.Location = new System.Drawing.Point(348, 182);
			this.do_textFrame6.Name = "do_textFrame6";
			this.do_textFrame6.Size = new System.Drawing.Size(40, 23);
			this.do_textFrame6.TabIndex = 90;
			this.do_textFrame6.TabStop = false;
			this.do_textFrame6.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textNum6
			// 
			this.do_textNum6.Location = new System.Drawing.Point(210, 182);
			this.do_textNum6.Name = "do_textNum6";
			this.do_textNum6.Size = new System.Drawing.Size(40, 23);
			this.do_textNum6.TabIndex = 88;
			this.do_textNum6.TabStop = false;
			this.do_textNum6.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_lbl6
			// 
			this.do_lbl6.Location = new System.Drawing.Point(-4, 185);
			this.do_lbl6.Name = "do_lbl6";
			this.do_lbl6.Size = new System.Drawing.Size(22, 20);
			this.do_lbl6.Text = "6";
			this.do_lbl6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// do_btnInfo5
			// 
			this.do_btnInfo5.Location = new System.Drawing.Point(658, 153);
			this.do_btnInfo5.Name = "do_btnInfo5";
			this.do_btnInfo5.Size = new System.Drawing.Size(40, 23);
			this.do_btnInfo5.TabIndex = 83;
			this.do_btnInfo5.Tag = "4";
			this.do_btnInfo5.Text = "Info";
			this.do_btnInfo5.Click += new System.EventHandler(this.DO_OnInfo);
			// 
			// do_textTimeOut5
			// 
			this.do_textTimeOut5.Location = new System.Drawing.Point(608, 153);
			this.do_textTimeOut5.Name = "do_textTimeOut5";
			this.do_textTimeOut5.Size = new System.Drawing.Size(40, 23);
			this.do_textTimeOut5.TabIndex = 82;
			this.do_textTimeOut5.TabStop = false;
			this.do_textTimeOut5.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textOnPoint5
			// 
			this.do_textOnPoint5.Location = new System.Drawing.Point(559, 153);
			this.do_textOnPoint5.Name = "do_textOnPoint5";
			this.do_textOnPoint5.Size = new System.Drawing.Size(40, 23);
			this.do_textOnPoint5.TabIndex = 81;
			this.do_textOnPoint5.TabStop = false;
			this.do_textOnPoint5.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textSpan5
			// 
			this.do_textSpan5.Location = new System.Drawing.Point(446, 153);
			this.do_textSpan5.Name = "do_textSpan5";
			this.do_textSpan5.Size = new System.Drawing.Size(40, 23);
			this.do_textSpan5.TabIndex = 79;
			this.do_textSpan5.TabStop = false;
			this.do_textSpan5.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textZero5
			// 
			this.do_textZero5.Location = new System.Drawing.Point(397, 153);
			this.do_textZero5.Name = "do_textZero5";
			this.do_textZero5.Size = new System.Drawing.Size(40, 23);
			this.do_textZero5.TabIndex = 78;
			this.do_textZero5.TabStop = false;
			this.do_textZero5.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textFrame5
			// 
			this.do_textFrame5.Location = new System.Drawing.Point(348, 153);
			this.do_textFrame5.Name = "do_textFrame5";
			this.do_textFrame5.Size = new System.Drawing.Size(40, 23);
			this.do_textFrame5.TabIndex = 77;
			this.do_textFrame5.TabStop = false;
			this.do_textFrame5.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textNum5
			// 
			this.do_textNum5.Location = new System.Drawing.Point(210, 153);
			this.do_textNum5.Name = "do_textNum5";
			this.do_textNum5.Size = new System.Drawing.Size(40, 23);
			this.do_textNum5.TabIndex = 75;
			this.do_textNum5.TabStop = false;
			this.do_textNum5.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_lbl5
			// 
			this.do_lbl5.Location = new System.Drawing.Point(-4, 156);
			this.do_lbl5.Name = "do_lbl5";
			this.do_lbl5.Size = new System.Drawing.Size(22, 20);
			this.do_lbl5.Text = "5";
			this.do_lbl5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// do_btnInfo4
			// 
			this.do_btnInfo4.Location = new System.Drawing.Point(658, 124);
			this.do_btnInfo4.Name = "do_btnInfo4";
			this.do_btnInfo4.Size = new System.Drawing.Size(40, 23);
			this.do_btnInfo4.TabIndex = 70;
			this.do_btnInfo4.Tag = "3";
			this.do_btnInfo4.Text = "Info";
			this.do_btnInfo4.Click += new System.EventHandler(this.DO_OnInfo);
			// 
			// do_textTimeOut4
			// 
			this.do_textTimeOut4.Location = new System.Drawing.Point(608, 124);
			this.do_textTimeOut4.Name = "do_textTimeOut4";
			this.do_textTimeOut4.Size = new System.Drawing.Size(40, 23);
			this.do_textTimeOut4.TabIndex = 69;
			this.do_textTimeOut4.TabStop = false;
			this.do_textTimeOut4.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textOnPoint4
			// 
			this.do_textOnPoint4.Location = new System.Drawing.Point(559, 124);
			this.do_textOnPoint4.Name = "do_textOnPoint4";
			this.do_textOnPoint4.Size = new System.Drawing.Size(40, 23);
			this.do_textOnPoint4.TabIndex = 68;
			this.do_textOnPoint4.TabStop = false;
			this.do_textOnPoint4.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textSpan4
			// 
			this.do_textSpan4.Location = new System.Drawing.Point(446, 124);
			this.do_textSpan4.Name = "do_textSpan4";
			this.do_textSpan4.Size = new System.Drawing.Size(40, 23);
			this.do_textSpan4.TabIndex = 66;
			this.do_textSpan4.TabStop = false;
			this.do_textSpan4.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textZero4
			// 
			this.do_textZero4.Location = new System.Drawing.Point(397, 124);
			this.do_textZero4.Name = "do_textZero4";
			this.do_textZero4.Size = new System.Drawing.Size(40, 23);
			this.do_textZero4.TabIndex = 65;
			this.do_textZero4.TabStop = false;
			this.do_textZero4.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textFrame4
			// 
			this.do_textFrame4.Location = new System.Drawing.Point(348, 124);
			this.do_textFrame4.Name = "do_textFrame4";
			this.do_textFrame4.Size = new System.Drawing.Size(40, 23);
			this.do_textFrame4.TabIndex = 64;
			this.do_textFrame4.TabStop = false;
			this.do_textFrame4.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textNum4
			// 
			this.do_textNum4.Location = new System.Drawing.Point(210, 124);
			this.do_textNum4.Name = "do_textNum4";
			this.do_textNum4.Size = new System.Drawing.Size(40, 23);
			this.do_textNum4.TabIndex = 62;
			this.do_textNum4.TabStop = false;
			this.do_textNum4.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_lbl4
			// 
			this.do_lbl4.Location = new System.Drawing.Point(-4, 127);
			this.do_lbl4.Name = "do_lbl4";
			this.do_lbl4.Size = new System.Drawing.Size(22, 20);
			this.do_lbl4.Text = "4";
			this.do_lbl4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// do_btnInfo3
			// 
			this.do_btnInfo3.Location = new System.Drawing.Point(658, 95);
			this.do_btnInfo3.Name = "do_btnInfo3";
			this.do_btnInfo3.Size = new System.Drawing.Size(40, 23);
			this.do_btnInfo3.TabIndex = 57;
			this.do_btnInfo3.Tag = "2";
			this.do_btnInfo3.Text = "Info";
			this.do_btnInfo3.Click += new System.EventHandler(this.DO_OnInfo);
			// 
			// do_textTimeOut3
			// 
			this.do_textTimeOut3.Location = new System.Drawing.Point(608, 95);
			this.do_textTimeOut3.Name = "do_textTimeOut3";
			this.do_textTimeOut3.Size = new System.Drawing.Size(40, 23);
			this.do_textTimeOut3.TabIndex = 56;
			this.do_textTimeOut3.TabStop = false;
			this.do_textTimeOut3.GotFocus += new System.EventHandler(this.DO_GotFocus);
			// 
			// do_textOnPoint3
			// 
			this.do_textOnPoint3.Location = new System.Drawing.Point(559, 95);
			this.do_textOnPoint3.Name = "do_textOnPoint3";
			this.do_textOnPoint3.Size = new System.Drawing.Size(40, 23);
			this.do_textOnPoint3.TabIndex = 55;
			this.do_textOnPoint3.TabStop = false;
			this.do_textOnPoint3.GotFocus += new System.EventHandler(this.DO_GotFocus);
		}
    }
}

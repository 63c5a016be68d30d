/*
 * Sets the position, size and tab order of the digital-output, system-event and PLC row controls,
 * and routes each row's text boxes and buttons to handlers shared by all rows of the same kind.
 */
using System;
using System.Windows.Forms;

namespace GarsaRex
{
	public partial class DeepConfig : System.Windows.Forms.UserControl
	{
		private void InitializeComponentPart5()
		{
            this.do_textSpan3.Location = new System.Drawing.Point(446, 95);
            this.do_textSpan3.Name = "do_textSpan3";
            this.do_textSpan3.Size = new System.Drawing.Size(40, 23);
            this.do_textSpan3.TabIndex = 53;
            this.do_textSpan3.TabStop = false;
            this.do_textSpan3.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textZero3
            // 
            this.do_textZero3.Location = new System.Drawing.Point(397, 95);
            this.do_textZero3.Name = "do_textZero3";
            this.do_textZero3.Size = new System.Drawing.Size(40, 23);
            this.do_textZero3.TabIndex = 52;
            this.do_textZero3.TabStop = false;
            this.do_textZero3.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textFrame3
            // 
            this.do_textFrame3.Location = new System.Drawing.Point(348, 95);
            this.do_textFrame3.Name = "do_textFrame3";
            this.do_textFrame3.Size = new System.Drawing.Size(40, 23);
            this.do_textFrame3.TabIndex = 51;
            this.do_textFrame3.TabStop = false;
            this.do_textFrame3.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textNum3
            // 
            this.do_textNum3.Location = new System.Drawing.Point(210, 95);
            this.do_textNum3.Name = "do_textNum3";
            this.do_textNum3.Size = new System.Drawing.Size(40, 23);
            this.do_textNum3.TabIndex = 49;
            this.do_textNum3.TabStop = false;
            this.do_textNum3.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_lbl3
            // 
            this.do_lbl3.Location = new System.Drawing.Point(-4, 98);
            this.do_lbl3.Name = "do_lbl3";
            this.do_lbl3.Size = new System.Drawing.Size(22, 20);
            this.do_lbl3.Text = "3";
            this.do_lbl3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // do_btnInfo2
            // 
            this.do_btnInfo2.Location = new System.Drawing.Point(658, 66);
            this.do_btnInfo2.Name = "do_btnInfo2";
            this.do_btnInfo2.Size = new System.Drawing.Size(40, 23);
            this.do_btnInfo2.TabIndex = 44;
            this.do_btnInfo2.Tag = "1";
            this.do_btnInfo2.Text = "Info";
            this.do_btnInfo2.Click += new System.EventHandler(this.DO_OnInfo);
            // 
            // do_textTimeOut2
            // 
            this.do_textTimeOut2.Location = new System.Drawing.Point(608, 66);
            this.do_textTimeOut2.Name = "do_textTimeOut2";
            this.do_textTimeOut2.Size = new System.Drawing.Size(40, 23);
            this.do_textTimeOut2.TabIndex = 43;
            this.do_textTimeOut2.TabStop = false;
            this.do_textTimeOut2.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textOnPoint2
            // 
            this.do_textOnPoint2.Location = new System.Drawing.Point(559, 66);
            this.do_textOnPoint2.Name = "do_textOnPoint2";
            this.do_textOnPoint2.Size = new System.Drawing.Size(40, 23);
            this.do_textOnPoint2.TabIndex = 42;
            this.do_textOnPoint2.TabStop = false;
            this.do_textOnPoint2.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textSpan2
            // 
            this.do_textSpan2.Location = new System.Drawing.Point(446, 66);
            this.do_textSpan2.Name = "do_textSpan2";
            this.do_textSpan2.Size = new System.Drawing.Size(40, 23);
            this.do_textSpan2.TabIndex = 40;
            this.do_textSpan2.TabStop = false;
            this.do_textSpan2.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textZero2
            // 
            this.do_textZero2.Location = new System.Drawing.Point(397, 66);
            this.do_textZero2.Name = "do_textZero2";
            this.do_textZero2.Size = new System.Drawing.Size(40, 23);
            this.do_textZero2.TabIndex = 39;
            this.do_textZero2.TabStop = false;
            this.do_textZero2.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textFrame2
            // 
            this.do_textFrame2.Location = new System.Drawing.Point(348, 66);
            this.do_textFrame2.Name = "do_textFrame2";
            this.do_textFrame2.Size = new System.Drawing.Size(40, 23);
            this.do_textFrame2.TabIndex = 38;
            this.do_textFrame2.TabStop = false;
            this.do_textFrame2.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textNum2
            // 
            this.do_textNum2.Location = new System.Drawing.Point(210, 66);
            this.do_textNum2.Name = "do_textNum2";
            this.do_textNum2.Size = new System.Drawing.Size(40, 23);
            this.do_textNum2.TabIndex = 36;
            this.do_textNum2.TabStop = false;
            this.do_textNum2.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_lbl2
            // 
            this.do_lbl2.Location = new System.Drawing.Point(-4, 69);
            this.do_lbl2.Name = "do_lbl2";
            this.do_lbl2.Size = new System.Drawing.Size(22, 20);
            this.do_lbl2.Text = "2";
            this.do_lbl2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // do_lblAlarmType
            // 
            this.do_lblAlarmType.Location = new System.Drawing.Point(260, 16);
            this.do_lblAlarmType.Name = "do_lblAlarmType";
            this.do_lblAlarmType.Size = new System.Drawing.Size(79, 20);
            this.do_lblAlarmType.Text = "Alarm Type";
            this.do_lblAlarmType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // do_lblNum
            // 
            this.do_lblNum.Location = new System.Drawing.Point(210, 16);
            this.do_lblNum.Name = "do_lblNum";
            this.do_lblNum.Size = new System.Drawing.Size(40, 20);
            this.do_lblNum.Text = "Num";
            this.do_lblNum.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // do_lblSense
            // 
            this.do_lblSense.Location = new System.Drawing.Point(495, 16);
            this.do_lblSense.Name = "do_lblSense";
            this.do_lblSense.Size = new System.Drawing.Size(55, 20);
            this.do_lblSense.Text = "Sense";
            this.do_lblSense.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // do_btnInfo1
            // 
            this.do_btnInfo1.Location = new System.Drawing.Point(658, 37);
            this.do_btnInfo1.Name = "do_btnInfo1";
            this.do_btnInfo1.Size = new System.Drawing.Size(40, 23);
            this.do_btnInfo1.TabIndex = 16;
            this.do_btnInfo1.Tag = "0";
            this.do_btnInfo1.Text = "Info";
            this.do_btnInfo1.Click += new System.EventHandler(this.DO_OnInfo);
            // 
            // do_textTimeOut1
            // 
            this.do_textTimeOut1.Location = new System.Drawing.Point(608, 37);
            this.do_textTimeOut1.Name = "do_textTimeOut1";
            this.do_textTimeOut1.Size = new System.Drawing.Size(40, 23);
            this.do_textTimeOut1.TabIndex = 15;
            this.do_textTimeOut1.TabStop = false;
            this.do_textTimeOut1.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textOnPoint1
            // 
            this.do_textOnPoint1.Location = new System.Drawing.Point(559, 37);
            this.do_textOnPoint1.Name = "do_textOnPoint1";
            this.do_textOnPoint1.Size = new System.Drawing.Size(40, 23);
            this.do_textOnPoint1.TabIndex = 14;
            this.do_textOnPoint1.TabStop = false;
            this.do_textOnPoint1.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textSpan1
            // 
            this.do_textSpan1.Location = new System.Drawing.Point(446, 37);
            this.do_textSpan1.Name = "do_textSpan1";
            this.do_textSpan1.Size = new System.Drawing.Size(40, 23);
            this.do_textSpan1.TabIndex = 12;
            this.do_textSpan1.TabStop = false;
            this.do_textSpan1.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textZero1
            // 
            this.do_textZero1.Location = new System.Drawing.Point(397, 37);
            this.do_textZero1.Name = "do_textZero1";
            this.do_textZero1.Size = new System.Drawing.Size(40, 23);
            this.do_textZero1.TabIndex = 11;
            this.do_textZero1.TabStop = false;
            this.do_textZero1.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textFrame1
            // 
            this.do_textFrame1.Location = new System.Drawing.Point(348, 37);
            this.do_textFrame1.Name = "do_textFrame1";
            this.do_textFrame1.Size = new System.Drawing.Size(40, 23);
            this.do_textFrame1.TabIndex = 10;
            this.do_textFrame1.TabStop = false;
            this.do_textFrame1.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_textNum1
            // 
            this.do_textNum1.Location = new System.Drawing.Point(210, 37);
            this.do_textNum1.Name = "do_textNum1";
            this.do_textNum1.Size = new System.Drawing.Size(40, 23);
            this.do_textNum1.TabIndex = 8;
            this.do_textNum1.TabStop = false;
            this.do_textNum1.GotFocus += new System.EventHandler(this.DO_GotFocus);
            // 
            // do_lbl1
            // 
            this.do_lbl1.Location = new System.Drawing.Point(-4, 40);
            this.do_lbl1.Name = "do_lbl1";
            this.do_lbl1.Size = new System.Drawing.Size(22, 20);
            this.do_lbl1.Text = "1";
            this.do_lbl1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // do_lblLogic
            // 
            this.do_lblLogic.Location = new System.Drawing.Point(146, 16);
            this.do_lblLogic.Name = "do_lblLogic";
            this.do_lblLogic.Size = new System.Drawing.Size(55, 20);
            this.do_lblLogic.Text = "Logic";
            this.do_lblLogic.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // do_lblType
            // 
            this.do_lblType.Location = new System.Drawing.Point(22, 16);
            this.do_lblType.Name = "do_lblType";
            this.do_lblType.Size = new System.Drawing.Size(115, 20);
            this.do_lblType.Text = "Type";
            this.do_lblType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabSysEv
            // 
            this.tabSysEv.Controls.Add(this.se_btnChannel14);
            this.tabSysEv.Controls.Add(this.se_btnChannel13);
            this.tabSysEv.Controls.Add(this.se_btnChannel12);
            this.tabSysEv.Controls.Add(this.se_btnChannel11);
            this.tabSysEv.Controls.Add(this.se_btnChannel10);
            this.tabSysEv.Controls.Add(this.se_btnChannel9);
            this.tabSysEv.Controls.Add(this.se_btnChannel8);
            this.tabSysEv.Controls.Add(this.se_btnChannel7);
            this.tabSysEv.Controls.Add(this.se_btnChannel6);
            this.tabSysEv.Controls.Add(this.se_btnChannel5);
            this.tabSysEv.Controls.Add(this.se_btnLogic14);
            this.tabSysEv.Controls.Add(this.se_btnLogic13);
            this.tabSysEv.Controls.Add(this.se_btnLogic12);
            this.tabSysEv.Controls.Add(this.se_btnLogic11);
            this.tabSysEv.Controls.Add(this.se_btnLogic10);
            this.tabSysEv.Controls.Add(this.se_btnLogic9);
            this.tabSysEv.Controls.Add(this.se_btnLogic8);
            this.tabSysEv.Controls.Add(this.se_btnLogic7);
            this.tabSysEv.Controls.Add(this.se_btnLogic6);
            this.tabSysEv.Controls.Add(this.se_btnLogic5);
            this.tabSysEv.Controls.Add(this.se_btnVariable14);
            this.tabSysEv.Controls.Add(this.se_btnVariable13);
            this.tabSysEv.Controls.Add(this.se_btnVariable12);
            this.tabSysEv.Controls.Add(this.se_btnVariable10);
            this.tabSysEv.Controls.Add(this.se_btnVariable11);
            this.tabSysEv.Controls.Add(this.se_btnVariable9);
            this.tabSysEv.Controls.Add(this.se_btnVariable8);
            this.tabSysEv.Controls.Add(this.se_btnVariable7);
            this.tabSysEv.Controls.Add(this.se_btnVariable6);
            this.tabSysEv.Controls.Add(this.se_btnVariable5);
            this.tabSysEv.Controls.Add(this.se_lblSE14);
            this.tabSysEv.Controls.Add(this.se_textHigh14);
            this.tabSysEv.Controls.Add(this.se_textLow14);
            this.tabSysEv.Controls.Add(this.se_lblSE13);
            this.tabSysEv.Controls.Add(this.se_textHigh13);
            this.tabSysEv.Controls.Add(this.se_textLow13);
            this.tabSysEv.Controls.Add(this.se_lblSE12);
            this.tabSysEv.Controls.Add(this.se_textHigh12);
            this.tabSysEv.Controls.Add(this.se_textLow12);
            this.tabSysEv.Controls.Add(this.se_lblSE11);
            this.tabSysEv.Controls.Add(this.se_textHigh11);
            this.tabSysEv.Controls.Add(this.se_textLow11);
            this.tabSysEv.Controls.Add(this.se_comboSE10);
            this.tabSysEv.Controls.Add(this.se_textHigh10);
            this.tabSysEv.Controls.Add(this.se_textLow10);
            this.tabSysEv.Controls.Add(this.se_lblSE9);
            this.tabSysEv.Controls.Add(this.se_textHigh9);
            this.tabSysEv.Controls.Add(this.se_textLow9);
            this.tabSysEv.Controls.Add(this.se_lblSE8);
            this.tabSysEv.Controls.Add(this.se_textHigh8);
            this.tabSysEv.Controls.Add(this.se_textLow8);
            this.tabSysEv.Controls.Add(this.se_lblSE7);
            this.tabSysEv.Controls.Add(this.se_textHigh7);
            this.tabSysEv.Controls.Add(this.se_textLow7);
            this.tabSysEv.Controls.Add(this.se_lblSE6);
            this.tabSysEv.Controls.Add(this.se_textHigh6);
            this.tabSysEv.Controls.Add(this.se_textLow6);
            this.tabSysEv.Controls.Add(this.se_lblHigh);
            this.tabSysEv.Controls.Add(this.se_lblLow);
            this.tabSysEv.Controls.Add(this.se_lblLogic);
            this.tabSysEv.Controls.Add(this.se_lblVariable);
            this.tabSysEv.Controls.Add(this.se_lblChannel);
            this.tabSysEv.Controls.Add(this.se_lblSE5);
            this.tabSysEv.Controls.Add(this.se_textHigh5);
            this.tabSysEv.Controls.Add(this.se_textLow5);
            this.tabSysEv.Location = new System.Drawing.Point(4, 25);
            this.tabSysEv.Name = "tabSysEv";
            this.tabSysEv.Size = new System.Drawing.Size(706, 347);
            this.tabSysEv.Text = "System Events";
            // 
            // se_btnChannel14
            // 
            this.se_btnChannel14.Location = new System.Drawing.Point(52, 285);
            this.se_btnChannel14.Name = "se_btnChannel14";
            this.se_btnChannel14.Size = new System.Drawing.Size(161, 23);
            this.se_btnChannel14.TabIndex = 189;
            this.se_btnChannel14.Text = "Channel 14";
            this.se_btnChannel14.Click += new System.EventHandler(this.SE_OnChangeChannelClick);
            // 
            // se_btnChannel13
            // 
            this.se_btnChannel13.Location = new System.Drawing.Point(52, 256);
            this.se_btnChannel13.Name = "se_btnChannel13";
            this.se_btnChannel13.Size = new System.Drawing.Size(161, 23);
            this.se_btnChannel13.TabIndex = 188;
            this.se_btnChannel13.Text = "Channel 13";
            this.se_btnChannel13.Click += new System.EventHandler(this.SE_OnChangeChannelClick);
            // 
            // se_btnChannel12
            // 
            this.se_btnChannel12.Location = new System.Drawing.Point(52, 227);
            this.se_btnChannel12.Name = "se_btnChannel12";
            this.se_btnChannel12.Size = new System.Drawing.Size(161, 23);
            this.se_btnChannel12.TabIndex = 187;
            this.se_btnChannel12.Text = "Channel 12";
            this.se_btnChannel12.Click += new System.EventHandler(this.SE_OnChangeChannelClick);
            // 
            // se_btnChannel11
            // 
            this.se_btnChannel11.Location = new System.Drawing.Point(52, 198);
            this.se_btnChannel11.Name = "se_btnChannel11";
            this.se_btnChannel11.Size = new System.Drawing.Size(161, 23);
            this.se_btnChannel11.TabIndex = 186;
            this.se_btnChannel11.Text = "Channel 11";
            this.se_btnChannel11.Click += new System.EventHandler(this.SE_OnChangeChannelClick);
            // 
            // se_btnChannel10
            // 
            this.se_btnChannel10.Location = new System.Drawing.Point(52, 169);
            this.se_btnChannel10.Name = "se_btnChannel10";
            this.se_btnChannel10.Size = new System.Drawing.Size(161, 23);
            this.se_btnChannel10.TabIndex = 185;
            this.se_btnChannel10.Text = "Channel 10";
            this.se_btnChannel10.Click += new System.EventHandler(this.SE_OnChangeChannelClick);
            // 
            // se_btnChannel9
            // 
            this.se_btnChannel9.Location = new System.Drawing.Point(52, 140);
            this.se_btnChannel9.Name = "se_btnChannel9";
            this.se_btnChannel9.Size = new System.Drawing.Size(161, 23);
            this.se_btnChannel9.TabIndex = 184;
            this.se_btnChannel9.Text = "Channel 9";
            this.se_btnChannel9.Click += new System.EventHandler(this.SE_OnChangeChannelClick);
            // 
            // se_btnChannel8
            // 
            this.se_btnChannel8.Location = new System.Drawing.Point(52, 111);
            this.se_btnChannel8.Name = "se_btnChannel8";
            this.se_btnChannel8.Size = new System.Drawing.Size(161, 23);
            this.se_btnChannel8.TabIndex = 183;
            this.se_btnChannel8.Text = "Channel 8";
            this.se_btnChannel8.Click += new System.EventHandler(this.SE_OnChangeChannelClick);
            // 
            // se_btnChannel7
            // 
            this.se_btnChannel7.Location = new System.Drawing.Point(52, 82);
            this.se_btnChannel7.Name = "se_btnChannel7";
            this.se_btnChannel7.Size = new System.Drawing.Size(161, 23);
            this.se_btnChannel7.TabIndex = 182;
            this.se_btnChannel7.Text = "Channel 7";
            this.se_btnChannel7.Click += new System.EventHandler(this.SE_OnChangeChannelClick);
            // 
            // se_btnChannel6
            // 
            this.se_btnChannel6.Location = new System.Drawing.Point(52, 53);
            this.se_btnChannel6.Name = "se_btnChannel6";
            this.se_btnChannel6.Size = new System.Drawing.Size(161, 23);
            this.se_btnChannel6.TabIndex = 181;
            this.se_btnChannel6.Text = "Channel 6";
            this.se_btnChannel6.Click += new System.EventHandler(this.SE_OnChangeChannelClick);
            // 
            // se_btnChannel5
            // 
            this.se_btnChannel5.Location = new System.Drawing.Point(52, 24);
            this.se_btnChannel5.Name = "se_btnChannel5";
            this.se_btnChannel5.Size = new System.Drawing.Size(161, 23);
            this.se_btnChannel5.TabIndex = 180;
            this.se_btnChannel5.Text = "Channel 5";
            this.se_btnChannel5.Click += new System.EventHandler(this.SE_OnChangeChannelClick);
            // 
            // se_btnLogic14
            // 
            this.se_btnLogic14.Location = new System.Drawing.Point(359, 285);
            this.se_btnLogic14.Name = "se_btnLogic14";
            this.se_btnLogic14.Size = new System.Drawing.Size(134, 23);
            this.se_btnLogic14.TabIndex = 164;
            this.se_btnLogic14.Text = "Logic 14";
            this.se_btnLogic14.Click += new System.EventHandler(this.SE_OnLogicSelChange);
            // 
            // se_btnLogic13
            // 
            this.se_btnLogic13.Location = new System.Drawing.Point(359, 256);
            this.se_btnLogic13.Name = "se_btnLogic13";
            this.se_btnLogic13.Size = new System.Drawing.Size(134, 23);
            this.se_btnLogic13.TabIndex = 163;
            this.se_btnLogic13.Text = "Logic 13";
            this.se_btnLogic13.Click += new System.EventHandler(this.SE_OnLogicSelChange);
            // 
            // se_btnLogic12
            // 
            this.se_btnLogic12.Location = new System.Drawing.Point(359, 227);
            this.se_btnLogic12.Name = "se_btnLogic12";
            this.se_btnLogic12.Size = new System.Drawing.Size(134, 23);
            this.se_btnLogic12.TabIndex = 162;
            this.se_btnLogic12.Text = "Logic 12";
            this.se_btnLogic12.Click += new System.EventHandler(this.SE_OnLogicSelChange);
            // 
            // se_btnLogic11
            // 
            this.se_btnLogic11.Location = new System.Drawing.Point(359, 198);
            this.se_btnLogic11.Name = "se_btnLogic11";
            this.se_btnLogic11.Size = new System.Drawing.Size(134, 23);
            this.se_btnLogic11.TabIndex = 161;
            this.se_btnLogic11.Text = "Logic 11";
            this.se_btnLogic11.Click += new System.EventHandler(this.SE_OnLogicSelChange);
            // 
            // se_btnLogic10
            // 
            this.se_btnLogic10.Location = new System.Drawing.Point(359, 169);
            this.se_btnLogic10.Name = "se_btnLogic10";
            this.se_btnLogic10.Size = new System.Drawing.Size(134, 23);
            this.se_btnLogic10.TabIndex = 160;
            this.se_btnLogic10.Text = "Logic 10";
            this.se_btnLogic10.Click += new System.EventHandler(this.SE_OnLogicSelChange);
            // 
            // se_btnLogic9
            // 
            this.se_btnLogic9.Location = new System.Drawing.Point(359, 140);
            this.se_btnLogic9.Name = "se_btnLogic9";
            this.se_btnLogic9.Size = new System.Drawing.Size(134, 23);
            this.se_btnLogic9.TabIndex = 159;
            this.se_btnLogic9.Text = "Logic 9";
            this.se_btnLogic9.Click += new System.EventHandler(this.SE_OnLogicSelChange);
            // 
            // se_btnLogic8
            // 
            this.se_btnLogic8.Location = new System.Drawing.Point(359, 111);
            this.se_btnLogic8.Name = "se_btnLogic8";
            this.se_btnLogic8.Size = new System.Drawing.Size(134, 23);
            this.se_btnLogic8.TabIndex = 158;
            this.se_btnLogic8.Text = "Logic 8";
            this.se_btnLogic8.Click += new System.EventHandler(this.SE_OnLogicSelChange);
            // 
            // se_btnLogic7
            // 
            this.se_btnLogic7.Location = new System.Drawing.Point(359, 82);
            this.se_btnLogic7.Name = "se_btnLogic7";
            this.se_btnLogic7.Size = new System.Drawing.Size(134, 23);
            this.se_btnLogic7.TabIndex = 157;
            this.se_btnLogic7.Text = "Logic 7";
            this.se_btnLogic7.Click += new System.EventHandler(this.SE_OnLogicSelChange);
            // 
            // se_btnLogic6
            // 
            this.se_btnLogic6.Location = new System.Drawing.Point(359, 53);
            this.se_btnLogic6.Name = "se_btnLogic6";
            this.se_btnLogic6.Size = new System.Drawing.Size(134, 23);
            this.se_btnLogic6.TabIndex = 156;
            this.se_btnLogic6.Text = "Logic 6";
            this.se_btnLogic6.Click += new System.EventHandler(this.SE_OnLogicSelChange);
            // 
            // se_btnLogic5
            // 
            this.se_btnLogic5.Location = new System.Drawing.Point(359, 24);
            this.se_btnLogic5.Name = "se_btnLogic5";
            this.se_btnLogic5.Size = new System.Drawing.Size(134, 23);
            this.se_btnLogic5.TabIndex = 155;
            this.se_btnLogic5.Text = "Logic 5";
            this.se_btnLogic5.Click += new System.EventHandler(this.SE_OnLogicSelChange);
            // 
            // se_btnVariable14
            // 
            this.se_btnVariable14.Location = new System.Drawing.Point(219, 286);
            this.se_btnVariable14.Name = "se_btnVariable14";
            this.se_btnVariable14.Size = new System.Drawing.Size(134, 20);
            this.se_btnVariable14.TabIndex = 139;
            this.se_btnVariable14.Text = "Variable 14";
            this.se_btnVariable14.Click += new System.EventHandler(this.SE_OnVariableSelChange);
            // 
            // se_btnVariable13
            // 
            this.se_btnVariable13.Location = new System.Drawing.Point(219, 257);
            this.se_btnVariable13.Name = "se_btnVariable13";
            this.se_btnVariable13.Size = new System.Drawing.Size(134, 20);
            this.se_btnVariable13.TabIndex = 138;
            this.se_btnVariable13.Text = "Variable 13";
            this.se_btnVariable13.Click += new System.EventHandler(this.SE_OnVariableSelChange);
            // 
            // se_btnVariable12
            // 
            this.se_btnVariable12.Location = new System.Drawing.Point(219, 228);
            this.se_btnVariable12.Name = "se_btnVariable12";
            this.se_btnVariable12.Size = new System.Drawing.Size(134, 20);
            this.se_btnVariable12.TabIndex = 137;
            this.se_btnVariable12.Text = "Variable 12";
            this.se_btnVariable12.Click += new System.EventHandler(this.SE_OnVariableSelChange);
            // 
            // se_btnVariable10
            // 
            this.se_btnVariable10.Location = new System.Drawing.Point(219, 172);
            this.se_btnVariable10.Name = "se_btnVariable10";
            this.se_btnVariable10.Size = new System.Drawing.Size(134, 20);
            this.se_btnVariable10.TabIndex = 136;
            this.se_btnVariable10.Text = "Variable 10";
            this.se_btnVariable10.Click += new System.EventHandler(this.SE_OnVariableSelChange);
            // 
            // se_btnVariable11
            // 
            this.se_btnVariable11.Location = new System.Drawing.Point(219, 201);
            this.se_btnVariable11.Name = "se_btnVariable11";
            this.se_btnVariable11.Size = new System.Drawing.Size(134, 20);
            this.se_btnVariable11.TabIndex = 135;
            this.se_btnVariable11.Text = "Variable 11";
            this.se_btnVariable11.Click += new System.EventHandler(this.SE_OnVariableSelChange);
            // 
            // se_btnVariable9
            // 
            this.se_btnVariable9.Location = new System.Drawing.Point(219, 143);
            this.se_btnVariable9.Name = "se_btnVariable9";
            this.se_btnVariable9.Size = new System.Drawing.Size(134, 20);
            this.se_btnVariable9.TabIndex = 134;
            this.se_btnVariable9.Text = "Variable 9";
            this.se_btnVariable9.Click += new System.EventHandler(this.SE_OnVariableSelChange);
            // 
            // se_btnVariable8
            // 
            this.se_btnVariable8.Location = new System.Drawing.Point(219, 114);
            this.se_btnVariable8.Name = "se_btnVariable8";
            this.se_btnVariable8.Size = new System.Drawing.Size(134, 20);
            this.se_btnVariable8.TabIndex = 133;
            this.se_btnVariable8.Text = "Variable 8";
            this.se_btnVariable8.Click += new System.EventHandler(this.SE_OnVariableSelChange);
            // 
            // se_btnVariable7
            // 
            this.se_btnVariable7.Location = new System.Drawing.Point(219, 85);
            this.se_btnVariable7.Name = "se_btnVariable7";
            this.se_btnVariable7.Size = new System.Drawing.Size(134, 20);
            this.se_btnVariable7.TabIndex = 132;
            this.se_btnVariable7.Text = "Variable 7";
            this.se_btnVariable7.Click += new System.EventHandler(this.SE_OnVariableSelChange);
            // 
            // se_btnVariable6
            // 
            this.se_btnVariable6.Location = new System.Drawing.Point(219, 54);
            this.se_btnVariable6.Name = "se_btnVariable6";
            this.se_btnVariable6.Size = new System.Drawing.Size(134, 20);
            this.se_btnVariable6.TabIndex = 131;
            this.se_btnVariable6.Text = "Variable 6";
            this.se_btnVariable6.Click += new System.EventHandler(this.SE_OnVariableSelChange);
            // 
            // se_btnVariable5
            // 
            this.se_btnVariable5.Location = new System.Drawing.Point(219, 24);
            this.se_btnVariable5.Name = "se_btnVariable5";
            this.se_btnVariable5.Size = new System.Drawing.Size(134, 23);
            this.se_btnVariable5.TabIndex = 115;
            this.se_btnVariable5.Text = "Variable 5";
            this.se_btnVariable5.Click += new System.EventHandler(this.SE_OnVariableSelChange);
            // 
            // se_lblSE14
            // 
            this.se_lblSE14.Location = new System.Drawing.Point(14, 286);
            this.se_lblSE14.Name = "se_lblSE14";
            this.se_lblSE14.Size = new System.Drawing.Size(32, 20);
            this.se_lblSE14.Text = "14";
            this.se_lblSE14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // se_textHigh14
            // 
            this.se_textHigh14.Location = new System.Drawing.Point(603, 285);
            this.se_textHigh14.Name = "se_textHigh14";
            this.se_textHigh14.Size = new System.Drawing.Size(60, 23);
            this.se_textHigh14.TabIndex = 75;
            this.se_textHigh14.TabStop = false;
            this.se_textHigh14.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_textLow14
            // 
            this.se_textLow14.Location = new System.Drawing.Point(513, 285);
            this.se_textLow14.Name = "se_textLow14";
            this.se_textLow14.Size = new System.Drawing.Size(60, 23);
            this.se_textLow14.TabIndex = 74;
            this.se_textLow14.TabStop = false;
            this.se_textLow14.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_lblSE13
            // 
            this.se_lblSE13.Location = new System.Drawing.Point(14, 257);
            this.se_lblSE13.Name = "se_lblSE13";
            this.se_lblSE13.Size = new System.Drawing.Size(32, 20);
            this.se_lblSE13.Text = "13";
            this.se_lblSE13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // se_textHigh13
            // 
            this.se_textHigh13.Location = new System.Drawing.Point(603, 256);
            this.se_textHigh13.Name = "se_textHigh13";
            this.se_textHigh13.Size = new System.Drawing.Size(60, 23);
            this.se_textHigh13.TabIndex = 70;
            this.se_textHigh13.TabStop = false;
            this.se_textHigh13.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_textLow13
            // 
            this.se_textLow13.Location = new System.Drawing.Point(513, 256);
            this.se_textLow13.Name = "se_textLow13";
            this.se_textLow13.Size = new System.Drawing.Size(60, 23);
            this.se_textLow13.TabIndex = 69;
            this.se_textLow13.TabStop = false;
            this.se_textLow13.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_lblSE12
            // 
            this.se_lblSE12.Location = new System.Drawing.Point(14, 228);
            this.se_lblSE12.Name = "se_lblSE12";
            this.se_lblSE12.Size = new System.Drawing.Size(32, 20);
            this.se_lblSE12.Text = "12";
            this.se_lblSE12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // se_textHigh12
            // 
            this.se_textHigh12.Location = new System.Drawing.Point(603, 227);
            this.se_textHigh12.Name = "se_textHigh12";
            this.se_textHigh12.Size = new System.Drawing.Size(60, 23);
            this.se_textHigh12.TabIndex = 61;
            this.se_textHigh12.TabStop = false;
            this.se_textHigh12.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_textLow12
            // 
            this.se_textLow12.Location = new System.Drawing.Point(513, 227);
            this.se_textLow12.Name = "se_textLow12";
            this.se_textLow12.Size = new System.Drawing.Size(60, 23);
            this.se_textLow12.TabIndex = 60;
            this.se_textLow12.TabStop = false;
            this.se_textLow12.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_lblSE11
            // 
            this.se_lblSE11.Location = new System.Drawing.Point(14, 199);
            this.se_lblSE11.Name = "se_lblSE11";
            this.se_lblSE11.Size = new System.Drawing.Size(32, 20);
            this.se_lblSE11.Text = "11";
            this.se_lblSE11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // se_textHigh11
            // 
            this.se_textHigh11.Location = new System.Drawing.Point(603, 198);
            this.se_textHigh11.Name = "se_textHigh11";
            this.se_textHigh11.Size = new System.Drawing.Size(60, 23);
            this.se_textHigh11.TabIndex = 56;
            this.se_textHigh11.TabStop = false;
            this.se_textHigh11.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_textLow11
            // 
            this.se_textLow11.Location = new System.Drawing.Point(513, 198);
            this.se_textLow11.Name = "se_textLow11";
            this.se_textLow11.Size = new System.Drawing.Size(60, 23);
            this.se_textLow11.TabIndex = 55;
            this.se_textLow11.TabStop = false;
            this.se_textLow11.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_comboSE10
            // 
            this.se_comboSE10.Location = new System.Drawing.Point(14, 170);
            this.se_comboSE10.Name = "se_comboSE10";
            this.se_comboSE10.Size = new System.Drawing.Size(32, 30);
            this.se_comboSE10.Text = "10";
            this.se_comboSE10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // se_textHigh10
            // 
            this.se_textHigh10.Location = new System.Drawing.Point(603, 169);
            this.se_textHigh10.Name = "se_textHigh10";
            this.se_textHigh10.Size = new System.Drawing.Size(60, 23);
            this.se_textHigh10.TabIndex = 47;
            this.se_textHigh10.TabStop = false;
            this.se_textHigh10.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_textLow10
            // 
            this.se_textLow10.Location = new System.Drawing.Point(513, 169);
            this.se_textLow10.Name = "se_textLow10";
            this.se_textLow10.Size = new System.Drawing.Size(60, 23);
            this.se_textLow10.TabIndex = 46;
            this.se_textLow10.TabStop = false;
            this.se_textLow10.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_lblSE9
            // 
            this.se_lblSE9.Location = new System.Drawing.Point(14, 141);
            this.se_lblSE9.Name = "se_lblSE9";
            this.se_lblSE9.Size = new System.Drawing.Size(32, 20);
            this.se_lblSE9.Text = "9";
            this.se_lblSE9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // se_textHigh9
            // 
            this.se_textHigh9.Location = new System.Drawing.Point(603, 140);
            this.se_textHigh9.Name = "se_textHigh9";
            this.se_textHigh9.Size = new System.Drawing.Size(60, 23);
            this.se_textHigh9.TabIndex = 42;
            this.se_textHigh9.TabStop = false;
            this.se_textHigh9.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_textLow9
            // 
            this.se_textLow9.Location = new System.Drawing.Point(513, 140);
            this.se_textLow9.Name = "se_textLow9";
            this.se_textLow9.Size = new System.Drawing.Size(60, 23);
            this.se_textLow9.TabIndex = 41;
            this.se_textLow9.TabStop = false;
            this.se_textLow9.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_lblSE8
            // 
            this.se_lblSE8.Location = new System.Drawing.Point(14, 112);
            this.se_lblSE8.Name = "se_lblSE8";
            this.se_lblSE8.Size = new System.Drawing.Size(32, 20);
            this.se_lblSE8.Text = "8";
            this.se_lblSE8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // se_textHigh8
            // 
            this.se_textHigh8.Location = new System.Drawing.Point(603, 111);
            this.se_textHigh8.Name = "se_textHigh8";
            this.se_textHigh8.Size = new System.Drawing.Size(60, 23);
            this.se_textHigh8.TabIndex = 33;
            this.se_textHigh8.TabStop = false;
            this.se_textHigh8.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_textLow8
            // 
            this.se_textLow8.Location = new System.Drawing.Point(513, 111);
            this.se_textLow8.Name = "se_textLow8";
            this.se_textLow8.Size = new System.Drawing.Size(60, 23);
            this.se_textLow8.TabIndex = 32;
            this.se_textLow8.TabStop = false;
            this.se_textLow8.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_lblSE7
            // 
            this.se_lblSE7.Location = new System.Drawing.Point(14, 83);
            this.se_lblSE7.Name = "se_lblSE7";
            this.se_lblSE7.Size = new System.Drawing.Size(32, 20);
            this.se_lblSE7.Text = "7";
            this.se_lblSE7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // se_textHigh7
            // 
            this.se_textHigh7.Location = new System.Drawing.Point(603, 82);
            this.se_textHigh7.Name = "se_textHigh7";
            this.se_textHigh7.Size = new System.Drawing.Size(60, 23);
            this.se_textHigh7.TabIndex = 28;
            this.se_textHigh7.TabStop = false;
            this.se_textHigh7.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_textLow7
            // 
            this.se_textLow7.Location = new System.Drawing.Point(513, 82);
            this.se_textLow7.Name = "se_textLow7";
            this.se_textLow7.Size = new System.Drawing.Size(60, 23);
            this.se_textLow7.TabIndex = 27;
            this.se_textLow7.TabStop = false;
            this.se_textLow7.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_lblSE6
            // 
            this.se_lblSE6.Location = new System.Drawing.Point(14, 54);
            this.se_lblSE6.Name = "se_lblSE6";
            this.se_lblSE6.Size = new System.Drawing.Size(32, 20);
            this.se_lblSE6.Text = "6";
            this.se_lblSE6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // se_textHigh6
            // 
            this.se_textHigh6.Location = new System.Drawing.Point(603, 53);
            this.se_textHigh6.Name = "se_textHigh6";
            this.se_textHigh6.Size = new System.Drawing.Size(60, 23);
            this.se_textHigh6.TabIndex = 20;
            this.se_textHigh6.TabStop = false;
            this.se_textHigh6.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_textLow6
            // 
            this.se_textLow6.Location = new System.Drawing.Point(513, 53);
            this.se_textLow6.Name = "se_textLow6";
            this.se_textLow6.Size = new System.Drawing.Size(60, 23);
            this.se_textLow6.TabIndex = 19;
            this.se_textLow6.TabStop = false;
            this.se_textLow6.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_lblHigh
            // 
            this.se_lblHigh.Location = new System.Drawing.Point(603, 1);
            this.se_lblHigh.Name = "se_lblHigh";
            this.se_lblHigh.Size = new System.Drawing.Size(60, 20);
            this.se_lblHigh.Text = "High/On";
            // 
            // se_lblLow
            // 
            this.se_lblLow.Location = new System.Drawing.Point(513, 1);
            this.se_lblLow.Name = "se_lblLow";
            this.se_lblLow.Size = new System.Drawing.Size(60, 20);
            this.se_lblLow.Text = "Low/Off";
            // 
            // se_lblLogic
            // 
            this.se_lblLogic.Location = new System.Drawing.Point(383, 1);
            this.se_lblLogic.Name = "se_lblLogic";
            this.se_lblLogic.Size = new System.Drawing.Size(100, 20);
            this.se_lblLogic.Text = "Logic";
            // 
            // se_lblVariable
            // 
            this.se_lblVariable.Location = new System.Drawing.Point(243, 1);
            this.se_lblVariable.Name = "se_lblVariable";
            this.se_lblVariable.Size = new System.Drawing.Size(100, 20);
            this.se_lblVariable.Text = "Variable";
            // 
            // se_lblChannel
            // 
            this.se_lblChannel.Location = new System.Drawing.Point(83, 1);
            this.se_lblChannel.Name = "se_lblChannel";
            this.se_lblChannel.Size = new System.Drawing.Size(110, 20);
            this.se_lblChannel.Text = "Channel";
            // 
            // se_lblSE5
            // 
            this.se_lblSE5.Location = new System.Drawing.Point(14, 25);
            this.se_lblSE5.Name = "se_lblSE5";
            this.se_lblSE5.Size = new System.Drawing.Size(32, 20);
            this.se_lblSE5.Text = "5";
            this.se_lblSE5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // se_textHigh5
            // 
            this.se_textHigh5.Location = new System.Drawing.Point(603, 24);
            this.se_textHigh5.Name = "se_textHigh5";
            this.se_textHigh5.Size = new System.Drawing.Size(60, 23);
            this.se_textHigh5.TabIndex = 4;
            this.se_textHigh5.TabStop = false;
            this.se_textHigh5.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // se_textLow5
            // 
            this.se_textLow5.Location = new System.Drawing.Point(513, 24);
            this.se_textLow5.Name = "se_textLow5";
            this.se_textLow5.Size = new System.Drawing.Size(60, 23);
            this.se_textLow5.TabIndex = 3;
            this.se_textLow5.TabStop = false;
            this.se_textLow5.GotFocus += new System.EventHandler(this.SE_OnSetFocus);
            // 
            // tabPLC
            // 
            this.tabPLC.Controls.Add(this.btnBoolean8);
            this.tabPLC.Controls.Add(this.btnBoolean7);
            this.tabPLC.Controls.Add(this.btnBoolean6);
            this.tabPLC.Controls.Add(this.btnBoolean5);
            this.tabPLC.Controls.Add(this.btnBoolean4);
            this.tabPLC.Controls.Add(this.btnBoolean3);
            this.tabPLC.Controls.Add(this.btnBoolean2);
            this.tabPLC.Controls.Add(this.btnBoolean1);
            this.tabPLC.Controls.Add(this.btnSrc2Logic8);
            this.tabPLC.Controls.Add(this.btnSrc2Logic7);
            this.tabPLC.Controls.Add(this.btnSrc2Logic6);
            this.tabPLC.Controls.Add(this.btnSrc2Logic5);
            this.tabPLC.Controls.Add(this.btnSrc2Logic4);
            this.tabPLC.Controls.Add(this.btnSrc2Logic3);
            this.tabPLC.Controls.Add(this.btnSrc2Logic2);
            this.tabPLC.Controls.Add(this.btnSrc2Logic1);
            this.tabPLC.Controls.Add(this.btnSrc1Logic8);
            this.tabPLC.Controls.Add(this.btnSrc1Logic7);
            this.tabPLC.Controls.Add(this.btnSrc1Logic6);
            this.tabPLC.Controls.Add(this.btnSrc1Logic5);
            this.tabPLC.Controls.Add(this.btnSrc1Logic4);
            this.tabPLC.Controls.Add(this.btnSrc1Logic3);
            this.tabPLC.Controls.Add(this.btnSrc1Logic2);
            this.tabPLC.Controls.Add(this.btnSrc1Logic1);
            this.tabPLC.Controls.Add(this.btnSrc2Type8);
            this.tabPLC.Controls.Add(this.btnSrc2Type7);
            this.tabPLC.Controls.Add(this.btnSrc2Type6);
            this.tabPLC.Controls.Add(this.btnSrc2Type5);
            this.tabPLC.Controls.Add(this.btnSrc2Type4);
            this.tabPLC.Controls.Add(this.btnSrc2Type3);
            this.tabPLC.Controls.Add(this.btnSrc2Type2);
            this.tabPLC.Controls.Add(this.btnSrc2Type1);
            this.tabPLC.Controls.Add(this.btnSrc1Type8);
            this.tabPLC.Controls.Add(this.btnSrc1Type7);
            this.tabPLC.Controls.Add(this.btnSrc1Type6);
            this.tabPLC.Controls.Add(this.btnSrc1Type5);
            this.tabPLC.Controls.Add(this.btnSrc1Type4);
            this.tabPLC.Controls.Add(this.btnSrc1Type3);
            this.tabPLC.Controls.Add(this.btnSrc1Type2);
            this.tabPLC.Controls.Add(this.btnSrc1Type1);
            this.tabPLC.Controls.Add(this.label25);
            this.tabPLC.Controls.Add(this.label24);
            this.tabPLC.Controls.Add(this.label23);
            this.tabPLC.Controls.Add(this.label22);
            this.tabPLC.Controls.Add(this.label21);
            this.tabPLC.Controls.Add(this.label20);
            this.tabPLC.Controls.Add(this.label19);
            this.tabPLC.Controls.Add(this.label18);
            this.tabPLC.Controls.Add(this.textSrc2Num8);
            this.tabPLC.Controls.Add(this.textSrc2CM8);
            this.tabPLC.Controls.Add(this.textSrc2Num7);
            this.tabPLC.Controls.Add(this.textSrc2CM7);
            this.tabPLC.Controls.Add(this.textSrc2Num6);
            this.tabPLC.Controls.Add(this.textSrc2CM6);
            this.tabPLC.Controls.Add(this.textSrc2Num5);
            this.tabPLC.Controls.Add(this.textSrc2CM5);
            this.tabPLC.Controls.Add(this.textSrc2Num4);
            this.tabPLC.Controls.Add(this.textSrc2CM4);
            this.tabPLC.Controls.Add(this.textSrc2Num3);
            this.tabPLC.Controls.Add(this.textSrc2CM3);
            this.tabPLC.Controls.Add(this.textSrc2Num2);
            this.tabPLC.Controls.Add(this.textSrc2CM2);
            this.tabPLC.Controls.Add(this.textSrc2Num1);
            this.tabPLC.Controls.Add(this.textSrc2CM1);
            this.tabPLC.Controls.Add(this.lbl_Source2);
            this.tabPLC.Controls.Add(this.lbl_Source1);
            this.tabPLC.Controls.Add(this.lbl_Boolean);
            this.tabPLC.Controls.Add(this.lbl_Logic2);
            this.tabPLC.Controls.Add(this.lbl_Logic1);
            this.tabPLC.Controls.Add(this.lbl_Num2);
            this.tabPLC.Controls.Add(this.lbl_Num1);
            this.tabPLC.Controls.Add(this.lbl_CM2);
            this.tabPLC.Controls.Add(this.lbl_CM1);
            this.tabPLC.Controls.Add(this.lbl_Type2);
            this.tabPLC.Controls.Add(this.lbl_Type1);
            this.tabPLC.Controls.Add(this.btn_Info8);
            this.tabPLC.Controls.Add(this.textSrc1Num8);
            this.tabPLC.Controls.Add(this.textSrc1CM8);
            this.tabPLC.Controls.Add(this.btn_Info7);
            this.tabPLC.Controls.Add(this.textSrc1Num7);
            this.tabPLC.Controls.Add(this.textSrc1CM7);
            this.tabPLC.Controls.Add(this.btn_Info6);
            this.tabPLC.Controls.Add(this.textSrc1Num6);
            this.tabPLC.Controls.Add(this.textSrc1CM6);
            this.tabPLC.Controls.Add(this.btn_Info5);
            this.tabPLC.Controls.Add(this.textSrc1Num5);
            this.tabPLC.Controls.Add(this.textSrc1CM5);
            this.tabPLC.Controls.Add(this.btn_Info4);
            this.tabPLC.Controls.Add(this.textSrc1Num4);
            this.tabPLC.Controls.Add(this.textSrc1CM4);
            this.tabPLC.Controls.Add(this.btn_Info3);
            this.tabPLC.Controls.Add(this.textSrc1Num3);
            this.tabPLC.Controls.Add(this.textSrc1CM3);
            this.tabPLC.Controls.Add(this.btn_Info2);
            this.tabPLC.Controls.Add(this.textSrc1Num2);
            this.tabPLC.Controls.Add(this.textSrc1CM2);
            this.tabPLC.Controls.Add(this.btn_Info1);
            this.tabPLC.Controls.Add(this.textSrc1Num1);
            this.tabPLC.Controls.Add(this.textSrc1CM1);
            this.tabPLC.Location = new System.Drawing.Point(4, 25);
            this.tabPLC.Name = "tabPLC";
            this.tabPLC.Size = new System.Drawing.Size(706, 347);
            this.tabPLC.Text = "    PLC    ";
            // 
            // btnBoolean8
            // 
            this.btnBoolean8.Location = new System.Drawing.Point(311, 259);
            this.btnBoolean8.Name = "btnBoolean8";
            this.btnBoolean8.Size = new System.Drawing.Size(54, 23);
            this.btnBoolean8.TabIndex = 195;
            this.btnBoolean8.Text = "Src1  Logic8";
            this.btnBoolean8.Click += new System.EventHandler(this.PLC_OnBooleanChangedClick);
            // 
            // btnBoolean7
            // 
            this.btnBoolean7.Location = new System.Drawing.Point(311, 230);
            this.btnBoolean7.Name = "btnBoolean7";
            this.btnBoolean7.Size = new System.Drawing.Size(54, 23);
            this.btnBoolean7.TabIndex = 194;
            this.btnBoolean7.Text = "Src1  Logic7";
            this.btnBoolean7.Click += new System.EventHandler(this.PLC_OnBooleanChangedClick);
            // 
            // btnBoolean6
            // 
            this.btnBoolean6.Location = new System.Drawing.Point(311, 201);
            this.btnBoolean6.Name = "btnBoolean6";
            this.btnBoolean6.Size = new System.Drawing.Size(54, 23);
            this.btnBoolean6.TabIndex = 193;
            this.btnBoolean6.Text = "Src1  Logic6";
            this.btnBoolean6.Click += new System.EventHandler(this.PLC_OnBooleanChangedClick);
            // 
            // btnBoolean5
            // 
            this.btnBoolean5.Location = new System.Drawing.Point(311, 172);
            this.btnBoolean5.Name = "btnBoolean5";
            this.btnBoolean5.Size = new System.Drawing.Size(54, 23);
            this.btnBoolean5.TabIndex = 192;
            this.btnBoolean5.Text = "Src1  Logic5";
            this.btnBoolean5.Click += new System.EventHandler(this.PLC_OnBooleanChangedClick);
            // 
            // btnBoolean4
            // 
            this.btnBoolean4.Location = new System.Drawing.Point(311, 143);
            this.btnBoolean4.Name = "btnBoolean4";
            this.btnBoolean4.Size = new System.Drawing.Size(54, 23);
            this.btnBoolean4.TabIndex = 191;
            this.btnBoolean4.Text = "Src1  Logic4";
            this.btnBoolean4.Click += new System.EventHandler(this.PLC_OnBooleanChangedClick);
            // 
            // btnBoolean3
            // 
            this.btnBoolean3.Location = new System.Drawing.Point(311, 115);
            this.btnBoolean3.Name = "btnBoolean3";
            this.btnBoolean3.Size = new System.Drawing.Size(54, 23);
            this.btnBoolean3.TabIndex = 190;
            this.btnBoolean3.Text = "Src1  Logic3";
            this.btnBoolean3.Click += new System.EventHandler(this.PLC_OnBooleanChangedClick);
            // 
            // btnBoolean2
            // 
            this.btnBoolean2.Location = new System.Drawing.Point(311, 85);
            this.btnBoolean2.Name = "btnBoolean2";
            this.btnBoolean2.Size = new System.Drawing.Size(54, 23);
            this.btnBoolean2.TabIndex = 189;
            this.btnBoolean2.Text = "Src1  Logic2";
            this.btnBoolean2.Click += new System.EventHandler(this.PLC_OnBooleanChangedClick);
            // 
            // btnBoolean1
            // 
            this.btnBoolean1.Location = new System.Drawing.Point(311, 56);
            this.btnBoolean1.Name = "btnBoolean1";
            this.btnBoolean1.Size = new System.Drawing.Size(54, 23);
            this.btnBoolean1.TabIndex = 188;
            this.btnBoolean1.Text = "Src1 Logic1";
            this.btnBoolean1.Click += new System.EventHandler(this.PLC_OnBooleanChangedClick);
            // 
            // btnSrc2Logic8
            // 
            this.btnSrc2Logic8.Location = new System.Drawing.Point(604, 259);
            this.btnSrc2Logic8.Name = "btnSrc2Logic8";
            this.btnSrc2Logic8.Size = new System.Drawing.Size(54, 23);
            this.btnSrc2Logic8.TabIndex = 168;
            this.btnSrc2Logic8.Text = "Src2  Logic8";
            this.btnSrc2Logic8.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc2Logic7
            // 
            this.btnSrc2Logic7.Location = new System.Drawing.Point(604, 230);
            this.btnSrc2Logic7.Name = "btnSrc2Logic7";
            this.btnSrc2Logic7.Size = new System.Drawing.Size(54, 23);
            this.btnSrc2Logic7.TabIndex = 167;
            this.btnSrc2Logic7.Text = "Src2  Logic7";
            this.btnSrc2Logic7.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc2Logic6
            // 
            this.btnSrc2Logic6.Location = new System.Drawing.Point(604, 201);
            this.btnSrc2Logic6.Name = "btnSrc2Logic6";
            this.btnSrc2Logic6.Size = new System.Drawing.Size(54, 23);
            this.btnSrc2Logic6.TabIndex = 166;
            this.btnSrc2Logic6.Text = "Src2  Logic6";
            this.btnSrc2Logic6.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc2Logic5
            // 
            this.btnSrc2Logic5.Location = new System.Drawing.Point(604, 172);
            this.btnSrc2Logic5.Name = "btnSrc2Logic5";
            this.btnSrc2Logic5.Size = new System.Drawing.Size(54, 23);
            this.btnSrc2Logic5.TabIndex = 165;
            this.btnSrc2Logic5.Text = "Src2  Logic5";
            this.btnSrc2Logic5.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc2Logic4
            // 
            this.btnSrc2Logic4.Location = new System.Drawing.Point(604, 143);
            this.btnSrc2Logic4.Name = "btnSrc2Logic4";
            this.btnSrc2Logic4.Size = new System.Drawing.Size(54, 23);
            this.btnSrc2Logic4.TabIndex = 164;
            this.btnSrc2Logic4.Text = "Src2  Logic4";
            this.btnSrc2Logic4.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc2Logic3
            // 
            this.btnSrc2Logic3.Location = new System.Drawing.Point(604, 115);
            this.btnSrc2Logic3.Name = "btnSrc2Logic3";
            this.btnSrc2Logic3.Size = new System.Drawing.Size(54, 23);
            this.btnSrc2Logic3.TabIndex = 163;
            this.btnSrc2Logic3.Text = "Src2  Logic3";
            this.btnSrc2Logic3.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc2Logic2
            // 
            this.btnSrc2Logic2.Location = new System.Drawing.Point(604, 85);
            this.btnSrc2Logic2.Name = "btnSrc2Logic2";
            this.btnSrc2Logic2.Size = new System.Drawing.Size(54, 23);
            this.btnSrc2Logic2.TabIndex = 162;
            this.btnSrc2Logic2.Text = "Src2  Logic2";
            this.btnSrc2Logic2.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc2Logic1
            // 
            this.btnSrc2Logic1.Location = new System.Drawing.Point(604, 56);
            this.btnSrc2Logic1.Name = "btnSrc2Logic1";
            this.btnSrc2Logic1.Size = new System.Drawing.Size(54, 23);
            this.btnSrc2Logic1.TabIndex = 161;
            this.btnSrc2Logic1.Text = "Src2 Logic1";
            this.btnSrc2Logic1.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc1Logic8
            // 
            this.btnSrc1Logic8.Location = new System.Drawing.Point(238, 259);
            this.btnSrc1Logic8.Name = "btnSrc1Logic8";
            this.btnSrc1Logic8.Size = new System.Drawing.Size(54, 23);
            this.btnSrc1Logic8.TabIndex = 141;
            this.btnSrc1Logic8.Text = "Src1  Logic8";
            this.btnSrc1Logic8.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc1Logic7
            // 
            this.btnSrc1Logic7.Location = new System.Drawing.Point(238, 230);
            this.btnSrc1Logic7.Name = "btnSrc1Logic7";
            this.btnSrc1Logic7.Size = new System.Drawing.Size(54, 23);
            this.btnSrc1Logic7.TabIndex = 140;
            this.btnSrc1Logic7.Text = "Src1  Logic7";
            this.btnSrc1Logic7.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc1Logic6
            // 
            this.btnSrc1Logic6.Location = new System.Drawing.Point(238, 201);
            this.btnSrc1Logic6.Name = "btnSrc1Logic6";
            this.btnSrc1Logic6.Size = new System.Drawing.Size(54, 23);
            this.btnSrc1Logic6.TabIndex = 139;
            this.btnSrc1Logic6.Text = "Src1  Logic6";
            this.btnSrc1Logic6.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc1Logic5
            // 
            this.btnSrc1Logic5.Location = new System.Drawing.Point(238, 172);
            this.btnSrc1Logic5.Name = "btnSrc1Logic5";
            this.btnSrc1Logic5.Size = new System.Drawing.Size(54, 23);
            this.btnSrc1Logic5.TabIndex = 138;
            this.btnSrc1Logic5.Text = "Src1  Logic5";
            this.btnSrc1Logic5.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc1Logic4
            // 
            this.btnSrc1Logic4.Location = new System.Drawing.Point(238, 143);
            this.btnSrc1Logic4.Name = "btnSrc1Logic4";
            this.btnSrc1Logic4.Size = new System.Drawing.Size(54, 23);
            this.btnSrc1Logic4.TabIndex = 137;
            this.btnSrc1Logic4.Text = "Src1  Logic4";
            this.btnSrc1Logic4.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc1Logic3
            // 
            this.btnSrc1Logic3.Location = new System.Drawing.Point(238, 115);
            this.btnSrc1Logic3.Name = "btnSrc1Logic3";
            this.btnSrc1Logic3.Size = new System.Drawing.Size(54, 23);
            this.btnSrc1Logic3.TabIndex = 136;
            this.btnSrc1Logic3.Text = "Src1  Logic3";
            this.btnSrc1Logic3.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc1Logic2
            // 
            this.btnSrc1Logic2.Location = new System.Drawing.Point(238, 85);
            this.btnSrc1Logic2.Name = "btnSrc1Logic2";
            this.btnSrc1Logic2.Size = new System.Drawing.Size(54, 23);
            this.btnSrc1Logic2.TabIndex = 135;
            this.btnSrc1Logic2.Text = "Src1  Logic2";
            this.btnSrc1Logic2.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc1Logic1
            // 
            this.btnSrc1Logic1.Location = new System.Drawing.Point(238, 56);
            this.btnSrc1Logic1.Name = "btnSrc1Logic1";
            this.btnSrc1Logic1.Size = new System.Drawing.Size(54, 23);
            this.btnSrc1Logic1.TabIndex = 134;
            this.btnSrc1Logic1.Text = "Src1 Logic1";
            this.btnSrc1Logic1.Click += new System.EventHandler(this.PLC_OnLogicChangedClick);
            // 
            // btnSrc2Type8
            // 
            this.btnSrc2Type8.Location = new System.Drawing.Point(384, 261);
            this.btnSrc2Type8.Name = "btnSrc2Type8";
            this.btnSrc2Type8.Size = new System.Drawing.Size(99, 20);
            this.btnSrc2Type8.TabIndex = 0;
            this.btnSrc2Type8.Text = "btnSrc2Type8";
            this.btnSrc2Type8.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc2Type7
            // 
            this.btnSrc2Type7.Location = new System.Drawing.Point(384, 232);
            this.btnSrc2Type7.Name = "btnSrc2Type7";
            this.btnSrc2Type7.Size = new System.Drawing.Size(99, 20);
            this.btnSrc2Type7.TabIndex = 1;
            this.btnSrc2Type7.Text = "btnSrc2Type7";
            this.btnSrc2Type7.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc2Type6
            // 
            this.btnSrc2Type6.Location = new System.Drawing.Point(384, 203);
            this.btnSrc2Type6.Name = "btnSrc2Type6";
            this.btnSrc2Type6.Size = new System.Drawing.Size(99, 20);
            this.btnSrc2Type6.TabIndex = 2;
            this.btnSrc2Type6.Text = "btnSrc2Type6";
            this.btnSrc2Type6.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc2Type5
            // 
            this.btnSrc2Type5.Location = new System.Drawing.Point(384, 174);
            this.btnSrc2Type5.Name = "btnSrc2Type5";
            this.btnSrc2Type5.Size = new System.Drawing.Size(99, 20);
            this.btnSrc2Type5.TabIndex = 3;
            this.btnSrc2Type5.Text = "btnSrc2Type5";
            this.btnSrc2Type5.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc2Type4
            // 
            this.btnSrc2Type4.Location = new System.Drawing.Point(384, 145);
            this.btnSrc2Type4.Name = "btnSrc2Type4";
            this.btnSrc2Type4.Size = new System.Drawing.Size(99, 20);
            this.btnSrc2Type4.TabIndex = 4;
            this.btnSrc2Type4.Text = "btnSrc2Type4";
            this.btnSrc2Type4.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc2Type3
            // 
            this.btnSrc2Type3.Location = new System.Drawing.Point(384, 117);
            this.btnSrc2Type3.Name = "btnSrc2Type3";
            this.btnSrc2Type3.Size = new System.Drawing.Size(99, 20);
            this.btnSrc2Type3.TabIndex = 5;
            this.btnSrc2Type3.Text = "btnSrc2Type3";
            this.btnSrc2Type3.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc2Type2
            // 
            this.btnSrc2Type2.Location = new System.Drawing.Point(384, 87);
            this.btnSrc2Type2.Name = "btnSrc2Type2";
            this.btnSrc2Type2.Size = new System.Drawing.Size(99, 20);
            this.btnSrc2Type2.TabIndex = 6;
            this.btnSrc2Type2.Text = "btnSrc2Type2";
            this.btnSrc2Type2.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc2Type1
            // 
            this.btnSrc2Type1.Location = new System.Drawing.Point(384, 58);
            this.btnSrc2Type1.Name = "btnSrc2Type1";
            this.btnSrc2Type1.Size = new System.Drawing.Size(99, 20);
            this.btnSrc2Type1.TabIndex = 7;
            this.btnSrc2Type1.Text = "btnSrc2Type1";
            this.btnSrc2Type1.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc1Type8
            // 
            this.btnSrc1Type8.Location = new System.Drawing.Point(19, 261);
            this.btnSrc1Type8.Name = "btnSrc1Type8";
            this.btnSrc1Type8.Size = new System.Drawing.Size(99, 20);
            this.btnSrc1Type8.TabIndex = 114;
            this.btnSrc1Type8.Text = "Src1 Type8";
            this.btnSrc1Type8.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc1Type7
            // 
            this.btnSrc1Type7.Location = new System.Drawing.Point(19, 232);
            this.btnSrc1Type7.Name = "btnSrc1Type7";
            this.btnSrc1Type7.Size = new System.Drawing.Size(99, 20);
            this.btnSrc1Type7.TabIndex = 113;
            this.btnSrc1Type7.Text = "Src1 Type7";
            this.btnSrc1Type7.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc1Type6
            // 
            this.btnSrc1Type6.Location = new System.Drawing.Point(19, 203);
            this.btnSrc1Type6.Name = "btnSrc1Type6";
            this.btnSrc1Type6.Size = new System.Drawing.Size(99, 20);
            this.btnSrc1Type6.TabIndex = 112;
            this.btnSrc1Type6.Text = "Src1 Type6";
            this.btnSrc1Type6.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc1Type5
            // 
            this.btnSrc1Type5.Location = new System.Drawing.Point(19, 174);
            this.btnSrc1Type5.Name = "btnSrc1Type5";
            this.btnSrc1Type5.Size = new System.Drawing.Size(99, 20);
            this.btnSrc1Type5.TabIndex = 111;
            this.btnSrc1Type5.Text = "Src1 Type5";
            this.btnSrc1Type5.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc1Type4
            // 
            this.btnSrc1Type4.Location = new System.Drawing.Point(19, 145);
            this.btnSrc1Type4.Name = "btnSrc1Type4";
            this.btnSrc1Type4.Size = new System.Drawing.Size(99, 20);
            this.btnSrc1Type4.TabIndex = 110;
            this.btnSrc1Type4.Text = "Src1 Type4";
            this.btnSrc1Type4.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc1Type3
            // 
            this.btnSrc1Type3.Location = new System.Drawing.Point(19, 117);
            this.btnSrc1Type3.Name = "btnSrc1Type3";
            this.btnSrc1Type3.Size = new System.Drawing.Size(99, 20);
            this.btnSrc1Type3.TabIndex = 109;
            this.btnSrc1Type3.Text = "Src1 Type3";
            this.btnSrc1Type3.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc1Type2
            // 
            this.btnSrc1Type2.Location = new System.Drawing.Point(19, 87);
            this.btnSrc1Type2.Name = "btnSrc1Type2";
            this.btnSrc1Type2.Size = new System.Drawing.Size(99, 20);
            this.btnSrc1Type2.TabIndex = 108;
            this.btnSrc1Type2.Text = "Src1 Type2";
            this.btnSrc1Type2.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // btnSrc1Type1
            // 
            this.btnSrc1Type1.Location = new System.Drawing.Point(19, 58);
            this.btnSrc1Type1.Name = "btnSrc1Type1";
            this.btnSrc1Type1.Size = new System.Drawing.Size(99, 20);
            this.btnSrc1Type1.TabIndex = 107;
            this.btnSrc1Type1.Text = "Src1 Type1";
            this.btnSrc1Type1.Click += new System.EventHandler(this.PLC_OnTypeChangeClick);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(2, 261);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(12, 20);
            this.label25.Text = "8";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(2, 232);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(12, 20);
            this.label24.Text = "7";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(2, 203);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(12, 20);
            this.label23.Text = "6";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(2, 174);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(12, 20);
            this.label22.Text = "5";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(2, 145);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(12, 20);
            this.label21.Text = "4";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(2, 117);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 20);
            this.label20.Text = "3";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(2, 87);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(12, 20);
            this.label19.Text = "2";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(2, 58);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(12, 20);
            this.label18.Text = "1";
            // 
            // textSrc2Num8
            // 
            this.textSrc2Num8.Location = new System.Drawing.Point(547, 259);
            this.textSrc2Num8.Name = "textSrc2Num8";
            this.textSrc2Num8.Size = new System.Drawing.Size(51, 23);
            this.textSrc2Num8.TabIndex = 95;
            this.textSrc2Num8.TabStop = false;
            this.textSrc2Num8.GotFocus += new System.EventHandler(this.PLC_GotFocus);
            // 
            // textSrc2CM8
            // 
            this.textSrc2CM8.Location = new System.Drawing.Point(490, 259);
            this.textSrc2CM8.Name = "textSrc2CM8";
            this.textSrc2CM8.Size = new System.Drawing.Size(51, 23);
            this.textSrc2CM8.TabIndex = 94;
            this.textSrc2CM8.TabStop = false;
            this.textSrc2CM8.GotFocus += new System.EventHandler(this.PLC_GotFocus);
            // 
            // textSrc2Num7
            // 
            this.textSrc2Num7.Location = new System.Drawing.Point(547, 230);
            this.textSrc2Num7.Name = "textSrc2Num7";
            this.textSrc2Num7.Size = new System.Drawing.Size(51, 23);
            this.textSrc2Num7.TabIndex = 93;
            this.textSrc2Num7.TabStop = false;
            this.textSrc2Num7.GotFocus += new System.EventHandler(this.PLC_GotFocus);
            // 
            // textSrc2CM7
            // 
            this.textSrc2CM7.Location = new System.Drawing.Point(490, 230);
            this.textSrc2CM7.Name = "textSrc2CM7";
            this.textSrc2CM7.Size = new System.Drawing.Size(51, 23);
            this.textSrc2CM7.TabIndex = 92;
            this.textSrc2CM7.TabStop = false;
            this.textSrc2CM7.GotFocus += new System.EventHandler(this.PLC_GotFocus);
            // 
            // textSrc2Num6
            // 
            this.textSrc2Num6.Location = new System.Drawing.Point(547, 201);
            this.textSrc2Num6.Name = "textSrc2Num6";
            this.textSrc2Num6.Size = new System.Drawing.Size(51, 23);
            this.textSrc2Num6.TabIndex = 91;
            this.textSrc2Num6.TabStop = false;
            this.textSrc2Num6.GotFocus += new System.EventHandler(this.PLC_GotFocus);
            // 
            // textSrc2CM6
            // 
            this.textSrc2CM6.Location = new System.Drawing.Point(490, 201);
            this.textSrc2CM6.Name = "textSrc2CM6";
            this.textSrc2CM6.Size = new System.Drawing.Size(51, 23);
            this.textSrc2CM6.TabIndex = 90;
            this.textSrc2CM6.TabStop = false;
        }
	}
}

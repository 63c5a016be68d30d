namespace GarsaRex
{
    partial class DeepConfig
    {
        #region Component Designer generated code

        private void InitializeComponentPart3()
        {
            // 
            // radioCh1516
            // 
            this.radioCh1516.Location = new System.Drawing.Point(3, 171);
            this.radioCh1516.Name = "radioCh1516";
            this.radioCh1516.Size = new System.Drawing.Size(60, 20);
            this.radioCh1516.TabIndex = 7;
            this.radioCh1516.TabStop = false;
            this.radioCh1516.Text = "15-16";
            this.radioCh1516.CheckedChanged += new System.EventHandler(this.AI_OnViewChansChanged);
            // 
            // radioCh1112
            // 
            this.radioCh1112.Location = new System.Drawing.Point(3, 123);
            this.radioCh1112.Name = "radioCh1112";
            this.radioCh1112.Size = new System.Drawing.Size(60, 20);
            this.radioCh1112.TabIndex = 6;
            this.radioCh1112.TabStop = false;
            this.radioCh1112.Text = "11-12";
            this.radioCh1112.CheckedChanged += new System.EventHandler(this.AI_OnViewChansChanged);
            // 
            // radioCh78
            // 
            this.radioCh78.Location = new System.Drawing.Point(3, 75);
            this.radioCh78.Name = "radioCh78";
            this.radioCh78.Size = new System.Drawing.Size(60, 20);
            this.radioCh78.TabIndex = 5;
            this.radioCh78.TabStop = false;
            this.radioCh78.Text = "7-8";
            this.radioCh78.CheckedChanged += new System.EventHandler(this.AI_OnViewChansChanged);
            // 
            // radioCh34
            // 
            this.radioCh34.Location = new System.Drawing.Point(3, 27);
            this.radioCh34.Name = "radioCh34";
            this.radioCh34.Size = new System.Drawing.Size(60, 20);
            this.radioCh34.TabIndex = 4;
            this.radioCh34.TabStop = false;
            this.radioCh34.Text = "3-4";
            this.radioCh34.CheckedChanged += new System.EventHandler(this.AI_OnViewChansChanged);
            // 
            // radioCh1314
            // 
            this.radioCh1314.Location = new System.Drawing.Point(3, 147);
            this.radioCh1314.Name = "radioCh1314";
            this.radioCh1314.Size = new System.Drawing.Size(60, 20);
            this.radioCh1314.TabIndex = 3;
            this.radioCh1314.TabStop = false;
            this.radioCh1314.Text = "13-14";
            this.radioCh1314.CheckedChanged += new System.EventHandler(this.AI_OnViewChansChanged);
            // 
            // radioCh910
            // 
            this.radioCh910.Location = new System.Drawing.Point(3, 99);
            this.radioCh910.Name = "radioCh910";
            this.radioCh910.Size = new System.Drawing.Size(60, 20);
            this.radioCh910.TabIndex = 2;
            this.radioCh910.TabStop = false;
            this.radioCh910.Text = "9-10";
            this.radioCh910.CheckedChanged += new System.EventHandler(this.AI_OnViewChansChanged);
            // 
            // radioCh56
            // 
            this.radioCh56.Location = new System.Drawing.Point(3, 51);
            this.radioCh56.Name = "radioCh56";
            this.radioCh56.Size = new System.Drawing.Size(60, 20);
            this.radioCh56.TabIndex = 1;
            this.radioCh56.TabStop = false;
            this.radioCh56.Text = "5-6";
            this.radioCh56.CheckedChanged += new System.EventHandler(this.AI_OnViewChansChanged);
            // 
            // radioCh12
            // 
            this.radioCh12.Checked = true;
            this.radioCh12.Location = new System.Drawing.Point(3, 3);
            this.radioCh12.Name = "radioCh12";
            this.radioCh12.Size = new System.Drawing.Size(60, 20);
            this.radioCh12.TabIndex = 0;
            this.radioCh12.Text = "1-2";
            this.radioCh12.CheckedChanged += new System.EventHandler(this.AI_OnViewChansChanged);
            // 
            // textCalSpan2
            // 
            this.textCalSpan2.Location = new System.Drawing.Point(399, 275);
            this.textCalSpan2.Name = "textCalSpan2";
            this.textCalSpan2.Size = new System.Drawing.Size(60, 23);
            this.textCalSpan2.TabIndex = 91;
            this.textCalSpan2.TabStop = false;
            this.textCalSpan2.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // textCalZero2
            // 
            this.textCalZero2.Location = new System.Drawing.Point(330, 275);
            this.textCalZero2.Name = "textCalZero2";
            this.textCalZero2.Size = new System.Drawing.Size(60, 23);
            this.textCalZero2.TabIndex = 90;
            this.textCalZero2.TabStop = false;
            this.textCalZero2.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // textSignalHigh2
            // 
            this.textSignalHigh2.Location = new System.Drawing.Point(399, 231);
            this.textSignalHigh2.Name = "textSignalHigh2";
            this.textSignalHigh2.Size = new System.Drawing.Size(60, 23);
            this.textSignalHigh2.TabIndex = 89;
            this.textSignalHigh2.TabStop = false;
            this.textSignalHigh2.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // textSignalLow2
            // 
            this.textSignalLow2.Location = new System.Drawing.Point(330, 231);
            this.textSignalLow2.Name = "textSignalLow2";
            this.textSignalLow2.Size = new System.Drawing.Size(60, 23);
            this.textSignalLow2.TabIndex = 88;
            this.textSignalLow2.TabStop = false;
            this.textSignalLow2.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // textPrgHigh2
            // 
            this.textPrgHigh2.Location = new System.Drawing.Point(399, 187);
            this.textPrgHigh2.Name = "textPrgHigh2";
            this.textPrgHigh2.Size = new System.Drawing.Size(60, 23);
            this.textPrgHigh2.TabIndex = 87;
            this.textPrgHigh2.TabStop = false;
            this.textPrgHigh2.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // textPrgLow2
            // 
            this.textPrgLow2.Location = new System.Drawing.Point(330, 187);
            this.textPrgLow2.Name = "textPrgLow2";
            this.textPrgLow2.Size = new System.Drawing.Size(60, 23);
            this.textPrgLow2.TabIndex = 86;
            this.textPrgLow2.TabStop = false;
            this.textPrgLow2.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // textUnits2
            // 
            this.textUnits2.Location = new System.Drawing.Point(468, 143);
            this.textUnits2.Name = "textUnits2";
            this.textUnits2.Size = new System.Drawing.Size(60, 23);
            this.textUnits2.TabIndex = 85;
            this.textUnits2.TabStop = false;
            this.textUnits2.GotFocus += new System.EventHandler(this.AI_OnUnitsSetFocus);
            // 
            // textCtrlBand2
            // 
            this.textCtrlBand2.Location = new System.Drawing.Point(468, 99);
            this.textCtrlBand2.Name = "textCtrlBand2";
            this.textCtrlBand2.Size = new System.Drawing.Size(60, 23);
            this.textCtrlBand2.TabIndex = 84;
            this.textCtrlBand2.TabStop = false;
            this.textCtrlBand2.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Controls.Add(this.radioMonCh);
            this.panel1.Controls.Add(this.radioCtrlCh);
            this.panel1.Location = new System.Drawing.Point(629, 63);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(74, 51);
            // 
            // radioMonCh
            // 
            this.radioMonCh.Location = new System.Drawing.Point(3, 29);
            this.radioMonCh.Name = "radioMonCh";
            this.radioMonCh.Size = new System.Drawing.Size(71, 20);
            this.radioMonCh.TabIndex = 1;
            this.radioMonCh.TabStop = false;
            this.radioMonCh.Text = "Mon Ch";
            this.radioMonCh.CheckedChanged += new System.EventHandler(this.AI_OnChCategoryChanged);
            // 
            // radioCtrlCh
            // 
            this.radioCtrlCh.Checked = true;
            this.radioCtrlCh.Location = new System.Drawing.Point(3, 3);
            this.radioCtrlCh.Name = "radioCtrlCh";
            this.radioCtrlCh.Size = new System.Drawing.Size(71, 20);
            this.radioCtrlCh.TabIndex = 0;
            this.radioCtrlCh.Text = "Ctrl Ch";
            this.radioCtrlCh.CheckedChanged += new System.EventHandler(this.AI_OnChCategoryChanged);
            // 
            // textCalSpan1
            // 
            this.textCalSpan1.Location = new System.Drawing.Point(92, 275);
            this.textCalSpan1.Name = "textCalSpan1";
            this.textCalSpan1.Size = new System.Drawing.Size(60, 23);
            this.textCalSpan1.TabIndex = 16;
            this.textCalSpan1.TabStop = false;
            this.textCalSpan1.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // textCalZero1
            // 
            this.textCalZero1.Location = new System.Drawing.Point(23, 275);
            this.textCalZero1.Name = "textCalZero1";
            this.textCalZero1.Size = new System.Drawing.Size(60, 23);
            this.textCalZero1.TabIndex = 15;
            this.textCalZero1.TabStop = false;
            this.textCalZero1.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // textSignalHigh1
            // 
            this.textSignalHigh1.Location = new System.Drawing.Point(92, 231);
            this.textSignalHigh1.Name = "textSignalHigh1";
            this.textSignalHigh1.Size = new System.Drawing.Size(60, 23);
            this.textSignalHigh1.TabIndex = 14;
            this.textSignalHigh1.TabStop = false;
            this.textSignalHigh1.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // textSignalLow1
            // 
            this.textSignalLow1.Location = new System.Drawing.Point(23, 231);
            this.textSignalLow1.Name = "textSignalLow1";
            this.textSignalLow1.Size = new System.Drawing.Size(60, 23);
            this.textSignalLow1.TabIndex = 13;
            this.textSignalLow1.TabStop = false;
            this.textSignalLow1.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // textPrgHigh1
            // 
            this.textPrgHigh1.Location = new System.Drawing.Point(92, 187);
            this.textPrgHigh1.Name = "textPrgHigh1";
            this.textPrgHigh1.Size = new System.Drawing.Size(60, 23);
            this.textPrgHigh1.TabIndex = 12;
            this.textPrgHigh1.TabStop = false;
            this.textPrgHigh1.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // textPrgLow1
            // 
            this.textPrgLow1.Location = new System.Drawing.Point(23, 187);
            this.textPrgLow1.Name = "textPrgLow1";
            this.textPrgLow1.Size = new System.Drawing.Size(60, 23);
            this.textPrgLow1.TabIndex = 11;
            this.textPrgLow1.TabStop = false;
            this.textPrgLow1.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // textUnits1
            // 
            this.textUnits1.Location = new System.Drawing.Point(161, 143);
            this.textUnits1.Name = "textUnits1";
            this.textUnits1.Size = new System.Drawing.Size(60, 23);
            this.textUnits1.TabIndex = 10;
            this.textUnits1.TabStop = false;
            this.textUnits1.GotFocus += new System.EventHandler(this.AI_OnUnitsSetFocus);
            // 
            // textCtrlBand1
            // 
            this.textCtrlBand1.Location = new System.Drawing.Point(161, 99);
            this.textCtrlBand1.Name = "textCtrlBand1";
            this.textCtrlBand1.Size = new System.Drawing.Size(60, 23);
            this.textCtrlBand1.TabIndex = 9;
            this.textCtrlBand1.TabStop = false;
            this.textCtrlBand1.GotFocus += new System.EventHandler(this.AI_OnSetFocus);
            // 
            // lblPV2
            // 
            this.lblPV2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblPV2.Location = new System.Drawing.Point(333, 16);
            this.lblPV2.Name = "lblPV2";
            this.lblPV2.Size = new System.Drawing.Size(264, 20);
            this.lblPV2.Text = "Process Variable 2";
            this.lblPV2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCalSpan2
            // 
            this.lblCalSpan2.Location = new System.Drawing.Point(399, 257);
            this.lblCalSpan2.Name = "lblCalSpan2";
            this.lblCalSpan2.Size = new System.Drawing.Size(68, 18);
            this.lblCalSpan2.Text = "Cal Span";
            // 
            // lblCalZero2
            // 
            this.lblCalZero2.Location = new System.Drawing.Point(330, 257);
            this.lblCalZero2.Name = "lblCalZero2";
            this.lblCalZero2.Size = new System.Drawing.Size(67, 18);
            this.lblCalZero2.Text = "Cal Zero";
            // 
            // lblSignalType2
            // 
            this.lblSignalType2.Location = new System.Drawing.Point(468, 213);
            this.lblSignalType2.Name = "lblSignalType2";
            this.lblSignalType2.Size = new System.Drawing.Size(83, 18);
            this.lblSignalType2.Text = "Signal Type";
            // 
            // lblSignalHigh2
            // 
            this.lblSignalHigh2.Location = new System.Drawing.Point(399, 213);
            this.lblSignalHigh2.Name = "lblSignalHigh2";
            this.lblSignalHigh2.Size = new System.Drawing.Size(68, 18);
            this.lblSignalHigh2.Text = "Sig. High";
            // 
            // lblSignalLow2
            // 
            this.lblSignalLow2.Location = new System.Drawing.Point(330, 213);
            this.lblSignalLow2.Name = "lblSignalLow2";
            this.lblSignalLow2.Size = new System.Drawing.Size(67, 18);
            this.lblSignalLow2.Text = "Sig. Low";
            // 
            // lblAvgFact2
            // 
            this.lblAvgFact2.Location = new System.Drawing.Point(468, 169);
            this.lblAvgFact2.Name = "lblAvgFact2";
            this.lblAvgFact2.Size = new System.Drawing.Size(68, 18);
            this.lblAvgFact2.Text = "Avg. Factor";
            // 
            // lblHighLimit2
            // 
            this.lblHighLimit2.Location = new System.Drawing.Point(399, 169);
            this.lblHighLimit2.Name = "lblHighLimit2";
            this.lblHighLimit2.Size = new System.Drawing.Size(68, 18);
            this.lblHighLimit2.Text = "High Limit";
            // 
            // lblLowLimit2
            // 
            this.lblLowLimit2.Location = new System.Drawing.Point(330, 169);
            this.lblLowLimit2.Name = "lblLowLimit2";
            this.lblLowLimit2.Size = new System.Drawing.Size(67, 18);
            this.lblLowLimit2.Text = "Low Limit";
            // 
            // lblResolution2
            // 
            this.lblResolution2.Location = new System.Drawing.Point(537, 125);
            this.lblResolution2.Name = "lblResolution2";
            this.lblResolution2.Size = new System.Drawing.Size(71, 18);
            this.lblResolution2.Text = "Resolution";
            // 
            // lblUnits2
            // 
            this.lblUnits2.Location = new System.Drawing.Point(468, 125);
            this.lblUnits2.Name = "lblUnits2";
            this.lblUnits2.Size = new System.Drawing.Size(68, 18);
            this.lblUnits2.Text = "Units";
            // 
            // lblRefPV2
            // 
            this.lblRefPV2.Location = new System.Drawing.Point(330, 125);
            this.lblRefPV2.Name = "lblRefPV2";
            this.lblRefPV2.Size = new System.Drawing.Size(100, 18);
            this.lblRefPV2.Text = "Reference PV";
            // 
            // lblPTCStatus2
            // 
            this.lblPTCStatus2.Location = new System.Drawing.Point(537, 81);
            this.lblPTCStatus2.Name = "lblPTCStatus2";
            this.lblPTCStatus2.Size = new System.Drawing.Size(71, 18);
            this.lblPTCStatus2.Text = "PTC Status";
            // 
            // lblCtrlBand2
            // 
            this.lblCtrlBand2.Location = new System.Drawing.Point(468, 81);
            this.lblCtrlBand2.Name = "lblCtrlBand2";
            this.lblCtrlBand2.Size = new System.Drawing.Size(68, 18);
            this.lblCtrlBand2.Text = "Ctrl Band";
            // 
            // lblSrcInput2
            // 
            this.lblSrcInput2.Location = new System.Drawing.Point(399, 81);
            this.lblSrcInput2.Name = "lblSrcInput2";
            this.lblSrcInput2.Size = new System.Drawing.Size(68, 18);
            this.lblSrcInput2.Text = "Src Input";
            // 
            // lblSrcCM2
            // 
            this.lblSrcCM2.Location = new System.Drawing.Point(330, 81);
            this.lblSrcCM2.Name = "lblSrcCM2";
            this.lblSrcCM2.Size = new System.Drawing.Size(60, 18);
            this.lblSrcCM2.Text = "Src CM";
            // 
            // lblCtrlMode2
            // 
            this.lblCtrlMode2.Location = new System.Drawing.Point(468, 37);
            this.lblCtrlMode2.Name = "lblCtrlMode2";
            this.lblCtrlMode2.Size = new System.Drawing.Size(100, 18);
            this.lblCtrlMode2.Text = "Control Mode";
            // 
            // lblType2
            // 
            this.lblType2.Location = new System.Drawing.Point(333, 37);
            this.lblType2.Name = "lblType2";
            this.lblType2.Size = new System.Drawing.Size(100, 18);
            this.lblType2.Text = "Type";
            // 
            // btnAIInfo2
            // 
            this.btnAIInfo2.Location = new System.Drawing.Point(468, 275);
            this.btnAIInfo2.Name = "btnAIInfo2";
            this.btnAIInfo2.Size = new System.Drawing.Size(72, 20);
            this.btnAIInfo2.TabIndex = 93;
            this.btnAIInfo2.Tag = "1";
            this.btnAIInfo2.Text = "Info";
            this.btnAIInfo2.Click += new System.EventHandler(this.AI_OnInfo);
            // 
            // lblPV1
            // 
            this.lblPV1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblPV1.Location = new System.Drawing.Point(26, 16);
            this.lblPV1.Name = "lblPV1";
            this.lblPV1.Size = new System.Drawing.Size(264, 20);
            this.lblPV1.Text = "Process Variable 1";
            this.lblPV1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCalSpan1
            // 
            this.lblCalSpan1.Location = new System.Drawing.Point(92, 257);
            this.lblCalSpan1.Name = "lblCalSpan1";
            this.lblCalSpan1.Size = new System.Drawing.Size(68, 18);
            this.lblCalSpan1.Text = "Cal Span";
            // 
            // lblCalZero1
            // 
            this.lblCalZero1.Location = new System.Drawing.Point(23, 257);
            this.lblCalZero1.Name = "lblCalZero1";
            this.lblCalZero1.Size = new System.Drawing.Size(67, 18);
            this.lblCalZero1.Text = "Cal Zero";
            // 
            // lblSignalType1
            // 
            this.lblSignalType1.Location = new System.Drawing.Point(161, 213);
            this.lblSignalType1.Name = "lblSignalType1";
            this.lblSignalType1.Size = new System.Drawing.Size(83, 18);
            this.lblSignalType1.Text = "Signal Type";
            // 
            // lblSignalHigh1
            // 
            this.lblSignalHigh1.Location = new System.Drawing.Point(92, 213);
            this.lblSignalHigh1.Name = "lblSignalHigh1";
            this.lblSignalHigh1.Size = new System.Drawing.Size(68, 18);
            this.lblSignalHigh1.Text = "Sig. High";
            // 
            // lblSignalLow1
            // 
            this.lblSignalLow1.Location = new System.Drawing.Point(23, 213);
            this.lblSignalLow1.Name = "lblSignalLow1";
            this.lblSignalLow1.Size = new System.Drawing.Size(67, 18);
            this.lblSignalLow1.Text = "Sig. Low";
            // 
            // lblAvgFact1
            // 
            this.lblAvgFact1.Location = new System.Drawing.Point(161, 169);
            this.lblAvgFact1.Name = "lblAvgFact1";
            this.lblAvgFact1.Size = new System.Drawing.Size(68, 18);
            this.lblAvgFact1.Text = "Avg. Factor";
            // 
            // lblHighLimit1
            // 
            this.lblHighLimit1.Location = new System.Drawing.Point(92, 169);
            this.lblHighLimit1.Name = "lblHighLimit1";
            this.lblHighLimit1.Size = new System.Drawing.Size(68, 18);
            this.lblHighLimit1.Text = "High Limit";
            // 
            // lblLowLimit1
            // 
            this.lblLowLimit1.Location = new System.Drawing.Point(23, 169);
            this.lblLowLimit1.Name = "lblLowLimit1";
            this.lblLowLimit1.Size = new System.Drawing.Size(67, 18);
            this.lblLowLimit1.Text = "Low Limit";
            // 
            // lblResolution1
            // 
            this.lblResolution1.Location = new System.Drawing.Point(230, 125);
            this.lblResolution1.Name = "lblResolution1";
            this.lblResolution1.Size = new System.Drawing.Size(71, 18);
            this.lblResolution1.Text = "Resolution";
            // 
            // lblUnits1
            // 
            this.lblUnits1.Location = new System.Drawing.Point(161, 125);
            this.lblUnits1.Name = "lblUnits1";
            this.lblUnits1.Size = new System.Drawing.Size(68, 18);
            this.lblUnits1.Text = "Units";
            // 
            // lblRefPV1
            // 
            this.lblRefPV1.Location = new System.Drawing.Point(23, 125);
            this.lblRefPV1.Name = "lblRefPV1";
            this.lblRefPV1.Size = new System.Drawing.Size(100, 18);
            this.lblRefPV1.Text = "Reference PV";
            // 
            // lblPTCStatus1
            // 
            this.lblPTCStatus1.Location = new System.Drawing.Point(230, 81);
            this.lblPTCStatus1.Name = "lblPTCStatus1";
            this.lblPTCStatus1.Size = new System.Drawing.Size(71, 18);
            this.lblPTCStatus1.Text = "PTC Status";
            // 
            // lblCtrlBand1
            // 
            this.lblCtrlBand1.Location = new System.Drawing.Point(161, 81);
            this.lblCtrlBand1.Name = "lblCtrlBand1";
            this.lblCtrlBand1.Size = new System.Drawing.Size(68, 18);
            this.lblCtrlBand1.Text = "Ctrl Band";
            // 
            // lblSrcInput1
            // 
            this.lblSrcInput1.Location = new System.Drawing.Point(92, 81);
            this.lblSrcInput1.Name = "lblSrcInput1";
            this.lblSrcInput1.Size = new System.Drawing.Size(68, 18);
            this.lblSrcInput1.Text = "Src Input";
            // 
            // lblSrcCM1
            // 
            this.lblSrcCM1.Location = new System.Drawing.Point(23, 81);
            this.lblSrcCM1.Name = "lblSrcCM1";
            this.lblSrcCM1.Size = new System.Drawing.Size(60, 18);
            this.lblSrcCM1.Text = "Src CM";
            // 
            // lblCtrlMode1
            // 
            this.lblCtrlMode1.Location = new System.Drawing.Point(161, 37);
            this.lblCtrlMode1.Name = "lblCtrlMode1";
            this.lblCtrlMode1.Size = new System.Drawing.Size(100, 18);
            this.lblCtrlMode1.Text = "Control Mode";
            // 
            // lblType1
            // 
            this.lblType1.Location = new System.Drawing.Point(26, 37);
            this.lblType1.Name = "lblType1";
            this.lblType1.Size = new System.Drawing.Size(100, 18);
            this.lblType1.Text = "Type";
            // 
            // btnAIInfo1
            // 
            this.btnAIInfo1.Location = new System.Drawing.Point(161, 275);
            this.btnAIInfo1.Name = "btnAIInfo1";
            this.btnAIInfo1.Size = new System.Drawing.Size(72, 20);
            this.btnAIInfo1.TabIndex = 18;
            this.btnAIInfo1.Tag = "0";
            this.btnAIInfo1.Text = "Info";
            this.btnAIInfo1.Click += new System.EventHandler(this.AI_OnInfo);
            // 
            // tabAO
            // 
            this.tabAO.Controls.Add(this.btnCh8);
            this.tabAO.Controls.Add(this.btnCh7);
            this.tabAO.Controls.Add(this.btnCh6);
            this.tabAO.Controls.Add(this.btnCh5);
            this.tabAO.Controls.Add(this.btnCh4);
            this.tabAO.Controls.Add(this.btnCh3);
            this.tabAO.Controls.Add(this.btnCh2);
            this.tabAO.Controls.Add(this.btnCh1);
            this.tabAO.Controls.Add(this.btnSignalType2);
            this.tabAO.Controls.Add(this.btnSignalType8);
            this.tabAO.Controls.Add(this.btnSignalType7);
            this.tabAO.Controls.Add(this.btnSignalType6);
            this.tabAO.Controls.Add(this.btnSignalType5);
            this.tabAO.Controls.Add(this.btnSignalType4);
            this.tabAO.Controls.Add(this.btnSignalType3);
            this.tabAO.Controls.Add(this.btnSignalType1);
            this.tabAO.Controls.Add(this.btnVariable2);
            this.tabAO.Controls.Add(this.btnVariable8);
            this.tabAO.Controls.Add(this.btnVariable7);
            this.tabAO.Controls.Add(this.btnVariable6);
            this.tabAO.Controls.Add(this.btnVariable5);
            this.tabAO.Controls.Add(this.btnVariable4);
            this.tabAO.Controls.Add(this.btnVariable3);
            this.tabAO.Controls.Add(this.btnVariable1);
            this.tabAO.Controls.Add(this.label15);
            this.tabAO.Controls.Add(this.btn_AOInfo8);
            this.tabAO.Controls.Add(this.textHighLimit8);
            this.tabAO.Controls.Add(this.textLowLimit8);
            this.tabAO.Controls.Add(this.textAvgFactor8);
            this.tabAO.Controls.Add(this.label16);
            this.tabAO.Controls.Add(this.btn_AOInfo7);
            this.tabAO.Controls.Add(this.textHighLimit7);
            this.tabAO.Controls.Add(this.textLowLimit7);
            this.tabAO.Controls.Add(this.textAvgFactor7);
            this.tabAO.Controls.Add(this.label17);
            this.tabAO.Controls.Add(this.btn_AOInfo6);
            this.tabAO.Controls.Add(this.textHighLimit6);
            this.tabAO.Controls.Add(this.textLowLimit6);
            this.tabAO.Controls.Add(this.textAvgFactor6);
            this.tabAO.Controls.Add(this.label14);
            this.tabAO.Controls.Add(this.btn_AOInfo5);
            this.tabAO.Controls.Add(this.textHighLimit5);
            this.tabAO.Controls.Add(this.textLowLimit5);
            this.tabAO.Controls.Add(this.textAvgFactor5);
            this.tabAO.Controls.Add(this.label13);
            this.tabAO.Controls.Add(this.btn_AOInfo4);
            this.tabAO.Controls.Add(this.textHighLimit4);
            this.tabAO.Controls.Add(this.textLowLimit4);
            this.tabAO.Controls.Add(this.textAvgFactor4);
            this.tabAO.Controls.Add(this.label12);
            this.tabAO.Controls.Add(this.btn_AOInfo3);
            this.tabAO.Controls.Add(this.textHighLimit3);
            this.tabAO.Controls.Add(this.textLowLimit3);
            this.tabAO.Controls.Add(this.textAvgFactor3);
            this.tabAO.Controls.Add(this.label11);
            this.tabAO.Controls.Add(this.btn_AOInfo2);
            this.tabAO.Controls.Add(this.textHighLimit2);
            this.tabAO.Controls.Add(this.textLowLimit2);
            this.tabAO.Controls.Add(this.textAvgFactor2);
            this.tabAO.Controls.Add(this.label4);
            this.tabAO.Controls.Add(this.btn_AOInfo1);
            this.tabAO.Controls.Add(this.label10);
            this.tabAO.Controls.Add(this.label9);
            this.tabAO.Controls.Add(this.label8);
            this.tabAO.Controls.Add(this.label7);
            this.tabAO.Controls.Add(this.label6);
            this.tabAO.Controls.Add(this.label5);
            this.tabAO.Controls.Add(this.textHighLimit1);
            this.tabAO.Controls.Add(this.textLowLimit1);
            this.tabAO.Controls.Add(this.textAvgFactor1);
            this.tabAO.Location = new System.Drawing.Point(4, 25);
            this.tabAO.Name = "tabAO";
            this.tabAO.Size = new System.Drawing.Size(706, 347);
            this.tabAO.Text = "Analog Out";
            // 
            // btnCh8
            // 
            this.btnCh8.Location = new System.Drawing.Point(58, 236);
            this.btnCh8.Name = "btnCh8";
            this.btnCh8.Size = new System.Drawing.Size(100, 23);
            this.btnCh8.TabIndex = 144;
            this.btnCh8.Text = "Channel 8";
            this.btnCh8.Click += new System.EventHandler(this.AO_OnChannelChangedClick);
            // 
            // btnCh7
            // 
            this.btnCh7.Location = new System.Drawing.Point(58, 207);
            this.btnCh7.Name = "btnCh7";
            this.btnCh7.Size = new System.Drawing.Size(100, 23);
            this.btnCh7.TabIndex = 143;
            this.btnCh7.Text = "Channel 7";
            this.btnCh7.Click += new System.EventHandler(this.AO_OnChannelChangedClick);
            // 
            // btnCh6
            // 
            this.btnCh6.Location = new System.Drawing.Point(58, 178);
            this.btnCh6.Name = "btnCh6";
            this.btnCh6.Size = new System.Drawing.Size(100, 23);
            this.btnCh6.TabIndex = 142;
            this.btnCh6.Text = "Channel 6";
            this.btnCh6.Click += new System.EventHandler(this.AO_OnChannelChangedClick);
            // 
            // btnCh5
            // 
            this.btnCh5.Location = new System.Drawing.Point(58, 149);
            this.btnCh5.Name = "btnCh5";
            this.btnCh5.Size = new System.Drawing.Size(100, 23);
            this.btnCh5.TabIndex = 141;
            this.btnCh5.Text = "Channel 5";
            this.btnCh5.Click += new System.EventHandler(this.AO_OnChannelChangedClick);
            // 
            // btnCh4
            // 
            this.btnCh4.Location = new System.Drawing.Point(58, 120);
            this.btnCh4.Name = "btnCh4";
            this.btnCh4.Size = new System.Drawing.Size(100, 23);
            this.btnCh4.TabIndex = 140;
            this.btnCh4.Text = "Channel 4";
            this.btnCh4.Click += new System.EventHandler(this.AO_OnChannelChangedClick);
            // 
            // btnCh3
            // 
            this.btnCh3.Location = new System.Drawing.Point(58, 93);
            this.btnCh3.Name = "btnCh3";
            this.btnCh3.Size = new System.Drawing.Size(100, 23);
            this.btnCh3.TabIndex = 139;
            this.btnCh3.Text = "Channel 3";
            this.btnCh3.Click += new System.EventHandler(this.AO_OnChannelChangedClick);
            // 
            // btnCh2
            // 
            this.btnCh2.Location = new System.Drawing.Point(58, 64);
            this.btnCh2.Name = "btnCh2";
            this.btnCh2.Size = new System.Drawing.Size(100, 23);
            this.btnCh2.TabIndex = 138;
            this.btnCh2.Text = "Channel 2";
            this.btnCh2.Click += new System.EventHandler(this.AO_OnChannelChangedClick);
            // 
            // btnCh1
            // 
            this.btnCh1.Location = new System.Drawing.Point(58, 35);
            this.btnCh1.Name = "btnCh1";
            this.btnCh1.Size = new System.Drawing.Size(100, 23);
            this.btnCh1.TabIndex = 137;
            this.btnCh1.Text = "Channel 1";
            this.btnCh1.Click += new System.EventHandler(this.AO_OnChannelChangedClick);
            // 
            // btnSignalType2
            // 
            this.btnSignalType2.Location = new System.Drawing.Point(265, 65);
            this.btnSignalType2.Name = "btnSignalType2";
            this.btnSignalType2.Size = new System.Drawing.Size(77, 23);
            this.btnSignalType2.TabIndex = 122;
            this.btnSignalType2.Text = "Signal  2";
            this.btnSignalType2.Click += new System.EventHandler(this.AO_OnSignalTypeChangeClick);
            // 
            // btnSignalType8
            // 
            this.btnSignalType8.Location = new System.Drawing.Point(265, 239);
            this.btnSignalType8.Name = "btnSignalType8";
            this.btnSignalType8.Size = new System.Drawing.Size(77, 23);
            this.btnSignalType8.TabIndex = 121;
            this.btnSignalType8.Text = "Signal  8";
            this.btnSignalType8.Click += new System.EventHandler(this.AO_OnSignalTypeChangeClick);
            // 
            // btnSignalType7
            // 
            this.btnSignalType7.Location = new System.Drawing.Point(265, 210);
            this.btnSignalType7.Name = "btnSignalType7";
            this.btnSignalType7.Size = new System.Drawing.Size(77, 23);
            this.btnSignalType7.TabIndex = 120;
            this.btnSignalType7.Text = "Signal  7";
            this.btnSignalType7.Click += new System.EventHandler(this.AO_OnSignalTypeChangeClick);
            // 
            // btnSignalType6
            // 
            this.btnSignalType6.Location = new System.Drawing.Point(265, 181);
            this.btnSignalType6.Name = "btnSignalType6";
            this.btnSignalType6.Size = new System.Drawing.Size(77, 23);
            this.btnSignalType6.TabIndex = 119;
            this.btnSignalType6.Text = "Signal  6";
            this.btnSignalType6.Click += new System.EventHandler(this.AO_OnSignalTypeChangeClick);
            // 
            // btnSignalType5
            // 
            this.btnSignalType5.Location = new System.Drawing.Point(265, 152);
            this.btnSignalType5.Name = "btnSignalType5";
            this.btnSignalType5.Size = new System.Drawing.Size(77, 23);
            this.btnSignalType5.TabIndex = 118;
            this.btnSignalType5.Text = "Signal  5";
            this.btnSignalType5.Click += new System.EventHandler(this.AO_OnSignalTypeChangeClick);
            // 
            // btnSignalType4
            // 
            this.btnSignalType4.Location = new System.Drawing.Point(265, 123);
            this.btnSignalType4.Name = "btnSignalType4";
            this.btnSignalType4.Size = new System.Drawing.Size(77, 23);
            this.btnSignalType4.TabIndex = 117;
            this.btnSignalType4.Text = "Signal  4";
            this.btnSignalType4.Click += new System.EventHandler(this.AO_OnSignalTypeChangeClick);
            // 
            // btnSignalType3
            // 
            this.btnSignalType3.Location = new System.Drawing.Point(265, 94);
            this.btnSignalType3.Name = "btnSignalType3";
            this.btnSignalType3.Size = new System.Drawing.Size(77, 23);
            this.btnSignalType3.TabIndex = 116;
            this.btnSignalType3.Text = "Signal  3";
            this.btnSignalType3.Click += new System.EventHandler(this.AO_OnSignalTypeChangeClick);
            // 
            // btnSignalType1
            // 
            this.btnSignalType1.Location = new System.Drawing.Point(265, 35);
            this.btnSignalType1.Name = "btnSignalType1";
            this.btnSignalType1.Size = new System.Drawing.Size(77, 23);
            this.btnSignalType1.TabIndex = 115;
            this.btnSignalType1.Text = "Signal 1";
            this.btnSignalType1.Click += new System.EventHandler(this.AO_OnSignalTypeChangeClick);
            // 
            // btnVariable2
            // 
            this.btnVariable2.Location = new System.Drawing.Point(169, 65);
            this.btnVariable2.Name = "btnVariable2";
            this.btnVariable2.Size = new System.Drawing.Size(77, 23);
            this.btnVariable2.TabIndex = 100;
            this.btnVariable2.Text = "Variable 2";
            this.btnVariable2.Click += new System.EventHandler(this.AO_OnVariableChangeClick);
            // 
            // btnVariable8
            // 
            this.btnVariable8.Location = new System.Drawing.Point(169, 239);
            this.btnVariable8.Name = "btnVariable8";
            this.btnVariable8.Size = new System.Drawing.Size(77, 23);
            this.btnVariable8.TabIndex = 99;
            this.btnVariable8.Text = "Variable 8";
            this.btnVariable8.Click += new System.EventHandler(this.AO_OnVariableChangeClick);
            // 
            // btnVariable7
            // 
            this.btnVariable7.Location = new System.Drawing.Point(169, 210);
            this.btnVariable7.Name = "btnVariable7";
            this.btnVariable7.Size = new System.Drawing.Size(77, 23);
            this.btnVariable7.TabIndex = 98;
            this.btnVariable7.Text = "Variable 7";
            this.btnVariable7.Click += new System.EventHandler(this.AO_OnVariableChangeClick);
            // 
            // btnVariable6
            // 
            this.btnVariable6.Location = new System.Drawing.Point(169, 181);
            this.btnVariable6.Name = "btnVariable6";
            this.btnVariable6.Size = new System.Drawing.Size(77, 23);
            this.btnVariable6.TabIndex = 97;
            this.btnVariable6.Text = "Variable 6";
            this.btnVariable6.Click += new System.EventHandler(this.AO_OnVariableChangeClick);
            // 
            // btnVariable5
            // 
            this.btnVariable5.Location = new System.Drawing.Point(169, 152);
            this.btnVariable5.Name = "btnVariable5";
            this.btnVariable5.Size = new System.Drawing.Size(77, 23);
            this.btnVariable5.TabIndex = 96;
            this.btnVariable5.Text = "Variable 5";
            this.btnVariable5.Click += new System.EventHandler(this.AO_OnVariableChangeClick);
            // 
            // btnVariable4
            // 
            this.btnVariable4.Location = new System.Drawing.Point(169, 123);
            this.btnVariable4.Name = "btnVariable4";
            this.btnVariable4.Size = new System.Drawing.Size(77, 23);
            this.btnVariable4.TabIndex = 95;
            this.btnVariable4.Text = "Variable 4";
            this.btnVariable4.Click += new System.EventHandler(this.AO_OnVariableChangeClick);
            // 
            // btnVariable3
            // 
            this.btnVariable3.Location = new System.Drawing.Point(169, 94);
            this.btnVariable3.Name = "btnVariable3";
            this.btnVariable3.Size = new System.Drawing.Size(77, 23);
            this.btnVariable3.TabIndex = 94;
            this.btnVariable3.Text = "Variable 3";
            this.btnVariable3.Click += new System.EventHandler(this.AO_OnVariableChangeClick);
            // 
            // btnVariable1
            // 
            this.btnVariable1.Location = new System.Drawing.Point(169, 35);
            this.btnVariable1.Name = "btnVariable1";
            this.btnVariable1.Size = new System.Drawing.Size(77, 23);
            this.btnVariable1.TabIndex = 93;
            this.btnVariable1.Text = "Variable 1";
            this.btnVariable1.Click += new System.EventHandler(this.AO_OnVariableChangeClick);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 239);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(46, 20);
            this.label15.Text = "CM3:2";
            // 
            // btn_AOInfo8
            // 
            this.btn_AOInfo8.Location = new System.Drawing.Point(624, 238);
            this.btn_AOInfo8.Name = "btn_AOInfo8";
            this.btn_AOInfo8.Size = new System.Drawing.Size(47, 23);
            this.btn_AOInfo8.TabIndex = 79;
            this.btn_AOInfo8.Tag = "7";
            this.btn_AOInfo8.Text = "Info";
            this.btn_AOInfo8.Click += new System.EventHandler(this.AO_OnInfoClick);
            // 
            // textHighLimit8
            // 
            this.textHighLimit8.Location = new System.Drawing.Point(534, 238);
            this.textHighLimit8.Name = "textHighLimit8";
            this.textHighLimit8.Size = new System.Drawing.Size(79, 23);
            this.textHighLimit8.TabIndex = 78;
            this.textHighLimit8.TabStop = false;
            this.textHighLimit8.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textLowLimit8
            // 
            this.textLowLimit8.Location = new System.Drawing.Point(444, 238);
            this.textLowLimit8.Name = "textLowLimit8";
            this.textLowLimit8.Size = new System.Drawing.Size(79, 23);
            this.textLowLimit8.TabIndex = 77;
            this.textLowLimit8.TabStop = false;
            this.textLowLimit8.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textAvgFactor8
            // 
            this.textAvgFactor8.Location = new System.Drawing.Point(354, 238);
            this.textAvgFactor8.Name = "textAvgFactor8";
            this.textAvgFactor8.Size = new System.Drawing.Size(79, 23);
            this.textAvgFactor8.TabIndex = 76;
            this.textAvgFactor8.TabStop = false;
            this.textAvgFactor8.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 210);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(46, 20);
            this.label16.Text = "CM3:1";
            // 
            // btn_AOInfo7
            // 
            this.btn_AOInfo7.Location = new System.Drawing.Point(624, 209);
            this.btn_AOInfo7.Name = "btn_AOInfo7";
            this.btn_AOInfo7.Size = new System.Drawing.Size(47, 23);
            this.btn_AOInfo7.TabIndex = 72;
            this.btn_AOInfo7.Tag = "6";
            this.btn_AOInfo7.Text = "Info";
            this.btn_AOInfo7.Click += new System.EventHandler(this.AO_OnInfoClick);
            // 
            // textHighLimit7
            // 
            this.textHighLimit7.Location = new System.Drawing.Point(534, 209);
            this.textHighLimit7.Name = "textHighLimit7";
            this.textHighLimit7.Size = new System.Drawing.Size(79, 23);
            this.textHighLimit7.TabIndex = 71;
            this.textHighLimit7.TabStop = false;
            this.textHighLimit7.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textLowLimit7
            // 
            this.textLowLimit7.Location = new System.Drawing.Point(444, 209);
            this.textLowLimit7.Name = "textLowLimit7";
            this.textLowLimit7.Size = new System.Drawing.Size(79, 23);
            this.textLowLimit7.TabIndex = 70;
            this.textLowLimit7.TabStop = false;
            this.textLowLimit7.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textAvgFactor7
            // 
            this.textAvgFactor7.Location = new System.Drawing.Point(354, 209);
            this.textAvgFactor7.Name = "textAvgFactor7";
            this.textAvgFactor7.Size = new System.Drawing.Size(79, 23);
            this.textAvgFactor7.TabIndex = 69;
            this.textAvgFactor7.TabStop = false;
            this.textAvgFactor7.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 181);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(46, 20);
            this.label17.Text = "CM2:2";
            // 
            // btn_AOInfo6
            // 
            this.btn_AOInfo6.Location = new System.Drawing.Point(624, 180);
            this.btn_AOInfo6.Name = "btn_AOInfo6";
            this.btn_AOInfo6.Size = new System.Drawing.Size(47, 23);
            this.btn_AOInfo6.TabIndex = 65;
            this.btn_AOInfo6.Tag = "5";
            this.btn_AOInfo6.Text = "Info";
            this.btn_AOInfo6.Click += new System.EventHandler(this.AO_OnInfoClick);
            // 
            // textHighLimit6
            // 
            this.textHighLimit6.Location = new System.Drawing.Point(534, 180);
            this.textHighLimit6.Name = "textHighLimit6";
            this.textHighLimit6.Size = new System.Drawing.Size(79, 23);
            this.textHighLimit6.TabIndex = 64;
            this.textHighLimit6.TabStop = false;
            this.textHighLimit6.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textLowLimit6
            // 
            this.textLowLimit6.Location = new System.Drawing.Point(444, 180);
            this.textLowLimit6.Name = "textLowLimit6";
            this.textLowLimit6.Size = new System.Drawing.Size(79, 23);
            this.textLowLimit6.TabIndex = 63;
            this.textLowLimit6.TabStop = false;
            this.textLowLimit6.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textAvgFactor6
            // 
            this.textAvgFactor6.Location = new System.Drawing.Point(354, 180);
            this.textAvgFactor6.Name = "textAvgFactor6";
            this.textAvgFactor6.Size = new System.Drawing.Size(79, 23);
            this.textAvgFactor6.TabIndex = 62;
            this.textAvgFactor6.TabStop = false;
            this.textAvgFactor6.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 152);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 20);
            this.label14.Text = "CM2:1";
            // 
            // btn_AOInfo5
            // 
            this.btn_AOInfo5.Location = new System.Drawing.Point(624, 151);
            this.btn_AOInfo5.Name = "btn_AOInfo5";
            this.btn_AOInfo5.Size = new System.Drawing.Size(47, 23);
            this.btn_AOInfo5.TabIndex = 54;
            this.btn_AOInfo5.Tag = "4";
            this.btn_AOInfo5.Text = "Info";
            this.btn_AOInfo5.Click += new System.EventHandler(this.AO_OnInfoClick);
            // 
            // textHighLimit5
            // 
            this.textHighLimit5.Location = new System.Drawing.Point(534, 151);
            this.textHighLimit5.Name = "textHighLimit5";
            this.textHighLimit5.Size = new System.Drawing.Size(79, 23);
            this.textHighLimit5.TabIndex = 53;
            this.textHighLimit5.TabStop = false;
            this.textHighLimit5.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textLowLimit5
            // 
            this.textLowLimit5.Location = new System.Drawing.Point(444, 151);
            this.textLowLimit5.Name = "textLowLimit5";
            this.textLowLimit5.Size = new System.Drawing.Size(79, 23);
            this.textLowLimit5.TabIndex = 52;
            this.textLowLimit5.TabStop = false;
            this.textLowLimit5.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textAvgFactor5
            // 
            this.textAvgFactor5.Location = new System.Drawing.Point(354, 151);
            this.textAvgFactor5.Name = "textAvgFactor5";
            this.textAvgFactor5.Size = new System.Drawing.Size(79, 23);
            this.textAvgFactor5.TabIndex = 51;
            this.textAvgFactor5.TabStop = false;
            this.textAvgFactor5.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 123);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(46, 20);
            this.label13.Text = "CM1:2";
            // 
            // btn_AOInfo4
            // 
            this.btn_AOInfo4.Location = new System.Drawing.Point(624, 122);
            this.btn_AOInfo4.Name = "btn_AOInfo4";
            this.btn_AOInfo4.Size = new System.Drawing.Size(47, 23);
            this.btn_AOInfo4.TabIndex = 45;
            this.btn_AOInfo4.Tag = "3";
            this.btn_AOInfo4.Text = "Info";
            this.btn_AOInfo4.Click += new System.EventHandler(this.AO_OnInfoClick);
            // 
            // textHighLimit4
            // 
            this.textHighLimit4.Location = new System.Drawing.Point(534, 122);
            this.textHighLimit4.Name = "textHighLimit4";
            this.textHighLimit4.Size = new System.Drawing.Size(79, 23);
            this.textHighLimit4.TabIndex = 44;
            this.textHighLimit4.TabStop = false;
            this.textHighLimit4.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textLowLimit4
            // 
            this.textLowLimit4.Location = new System.Drawing.Point(444, 122);
            this.textLowLimit4.Name = "textLowLimit4";
            this.textLowLimit4.Size = new System.Drawing.Size(79, 23);
            this.textLowLimit4.TabIndex = 43;
            this.textLowLimit4.TabStop = false;
            this.textLowLimit4.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textAvgFactor4
            // 
            this.textAvgFactor4.Location = new System.Drawing.Point(354, 122);
            this.textAvgFactor4.Name = "textAvgFactor4";
            this.textAvgFactor4.Size = new System.Drawing.Size(79, 23);
            this.textAvgFactor4.TabIndex = 42;
            this.textAvgFactor4.TabStop = false;
            this.textAvgFactor4.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 94);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 20);
            this.label12.Text = "CM1:1";
            // 
            // btn_AOInfo3
            // 
            this.btn_AOInfo3.Location = new System.Drawing.Point(624, 93);
            this.btn_AOInfo3.Name = "btn_AOInfo3";
            this.btn_AOInfo3.Size = new System.Drawing.Size(47, 23);
            this.btn_AOInfo3.TabIndex = 36;
            this.btn_AOInfo3.Tag = "2";
            this.btn_AOInfo3.Text = "Info";
            this.btn_AOInfo3.Click += new System.EventHandler(this.AO_OnInfoClick);
            // 
            // textHighLimit3
            // 
            this.textHighLimit3.Location = new System.Drawing.Point(534, 93);
            this.textHighLimit3.Name = "textHighLimit3";
            this.textHighLimit3.Size = new System.Drawing.Size(79, 23);
            this.textHighLimit3.TabIndex = 35;
            this.textHighLimit3.TabStop = false;
            this.textHighLimit3.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textLowLimit3
            // 
            this.textLowLimit3.Location = new System.Drawing.Point(444, 93);
            this.textLowLimit3.Name = "textLowLimit3";
            this.textLowLimit3.Size = new System.Drawing.Size(79, 23);
            this.textLowLimit3.TabIndex = 34;
            this.textLowLimit3.TabStop = false;
            this.textLowLimit3.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textAvgFactor3
            // 
            this.textAvgFactor3.Location = new System.Drawing.Point(354, 93);
            this.textAvgFactor3.Name = "textAvgFactor3";
            this.textAvgFactor3.Size = new System.Drawing.Size(79, 23);
            this.textAvgFactor3.TabIndex = 33;
            this.textAvgFactor3.TabStop = false;
            this.textAvgFactor3.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 65);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 20);
            this.label11.Text = "CM0:2";
            // 
            // btn_AOInfo2
            // 
            this.btn_AOInfo2.Location = new System.Drawing.Point(624, 64);
            this.btn_AOInfo2.Name = "btn_AOInfo2";
            this.btn_AOInfo2.Size = new System.Drawing.Size(47, 23);
            this.btn_AOInfo2.TabIndex = 27;
            this.btn_AOInfo2.Tag = "1";
            this.btn_AOInfo2.Text = "Info";
            this.btn_AOInfo2.Click += new System.EventHandler(this.AO_OnInfoClick);
            // 
            // textHighLimit2
            // 
            this.textHighLimit2.Location = new System.Drawing.Point(534, 64);
            this.textHighLimit2.Name = "textHighLimit2";
            this.textHighLimit2.Size = new System.Drawing.Size(79, 23);
            this.textHighLimit2.TabIndex = 26;
            this.textHighLimit2.TabStop = false;
            this.textHighLimit2.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textLowLimit2
            // 
            this.textLowLimit2.Location = new System.Drawing.Point(444, 64);
            this.textLowLimit2.Name = "textLowLimit2";
            this.textLowLimit2.Size = new System.Drawing.Size(79, 23);
            this.textLowLimit2.TabIndex = 25;
            this.textLowLimit2.TabStop = false;
            this.textLowLimit2.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textAvgFactor2
            // 
            this.textAvgFactor2.Location = new System.Drawing.Point(354, 64);
            this.textAvgFactor2.Name = "textAvgFactor2";
            this.textAvgFactor2.Size = new System.Drawing.Size(79, 23);
            this.textAvgFactor2.TabIndex = 24;
            this.textAvgFactor2.TabStop = false;
            this.textAvgFactor2.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 20);
            this.label4.Text = "CM0:1";
            // 
            // btn_AOInfo1
            // 
            this.btn_AOInfo1.Location = new System.Drawing.Point(624, 35);
            this.btn_AOInfo1.Name = "btn_AOInfo1";
            this.btn_AOInfo1.Size = new System.Drawing.Size(47, 23);
            this.btn_AOInfo1.TabIndex = 18;
            this.btn_AOInfo1.Tag = "0";
            this.btn_AOInfo1.Text = "Info";
            this.btn_AOInfo1.Click += new System.EventHandler(this.AO_OnInfoClick);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(534, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 20);
            this.label10.Text = "High Limit";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(444, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 20);
            this.label9.Text = "Low Limit";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(354, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 20);
            this.label8.Text = "Avg. Factor";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(257, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 20);
            this.label7.Text = "Signal Type";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(169, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 20);
            this.label6.Text = "Variable";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(58, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.Text = "Channel";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textHighLimit1
            // 
            this.textHighLimit1.Location = new System.Drawing.Point(534, 35);
            this.textHighLimit1.Name = "textHighLimit1";
            this.textHighLimit1.Size = new System.Drawing.Size(79, 23);
            this.textHighLimit1.TabIndex = 6;
            this.textHighLimit1.TabStop = false;
            this.textHighLimit1.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textLowLimit1
            // 
            this.textLowLimit1.Location = new System.Drawing.Point(444, 35);
            this.textLowLimit1.Name = "textLowLimit1";
            this.textLowLimit1.Size = new System.Drawing.Size(79, 23);
            this.textLowLimit1.TabIndex = 5;
            this.textLowLimit1.TabStop = false;
            this.textLowLimit1.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // textAvgFactor1
            // 
            this.textAvgFactor1.Location = new System.Drawing.Point(354, 35);
            this.textAvgFactor1.Name = "textAvgFactor1";
            this.textAvgFactor1.Size = new System.Drawing.Size(79, 23);
            this.textAvgFactor1.TabIndex = 4;
            this.textAvgFactor1.TabStop = false;
            this.textAvgFactor1.GotFocus += new System.EventHandler(this.AO_GotFocus);
            // 
            // tabDI
            // 
            this.tabDI.Controls.Add(this.di_btnInfo8b);
            this.tabDI.Controls.Add(this.di_btnInfo7b);
            this.tabDI.Controls.Add(this.di_btnInfo6b);
            this.tabDI.Controls.Add(this.di_btnInfo5b);
            this.tabDI.Controls.Add(this.di_btnInfo4b);
            this.tabDI.Controls.Add(this.di_btnInfo3b);
            this.tabDI.Controls.Add(this.di_btnInfo2b);
            this.tabDI.Controls.Add(this.di_btnInfo1b);
            this.tabDI.Controls.Add(this.di_btnInfo8a);
            this.tabDI.Controls.Add(this.di_btnInfo7a);
            this.tabDI.Controls.Add(this.di_btnInfo6a);
            this.tabDI.Controls.Add(this.di_btnInfo5a);
            this.tabDI.Controls.Add(this.di_btnInfo4a);
            this.tabDI.Controls.Add(this.di_btnInfo3a);
            this.tabDI.Controls.Add(this.di_btnInfo2a);
            this.tabDI.Controls.Add(this.di_btnInfo1a);
            this.tabDI.Controls.Add(this.di_btnSource2Logic4);
            this.tabDI.Controls.Add(this.di_btnSource2Logic8);
            this.tabDI.Controls.Add(this.di_btnSource2Logic7);
            this.tabDI.Controls.Add(this.di_btnSource2Logic6);
            this.tabDI.Controls.Add(this.di_btnSource2Logic5);
            this.tabDI.Controls.Add(this.di_btnSource2Logic3);
            this.tabDI.Controls.Add(this.di_btnSource2Logic2);
            this.tabDI.Controls.Add(this.di_btnSource2Logic1);
            this.tabDI.Controls.Add(this.di_btnSource1Logic8);
            this.tabDI.Controls.Add(this.di_btnSource1Logic7);
            this.tabDI.Controls.Add(this.di_btnSource1Logic6);
            this.tabDI.Controls.Add(this.di_btnSource1Logic5);
            this.tabDI.Controls.Add(this.di_btnSource1Logic4);
            this.tabDI.Controls.Add(this.di_btnSource1Logic3);
            this.tabDI.Controls.Add(this.di_btnSource1Logic2);
            this.tabDI.Controls.Add(this.di_btnSource1Logic1);
            this.tabDI.Controls.Add(this.di_btnSource2Type8);
            this.tabDI.Controls.Add(this.di_btnSource2Type7);
            this.tabDI.Controls.Add(this.di_btnSource2Type6);
            this.tabDI.Controls.Add(this.di_btnSource2Type5);
            this.tabDI.Controls.Add(this.di_btnSource2Type4);
            this.tabDI.Controls.Add(this.di_btnSource2Type3);
            this.tabDI.Controls.Add(this.di_btnSource2Type2);
            this.tabDI.Controls.Add(this.di_btnSource2Type1);
            this.tabDI.Controls.Add(this.di_btnSource1Type8);
            this.tabDI.Controls.Add(this.di_btnSource1Type7);
            this.tabDI.Controls.Add(this.di_btnSource1Type6);
            this.tabDI.Controls.Add(this.di_btnSource1Type5);
            this.tabDI.Controls.Add(this.di_btnSource1Type4);
            this.tabDI.Controls.Add(this.di_btnSource1Type3);
            this.tabDI.Controls.Add(this.di_btnSource1Type2);
            this.tabDI.Controls.Add(this.di_btnSource1Type1);
            this.tabDI.Controls.Add(this.di_lblInput8b);
            this.tabDI.Controls.Add(this.di_lblInput8a);
            this.tabDI.Controls.Add(this.di_lblInput7b);
            this.tabDI.Controls.Add(this.di_lblInput7a);
            this.tabDI.Controls.Add(this.di_lblInput6b);
            this.tabDI.Controls.Add(this.di_lblInput5b);
            this.tabDI.Controls.Add(this.di_lblInput4b);
            this.tabDI.Controls.Add(this.di_lblInput3b);
            this.tabDI.Controls.Add(this.di_lblInput2b);
            this.tabDI.Controls.Add(this.di_lblInput1b);
            this.tabDI.Controls.Add(this.di_lblInput6a);
            this.tabDI.Controls.Add(this.di_lblInput5a);
            this.tabDI.Controls.Add(this.di_lblInput4a);
            this.tabDI.Controls.Add(this.di_lblInput3a);
            this.tabDI.Controls.Add(this.di_lblInput2a);
            this.tabDI.Controls.Add(this.di_lblInput1a);
            this.tabDI.Controls.Add(this.di_lblLogic2);
            this.tabDI.Controls.Add(this.di_lblType2);
            this.tabDI.Controls.Add(this.di_lblLogic1);
            this.tabDI.Controls.Add(this.di_lblType1);
            this.tabDI.Controls.Add(this.panel3);
            this.tabDI.Controls.Add(this.di_lblTitle2);
            this.tabDI.Controls.Add(this.di_lblTitle1);
            this.tabDI.Location = new System.Drawing.Point(4, 25);
            this.tabDI.Name = "tabDI";
            this.tabDI.Size = new System.Drawing.Size(706, 347);
            this.tabDI.Text = "Digital In";
            // 
            // di_btnInfo8b
            // 
            this.di_btnInfo8b.Location = new System.Drawing.Point(594, 272);
            this.di_btnInfo8b.Name = "di_btnInfo8b";
            this.di_btnInfo8b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo8b.TabIndex = 184;
            this.di_btnInfo8b.Tag = "17";
            this.di_btnInfo8b.Text = "Info";
            this.di_btnInfo8b.Visible = false;
            this.di_btnInfo8b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo7b
            // 
            this.di_btnInfo7b.Location = new System.Drawing.Point(594, 243);
            this.di_btnInfo7b.Name = "di_btnInfo7b";
            this.di_btnInfo7b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo7b.TabIndex = 183;
            this.di_btnInfo7b.Tag = "16";
            this.di_btnInfo7b.Text = "Info";
            this.di_btnInfo7b.Visible = false;
            this.di_btnInfo7b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo6b
            // 
            this.di_btnInfo6b.Location = new System.Drawing.Point(594, 214);
            this.di_btnInfo6b.Name = "di_btnInfo6b";
            this.di_btnInfo6b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo6b.TabIndex = 182;
            this.di_btnInfo6b.Tag = "15";
            this.di_btnInfo6b.Text = "Info";
            this.di_btnInfo6b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo5b
            // 
            this.di_btnInfo5b.Location = new System.Drawing.Point(594, 185);
            this.di_btnInfo5b.Name = "di_btnInfo5b";
            this.di_btnInfo5b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo5b.TabIndex = 181;
            this.di_btnInfo5b.Tag = "14";
            this.di_btnInfo5b.Text = "Info";
            this.di_btnInfo5b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo4b
            // 
            this.di_btnInfo4b.Location = new System.Drawing.Point(594, 156);
            this.di_btnInfo4b.Name = "di_btnInfo4b";
            this.di_btnInfo4b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo4b.TabIndex = 180;
            this.di_btnInfo4b.Tag = "13";
            this.di_btnInfo4b.Text = "Info";
            this.di_btnInfo4b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo3b
            // 
            this.di_btnInfo3b.Location = new System.Drawing.Point(594, 127);
            this.di_btnInfo3b.Name = "di_btnInfo3b";
            this.di_btnInfo3b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo3b.TabIndex = 179;
            this.di_btnInfo3b.Tag = "12";
            this.di_btnInfo3b.Text = "Info";
            this.di_btnInfo3b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo2b
            // 
            this.di_btnInfo2b.Location = new System.Drawing.Point(594, 98);
            this.di_btnInfo2b.Name = "di_btnInfo2b";
            this.di_btnInfo2b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo2b.TabIndex = 178;
            this.di_btnInfo2b.Tag = "11";
            this.di_btnInfo2b.Text = "Info";
            this.di_btnInfo2b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo1b
            // 
            this.di_btnInfo1b.Location = new System.Drawing.Point(594, 69);
            this.di_btnInfo1b.Name = "di_btnInfo1b";
            this.di_btnInfo1b.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo1b.TabIndex = 177;
            this.di_btnInfo1b.Tag = "10";
            this.di_btnInfo1b.Text = "Info";
            this.di_btnInfo1b.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo8a
            // 
            this.di_btnInfo8a.Location = new System.Drawing.Point(285, 272);
            this.di_btnInfo8a.Name = "di_btnInfo8a";
            this.di_btnInfo8a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo8a.TabIndex = 176;
            this.di_btnInfo8a.Tag = "7";
            this.di_btnInfo8a.Text = "Info";
            this.di_btnInfo8a.Visible = false;
            this.di_btnInfo8a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo7a
            // 
            this.di_btnInfo7a.Location = new System.Drawing.Point(285, 243);
            this.di_btnInfo7a.Name = "di_btnInfo7a";
            this.di_btnInfo7a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo7a.TabIndex = 175;
            this.di_btnInfo7a.Tag = "6";
            this.di_btnInfo7a.Text = "Info";
            this.di_btnInfo7a.Visible = false;
            this.di_btnInfo7a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo6a
            // 
            this.di_btnInfo6a.Location = new System.Drawing.Point(285, 214);
            this.di_btnInfo6a.Name = "di_btnInfo6a";
            this.di_btnInfo6a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo6a.TabIndex = 174;
            this.di_btnInfo6a.Tag = "5";
            this.di_btnInfo6a.Text = "Info";
            this.di_btnInfo6a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo5a
            // 
            this.di_btnInfo5a.Location = new System.Drawing.Point(285, 185);
            this.di_btnInfo5a.Name = "di_btnInfo5a";
            this.di_btnInfo5a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo5a.TabIndex = 173;
            this.di_btnInfo5a.Tag = "4";
            this.di_btnInfo5a.Text = "Info";
            this.di_btnInfo5a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo4a
            // 
            this.di_btnInfo4a.Location = new System.Drawing.Point(285, 156);
            this.di_btnInfo4a.Name = "di_btnInfo4a";
            this.di_btnInfo4a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo4a.TabIndex = 172;
            this.di_btnInfo4a.Tag = "3";
            this.di_btnInfo4a.Text = "Info";
            this.di_btnInfo4a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo3a
            // 
            this.di_btnInfo3a.Location = new System.Drawing.Point(285, 127);
            this.di_btnInfo3a.Name = "di_btnInfo3a";
            this.di_btnInfo3a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo3a.TabIndex = 171;
            this.di_btnInfo3a.Tag = "2";
            this.di_btnInfo3a.Text = "Info";
            this.di_btnInfo3a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo2a
            // 
            this.di_btnInfo2a.Location = new System.Drawing.Point(285, 98);
            this.di_btnInfo2a.Name = "di_btnInfo2a";
            this.di_btnInfo2a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo2a.TabIndex = 170;
            this.di_btnInfo2a.Tag = "1";
            this.di_btnInfo2a.Text = "Info";
            this.di_btnInfo2a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnInfo1a
            // 
            this.di_btnInfo1a.Location = new System.Drawing.Point(285, 69);
            this.di_btnInfo1a.Name = "di_btnInfo1a";
            this.di_btnInfo1a.Size = new System.Drawing.Size(49, 23);
            this.di_btnInfo1a.TabIndex = 169;
            this.di_btnInfo1a.Tag = "0";
            this.di_btnInfo1a.Text = "Info";
            this.di_btnInfo1a.Click += new System.EventHandler(this.DI_OnInfo);
            // 
            // di_btnSource2Logic4
            // 
            this.di_btnSource2Logic4.Location = new System.Drawing.Point(516, 156);
            this.di_btnSource2Logic4.Name = "di_btnSource2Logic4";
            this.di_btnSource2Logic4.Size = new System.Drawing.Size(71, 23);
            this.di_btnSource2Logic4.TabIndex = 145;
            this.di_btnSource2Logic4.Text = "Src2Logic4";
            this.di_btnSource2Logic4.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
            // 
            // di_btnSource2Logic8
            // 
            this.di_btnSource2Logic8.Location = new System.Drawing.Point(516, 272);
            this.di_btnSource2Logic8.Name = "di_btnSource2Logic8";
            this.di_btnSource2Logic8.Size = new System.Drawing.Size(71, 23);
            this.di_btnSource2Logic8.TabIndex = 144;
            this.di_btnSource2Logic8.Text = "Src2Logic8";
            this.di_btnSource2Logic8.Visible = false;
            this.di_btnSource2Logic8.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
            // 
            // di_btnSource2Logic7
            // 
            this.di_btnSource2Logic7.Location = new System.Drawing.Point(516, 243);
            this.di_btnSource2Logic7.Name = "di_btnSource2Logic7";
            this.di_btnSource2Logic7.Size = new System.Drawing.Size(71, 23);
            this.di_btnSource2Logic7.TabIndex = 143;
            this.di_btnSource2Logic7.Text = "Src2Logic7";
            this.di_btnSource2Logic7.Visible = false;
            this.di_btnSource2Logic7.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
            // 
            // di_btnSource2Logic6
            // 
            this.di_btnSource2Logic6.Location = new System.Drawing.Point(516, 214);
            this.di_btnSource2Logic6.Name = "di_btnSource2Logic6";
            this.di_btnSource2Logic6.Size = new System.Drawing.Size(71, 23);
            this.di_btnSource2Logic6.TabIndex = 142;
            this.di_btnSource2Logic6.Text = "Src2Logic6";
            this.di_btnSource2Logic6.Click += new System.EventHandler(this.DI_OnLogicChangedClick);
            // 
            // di_btnSource2Logic5
            // 
            this.di_btnSource2Logic5.Location = new System.Drawing.Point(516, 185);
        }

        #endregion
    }
}

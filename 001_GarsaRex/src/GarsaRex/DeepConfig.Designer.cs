using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex
{
    public partial class DeepConfig : UserControl
    {
        private void InitializeComponentPart2()
        {
			this.opt_textSerialNum.TabStop = false;
			this.opt_textSerialNum.GotFocus += new EventHandler(this.OPT_OnSerialNumGotFocus);

			this.opt_lblSerialNum.Location = new System.Drawing.Point(171, 240);
			this.opt_lblSerialNum.Name = "opt_lblSerialNum";
			this.opt_lblSerialNum.Size = new System.Drawing.Size(76, 18);
			this.opt_lblSerialNum.Text = "Serial Num:";

			this.opt_textStopInputDelay.Location = new System.Drawing.Point(119, 305);
			this.opt_textStopInputDelay.Name = "opt_textStopInputDelay";
			this.opt_textStopInputDelay.Size = new System.Drawing.Size(30, 23);
			this.opt_textStopInputDelay.TabIndex = 40;
			this.opt_textStopInputDelay.TabStop = false;
			this.opt_textStopInputDelay.GotFocus += new EventHandler(this.OPT_OnGotFocus);

			this.opt_textNumTA.Location = new System.Drawing.Point(119, 272);
			this.opt_textNumTA.Name = "opt_textNumTA";
			this.opt_textNumTA.Size = new System.Drawing.Size(30, 23);
			this.opt_textNumTA.TabIndex = 39;
			this.opt_textNumTA.TabStop = false;
			this.opt_textNumTA.GotFocus += new EventHandler(this.OPT_OnGotFocus);

			this.opt_textNumCM.Location = new System.Drawing.Point(119, 239);
			this.opt_textNumCM.Name = "opt_textNumCM";
			this.opt_textNumCM.Size = new System.Drawing.Size(30, 23);
			this.opt_textNumCM.TabIndex = 38;
			this.opt_textNumCM.TabStop = false;
			this.opt_textNumCM.GotFocus += new EventHandler(this.OPT_OnGotFocus);

			this.opt_lblStopInputDelay.Location = new System.Drawing.Point(0, 306);
			this.opt_lblStopInputDelay.Name = "opt_lblStopInputDelay";
			this.opt_lblStopInputDelay.Size = new System.Drawing.Size(112, 20);
			this.opt_lblStopInputDelay.Text = "Stop Input Delay:";
			this.opt_lblStopInputDelay.TextAlign = ContentAlignment.TopRight;

			this.opt_lblNumTA.Location = new System.Drawing.Point(26, 273);
			this.opt_lblNumTA.Name = "opt_lblNumTA";
			this.opt_lblNumTA.Size = new System.Drawing.Size(86, 20);
			this.opt_lblNumTA.Text = "TA Installed:";
			this.opt_lblNumTA.TextAlign = ContentAlignment.TopRight;

			this.opt_lblNumCM.Location = new System.Drawing.Point(26, 240);
			this.opt_lblNumCM.Name = "opt_lblNumCM";
			this.opt_lblNumCM.Size = new System.Drawing.Size(86, 20);
			this.opt_lblNumCM.Text = "CM Installed:";
			this.opt_lblNumCM.TextAlign = ContentAlignment.TopRight;

			this.opt_btnCMDefs.BackColor = Color.WhiteSmoke;
			this.opt_btnCMDefs.Location = new System.Drawing.Point(537, 29);
			this.opt_btnCMDefs.Name = "opt_btnCMDefs";
			this.opt_btnCMDefs.Size = new System.Drawing.Size(156, 24);
			this.opt_btnCMDefs.TabIndex = 32;
			this.opt_btnCMDefs.Text = "Load CM Defaults...";
			this.opt_btnCMDefs.Click += new EventHandler(this.OPT_LoadCMDefs);

			this.opt_btnDispDefs.BackColor = Color.WhiteSmoke;
			this.opt_btnDispDefs.Location = new System.Drawing.Point(537, 3);
			this.opt_btnDispDefs.Name = "opt_btnDispDefs";
			this.opt_btnDispDefs.Size = new System.Drawing.Size(156, 24);
			this.opt_btnDispDefs.TabIndex = 31;
			this.opt_btnDispDefs.Text = "Load Display Defaults...";
			this.opt_btnDispDefs.Click += new EventHandler(this.OPT_LoadDisplayDefs);

			this.opt_btnPrepareToShip.BackColor = Color.WhiteSmoke;
			this.opt_btnPrepareToShip.Location = new System.Drawing.Point(537, 107);
			this.opt_btnPrepareToShip.Name = "opt_btnPrepareToShip";
			this.opt_btnPrepareToShip.Size = new System.Drawing.Size(156, 24);
			this.opt_btnPrepareToShip.TabIndex = 44;
			this.opt_btnPrepareToShip.Text = "Prepare To Ship...";
			this.opt_btnPrepareToShip.Click += new EventHandler(this.OPT_PrepareToShip);

			this.opt_lblModel.Location = new System.Drawing.Point(70, 15);
			this.opt_lblModel.Name = "opt_lblModel";
			this.opt_lblModel.Size = new System.Drawing.Size(49, 18);
			this.opt_lblModel.Text = "Model:";
			this.opt_lblModel.TextAlign = ContentAlignment.TopRight;

			this.opt_checkProtectValve.Location = new System.Drawing.Point(506, 285);
			this.opt_checkProtectValve.Name = "opt_checkProtectValve";
			this.opt_checkProtectValve.Size = new System.Drawing.Size(147, 20);
			this.opt_checkProtectValve.TabIndex = 25;
			this.opt_checkProtectValve.Text = "Protect Valve Panel";
			this.opt_checkProtectValve.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.opt_textHighTempLimit.Location = new System.Drawing.Point(623, 256);
			this.opt_textHighTempLimit.Name = "opt_textHighTempLimit";
			this.opt_textHighTempLimit.Size = new System.Drawing.Size(48, 23);
			this.opt_textHighTempLimit.TabIndex = 24;
			this.opt_textHighTempLimit.TabStop = false;
			this.opt_textHighTempLimit.GotFocus += new EventHandler(this.OPT_OnGotFocus);

			this.opt_lblHighTempLimit.Location = new System.Drawing.Point(480, 259);
			this.opt_lblHighTempLimit.Name = "opt_lblHighTempLimit";
			this.opt_lblHighTempLimit.Size = new System.Drawing.Size(137, 20);
			this.opt_lblHighTempLimit.Text = "High Temp Op Limit:";
			this.opt_lblHighTempLimit.TextAlign = ContentAlignment.TopRight;

			this.opt_textSEMachTimeOut.Location = new System.Drawing.Point(623, 195);
			this.opt_textSEMachTimeOut.Name = "opt_textSEMachTimeOut";
			this.opt_textSEMachTimeOut.Size = new System.Drawing.Size(45, 23);
			this.opt_textSEMachTimeOut.TabIndex = 20;
			this.opt_textSEMachTimeOut.TabStop = false;
			this.opt_textSEMachTimeOut.GotFocus += new EventHandler(this.OPT_OnGotFocus);

			this.opt_textSECoolThLimit.Location = new System.Drawing.Point(623, 166);
			this.opt_textSECoolThLimit.Name = "opt_textSECoolThLimit";
			this.opt_textSECoolThLimit.Size = new System.Drawing.Size(45, 23);
			this.opt_textSECoolThLimit.TabIndex = 19;
			this.opt_textSECoolThLimit.TabStop = false;
			this.opt_textSECoolThLimit.GotFocus += new EventHandler(this.OPT_OnGotFocus);

			this.opt_lblSEMachTimeOut.Location = new System.Drawing.Point(495, 198);
			this.opt_lblSEMachTimeOut.Name = "opt_lblSEMachTimeOut";
			this.opt_lblSEMachTimeOut.Size = new System.Drawing.Size(122, 20);
			this.opt_lblSEMachTimeOut.Text = "SE Mach Time Out:";
			this.opt_lblSEMachTimeOut.TextAlign = ContentAlignment.TopRight;

			this.opt_lblSECoolThLimit.Location = new System.Drawing.Point(499, 169);
			this.opt_lblSECoolThLimit.Name = "opt_lblSECoolThLimit";
			this.opt_lblSECoolThLimit.Size = new System.Drawing.Size(118, 20);
			this.opt_lblSECoolThLimit.Text = "SE Cool Thtl Limit:";
			this.opt_lblSECoolThLimit.TextAlign = ContentAlignment.TopRight;

			this.opt_checkWaterLevel.Location = new System.Drawing.Point(168, 206);
			this.opt_checkWaterLevel.Name = "opt_checkWaterLevel";
			this.opt_checkWaterLevel.Size = new System.Drawing.Size(146, 20);
			this.opt_checkWaterLevel.TabIndex = 16;
			this.opt_checkWaterLevel.TabStop = false;
			this.opt_checkWaterLevel.Text = "Check Water Level";
			this.opt_checkWaterLevel.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.opt_checkPowerSave.Location = new System.Drawing.Point(7, 206);
			this.opt_checkPowerSave.Name = "opt_checkPowerSave";
			this.opt_checkPowerSave.Size = new System.Drawing.Size(146, 20);
			this.opt_checkPowerSave.TabIndex = 15;
			this.opt_checkPowerSave.TabStop = false;
			this.opt_checkPowerSave.Text = "Power Saver Mode";
			this.opt_checkPowerSave.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.opt_checkLowHum.Location = new System.Drawing.Point(7, 101);
			this.opt_checkLowHum.Name = "opt_checkLowHum";
			this.opt_checkLowHum.Size = new System.Drawing.Size(122, 20);
			this.opt_checkLowHum.TabIndex = 14;
			this.opt_checkLowHum.TabStop = false;
			this.opt_checkLowHum.Text = "Low Hum.";
			this.opt_checkLowHum.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.opt_checkDRC.Location = new System.Drawing.Point(168, 180);
			this.opt_checkDRC.Name = "opt_checkDRC";
			this.opt_checkDRC.Size = new System.Drawing.Size(157, 20);
			this.opt_checkDRC.TabIndex = 10;
			this.opt_checkDRC.TabStop = false;
			this.opt_checkDRC.Text = "Digital Refrig Control";
			this.opt_checkDRC.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.opt_checkDisableTB.Location = new System.Drawing.Point(168, 154);
			this.opt_checkDisableTB.Name = "opt_checkDisableTB";
			this.opt_checkDisableTB.Size = new System.Drawing.Size(217, 20);
			this.opt_checkDisableTB.TabIndex = 9;
			this.opt_checkDisableTB.TabStop = false;
			this.opt_checkDisableTB.Text = "Disable TB8/TB9 on Refrig Trip";
			this.opt_checkDisableTB.Click += new EventHandler(this.OPT_OnOptionChanged);
			
			this.opt_checkTAStop.Location = new System.Drawing.Point(168, 127);
			this.opt_checkTAStop.Name = "opt_checkTAStop";
			this.opt_checkTAStop.Size = new System.Drawing.Size(157, 20);
			this.opt_checkTAStop.TabIndex = 8;
			this.opt_checkTAStop.TabStop = false;
			this.opt_checkTAStop.Text = "STOP on T/A trips";
			this.opt_checkTAStop.Click += new EventHandler(this.OPT_OnOptionChanged);
			
			this.opt_checkSysMonStop.Location = new System.Drawing.Point(168, 101);
			this.opt_checkSysMonStop.Name = "opt_checkSysMonStop";
			this.opt_checkSysMonStop.Size = new System.Drawing.Size(172, 20);
			this.opt_checkSysMonStop.TabIndex = 7;
			this.opt_checkSysMonStop.TabStop = false;
			this.opt_checkSysMonStop.Text = "STOP on SysMon trips";
			this.opt_checkSysMonStop.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.opt_checkSysMon.Location = new System.Drawing.Point(168, 75);
			this.opt_checkSysMon.Name = "opt_checkSysMon";
			this.opt_checkSysMon.Size = new System.Drawing.Size(137, 20);
			this.opt_checkSysMon.TabIndex = 6;
			this.opt_checkSysMon.TabStop = false;
			this.opt_checkSysMon.Text = "System Monitor";
			this.opt_checkSysMon.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.opt_checkTransducers.Location = new System.Drawing.Point(168, 49);
			this.opt_checkTransducers.Name = "opt_checkTransducers";
			this.opt_checkTransducers.Size = new System.Drawing.Size(172, 20);
			this.opt_checkTransducers.TabIndex = 5;
			this.opt_checkTransducers.TabStop = false;
			this.opt_checkTransducers.Text = "Transducers Installed";
			this.opt_checkTransducers.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.opt_checkCascade.Location = new System.Drawing.Point(7, 180);
			this.opt_checkCascade.Name = "opt_checkCascade";
			this.opt_checkCascade.Size = new System.Drawing.Size(127, 20);
			this.opt_checkCascade.TabIndex = 4;
			this.opt_checkCascade.TabStop = false;
			this.opt_checkCascade.Text = "Cascade System";
			this.opt_checkCascade.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.opt_checkPurge.Location = new System.Drawing.Point(7, 154);
			this.opt_checkPurge.Name = "opt_checkPurge";
			this.opt_checkPurge.Size = new System.Drawing.Size(100, 20);
			this.opt_checkPurge.TabIndex = 3;
			this.opt_checkPurge.TabStop = false;
			this.opt_checkPurge.Text = "Purge";
			this.opt_checkPurge.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.opt_checkAltitude.Location = new System.Drawing.Point(7, 127);
			this.opt_checkAltitude.Name = "opt_checkAltitude";
			this.opt_checkAltitude.Size = new System.Drawing.Size(100, 20);
			this.opt_checkAltitude.TabIndex = 2;
			this.opt_checkAltitude.TabStop = false;
			this.opt_checkAltitude.Text = "Altitude";
			this.opt_checkAltitude.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.opt_checkHumidity.Location = new System.Drawing.Point(7, 75);
			this.opt_checkHumidity.Name = "opt_checkHumidity";
			this.opt_checkHumidity.Size = new System.Drawing.Size(100, 20);
			this.opt_checkHumidity.TabIndex = 1;
			this.opt_checkHumidity.TabStop = false;
			this.opt_checkHumidity.Text = "Humidity";
			this.opt_checkHumidity.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.opt_checkPTC.Location = new System.Drawing.Point(7, 49);
			this.opt_checkPTC.Name = "opt_checkPTC";
			this.opt_checkPTC.Size = new System.Drawing.Size(172, 20);
			this.opt_checkPTC.TabIndex = 0;
			this.opt_checkPTC.TabStop = false;
			this.opt_checkPTC.Text = "Product Temp Control";
			this.opt_checkPTC.Click += new EventHandler(this.OPT_OnOptionChanged);

			this.tabRFG.Controls.Add(this.rfg_btnHumCoolMode);
			this.tabRFG.Controls.Add(this.rfg_btnAuxCoolCM);
			this.tabRFG.Controls.Add(this.rfg_btnBoostCM);
			this.tabRFG.Controls.Add(this.rfg_chkScrollCpsrs);
			this.tabRFG.Controls.Add(this.rfg_lblHumCoolMode);
			this.tabRFG.Controls.Add(this.rfg_lblHSTripDelay);
			this.tabRFG.Controls.Add(this.rfg_textHSTripDelay);
			this.tabRFG.Controls.Add(this.rfg_lblBoostTemp);
			this.tabRFG.Controls.Add(this.rfg_lblBoostThrottle);
			this.tabRFG.Controls.Add(this.rfg_textBoostOffThrottle);
			this.tabRFG.Controls.Add(this.rfg_textBoostOnThrottle);
			this.tabRFG.Controls.Add(this.rfg_lblBoostOff);
			this.tabRFG.Controls.Add(this.rfg_lblBoostOn);
			this.tabRFG.Controls.Add(this.rfg_textBoostOffTemp);
			this.tabRFG.Controls.Add(this.rfg_textBoostOnTemp);
			this.tabRFG.Controls.Add(this.rfg_lblBoostSecondary);
			this.tabRFG.Controls.Add(this.rfg_textBoostSecondary);
			this.tabRFG.Controls.Add(this.rfg_lblBoostPrimary);
			this.tabRFG.Controls.Add(this.rfg_lblBoostCM);
			this.tabRFG.Controls.Add(this.rfg_textBoostPrimary);
			this.tabRFG.Controls.Add(this.panel10);
			this.tabRFG.Controls.Add(this.rfg_lblMechBoost);
			this.tabRFG.Controls.Add(this.rfg_lblAuxCoolOutput);
			this.tabRFG.Controls.Add(this.rfg_lblAuxCoolCM);
			this.tabRFG.Controls.Add(this.rfg_textAuxCoolOutput);
			this.tabRFG.Controls.Add(this.panel9);
			this.tabRFG.Controls.Add(this.rfg_lblAuxCooling);
			this.tabRFG.Controls.Add(this.rfg_lblPumpOff);
			this.tabRFG.Controls.Add(this.rfg_lblPumpOn);
			this.tabRFG.Controls.Add(this.rfg_textPumpOff);
			this.tabRFG.Controls.Add(this.rfg_textPumpOn);
			this.tabRFG.Controls.Add(this.panel8);
			this.tabRFG.Controls.Add(this.rfg_lblPumpdown);
			this.tabRFG.Controls.Add(this.rfg_lblSysD);
			this.tabRFG.Controls.Add(this.rfg_lblSysC);
			this.tabRFG.Controls.Add(this.rfg_lblSysB);
			this.tabRFG.Controls.Add(this.rfg_lblSysA);
			this.tabRFG.Controls.Add(this.rfg_textSysOnPointB);
			this.tabRFG.Controls.Add(this.rfg_textLSMinTimeB);
			this.tabRFG.Controls.Add(this.rfg_textHSMinTimeB);
			this.tabRFG.Controls.Add(this.rfg_textLSSTSB);
			this.tabRFG.Controls.Add(this.rfg_textHSSTSB);
			this.tabRFG.Controls.Add(this.rfg_lblLSCpsrB);
			this.tabRFG.Controls.Add(this.rfg_lblHSCpsrB);
			this.tabRFG.Controls.Add(this.rfg_textLSOutputB);
			this.tabRFG.Controls.Add(this.rfg_textHSOutputB);
			this.tabRFG.Controls.Add(this.rfg_textSysOnPointC);
			this.tabRFG.Controls.Add(this.rfg_textLSMinTimeC);
			this.tabRFG.Controls.Add(this.rfg_textHSMinTimeC);
			this.tabRFG.Controls.Add(this.rfg_textLSSTSC);
			this.tabRFG.Controls.Add(this.rfg_textHSSTSC);
			this.tabRFG.Controls.Add(this.rfg_lblLSCpsrC);
			this.tabRFG.Controls.Add(this.rfg_lblHSCpsrC);
			this.tabRFG.Controls.Add(this.rfg_textLSOutputC);
			this.tabRFG.Controls.Add(this.rfg_textHSOutputC);
			this.tabRFG.Controls.Add(this.rfg_textSysOnPointD);
			this.tabRFG.Controls.Add(this.rfg_textLSMinTimeD);
			this.tabRFG.Controls.Add(this.rfg_textHSMinTimeD);
			this.tabRFG.Controls.Add(this.rfg_textLSSTSD);
			this.tabRFG.Controls.Add(this.rfg_textHSSTSD);
			this.tabRFG.Controls.Add(this.rfg_lblLSCpsrD);
			this.tabRFG.Controls.Add(this.rfg_lblHSCpsrD);
			this.tabRFG.Controls.Add(this.rfg_textLSOutputD);
			this.tabRFG.Controls.Add(this.rfg_textHSOutputD);
			this.tabRFG.Controls.Add(this.rfg_lblCpsrOutput);
			this.tabRFG.Controls.Add(this.rfg_lblCpsrStartToStart);
			this.tabRFG.Controls.Add(this.rfg_lblCpsrMinOnTime);
			this.tabRFG.Controls.Add(this.rfg_lblSysOnPoint);
			this.tabRFG.Controls.Add(this.rfg_textSysOnPointA);
			this.tabRFG.Controls.Add(this.rfg_textLSMinTimeA);
			this.tabRFG.Controls.Add(this.rfg_textHSMinTimeA);
			this.tabRFG.Controls.Add(this.rfg_textLSSTSA);
			this.tabRFG.Controls.Add(this.rfg_textHSSTSA);
			this.tabRFG.Controls.Add(this.rfg_lblLSCpsrA);
			this.tabRFG.Controls.Add(this.rfg_lblHSCpsrA);
			this.tabRFG.Controls.Add(this.rfg_textLSOutputA);
			this.tabRFG.Controls.Add(this.rfg_textHSOutputA);
			this.tabRFG.Location = new System.Drawing.Point(4, 25);
			this.tabRFG.Name = "tabRFG";
			this.tabRFG.Size = new System.Drawing.Size(706, 347);
			this.tabRFG.Text = "Refrigeration";

			this.rfg_btnHumCoolMode.Location = new System.Drawing.Point(597, 256);
			this.rfg_btnHumCoolMode.Name = "rfg_btnHumCoolMode";
			this.rfg_btnHumCoolMode.Size = new System.Drawing.Size(104, 29);
			this.rfg_btnHumCoolMode.TabIndex = 217;
			this.rfg_btnHumCoolMode.Text = "Hum Cool Mode";
			this.rfg_btnHumCoolMode.Click += new EventHandler(this.RFG_HumCoolSelChange);

			this.rfg_btnAuxCoolCM.Location = new System.Drawing.Point(386, 256);
			this.rfg_btnAuxCoolCM.Name = "rfg_btnAuxCoolCM";
			this.rfg_btnAuxCoolCM.Size = new System.Drawing.Size(54, 24);
			this.rfg_btnAuxCoolCM.TabIndex = 181;
			this.rfg_btnAuxCoolCM.Text = "CM";
			this.rfg_btnAuxCoolCM.Click += new EventHandler(this.RFG_CMAuxSelChange);

			this.rfg_btnBoostCM.Location = new System.Drawing.Point(78, 199);
			this.rfg_btnBoostCM.Name = "rfg_btnBoostCM";
			this.rfg_btnBoostCM.Size = new System.Drawing.Size(54, 24);
			this.rfg_btnBoostCM.TabIndex = 145;
			this.rfg_btnBoostCM.Text = "CM";
			this.rfg_btnBoostCM.Click += new EventHandler(this.RFG_CMBoostSelChange);

			this.rfg_chkScrollCpsrs.Location = new System.Drawing.Point(597, 291);
			this.rfg_chkScrollCpsrs.Name = "rfg_chkScrollCpsrs";
			this.rfg_chkScrollCpsrs.Size = new System.Drawing.Size(100, 20);
			this.rfg_chkScrollCpsrs.TabIndex = 109;
			this.rfg_chkScrollCpsrs.Text = "Scroll Cpsrs";
			this.rfg_chkScrollCpsrs.Click += new EventHandler(this.RFG_OnCheck);

			this.rfg_lblHumCoolMode.Location = new System.Drawing.Point(597, 236);
			this.rfg_lblHumCoolMode.Name = "rfg_lblHumCoolMode";
			this.rfg_lblHumCoolMode.Size = new System.Drawing.Size(101, 20);
			this.rfg_lblHumCoolMode.Text = "Hum Cool Mode";

			this.rfg_lblHSTripDelay.Location = new System.Drawing.Point(597, 177);
			this.rfg_lblHSTripDelay.Name = "rfg_lblHSTripDelay";
			this.rfg_lblHSTripDelay.Size = new System.Drawing.Size(101, 20);
			this.rfg_lblHSTripDelay.Text = "HS Trip Delay";

			this.rfg_textHSTripDelay.Location = new System.Drawing.Point(597, 200);
			this.rfg_textHSTripDelay.Name = "rfg_textHSTripDelay";
			this.rfg_textHSTripDelay.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSTripDelay.TabIndex = 102;
			this.rfg_textHSTripDelay.TabStop = false;
			this.rfg_textHSTripDelay.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_lblBoostTemp.Location = new System.Drawing.Point(135, 228);
			this.rfg_lblBoostTemp.Name = "rfg_lblBoostTemp";
			this.rfg_lblBoostTemp.Size = new System.Drawing.Size(64, 20);
			this.rfg_lblBoostTemp.Text = "Temp:";
			this.rfg_lblBoostTemp.TextAlign = ContentAlignment.TopRight;

			this.rfg_lblBoostThrottle.Location = new System.Drawing.Point(135, 257);
			this.rfg_lblBoostThrottle.Name = "rfg_lblBoostThrottle";
			this.rfg_lblBoostThrottle.Size = new System.Drawing.Size(64, 20);
			this.rfg_lblBoostThrottle.Text = "Throttle:";
			this.rfg_lblBoostThrottle.TextAlign = ContentAlignment.TopRight;

			this.rfg_textBoostOffThrottle.Location = new System.Drawing.Point(265, 256);
			this.rfg_textBoostOffThrottle.Name = "rfg_textBoostOffThrottle";
			this.rfg_textBoostOffThrottle.Size = new System.Drawing.Size(54, 23);
			this.rfg_textBoostOffThrottle.TabIndex = 97;
			this.rfg_textBoostOffThrottle.TabStop = false;
			this.rfg_textBoostOffThrottle.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textBoostOnThrottle.Location = new System.Drawing.Point(205, 256);
			this.rfg_textBoostOnThrottle.Name = "rfg_textBoostOnThrottle";
			this.rfg_textBoostOnThrottle.Size = new System.Drawing.Size(54, 23);
			this.rfg_textBoostOnThrottle.TabIndex = 96;
			this.rfg_textBoostOnThrottle.TabStop = false;
			this.rfg_textBoostOnThrottle.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_lblBoostOff.Location = new System.Drawing.Point(259, 201);
			this.rfg_lblBoostOff.Name = "rfg_lblBoostOff";
			this.rfg_lblBoostOff.Size = new System.Drawing.Size(67, 20);
			this.rfg_lblBoostOff.Text = "Off Point";
			this.rfg_lblBoostOff.TextAlign = ContentAlignment.TopCenter;

			this.rfg_lblBoostOn.Location = new System.Drawing.Point(199, 201);
			this.rfg_lblBoostOn.Name = "rfg_lblBoostOn";
			this.rfg_lblBoostOn.Size = new System.Drawing.Size(67, 20);
			this.rfg_lblBoostOn.Text = "On Point";
			this.rfg_lblBoostOn.TextAlign = ContentAlignment.TopCenter;

			this.rfg_textBoostOffTemp.Location = new System.Drawing.Point(265, 227);
			this.rfg_textBoostOffTemp.Name = "rfg_textBoostOffTemp";
			this.rfg_textBoostOffTemp.Size = new System.Drawing.Size(54, 23);
			this.rfg_textBoostOffTemp.TabIndex = 95;
			this.rfg_textBoostOffTemp.TabStop = false;
			this.rfg_textBoostOffTemp.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textBoostOnTemp.Location = new System.Drawing.Point(205, 227);
			this.rfg_textBoostOnTemp.Name = "rfg_textBoostOnTemp";
			this.rfg_textBoostOnTemp.Size = new System.Drawing.Size(54, 23);
			this.rfg_textBoostOnTemp.TabIndex = 94;
			this.rfg_textBoostOnTemp.TabStop = false;
			this.rfg_textBoostOnTemp.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_lblBoostSecondary.Location = new System.Drawing.Point(-1, 258);
			this.rfg_lblBoostSecondary.Name = "rfg_lblBoostSecondary";
			this.rfg_lblBoostSecondary.Size = new System.Drawing.Size(73, 20);
			this.rfg_lblBoostSecondary.Text = "Secondary:";
			this.rfg_lblBoostSecondary.TextAlign = ContentAlignment.TopRight;

			this.rfg_textBoostSecondary.Location = new System.Drawing.Point(78, 257);
			this.rfg_textBoostSecondary.Name = "rfg_textBoostSecondary";
			this.rfg_textBoostSecondary.Size = new System.Drawing.Size(54, 23);
			this.rfg_textBoostSecondary.TabIndex = 88;
			this.rfg_textBoostSecondary.TabStop = false;
			this.rfg_textBoostSecondary.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_lblBoostPrimary.Location = new System.Drawing.Point(13, 230);
			this.rfg_lblBoostPrimary.Name = "rfg_lblBoostPrimary";
			this.rfg_lblBoostPrimary.Size = new System.Drawing.Size(59, 20);
			this.rfg_lblBoostPrimary.Text = "Primary:";
			this.rfg_lblBoostPrimary.TextAlign = ContentAlignment.TopRight;

			this.rfg_lblBoostCM.Location = new System.Drawing.Point(29, 201);
			this.rfg_lblBoostCM.Name = "rfg_lblBoostCM";
			this.rfg_lblBoostCM.Size = new System.Drawing.Size(43, 20);
			this.rfg_lblBoostCM.Text = "CM:";
			this.rfg_lblBoostCM.TextAlign = ContentAlignment.TopRight;

			this.rfg_textBoostPrimary.Location = new System.Drawing.Point(78, 229);
			this.rfg_textBoostPrimary.Name = "rfg_textBoostPrimary";
			this.rfg_textBoostPrimary.Size = new System.Drawing.Size(54, 23);
			this.rfg_textBoostPrimary.TabIndex = 81;
			this.rfg_textBoostPrimary.TabStop = false;
			this.rfg_textBoostPrimary.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.panel10.BackColor = SystemColors.ControlDarkDark;
			this.panel10.Location = new System.Drawing.Point(106, 183);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(224, 1);

			this.rfg_lblMechBoost.Location = new System.Drawing.Point(0, 177);
			this.rfg_lblMechBoost.Name = "rfg_lblMechBoost";
			this.rfg_lblMechBoost.Size = new System.Drawing.Size(109, 20);
			this.rfg_lblMechBoost.Text = "Mechanical Boost";

			this.rfg_lblAuxCoolOutput.Location = new System.Drawing.Point(451, 260);
			this.rfg_lblAuxCoolOutput.Name = "rfg_lblAuxCoolOutput";
			this.rfg_lblAuxCoolOutput.Size = new System.Drawing.Size(52, 20);
			this.rfg_lblAuxCoolOutput.Text = "Output:";
			this.rfg_lblAuxCoolOutput.TextAlign = ContentAlignment.TopRight;

			this.rfg_lblAuxCoolCM.Location = new System.Drawing.Point(346, 260);
			this.rfg_lblAuxCoolCM.Name = "rfg_lblAuxCoolCM";
			this.rfg_lblAuxCoolCM.Size = new System.Drawing.Size(35, 20);
			this.rfg_lblAuxCoolCM.Text = "CM:";
			this.rfg_lblAuxCoolCM.TextAlign = ContentAlignment.TopRight;

			this.rfg_textAuxCoolOutput.Location = new System.Drawing.Point(509, 259);
			this.rfg_textAuxCoolOutput.Name = "rfg_textAuxCoolOutput";
			this.rfg_textAuxCoolOutput.Size = new System.Drawing.Size(54, 23);
			this.rfg_textAuxCoolOutput.TabIndex = 71;
			this.rfg_textAuxCoolOutput.TabStop = false;
			this.rfg_textAuxCoolOutput.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.panel9.BackColor = SystemColors.ControlDarkDark;
			this.panel9.Location = new System.Drawing.Point(449, 242);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(135, 1);

			this.rfg_lblAuxCooling.Location = new System.Drawing.Point(348, 236);
			this.rfg_lblAuxCooling.Name = "rfg_lblAuxCooling";
			this.rfg_lblAuxCooling.Size = new System.Drawing.Size(110, 20);
			this.rfg_lblAuxCooling.Text = "Auxiliary Cooling";

			this.rfg_lblPumpOff.Location = new System.Drawing.Point(475, 201);
			this.rfg_lblPumpOff.Name = "rfg_lblPumpOff";
			this.rfg_lblPumpOff.Size = new System.Drawing.Size(28, 20);
			this.rfg_lblPumpOff.Text = "Off:";
			this.rfg_lblPumpOff.TextAlign = ContentAlignment.TopRight;

			this.rfg_lblPumpOn.Location = new System.Drawing.Point(353, 201);
			this.rfg_lblPumpOn.Name = "rfg_lblPumpOn";
			this.rfg_lblPumpOn.Size = new System.Drawing.Size(28, 20);
			this.rfg_lblPumpOn.Text = "On:";
			this.rfg_lblPumpOn.TextAlign = ContentAlignment.TopRight;

			this.rfg_textPumpOff.Location = new System.Drawing.Point(509, 200);
			this.rfg_textPumpOff.Name = "rfg_textPumpOff";
			this.rfg_textPumpOff.Size = new System.Drawing.Size(54, 23);
			this.rfg_textPumpOff.TabIndex = 62;
			this.rfg_textPumpOff.TabStop = false;
			this.rfg_textPumpOff.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textPumpOn.Location = new System.Drawing.Point(386, 200);
			this.rfg_textPumpOn.Name = "rfg_textPumpOn";
			this.rfg_textPumpOn.Size = new System.Drawing.Size(54, 23);
			this.rfg_textPumpOn.TabIndex = 61;
			this.rfg_textPumpOn.TabStop = false;
			this.rfg_textPumpOn.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.panel8.BackColor = SystemColors.ControlDarkDark;
			this.panel8.Location = new System.Drawing.Point(454, 183);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(130, 1);

			this.rfg_lblPumpdown.Location = new System.Drawing.Point(348, 177);
			this.rfg_lblPumpdown.Name = "rfg_lblPumpdown";
			this.rfg_lblPumpdown.Size = new System.Drawing.Size(110, 20);
			this.rfg_lblPumpdown.Text = "Pumpdown Limits";

			this.rfg_lblSysD.ForeColor = SystemColors.Highlight;
			this.rfg_lblSysD.Location = new System.Drawing.Point(575, 8);
			this.rfg_lblSysD.Name = "rfg_lblSysD";
			this.rfg_lblSysD.Size = new System.Drawing.Size(114, 20);
			this.rfg_lblSysD.Text = "Refrig System D";
			this.rfg_lblSysD.TextAlign = ContentAlignment.TopCenter;

			this.rfg_lblSysC.ForeColor = SystemColors.Highlight;
			this.rfg_lblSysC.Location = new System.Drawing.Point(435, 8);
			this.rfg_lblSysC.Name = "rfg_lblSysC";
			this.rfg_lblSysC.Size = new System.Drawing.Size(114, 20);
			this.rfg_lblSysC.Text = "Refrig System C";
			this.rfg_lblSysC.TextAlign = ContentAlignment.TopCenter;

			this.rfg_lblSysB.ForeColor = SystemColors.Highlight;
			this.rfg_lblSysB.Location = new System.Drawing.Point(295, 8);
			this.rfg_lblSysB.Name = "rfg_lblSysB";
			this.rfg_lblSysB.Size = new System.Drawing.Size(114, 20);
			this.rfg_lblSysB.Text = "Refrig System B";
			this.rfg_lblSysB.TextAlign = ContentAlignment.TopCenter;

			this.rfg_lblSysA.ForeColor = SystemColors.Highlight;
			this.rfg_lblSysA.Location = new System.Drawing.Point(155, 8);
			this.rfg_lblSysA.Name = "rfg_lblSysA";
			this.rfg_lblSysA.Size = new System.Drawing.Size(114, 20);
			this.rfg_lblSysA.Text = "Refrig System A";
			this.rfg_lblSysA.TextAlign = ContentAlignment.TopCenter;

			this.rfg_textSysOnPointB.Location = new System.Drawing.Point(325, 141);
			this.rfg_textSysOnPointB.Name = "rfg_textSysOnPointB";
			this.rfg_textSysOnPointB.Size = new System.Drawing.Size(54, 23);
			this.rfg_textSysOnPointB.TabIndex = 47;
			this.rfg_textSysOnPointB.TabStop = false;
			this.rfg_textSysOnPointB.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textLSMinTimeB.Location = new System.Drawing.Point(355, 112);
			this.rfg_textLSMinTimeB.Name = "rfg_textLSMinTimeB";
			this.rfg_textLSMinTimeB.Size = new System.Drawing.Size(54, 23);
			this.rfg_textLSMinTimeB.TabIndex = 46;
			this.rfg_textLSMinTimeB.TabStop = false;
			this.rfg_textLSMinTimeB.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textHSMinTimeB.Location = new System.Drawing.Point(295, 112);
			this.rfg_textHSMinTimeB.Name = "rfg_textHSMinTimeB";
			this.rfg_textHSMinTimeB.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSMinTimeB.TabIndex = 45;
			this.rfg_textHSMinTimeB.TabStop = false;
			this.rfg_textHSMinTimeB.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textLSSTSB.Location = new System.Drawing.Point(355, 83);
			this.rfg_textLSSTSB.Name = "rfg_textLSSTSB";
			this.rfg_textLSSTSB.Size = new System.Drawing.Size(54, 23);
			this.rfg_textLSSTSB.TabIndex = 44;
			this.rfg_textLSSTSB.TabStop = false;
			this.rfg_textLSSTSB.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textHSSTSB.Location = new System.Drawing.Point(295, 83);
			this.rfg_textHSSTSB.Name = "rfg_textHSSTSB";
			this.rfg_textHSSTSB.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSSTSB.TabIndex = 43;
			this.rfg_textHSSTSB.TabStop = false;
			this.rfg_textHSSTSB.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_lblLSCpsrB.Location = new System.Drawing.Point(355, 28);
			this.rfg_lblLSCpsrB.Name = "rfg_lblLSCpsrB";
			this.rfg_lblLSCpsrB.Size = new System.Drawing.Size(54, 20);
			this.rfg_lblLSCpsrB.Text = "LS Cpsr";
			this.rfg_lblLSCpsrB.TextAlign = ContentAlignment.TopCenter;

			this.rfg_lblHSCpsrB.Location = new System.Drawing.Point(295, 28);
			this.rfg_lblHSCpsrB.Name = "rfg_lblHSCpsrB";
			this.rfg_lblHSCpsrB.Size = new System.Drawing.Size(54, 20);
			this.rfg_lblHSCpsrB.Text = "HS Cpsr";
			this.rfg_lblHSCpsrB.TextAlign = ContentAlignment.TopCenter;

			this.rfg_textLSOutputB.Location = new System.Drawing.Point(355, 54);
			this.rfg_textLSOutputB.Name = "rfg_textLSOutputB";
			this.rfg_textLSOutputB.Size = new System.Drawing.Size(54, 23);
			this.rfg_textLSOutputB.TabIndex = 42;
			this.rfg_textLSOutputB.TabStop = false;
			this.rfg_textLSOutputB.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textHSOutputB.Location = new System.Drawing.Point(295, 54);
			this.rfg_textHSOutputB.Name = "rfg_textHSOutputB";
			this.rfg_textHSOutputB.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSOutputB.TabIndex = 41;
			this.rfg_textHSOutputB.TabStop = false;
			this.rfg_textHSOutputB.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textSysOnPointC.Location = new System.Drawing.Point(465, 141);
			this.rfg_textSysOnPointC.Name = "rfg_textSysOnPointC";
			this.rfg_textSysOnPointC.Size = new System.Drawing.Size(54, 23);
			this.rfg_textSysOnPointC.TabIndex = 36;
			this.rfg_textSysOnPointC.TabStop = false;
			this.rfg_textSysOnPointC.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textLSMinTimeC.Location = new System.Drawing.Point(495, 112);
			this.rfg_textLSMinTimeC.Name = "rfg_textLSMinTimeC";
			this.rfg_textLSMinTimeC.Size = new System.Drawing.Size(54, 23);
			this.rfg_textLSMinTimeC.TabIndex = 35;
			this.rfg_textLSMinTimeC.TabStop = false;
			this.rfg_textLSMinTimeC.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textHSMinTimeC.Location = new System.Drawing.Point(435, 112);
			this.rfg_textHSMinTimeC.Name = "rfg_textHSMinTimeC";
			this.rfg_textHSMinTimeC.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSMinTimeC.TabIndex = 34;
			this.rfg_textHSMinTimeC.TabStop = false;
			this.rfg_textHSMinTimeC.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textLSSTSC.Location = new System.Drawing.Point(495, 83);
			this.rfg_textLSSTSC.Name = "rfg_textLSSTSC";
			this.rfg_textLSSTSC.Size = new System.Drawing.Size(54, 23);
			this.rfg_textLSSTSC.TabIndex = 33;
			this.rfg_textLSSTSC.TabStop = false;
			this.rfg_textLSSTSC.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textHSSTSC.Location = new System.Drawing.Point(435, 83);
			this.rfg_textHSSTSC.Name = "rfg_textHSSTSC";
			this.rfg_textHSSTSC.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSSTSC.TabIndex = 32;
			this.rfg_textHSSTSC.TabStop = false;
			this.rfg_textHSSTSC.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_lblLSCpsrC.Location = new System.Drawing.Point(495, 28);
			this.rfg_lblLSCpsrC.Name = "rfg_lblLSCpsrC";
			this.rfg_lblLSCpsrC.Size = new System.Drawing.Size(54, 20);
			this.rfg_lblLSCpsrC.Text = "LS Cpsr";
			this.rfg_lblLSCpsrC.TextAlign = ContentAlignment.TopCenter;

			this.rfg_lblHSCpsrC.Location = new System.Drawing.Point(435, 28);
			this.rfg_lblHSCpsrC.Name = "rfg_lblHSCpsrC";
			this.rfg_lblHSCpsrC.Size = new System.Drawing.Size(54, 20);
			this.rfg_lblHSCpsrC.Text = "HS Cpsr";
			this.rfg_lblHSCpsrC.TextAlign = ContentAlignment.TopCenter;

			this.rfg_textLSOutputC.Location = new System.Drawing.Point(495, 54);
			this.rfg_textLSOutputC.Name = "rfg_textLSOutputC";
			this.rfg_textLSOutputC.Size = new System.Drawing.Size(54, 23);
			this.rfg_textLSOutputC.TabIndex = 31;
			this.rfg_textLSOutputC.TabStop = false;
			this.rfg_textLSOutputC.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textHSOutputC.Location = new System.Drawing.Point(435, 54);
			this.rfg_textHSOutputC.Name = "rfg_textHSOutputC";
			this.rfg_textHSOutputC.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSOutputC.TabIndex = 30;
			this.rfg_textHSOutputC.TabStop = false;
			this.rfg_textHSOutputC.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textSysOnPointD.Location = new System.Drawing.Point(605, 141);
			this.rfg_textSysOnPointD.Name = "rfg_textSysOnPointD";
			this.rfg_textSysOnPointD.Size = new System.Drawing.Size(54, 23);
			this.rfg_textSysOnPointD.TabIndex = 25;
			this.rfg_textSysOnPointD.TabStop = false;
			this.rfg_textSysOnPointD.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textLSMinTimeD.Location = new System.Drawing.Point(635, 112);
			this.rfg_textLSMinTimeD.Name = "rfg_textLSMinTimeD";
			this.rfg_textLSMinTimeD.Size = new System.Drawing.Size(54, 23);
			this.rfg_textLSMinTimeD.TabIndex = 24;
			this.rfg_textLSMinTimeD.TabStop = false;
			this.rfg_textLSMinTimeD.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textHSMinTimeD.Location = new System.Drawing.Point(575, 112);
			this.rfg_textHSMinTimeD.Name = "rfg_textHSMinTimeD";
			this.rfg_textHSMinTimeD.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSMinTimeD.TabIndex = 23;
			this.rfg_textHSMinTimeD.TabStop = false;
			this.rfg_textHSMinTimeD.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textLSSTSD.Location = new System.Drawing.Point(635, 83);
			this.rfg_textLSSTSD.Name = "rfg_textLSSTSD";
			this.rfg_textLSSTSD.Size = new System.Drawing.Size(54, 23);
			this.rfg_textLSSTSD.TabIndex = 22;
			this.rfg_textLSSTSD.TabStop = false;
			this.rfg_textLSSTSD.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textHSSTSD.Location = new System.Drawing.Point(575, 83);
			this.rfg_textHSSTSD.Name = "rfg_textHSSTSD";
			this.rfg_textHSSTSD.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSSTSD.TabIndex = 21;
			this.rfg_textHSSTSD.TabStop = false;
			this.rfg_textHSSTSD.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_lblLSCpsrD.Location = new System.Drawing.Point(635, 28);
			this.rfg_lblLSCpsrD.Name = "rfg_lblLSCpsrD";
			this.rfg_lblLSCpsrD.Size = new System.Drawing.Size(54, 20);
			this.rfg_lblLSCpsrD.Text = "LS Cpsr";
			this.rfg_lblLSCpsrD.TextAlign = ContentAlignment.TopCenter;

			this.rfg_lblHSCpsrD.Location = new System.Drawing.Point(575, 28);
			this.rfg_lblHSCpsrD.Name = "rfg_lblHSCpsrD";
			this.rfg_lblHSCpsrD.Size = new System.Drawing.Size(54, 20);
			this.rfg_lblHSCpsrD.Text = "HS Cpsr";
			this.rfg_lblHSCpsrD.TextAlign = ContentAlignment.TopCenter;

			this.rfg_textLSOutputD.Location = new System.Drawing.Point(635, 54);
			this.rfg_textLSOutputD.Name = "rfg_textLSOutputD";
			this.rfg_textLSOutputD.Size = new System.Drawing.Size(54, 23);
			this.rfg_textLSOutputD.TabIndex = 20;
			this.rfg_textLSOutputD.TabStop = false;
			this.rfg_textLSOutputD.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textHSOutputD.Location = new System.Drawing.Point(575, 54);
			this.rfg_textHSOutputD.Name = "rfg_textHSOutputD";
			this.rfg_textHSOutputD.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSOutputD.TabIndex = 19;
			this.rfg_textHSOutputD.TabStop = false;
			this.rfg_textHSOutputD.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_lblCpsrOutput.Location = new System.Drawing.Point(-6, 55);
			this.rfg_lblCpsrOutput.Name = "rfg_lblCpsrOutput";
			this.rfg_lblCpsrOutput.Size = new System.Drawing.Size(155, 20);
			this.rfg_lblCpsrOutput.Text = "Output:";
			this.rfg_lblCpsrOutput.TextAlign = ContentAlignment.TopRight;

			this.rfg_lblCpsrStartToStart.Location = new System.Drawing.Point(-6, 84);
			this.rfg_lblCpsrStartToStart.Name = "rfg_lblCpsrStartToStart";
			this.rfg_lblCpsrStartToStart.Size = new System.Drawing.Size(155, 20);
			this.rfg_lblCpsrStartToStart.Text = "Start to Start Delay:";
			this.rfg_lblCpsrStartToStart.TextAlign = ContentAlignment.TopRight;

			this.rfg_lblCpsrMinOnTime.Location = new System.Drawing.Point(-6, 113);
			this.rfg_lblCpsrMinOnTime.Name = "rfg_lblCpsrMinOnTime";
			this.rfg_lblCpsrMinOnTime.Size = new System.Drawing.Size(155, 20);
			this.rfg_lblCpsrMinOnTime.Text = "Min. Cprs On Time:";
			this.rfg_lblCpsrMinOnTime.TextAlign = ContentAlignment.TopRight;

			this.rfg_lblSysOnPoint.Location = new System.Drawing.Point(-6, 142);
			this.rfg_lblSysOnPoint.Name = "rfg_lblSysOnPoint";
			this.rfg_lblSysOnPoint.Size = new System.Drawing.Size(155, 20);
			this.rfg_lblSysOnPoint.Text = "Refrig System On Point:";
			this.rfg_lblSysOnPoint.TextAlign = ContentAlignment.TopRight;

			this.rfg_textSysOnPointA.Location = new System.Drawing.Point(185, 141);
			this.rfg_textSysOnPointA.Name = "rfg_textSysOnPointA";
			this.rfg_textSysOnPointA.Size = new System.Drawing.Size(54, 23);
			this.rfg_textSysOnPointA.TabIndex = 9;
			this.rfg_textSysOnPointA.TabStop = false;
			this.rfg_textSysOnPointA.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textLSMinTimeA.Location = new System.Drawing.Point(215, 112);
			this.rfg_textLSMinTimeA.Name = "rfg_textLSMinTimeA";
			this.rfg_textLSMinTimeA.Size = new System.Drawing.Size(54, 23);
			this.rfg_textLSMinTimeA.TabIndex = 8;
			this.rfg_textLSMinTimeA.TabStop = false;
			this.rfg_textLSMinTimeA.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textHSMinTimeA.Location = new System.Drawing.Point(155, 112);
			this.rfg_textHSMinTimeA.Name = "rfg_textHSMinTimeA";
			this.rfg_textHSMinTimeA.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSMinTimeA.TabIndex = 7;
			this.rfg_textHSMinTimeA.TabStop = false;
			this.rfg_textHSMinTimeA.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textLSSTSA.Location = new System.Drawing.Point(215, 83);
			this.rfg_textLSSTSA.Name = "rfg_textLSSTSA";
			this.rfg_textLSSTSA.Size = new System.Drawing.Size(54, 23);
			this.rfg_textLSSTSA.TabIndex = 6;
			this.rfg_textLSSTSA.TabStop = false;
			this.rfg_textLSSTSA.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textHSSTSA.Location = new System.Drawing.Point(155, 83);
			this.rfg_textHSSTSA.Name = "rfg_textHSSTSA";
			this.rfg_textHSSTSA.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSSTSA.TabIndex = 5;
			this.rfg_textHSSTSA.TabStop = false;
			this.rfg_textHSSTSA.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_lblLSCpsrA.Location = new System.Drawing.Point(215, 28);
			this.rfg_lblLSCpsrA.Name = "rfg_lblLSCpsrA";
			this.rfg_lblLSCpsrA.Size = new System.Drawing.Size(54, 20);
			this.rfg_lblLSCpsrA.Text = "LS Cpsr";
			this.rfg_lblLSCpsrA.TextAlign = ContentAlignment.TopCenter;

			this.rfg_lblHSCpsrA.Location = new System.Drawing.Point(155, 28);
			this.rfg_lblHSCpsrA.Name = "rfg_lblHSCpsrA";
			this.rfg_lblHSCpsrA.Size = new System.Drawing.Size(54, 20);
			this.rfg_lblHSCpsrA.Text = "HS Cpsr";
			this.rfg_lblHSCpsrA.TextAlign = ContentAlignment.TopCenter;

			this.rfg_textLSOutputA.Location = new System.Drawing.Point(215, 54);
			this.rfg_textLSOutputA.Name = "rfg_textLSOutputA";
			this.rfg_textLSOutputA.Size = new System.Drawing.Size(54, 23);
			this.rfg_textLSOutputA.TabIndex = 1;
			this.rfg_textLSOutputA.TabStop = false;
			this.rfg_textLSOutputA.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.rfg_textHSOutputA.Location = new System.Drawing.Point(155, 54);
			this.rfg_textHSOutputA.Name = "rfg_textHSOutputA";
			this.rfg_textHSOutputA.Size = new System.Drawing.Size(54, 23);
			this.rfg_textHSOutputA.TabIndex = 0;
			this.rfg_textHSOutputA.TabStop = false;
			this.rfg_textHSOutputA.GotFocus += new EventHandler(this.RFG_OnSetFocus);

			this.tabAI.Controls.Add(this.lblHRAIB);
			this.tabAI.Controls.Add(this.chkHRCM3);
			this.tabAI.Controls.Add(this.chkHRCM0);
			this.tabAI.Controls.Add(this.btnResolution2);
			this.tabAI.Controls.Add(this.chkHRCM2);
			this.tabAI.Controls.Add(this.btnResolution1);
			this.tabAI.Controls.Add(this.chkHRCM1);
			this.tabAI.Controls.Add(this.btnAvgFact2);
			this.tabAI.Controls.Add(this.btnAvgFact1);
			this.tabAI.Controls.Add(this.btnRefPV2);
			this.tabAI.Controls.Add(this.btnRefPV1);
			this.tabAI.Controls.Add(this.btnPTCStatus2);
			this.tabAI.Controls.Add(this.btnPTCStatus1);
			this.tabAI.Controls.Add(this.btnSrcInput2);
			this.tabAI.Controls.Add(this.btnSrcInput1);
			this.tabAI.Controls.Add(this.btnSrcCM2);
			this.tabAI.Controls.Add(this.btnSrcCM1);
			this.tabAI.Controls.Add(this.btnCtrlMode2);
			this.tabAI.Controls.Add(this.btnCtrlMode1);
			this.tabAI.Controls.Add(this.btnSigType2);
			this.tabAI.Controls.Add(this.btnSigType1);
			this.tabAI.Controls.Add(this.ai_btnType2);
			this.tabAI.Controls.Add(this.ai_btnType1);
			this.tabAI.Controls.Add(this.panel2);
			this.tabAI.Controls.Add(this.textCalSpan2);
			this.tabAI.Controls.Add(this.textCalZero2);
			this.tabAI.Controls.Add(this.textSignalHigh2);
			this.tabAI.Controls.Add(this.textSignalLow2);
			this.tabAI.Controls.Add(this.textPrgHigh2);
			this.tabAI.Controls.Add(this.textPrgLow2);
			this.tabAI.Controls.Add(this.textUnits2);
			this.tabAI.Controls.Add(this.textCtrlBand2);
			this.tabAI.Controls.Add(this.panel1);
			this.tabAI.Controls.Add(this.textCalSpan1);
			this.tabAI.Controls.Add(this.textCalZero1);
			this.tabAI.Controls.Add(this.textSignalHigh1);
			this.tabAI.Controls.Add(this.textSignalLow1);
			this.tabAI.Controls.Add(this.textPrgHigh1);
			this.tabAI.Controls.Add(this.textPrgLow1);
			this.tabAI.Controls.Add(this.textUnits1);
			this.tabAI.Controls.Add(this.textCtrlBand1);
			this.tabAI.Controls.Add(this.lblPV2);
			this.tabAI.Controls.Add(this.lblCalSpan2);
			this.tabAI.Controls.Add(this.lblCalZero2);
			this.tabAI.Controls.Add(this.lblSignalType2);
			this.tabAI.Controls.Add(this.lblSignalHigh2);
			this.tabAI.Controls.Add(this.lblSignalLow2);
			this.tabAI.Controls.Add(this.lblAvgFact2);
			this.tabAI.Controls.Add(this.lblHighLimit2);
			this.tabAI.Controls.Add(this.lblLowLimit2);
			this.tabAI.Controls.Add(this.lblResolution2);
			this.tabAI.Controls.Add(this.lblUnits2);
			this.tabAI.Controls.Add(this.lblRefPV2);
			this.tabAI.Controls.Add(this.lblPTCStatus2);
			this.tabAI.Controls.Add(this.lblCtrlBand2);
			this.tabAI.Controls.Add(this.lblSrcInput2);
			this.tabAI.Controls.Add(this.lblSrcCM2);
			this.tabAI.Controls.Add(this.lblCtrlMode2);
			this.tabAI.Controls.Add(this.lblType2);
			this.tabAI.Controls.Add(this.btnAIInfo2);
			this.tabAI.Controls.Add(this.lblPV1);
			this.tabAI.Controls.Add(this.lblCalSpan1);
			this.tabAI.Controls.Add(this.lblCalZero1);
			this.tabAI.Controls.Add(this.lblSignalType1);
			this.tabAI.Controls.Add(this.lblSignalHigh1);
			this.tabAI.Controls.Add(this.lblSignalLow1);
			this.tabAI.Controls.Add(this.lblAvgFact1);
			this.tabAI.Controls.Add(this.lblHighLimit1);
			this.tabAI.Controls.Add(this.lblLowLimit1);
			this.tabAI.Controls.Add(this.lblResolution1);
			this.tabAI.Controls.Add(this.lblUnits1);
			this.tabAI.Controls.Add(this.lblRefPV1);
			this.tabAI.Controls.Add(this.lblPTCStatus1);
			this.tabAI.Controls.Add(this.lblCtrlBand1);
			this.tabAI.Controls.Add(this.lblSrcInput1);
			this.tabAI.Controls.Add(this.lblSrcCM1);
			this.tabAI.Controls.Add(this.lblCtrlMode1);
			this.tabAI.Controls.Add(this.lblType1);
			this.tabAI.Controls.Add(this.btnAIInfo1);
			this.tabAI.Location = new System.Drawing.Point(4, 25);
			this.tabAI.Name = "tabAI";
			this.tabAI.Size = new System.Drawing.Size(706, 347);
			this.tabAI.Text = "Analog In";

			this.lblHRAIB.Location = new System.Drawing.Point(3, 324);
			this.lblHRAIB.Name = "lblHRAIB";
			this.lblHRAIB.Size = new System.Drawing.Size(198, 20);
			this.lblHRAIB.Text = "High Resolution Analog Input";

			this.chkHRCM3.Location = new System.Drawing.Point(408, 324);
			this.chkHRCM3.Name = "chkHRCM3";
			this.chkHRCM3.Size = new System.Drawing.Size(61, 20);
			this.chkHRCM3.TabIndex = 380;
			this.chkHRCM3.Text = "CM 3";
			this.chkHRCM3.Click += new EventHandler(this.HRAIBClick);

			this.chkHRCM0.Location = new System.Drawing.Point(207, 324);
			this.chkHRCM0.Name = "chkHRCM0";
			this.chkHRCM0.Size = new System.Drawing.Size(61, 20);
			this.chkHRCM0.TabIndex = 377;
			this.chkHRCM0.Text = "CM 0";
			this.chkHRCM0.CheckStateChanged += new EventHandler(this.HRAIBChecked);
			this.chkHRCM0.Click += new EventHandler(this.HRAIBClick);

			this.btnResolution2.Location = new System.Drawing.Point(537, 143);
			this.btnResolution2.Name = "btnResolution2";
			this.btnResolution2.Size = new System.Drawing.Size(60, 23);
			this.btnResolution2.TabIndex = 337;
			this.btnResolution2.Text = "Resolution";
			this.btnResolution2.Click += new EventHandler(this.AI_OnResolutionChangeClick);

			this.chkHRCM2.Location = new System.Drawing.Point(341, 324);
			this.chkHRCM2.Name = "chkHRCM2";
			this.chkHRCM2.Size = new System.Drawing.Size(61, 20);
			this.chkHRCM2.TabIndex = 379;
			this.chkHRCM2.Text = "CM 2";
			this.chkHRCM2.Click += new EventHandler(this.HRAIBClick);

			this.btnResolution1.Location = new System.Drawing.Point(230, 143);
			this.btnResolution1.Name = "btnResolution1";
			this.btnResolution1.Size = new System.Drawing.Size(60, 23);
			this.btnResolution1.TabIndex = 336;
			this.btnResolution1.Text = "Resolution";
			this.btnResolution1.Click += new EventHandler(this.AI_OnResolutionChangeClick);

			this.chkHRCM1.Location = new System.Drawing.Point(274, 324);
			this.chkHRCM1.Name = "chkHRCM1";
			this.chkHRCM1.Size = new System.Drawing.Size(61, 20);
			this.chkHRCM1.TabIndex = 378;
			this.chkHRCM1.Text = "CM 1";
			this.chkHRCM1.Click += new EventHandler(this.HRAIBClick);

			this.btnAvgFact2.Location = new System.Drawing.Point(468, 187);
			this.btnAvgFact2.Name = "btnAvgFact2";
			this.btnAvgFact2.Size = new System.Drawing.Size(60, 23);
			this.btnAvgFact2.TabIndex = 297;
			this.btnAvgFact2.Text = "Avg. Fact";
			this.btnAvgFact2.Click += new EventHandler(this.AI_OnAvgFactorChangeClick);

			this.btnAvgFact1.Location = new System.Drawing.Point(161, 187);
			this.btnAvgFact1.Name = "btnAvgFact1";
			this.btnAvgFact1.Size = new System.Drawing.Size(60, 23);
			this.btnAvgFact1.TabIndex = 296;
			this.btnAvgFact1.Text = "Avg. Fact";
			this.btnAvgFact1.Click += new EventHandler(this.AI_OnAvgFactorChangeClick);

			this.btnRefPV2.Location = new System.Drawing.Point(330, 143);
			this.btnRefPV2.Name = "btnRefPV2";
			this.btnRefPV2.Size = new System.Drawing.Size(129, 23);
			this.btnRefPV2.TabIndex = 257;
			this.btnRefPV2.Text = "Reference PV";
			this.btnRefPV2.Click += new EventHandler(this.AI_OnRefPVChangeClick);

			this.btnRefPV1.Location = new System.Drawing.Point(23, 143);
			this.btnRefPV1.Name = "btnRefPV1";
			this.btnRefPV1.Size = new System.Drawing.Size(129, 23);
			this.btnRefPV1.TabIndex = 256;
			this.btnRefPV1.Text = "Reference PV";
			this.btnRefPV1.Click += new EventHandler(this.AI_OnRefPVChangeClick);

			this.btnPTCStatus2.Location = new System.Drawing.Point(537, 99);
			this.btnPTCStatus2.Name = "btnPTCStatus2";
			this.btnPTCStatus2.Size = new System.Drawing.Size(60, 23);
			this.btnPTCStatus2.TabIndex = 217;
			this.btnPTCStatus2.Text = "PTC Status";
			this.btnPTCStatus2.Click += new EventHandler(this.AI_OnPTCStatusChangeClick);

			this.btnPTCStatus1.Location = new System.Drawing.Point(230, 99);
			this.btnPTCStatus1.Name = "btnPTCStatus1";
			this.btnPTCStatus1.Size = new System.Drawing.Size(60, 23);
			this.btnPTCStatus1.TabIndex = 216;
			this.btnPTCStatus1.Text = "PTC Status";
			this.btnPTCStatus1.Click += new EventHandler(this.AI_OnPTCStatusChangeClick);

			this.btnSrcInput2.Location = new System.Drawing.Point(399, 99);
			this.btnSrcInput2.Name = "btnSrcInput2";
			this.btnSrcInput2.Size = new System.Drawing.Size(60, 23);
			this.btnSrcInput2.TabIndex = 215;
			this.btnSrcInput2.Text = "Src Input";
			this.btnSrcInput2.Click += new EventHandler(this.AI_OnSrcInputChangeClick);

			this.btnSrcInput1.Location = new System.Drawing.Point(92, 99);
			this.btnSrcInput1.Name = "btnSrcInput1";
			this.btnSrcInput1.Size = new System.Drawing.Size(60, 23);
			this.btnSrcInput1.TabIndex = 214;
			this.btnSrcInput1.Text = "Src Input";
			this.btnSrcInput1.Click += new EventHandler(this.AI_OnSrcInputChangeClick);

			this.btnSrcCM2.Location = new System.Drawing.Point(330, 99);
			this.btnSrcCM2.Name = "btnSrcCM2";
			this.btnSrcCM2.Size = new System.Drawing.Size(60, 23);
			this.btnSrcCM2.TabIndex = 213;
			this.btnSrcCM2.Text = "Src CM";
			this.btnSrcCM2.Click += new EventHandler(this.AI_OnSrcCMChangeClick);

			this.btnSrcCM1.Location = new System.Drawing.Point(23, 99);
			this.btnSrcCM1.Name = "btnSrcCM1";
			this.btnSrcCM1.Size = new System.Drawing.Size(60, 23);
			this.btnSrcCM1.TabIndex = 212;
			this.btnSrcCM1.Text = "Src CM";
			this.btnSrcCM1.Click += new EventHandler(this.AI_OnSrcCMChangeClick);

			this.btnCtrlMode2.Location = new System.Drawing.Point(468, 55);
			this.btnCtrlMode2.Name = "btnCtrlMode2";
			this.btnCtrlMode2.Size = new System.Drawing.Size(129, 23);
			this.btnCtrlMode2.TabIndex = 211;
			this.btnCtrlMode2.Text = "Control Mode";
			this.btnCtrlMode2.Click += new EventHandler(this.AI_OnCtrlModeChangeClick);

			this.btnCtrlMode1.Location = new System.Drawing.Point(161, 55);
			this.btnCtrlMode1.Name = "btnCtrlMode1";
			this.btnCtrlMode1.Size = new System.Drawing.Size(129, 23);
			this.btnCtrlMode1.TabIndex = 210;
			this.btnCtrlMode1.Text = "Control Mode";
			this.btnCtrlMode1.Click += new EventHandler(this.AI_OnCtrlModeChangeClick);

			this.btnSigType2.Location = new System.Drawing.Point(468, 231);
			this.btnSigType2.Name = "btnSigType2";
			this.btnSigType2.Size = new System.Drawing.Size(129, 23);
			this.btnSigType2.TabIndex = 171;
			this.btnSigType2.Click += new EventHandler(this.AI_OnSignalTypeChangeClick);

			this.btnSigType1.Location = new System.Drawing.Point(161, 231);
			this.btnSigType1.Name = "btnSigType1";
			this.btnSigType1.Size = new System.Drawing.Size(129, 23);
			this.btnSigType1.TabIndex = 170;
			this.btnSigType1.Click += new EventHandler(this.AI_OnSignalTypeChangeClick);

			this.ai_btnType2.Location = new System.Drawing.Point(330, 55);
			this.ai_btnType2.Name = "ai_btnType2";
			this.ai_btnType2.Size = new System.Drawing.Size(129, 23);
			this.ai_btnType2.TabIndex = 131;
			this.ai_btnType2.Text = "Type";
			this.ai_btnType2.Click += new EventHandler(this.AI_OnTypeChangeClick);

			this.ai_btnType1.Location = new System.Drawing.Point(23, 55);
			this.ai_btnType1.Name = "ai_btnType1";
			this.ai_btnType1.Size = new System.Drawing.Size(129, 23);
			this.ai_btnType1.TabIndex = 130;
			this.ai_btnType1.Text = "Type";
			this.ai_btnType1.Click += new EventHandler(this.AI_OnTypeChangeClick);

			this.panel2.BackColor = SystemColors.ControlDark;
			this.panel2.Controls.Add(this.radioCh1516);
			this.panel2.Controls.Add(this.radioCh1112);
			this.panel2.Controls.Add(this.radioCh78);
			this.panel2.Controls.Add(this.radioCh34);
			this.panel2.Controls.Add(this.radioCh1314);
			this.panel2.Controls.Add(this.radioCh910);
			this.panel2.Controls.Add(this.radioCh56);
			this.panel2.Controls.Add(this.radioCh12);
			this.panel2.Location = new System.Drawing.Point(629, 120);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(74, 194);
		}

    }
}

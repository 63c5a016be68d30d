/*
 * Holds the option (OPT) and digital-output (DO) tabs of the deep configuration control, moving
 * settings between the shared m_JalreRo object and the tab's controls. LoadOPTConfig fills the OPT
 * controls with opt_bLoading raised so the change handlers stay quiet, then OPT_UpdateControls
 * enables them by access level and chamber model. SaveOPTConfig parses the controls back into
 * m_JalreRo and then reloads them, so the page shows what was actually stored. nameIndex carries
 * the chamber model from load to save. The DO tab builds eight-entry control lists and copies its
 * config buffers to and from m_JalreRo. Edits set ConfigChanged, and m_LastFocusControl guards the
 * numeric-entry handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
using GarsaRex.ComputerIO;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for DeepConfig.
	/// </summary>
	public partial class DeepConfig : System.Windows.Forms.UserControl
	{
		#region OPT Tab

		/// <summary>
		/// Sets up the OPT tab before any load. With opt_bLoading false, later user changes to the
		/// chamber model or port combos mark the configuration as changed.
		/// </summary>
		private void InitOPTTab()
		{
			opt_bLoading = false;

			lblModel.Text = "";
		}

		/// <summary>
		/// Copies every OPT setting from m_JalreRo into its control, then calls OPT_UpdateControls.
		/// SaveOPTConfig calls this at its end, so it must only read m_JalreRo and never write it.
		/// </summary>
		public void LoadOPTConfig()
		{
			// While this is true, OPT_OnChangeChamberModel, OPT_OnChangeTBusPort and
			// OPT_OnChangeIOPort return early, so filling the controls here does not set
			// ConfigChanged.
			opt_bLoading = true;

			opt_checkPTC.Checked = m_JalreRo.m_SPDConfig.ptc;
			opt_checkHumidity.Checked = m_JalreRo.m_SPDConfig.humidity;
			opt_checkAltitude.Checked = m_JalreRo.m_SPDConfig.altitude;
			opt_checkPurge.Checked = m_JalreRo.m_SPDConfig.purge;
			opt_checkCascade.Checked = m_JalreRo.m_SPDConfig.cascade;
			opt_checkTransducers.Checked = m_JalreRo.m_SPDConfig.xdrInst;
			opt_checkSysMon.Checked = m_JalreRo.m_SPDConfig.sysMon;
			opt_checkSysMonStop.Checked = m_JalreRo.m_SPDConfig.sysMonStop;
			opt_checkTAStop.Checked = m_JalreRo.m_SPDConfig.taStop;
			opt_checkDisableTB.Checked = m_JalreRo.m_SPDConfig.killTB;
			opt_checkDRC.Checked = m_JalreRo.m_DRC.drcEnabled;
			opt_textHighTempLimit.Text = m_JalreRo.m_fHighTempOpLim.ToString();
			opt_checkProtectValve.Checked = m_JalreRo.m_SPDConfig.protectValves;
			opt_checkLowHum.Checked = m_JalreRo.m_SPDConfig.loHum;
			opt_checkPowerSave.Checked = m_JalreRo.m_SPDConfig.powerSave;
			opt_checkWaterLevel.Checked = m_JalreRo.m_SPDConfig.waterLev;
			opt_textSECoolThLimit.Text = m_JalreRo.m_SeParams.coolThrotLim.ToString();
			opt_textSEMachTimeOut.Text = m_JalreRo.m_SeParams.machTimeOut.ToString();
			opt_checkRS232.Checked = m_JalreRo.m_bRS232;
			opt_checkRS485.Checked = m_JalreRo.m_bRS485;
			opt_checkGPIB.Checked = m_JalreRo.m_bGPIB;

			// There is no default case, so an unlisted cooling mode leaves the button's previous
			// text in place.
			switch ( m_JalreRo.m_SPDConfig.control )
			{
				case JalreRo.COOLING_MODE.CUSTOM:
					opt_btnCoolingMode.Text = Lang.GetString( "CUSTOM" );
					break;
				case JalreRo.COOLING_MODE.SL:
					opt_btnCoolingMode.Text = Lang.GetString( "SL" );
					break;
				case JalreRo.COOLING_MODE.SL_R23:
					opt_btnCoolingMode.Text = Lang.GetString( "SL_R23" );
					break;
				case JalreRo.COOLING_MODE.SPD:
					opt_btnCoolingMode.Text = Lang.GetString( "SPD" );
					break;
			}


			// "D6" pads the number to six digits. For example, 42 is shown as "000042".
			opt_textSerialNum.Text = m_JalreRo.m_nSerialNum.ToString("D6");
			opt_textNumCM.Text = m_JalreRo.m_SPDConfig.cmInst.ToString();
			opt_textNumTA.Text = m_JalreRo.m_SPDConfig.taInst.ToString();
			opt_textStopInputDelay.Text = m_JalreRo.m_SPDConfig.stopDelay.ToString();
			opt_textTouchDelay.Text  = m_JalreRo.m_nTouchDelay.ToString();
			opt_checkFastBoot.Checked = m_JalreRo.m_bFastBoot;

			// The index numbers are not in model order (4 is skipped and SM1 is 6 while S12 is 5).
			// SaveOPTConfig casts nameIndex straight back to CHAMBER_MODEL, and OPT_UpdateControls
			// switches on that cast, so these numbers are what get stored. An unlisted model
			// leaves nameIndex as it was.
			switch( m_JalreRo.m_ChamberModel )
			{
				case JalreRo.CHAMBER_MODEL.SE:
					nameIndex = 0;
					lblModel.Text = Lang.GetString( "SE_CHAMBER" );
					break;
				case JalreRo.CHAMBER_MODEL.SL:
					nameIndex = 1;
					lblModel.Text = Lang.GetString( "SL_CHAMBER" );
					break;
				case JalreRo.CHAMBER_MODEL.SCHAMBER:
					nameIndex = 2;
					lblModel.Text = Lang.GetString( "S_CHAMBER" );
					break;
				case JalreRo.CHAMBER_MODEL.CUSTOM:
					nameIndex = 3;
					lblModel.Text = Lang.GetString( "CUSTOM" );
					break;
				case JalreRo.CHAMBER_MODEL.SM1:
					nameIndex = 6;
					lblModel.Text = Lang.GetString( "SM1" );
					break;
				case JalreRo.CHAMBER_MODEL.S12:
					nameIndex = 5;
					lblModel.Text = Lang.GetString( "S12" );
					break;
				case JalreRo.CHAMBER_MODEL.CDS5:
					nameIndex = 7;
					lblModel.Text = Lang.GetString( "CDS5" );
					break;
				case JalreRo.CHAMBER_MODEL.SM1OLD:
					nameIndex = 8;
					lblModel.Text = Lang.GetString( "SM1OLD" );
					break;
				case JalreRo.CHAMBER_MODEL.S12RETRO:
					nameIndex = 9;
					lblModel.Text = Lang.GetString( "S12RETRO" );
					break;
				case JalreRo.CHAMBER_MODEL.S1:
					nameIndex = 10;
					lblModel.Text = Lang.GetString( "S1" );
					break;
				case JalreRo.CHAMBER_MODEL.S15:
					nameIndex = 11;
					lblModel.Text = Lang.GetString( "S15" );
					break;
				case JalreRo.CHAMBER_MODEL.SM15:
					nameIndex = 12;
					lblModel.Text = Lang.GetString( "SM15" );
					break;
				case JalreRo.CHAMBER_MODEL.SM25:
					nameIndex = 13;
					lblModel.Text = Lang.GetString("CONFIG_STRINGS21");
					break;
				default:
					break;
			}

			//make sure we showed something
			if ( -1 == nameIndex )
			{
				// Falls back to the first model when no case above set an index.
				nameIndex = 0;
			}

			string strBus = m_JalreRo.m_strTBusPort;
			// Only a four-character "COMn" name selects a combo item, and the digit maps to index
			// n-1. For example, "COM3" gives '3'-'1' = 2, which selects the third item. A name
			// such as "COM10" is five characters long, so the selection is left unchanged.
			if ( (0 == strBus.IndexOf("COM")) && (4 == strBus.Length) )
			{
				opt_comboTBusPort.SelectedIndex = strBus[3] - '1';
			}

			string strIO = m_JalreRo.m_strIOPort;
			if ( (0 == strIO.IndexOf("COM")) && (4 == strIO.Length) )
			{
				opt_comboIOPort.SelectedIndex = strIO[3] - '1';
			}

			// The flag is cleared before OPT_UpdateControls so that later user edits are tracked
			// again.
			opt_bLoading = false;

			OPT_UpdateControls();
		}

		/// <summary>
		/// Writes the OPT controls into m_JalreRo in order. If any parse throws, the catch shows a
		/// message and skips every remaining assignment, while the earlier ones stay stored.
		/// LoadOPTConfig then always runs, which replaces unsaved edits with the stored values.
		/// </summary>
		private void SaveOPTConfig()
		{
			try
			{
				m_JalreRo.m_SPDConfig.ptc = opt_checkPTC.Checked;
				m_JalreRo.m_SPDConfig.humidity = opt_checkHumidity.Checked;

				//this fixes a bug that could occur where humidity = yes, humidity = no and we set both humidity entries to false even though they 
				//were saved as different % altitudes
				if ( !m_JalreRo.m_SPDConfig.humidity )
				{
					// Turning off chamber humidity also turns off the manual-mode humidity option,
					// so that option cannot stay on without humidity installed.
					m_JalreRo.m_ManModeOptions.humidity = false;
				}

				m_JalreRo.m_SPDConfig.altitude = opt_checkAltitude.Checked;
				m_JalreRo.m_SPDConfig.purge = opt_checkPurge.Checked;
				m_JalreRo.m_SPDConfig.cascade = opt_checkCascade.Checked;
				m_JalreRo.m_SPDConfig.xdrInst = opt_checkTransducers.Checked;
				m_JalreRo.m_SPDConfig.sysMon = opt_checkSysMon.Checked;
				m_JalreRo.m_SPDConfig.sysMonStop = opt_checkSysMonStop.Checked;
				m_JalreRo.m_SPDConfig.taStop = opt_checkTAStop.Checked;
				m_JalreRo.m_SPDConfig.killTB = opt_checkDisableTB.Checked;
				m_JalreRo.m_DRC.drcEnabled = opt_checkDRC.Checked;
				m_JalreRo.m_SPDConfig.protectValves = opt_checkProtectValve.Checked;
				m_JalreRo.m_SPDConfig.loHum = opt_checkLowHum.Checked;
				m_JalreRo.m_SPDConfig.powerSave = opt_checkPowerSave.Checked;
				m_JalreRo.m_SPDConfig.waterLev = opt_checkWaterLevel.Checked;

				//map types which may have been excluded from selection back to their proper enumerations
				switch (m_JalreRo.m_SPDConfig.control)
				{
					// Each recognised cooling mode is rewritten as a fixed byte value: CUSTOM 0,
					// SPD 1, SL 2, SL_R23 3. coolingModeIndex is left holding that value. An
					// unlisted mode keeps both the mode and coolingModeIndex unchanged.
					case JalreRo.COOLING_MODE.CUSTOM:
						coolingModeIndex = 0;
						m_JalreRo.m_SPDConfig.control = (JalreRo.COOLING_MODE)(byte)coolingModeIndex;
						break;
					case JalreRo.COOLING_MODE.SPD:
						coolingModeIndex = 1;
						m_JalreRo.m_SPDConfig.control = (JalreRo.COOLING_MODE)(byte)coolingModeIndex;
						break;
					case JalreRo.COOLING_MODE.SL:
						coolingModeIndex = 2;
						m_JalreRo.m_SPDConfig.control = (JalreRo.COOLING_MODE)(byte)coolingModeIndex;
						break;
					case JalreRo.COOLING_MODE.SL_R23:
						coolingModeIndex = 3;
						m_JalreRo.m_SPDConfig.control = (JalreRo.COOLING_MODE)(byte)coolingModeIndex;
						break;
				}

				// byte.Parse throws on text that is not a number or is above 255, which ends the
				// save in the catch below.
				m_JalreRo.m_SPDConfig.cmInst = byte.Parse(opt_textNumCM.Text);
				m_JalreRo.m_SPDConfig.taInst = byte.Parse(opt_textNumTA.Text);
				m_JalreRo.m_SPDConfig.stopDelay = byte.Parse(opt_textStopInputDelay.Text);
				m_JalreRo.m_bFastBoot = opt_checkFastBoot.Checked;

				// The CM I/O server is restarted only when at least one of the three interface
				// flags differs from the stored value. It is always stopped, and started again
				// only if IsCMCompIOEnabled reports the new flags allow it.
				if ( (m_JalreRo.m_bRS232 != opt_checkRS232.Checked) ||
					(m_JalreRo.m_bRS485 != opt_checkRS485.Checked) ||
					(m_JalreRo.m_bGPIB != opt_checkGPIB.Checked) )
				{
					m_JalreRo.m_bRS232 = opt_checkRS232.Checked;
					m_JalreRo.m_bRS485 = opt_checkRS485.Checked;
					m_JalreRo.m_bGPIB = opt_checkGPIB.Checked;
					Program.GetMainForm().m_CIOManager.KillServer( COMM_INTERFACE.CM_IO );
					if ( m_JalreRo.IsCMCompIOEnabled() )
					{
						Program.GetMainForm().m_CIOManager.StartServer( COMM_INTERFACE.CM_IO );
					}
				}

				// nameIndex was set by LoadOPTConfig, so the model is written back as the number
				// chosen there.
				m_JalreRo.m_ChamberModel = (JalreRo.CHAMBER_MODEL)nameIndex;

				string strBusPort = opt_comboTBusPort.Text;
				if ( strBusPort != m_JalreRo.m_strTBusPort )
				{
					m_JalreRo.m_strTBusPort = strBusPort;
				}

				// These parses run last, so a bad value here leaves every flag above already
				// saved.
				m_JalreRo.m_fHighTempOpLim = Lang.ParseFloat( opt_textHighTempLimit.Text );
				m_JalreRo.m_SeParams.coolThrotLim = Lang.ParseFloat( opt_textSECoolThLimit.Text );
				m_JalreRo.m_SeParams.machTimeOut = uint.Parse( opt_textSEMachTimeOut.Text );
				m_JalreRo.m_nSerialNum = uint.Parse(opt_textSerialNum.Text);
				m_JalreRo.m_nTouchDelay = int.Parse(opt_textTouchDelay.Text); 
			}
			catch
			{
				MsgBox.Show("SaveOPT() Error!");
			}

			//refresh the page!
			LoadOPTConfig();

		}

		/// <summary>
		/// Ignored while loading, so filling the page does not count as a user change.
		/// </summary>
		private void OPT_OnChangeChamberModel(object sender, System.EventArgs e)
		{
			if ( opt_bLoading )
			{
				return;
			}

			OPT_UpdateControls();

			ConfigChanged = true;
		}

		/// <summary>
		/// Enables the OPT controls from the access level and disables model-specific ones. Both
		/// LoadOPTConfig and the chamber-model change handler call it.
		/// </summary>
		public void OPT_UpdateControls()
		{
			bool bEnabled;
			Color backColor;

			// CDS5 chambers use their own access level and need level 5 or higher. Every other
			// model needs the general access level to be 9 or higher.
			if ( m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 )
			{
				bEnabled = ((byte)m_JalreRo.m_AccessLevel >= 9);
				if ( (byte)m_JalreRo.m_AccessLevel >= 9 )
				{
					backColor = Color.WhiteSmoke;
				}
				else
				{
					backColor = Color.Silver;
				}
			}
			else
			{
				bEnabled = ((byte)m_JalreRo.m_CDS5AccessLevel >= 5);
				if ( (byte)m_JalreRo.m_CDS5AccessLevel >= 5 )
				{
					backColor = Color.WhiteSmoke;
				}
				else
				{
					backColor = Color.Silver;
				}
			}



			int nIndex;
			// Every control on the tab follows the access result except the RS232, GPIB and RS485
			// checkboxes, which keep their current enabled state. Buttons are also recoloured so
			// that locked ones show grey.
			for ( nIndex = 0; nIndex < tabOPT.Controls.Count; nIndex++ )
			{
				if ( (tabOPT.Controls[nIndex].Name != "opt_checkRS232") 
					&& (tabOPT.Controls[nIndex].Name != "opt_checkGPIB")
					&& (tabOPT.Controls[nIndex].Name != "opt_checkRS485")

					)
				{
					tabOPT.Controls[nIndex].Enabled = bEnabled;
				}

				if ( tabOPT.Controls[nIndex] is Button )
				{
					tabOPT.Controls[nIndex].BackColor = backColor;
				}
			}

			// disable these COM port controls for now...
			opt_comboIOPort.Enabled = false;
			// These lines run after the loop, so they override it: both port combos stay disabled
			// and the TBus check button stays usable at any access level.
			opt_comboTBusPort.Enabled = false;
			opt_btnCheckTBus.Enabled = true;
			opt_btnCheckTBus.BackColor = Color.WhiteSmoke;

			// some are further restricted by the particular chamber model
			switch ( (JalreRo.CHAMBER_MODEL)nameIndex )
			{
				case JalreRo.CHAMBER_MODEL.SE:
				case JalreRo.CHAMBER_MODEL.SL:
				{
					opt_checkPowerSave.Enabled = bEnabled;
					opt_checkWaterLevel.Enabled = bEnabled;
					opt_textSECoolThLimit.Enabled = bEnabled;
					opt_textSEMachTimeOut.Enabled = bEnabled;
					break;
				}
				default:
				{
					opt_checkPowerSave.Enabled = false;
					opt_checkWaterLevel.Enabled = false;
					opt_textSECoolThLimit.Enabled = false;
					opt_textSEMachTimeOut.Enabled = false;
					break;
				}
			}
		}



		private void OPT_OnOptionChanged(object sender, System.EventArgs e)
		{
			ConfigChanged = true;
		}

		private void OPT_OnGotFocus(Object sender, System.EventArgs e)
		{
			// The sender is recorded while numeric input is taken, so a repeat GotFocus on the
			// same control during that time is ignored. Focus moves to the parent first so the
			// text box does not keep focus. ConfigChanged is set only when GetNumericInput reports
			// a change.
			if ( m_LastFocusControl != sender )
			{
				m_LastFocusControl = sender;

				TextBox tb = (TextBox) sender;
				tb.Parent.Focus();
								
				if ( Input.GetNumericInput((Control)sender, m_JalreRo) )
				{
					ConfigChanged = true;
				}

				m_LastFocusControl = null;
			}
		}

		// uses special access to allow setting the serial number
		private void OPT_OnSerialNumGotFocus(object sender, System.EventArgs e)
		{
			if ( m_LastFocusControl != sender )
			{
				m_LastFocusControl = sender;

				TextBox tb = (TextBox)sender;
				tb.Parent.Focus();
				string strTemp = ((Control)sender).Text;

				// Accepted input is padded to six digits, so "123" becomes "000123". If the text
				// does not parse as an int, the previous text is restored and ConfigChanged is not
				// set.
				if ( Input.GetNumericInput(((Control)sender), m_JalreRo) )
				{
					try
					{
						((Control)sender).Text = int.Parse(((Control)sender).Text).ToString("D6");
						ConfigChanged = true;
					}
					catch
					{
						((Control)sender).Text = strTemp;
					}
				}

				m_LastFocusControl = null;
			}
		}

		private void OPT_OnChangeTBusPort(object sender, System.EventArgs e)
		{
			if ( opt_bLoading )
			{
				return;
			}

			ConfigChanged = true;
		}

		private void OPT_OnChangeIOPort(object sender, System.EventArgs e)
		{
			if ( opt_bLoading )
			{
				return;
			}

			ConfigChanged = true;
		}


		/// <summary>
		/// Shows the cooling-mode options dialog. On OK, SetConfigSender is called and the button
		/// label is then refreshed from m_SPDConfig.control.
		/// </summary>
		private void OPT_OnChangeCoolingMode(object sender, System.EventArgs e)
		{
			string strSender = "COOLING_MODE";

			DeepConfigOptions dlg = new DeepConfigOptions( m_MainForm );
			dlg.Size = new Size( 380, 338 );
			dlg.Text = Lang.GetString("COOLING_MODE");
			dlg.SetupOptions( strSender, false, false, 1, "!", false, false );

			DialogResult result = dlg.ShowDialog();
			if ( result == DialogResult.OK )
			{
				dlg.SetConfigSender( strSender );
				switch ( m_JalreRo.m_SPDConfig.control )
				{
					case JalreRo.COOLING_MODE.CUSTOM:
						opt_btnCoolingMode.Text = Lang.GetString( "CUSTOM" );
						break;
					case JalreRo.COOLING_MODE.SL:
						opt_btnCoolingMode.Text = Lang.GetString( "SL" );
						break;
					case JalreRo.COOLING_MODE.SL_R23:
						opt_btnCoolingMode.Text = Lang.GetString( "SL_R23" );
						break;
					case JalreRo.COOLING_MODE.SPD:
						opt_btnCoolingMode.Text = Lang.GetString( "SPD" );
						break;
				}
			}

			if ( opt_bLoading )
			{
				return;
			}

			ConfigChanged = true;

			dlg.Dispose();
		}
		
		private void OPT_OnTabSelect()
		{
			//Nothing to do here!
			
		}
		
		private void OPT_LoadDisplayDefs( Object sender, System.EventArgs e )
		{
			LoadDefaultsForm frmLDefs = new LoadDefaultsForm( true );
			DialogResult result = frmLDefs.ShowDialog();
			if ( result == DialogResult.OK )
			{
				// The dialog's selection is cast to DISPLAY_DEFS, and
				// GlobalMethods.DisplayDefaultsHelper applies it to m_JalreRo. The form is
				// disposed whether or not OK was chosen.
				JalreRo.DISPLAY_DEFS dispDef = (JalreRo.DISPLAY_DEFS)frmLDefs.WhatDisplayDefault();
				GlobalMethods.DisplayDefaultsHelper( m_JalreRo, dispDef, m_MainForm, true, this );
			}
			frmLDefs.Dispose();
		}

		private void OPT_LoadCMDefs( Object sender, System.EventArgs e )
		{
			LoadDefaultsForm frmLDefs = new LoadDefaultsForm( false );
			DialogResult result = frmLDefs.ShowDialog();
			if ( result == DialogResult.OK )
			{
				// Same pattern as the display defaults, but the dialog is opened with false and
				// its selection is cast to CM_DEFS for CMDefaultHelper.
				JalreRo.CM_DEFS cmDef = (JalreRo.CM_DEFS)frmLDefs.WhatConfigDefault();
				GlobalMethods.CMDefaultHelper( m_JalreRo, cmDef, m_MainForm, true, this );
			}
			frmLDefs.Dispose();
		}
		
		private void OPT_InputCalibration( Object sender, System.EventArgs e )
		{
			// Runs the analog input calibration wizard modally with the shared tick loop, then
			// disposes it.
			GarsaRex.AICalWizard.AICalWizard frmAICal = new GarsaRex.AICalWizard.AICalWizard( GarsaRex.AICalWizard.AI_CALWIZ_TYPE.AnalogConfig, m_JalreRo, m_MainForm.m_TickLoop );
			frmAICal.ShowDialog();
			frmAICal.Dispose();
		}

		private void OPT_OutputCalibration( Object sender, System.EventArgs e )
		{
			GarsaRex.AOCalWizard.AOCalWizard frmAOCal = new GarsaRex.AOCalWizard.AOCalWizard( m_JalreRo, m_MainForm.m_TickLoop );
			frmAOCal.ShowDialog();
			frmAOCal.Dispose();
		}
		
		private void OPT_PrepareToShip( Object sender, System.EventArgs e )
		{
			// work around a bug in EU13 production software...
			if ( m_JalreRo.m_SPDConfig.xdrInst && !m_JalreRo.m_SPDConfig.sysMon )
			{
				m_JalreRo.m_SPDConfig.xdrInst = false;
				opt_checkTransducers.Checked = false;
				opt_checkSysMon.Checked = false;
				m_JalreRo.SaveConfig();
			}

			Progress.ShipPrepProgressWindow shipPrepProgress = new GarsaRex.Progress.ShipPrepProgressWindow();
			// The progress window is given to m_JalreRo before the worker thread starts, so
			// PrepareToShip can reach it from the first moment. ShowDialog then blocks this UI
			// thread until the window closes, and the status bar's access display is refreshed
			// only afterwards.
			m_JalreRo.m_ShipPrepProgress = shipPrepProgress;
			System.Threading.Thread shipPrepThread = new System.Threading.Thread( new System.Threading.ThreadStart(m_JalreRo.PrepareToShip) );
			shipPrepThread.Start();
			shipPrepProgress.ShowDialog();
			shipPrepProgress.Dispose();

			Program.GetMainForm().UpdateStatusBar_Access();
		}

		private void opt_btnCheckTBus_Click(object sender, System.EventArgs e)
		{
			string strDebug = "";

			int index;
			// Checks four CM slots. A detected CM2 or CM2Vib board gets a processor-type label
			// chosen by whether its type is 0. An uninitialised CM is marked. For example, CM1
			// with type 0 adds "     CM1 " plus the CM_PROC_TYPE0 text.
			for ( index = 0; index < 4; index++ )
			{
				if ( m_MainForm.m_TickLoop.TBus.m_bCM[index] )
				{
					if ( m_MainForm.m_TickLoop.TBus.IsCM2((byte)index) || m_MainForm.m_TickLoop.TBus.IsCM2Vib((byte)index) )
					{
						if ( m_MainForm.m_TickLoop.TBus.m_nCMProcessorType[index] == 0 )
						{
							strDebug = strDebug + "     CM" + index.ToString() + " " + Lang.GetString("CM_PROC_TYPE0");
						}
						else
						{
							strDebug = strDebug + "     CM" + index.ToString() + " " + Lang.GetString("CM_PROC_TYPE1");
						}
					}
					else
					{
						strDebug = strDebug + "     CM" + index.ToString();
					}

					if ( m_JalreRo.m_bCMUninit[index] )
					{
						strDebug += " (UNINITIALIZED!)";
					}

					strDebug += "\n";
				}
			}

			for ( index = 0; index < 4; index++ )
			{
				if ( m_MainForm.m_TickLoop.TBus.m_bTA[index] )
				{
					strDebug = strDebug + "     TA" + index.ToString() + "\n";
				}
			}
			
			// An empty string means no CM or TA slot reported a device.
			if ( strDebug.Length > 0 )
			{
				strDebug = "Found the following devices:\n" + strDebug;
			}
			else
			{
				strDebug = "No TBus devices found!";
			}

			MsgBox.Show(strDebug, "Check TBus Devices");
		}

		private void OPT_OnTouchDelayGotFocus(object sender, System.EventArgs e)
		{
			if ( m_LastFocusControl != sender )
			{
				m_LastFocusControl = sender;

				TextBox tb = (TextBox)sender;
				tb.Parent.Focus();
				string strTemp = ((Control)sender).Text;

				if ( Input.GetNumericInput(((Control)sender), m_JalreRo) )
				{
					try
					{
						((Control)sender).Text = int.Parse(((Control)sender).Text).ToString("D6");
						ConfigChanged = true;
					}
					catch
					{
						((Control)sender).Text = strTemp;
					}
				}

				m_LastFocusControl = null;
			}
		}
		#endregion

		#region DO Tab

		/// <summary>
		/// Fills each per-output list in output order, so index n refers to output n+1 in every
		/// list. DO_OnLoad walks all lists using do_btnType.Count, so each list must hold the same
		/// eight entries.
		/// </summary>
		private void InitDOTab()
		{
			// controls are in defined order in the dialog
			do_bLoading = false;
			
			do_btnType.Add( do_btnType1 );
			do_btnType.Add( do_btnType2 );
			do_btnType.Add( do_btnType3 );
			do_btnType.Add( do_btnType4 );
			do_btnType.Add( do_btnType5 );
			do_btnType.Add( do_btnType6 );
			do_btnType.Add( do_btnType7 );
			do_btnType.Add( do_btnType8 );

			do_btnLogic.Add( do_btnLogic1 );
			do_btnLogic.Add( do_btnLogic2 );
			do_btnLogic.Add( do_btnLogic3 );
			do_btnLogic.Add( do_btnLogic4 );
			do_btnLogic.Add( do_btnLogic5 );
			do_btnLogic.Add( do_btnLogic6 );
			do_btnLogic.Add( do_btnLogic7 );
			do_btnLogic.Add( do_btnLogic8 );

			do_btnAlarmType.Add( do_btnAlarm1 );
			do_btnAlarmType.Add( do_btnAlarm2 );
			do_btnAlarmType.Add( do_btnAlarm3 );
			do_btnAlarmType.Add( do_btnAlarm4 );
			do_btnAlarmType.Add( do_btnAlarm5 );
			do_btnAlarmType.Add( do_btnAlarm6 );
			do_btnAlarmType.Add( do_btnAlarm7 );
			do_btnAlarmType.Add( do_btnAlarm8 );

			do_btnSense.Add( do_btnSense1 );
			do_btnSense.Add( do_btnSense2 );
			do_btnSense.Add( do_btnSense3 );
			do_btnSense.Add( do_btnSense4 );
			do_btnSense.Add( do_btnSense5 );
			do_btnSense.Add( do_btnSense6 );
			do_btnSense.Add( do_btnSense7 );
			do_btnSense.Add( do_btnSense8 );

			do_textNum.Add( do_textNum1 );
			do_textNum.Add( do_textNum2 );
			do_textNum.Add( do_textNum3 );
			do_textNum.Add( do_textNum4 );
			do_textNum.Add( do_textNum5 );
			do_textNum.Add( do_textNum6 );
			do_textNum.Add( do_textNum7 );
			do_textNum.Add( do_textNum8 );

			do_textFrame.Add( do_textFrame1 );
			do_textFrame.Add( do_textFrame2 );
			do_textFrame.Add( do_textFrame3 );
			do_textFrame.Add( do_textFrame4 );
			do_textFrame.Add( do_textFrame5 );
			do_textFrame.Add( do_textFrame6 );
			do_textFrame.Add( do_textFrame7 );
			do_textFrame.Add( do_textFrame8 );

			do_textZero.Add( do_textZero1 );
			do_textZero.Add( do_textZero2 );
			do_textZero.Add( do_textZero3 );
			do_textZero.Add( do_textZero4 );
			do_textZero.Add( do_textZero5 );
			do_textZero.Add( do_textZero6 );
			do_textZero.Add( do_textZero7 );
			do_textZero.Add( do_textZero8 );

			do_textSpan.Add( do_textSpan1 );
			do_textSpan.Add( do_textSpan2 );
			do_textSpan.Add( do_textSpan3 );
			do_textSpan.Add( do_textSpan4 );
			do_textSpan.Add( do_textSpan5 );
			do_textSpan.Add( do_textSpan6 );
			do_textSpan.Add( do_textSpan7 );
			do_textSpan.Add( do_textSpan8 );

			do_textOnPoint.Add( do_textOnPoint1 );
			do_textOnPoint.Add( do_textOnPoint2 );
			do_textOnPoint.Add( do_textOnPoint3 );
			do_textOnPoint.Add( do_textOnPoint4 );
			do_textOnPoint.Add( do_textOnPoint5 );
			do_textOnPoint.Add( do_textOnPoint6 );
			do_textOnPoint.Add( do_textOnPoint7 );
			do_textOnPoint.Add( do_textOnPoint8 );

			do_textTimeOut.Add( do_textTimeOut1 );
			do_textTimeOut.Add( do_textTimeOut2 );
			do_textTimeOut.Add( do_textTimeOut3 );
			do_textTimeOut.Add( do_textTimeOut4 );
			do_textTimeOut.Add( do_textTimeOut5 );
			do_textTimeOut.Add( do_textTimeOut6 );
			do_textTimeOut.Add( do_textTimeOut7 );
			do_textTimeOut.Add( do_textTimeOut8 );

			do_lblOutput.Add( do_lbl1 );
			do_lblOutput.Add( do_lbl2 );
			do_lblOutput.Add( do_lbl3 );
			do_lblOutput.Add( do_lbl4 );
			do_lblOutput.Add( do_lbl5 );
			do_lblOutput.Add( do_lbl6 );
			do_lblOutput.Add( do_lbl7 );
			do_lblOutput.Add( do_lbl8 );

			do_btnInfo.Add( do_btnInfo1 );
			do_btnInfo.Add( do_btnInfo2 );
			do_btnInfo.Add( do_btnInfo3 );
			do_btnInfo.Add( do_btnInfo4 );
			do_btnInfo.Add( do_btnInfo5 );
			do_btnInfo.Add( do_btnInfo6 );
			do_btnInfo.Add( do_btnInfo7 );
			do_btnInfo.Add( do_btnInfo8 );

			// Runs only after every list is filled, because the update calls work through these
			// lists.
			DO_UpdateCM();
			DO_UpdateOutput();
		}

		private void DO_OnLoad()
		{
			Color backColor;

			// Uses the same access rule as the OPT tab (CDS5 level 5, other models level 9), but
			// only picks the button colour here. The enabled state comes from bEnabled, which this
			// method does not set.
			if ( m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 )
			{
				if ( (byte)m_JalreRo.m_AccessLevel >= 9 )
				{
					backColor = Color.WhiteSmoke;
				}
				else
				{
					backColor = Color.Silver;
				}
			}
			else
			{
				if ( (byte)m_JalreRo.m_CDS5AccessLevel >= 5 )
				{
					backColor = Color.WhiteSmoke;
				}
				else
				{
					backColor = Color.Silver;
				}
			}

			int nIndex;
			for ( nIndex = 0; nIndex < do_btnType.Count; nIndex++ )
			{
				do_btnType[nIndex].Enabled = bEnabled;
				do_btnType[nIndex].BackColor = backColor;

				do_btnLogic[nIndex].Enabled = bEnabled;
				do_btnLogic[nIndex].BackColor = backColor;

				do_textNum[nIndex].Enabled = bEnabled;

				do_btnAlarmType[nIndex].Enabled = bEnabled;
				do_btnAlarmType[nIndex].BackColor = backColor;

				do_textFrame[nIndex].Enabled = bEnabled;
				do_textZero[nIndex].Enabled = bEnabled;
				do_textSpan[nIndex].Enabled = bEnabled;

				do_btnSense[nIndex].Enabled = bEnabled;
				do_btnSense[nIndex].BackColor = backColor;

				do_textOnPoint[nIndex].Enabled = bEnabled;

				do_btnInfo[nIndex].Enabled = bEnabled;
				do_btnInfo[nIndex].BackColor = backColor;
			}

			// Page data is loaded after the enable and colour pass.
			DO_LoadPageData();
		}

		/// <summary>
		/// Copies the digital-output words and info strings from m_JalreRo into the local buffers.
		/// Buffer.BlockCopy counts bytes, so each row copies Length * 4 bytes: eight 4-byte words
		/// are 32 bytes. The row lengths come from the local buffer.
		/// </summary>
		public void LoadDOConfig()
		{
			// the words are copied as Int32 (Array.Copy from uint[][] to int[][] throws under Mono)
			for ( int cm = 0; cm < m_nDigOutConfig.Length; cm++ ) Buffer.BlockCopy( m_JalreRo.m_nDigOutConfig[cm], 0, m_nDigOutConfig[cm], 0, m_nDigOutConfig[cm].Length * 4 );
			Array.Copy( m_JalreRo.m_strDigOutputInfo, m_strDOInfo, m_strDOInfo.Length );
		}

		private void SaveDOConfig()
		{
			// The page controls are written into the local buffers first, so the copy below
			// carries the latest edits.
			DO_SavePageData();

			try
			{
				for ( int cm = 0; cm < m_nDigOutConfig.Length; cm++ ) Buffer.BlockCopy( m_nDigOutConfig[cm], 0, m_JalreRo.m_nDigOutConfig[cm], 0, m_nDigOutConfig[cm].Length * 4 );
				Array.Copy( m_strDOInfo, m_JalreRo.m_strDigOutputInfo, m_strDOInfo.Length );
			}
			catch
			{
				MsgBox.Show("SaveDOConfig() Error!");
			}
			// Runs even when the copy failed, so aux outputs are recomputed from whatever
			// m_JalreRo now holds.
			m_JalreRo.FindAuxOutputs();

			// transmit new config to CM?
			m_MainForm.m_TickLoop.SendDigitalOut = true;
		}
		#endregion
	}
}

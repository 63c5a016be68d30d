/*
 * Drives the analog-output tab, which has eight rows of buttons and text boxes. InitAOTab gathers
 * the rows into parallel lists, and LoadAOConfig fills them from m_JalreRo.m_AOutConfig. Each
 * row's channel, variable and signal type are chosen in dialogs and kept in temp index arrays
 * until SaveAOConfig writes them back with the parsed text boxes. While ao_bLoading is true, the
 * change handlers ignore text that the code sets itself. Edits raise ConfigChanged, which switches
 * the main form's save button. Whether a row can be edited depends on the chamber model, the
 * access level and whether the row's variable text differs from the default "AO_VARIABLES" string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.UserInput;
using GarsaRex.Globalization;

namespace GarsaRex
{
	public partial class DeepConfig : System.Windows.Forms.UserControl
	{
		#region Analog Variable Subroutines

		/// <summary>
		/// Adds the controls in row order, so index i in every list refers to the same output row,
		/// m_AOutConfig[i] and the temp arrays at i.
		/// </summary>
		private void InitAOTab()
		{
			ao_bLoading = false;

			//	Channel
			//
			btnAOChannel.Add(btnCh1);
			btnAOChannel.Add(btnCh2);
			btnAOChannel.Add(btnCh3);
			btnAOChannel.Add(btnCh4);
			btnAOChannel.Add(btnCh5);
			btnAOChannel.Add(btnCh6);
			btnAOChannel.Add(btnCh7);
			btnAOChannel.Add(btnCh8);

			//	Variable
			//
			btnAOVariable.Add(btnVariable1);
			btnAOVariable.Add(btnVariable2);
			btnAOVariable.Add(btnVariable3);
			btnAOVariable.Add(btnVariable4);
			btnAOVariable.Add(btnVariable5);
			btnAOVariable.Add(btnVariable6);
			btnAOVariable.Add(btnVariable7);
			btnAOVariable.Add(btnVariable8);

			//	SignalType
			//
			btnAOSignalType.Add(btnSignalType1);
			btnAOSignalType.Add(btnSignalType2);
			btnAOSignalType.Add(btnSignalType3);
			btnAOSignalType.Add(btnSignalType4);
			btnAOSignalType.Add(btnSignalType5);
			btnAOSignalType.Add(btnSignalType6);
			btnAOSignalType.Add(btnSignalType7);
			btnAOSignalType.Add(btnSignalType8);

			//	Average Factor
			//
			textAOAvgFactor.Add(textAvgFactor1);
			textAOAvgFactor.Add(textAvgFactor2);
			textAOAvgFactor.Add(textAvgFactor3);
			textAOAvgFactor.Add(textAvgFactor4);
			textAOAvgFactor.Add(textAvgFactor5);
			textAOAvgFactor.Add(textAvgFactor6);
			textAOAvgFactor.Add(textAvgFactor7);
			textAOAvgFactor.Add(textAvgFactor8);

			//	Low Limit
			//
			textAOLowLimit.Add(textLowLimit1);
			textAOLowLimit.Add(textLowLimit2);
			textAOLowLimit.Add(textLowLimit3);
			textAOLowLimit.Add(textLowLimit4);
			textAOLowLimit.Add(textLowLimit5);
			textAOLowLimit.Add(textLowLimit6);
			textAOLowLimit.Add(textLowLimit7);
			textAOLowLimit.Add(textLowLimit8);

			//	High Limit
			//	
			textAOHighLimit.Add(textHighLimit1);
			textAOHighLimit.Add(textHighLimit2);
			textAOHighLimit.Add(textHighLimit3);
			textAOHighLimit.Add(textHighLimit4);
			textAOHighLimit.Add(textHighLimit5);
			textAOHighLimit.Add(textHighLimit6);
			textAOHighLimit.Add(textHighLimit7);
			textAOHighLimit.Add(textHighLimit8);

			//	Information Button
			//	
			btnAOInfo.Add(btn_AOInfo1);
			btnAOInfo.Add(btn_AOInfo2);
			btnAOInfo.Add(btn_AOInfo3);
			btnAOInfo.Add(btn_AOInfo4);
			btnAOInfo.Add(btn_AOInfo5);
			btnAOInfo.Add(btn_AOInfo6);
			btnAOInfo.Add(btn_AOInfo7);
			btnAOInfo.Add(btn_AOInfo8);
		}

		/// <summary>
		/// Copies each stored channel, variable and type into the temp arrays, so the dialogs and
		/// SaveAOConfig start from stored values. The loop runs to btnAOInfo.Count, so m_AOutConfig
		/// and every temp array need at least that many entries.
		/// </summary>
		private void LoadAOConfig()
		{
			ao_bLoading = true;

			for(int i=0; i<btnAOInfo.Count; i++)
			{
				tempAOSignalTypeIndex[i] = m_JalreRo.m_AOutConfig[i].type;
				tempAOVarIndex[i] = m_JalreRo.m_AOutConfig[i].variable;
				int iChannelIndexBefore = m_JalreRo.m_AOutConfig[i].channel;
				tempAOChannelIndex[i] = m_JalreRo.m_AOutConfig[i].channel;

				//	Variable
				//	
				btnAOChannel[i].Text      = new ComboData(iChannelIndexBefore, m_JalreRo.m_AIConfig[iChannelIndexBefore].name).ToString();
				// Codes 1 to 3 get their own strings; any other code, such as 0, shows the default
				// "AO_VARIABLES" text, which AO_UpdateControls reads as an unassigned row.
				switch (m_JalreRo.m_AOutConfig[i].variable)
				{
					case 1:
						btnAOVariable[i].Text = Lang.GetString("AO_VARIABLES1");
						break;
					case 2:
						btnAOVariable[i].Text = Lang.GetString("AO_VARIABLES2");
						break;
					case 3:
						btnAOVariable[i].Text = Lang.GetString("AO_VARIABLES3");
						break;
					default:
						btnAOVariable[i].Text = Lang.GetString("AO_VARIABLES");
						break;
				}

				//	SignalType
				//	
				switch (m_JalreRo.m_AOutConfig[i].type)
				{
					// Type 1 shows the current string; every other value, including 0, shows
					// voltage.
					case 1:
						btnAOSignalType[i].Text = Lang.GetString("CURRENT");
						break;
					default:
						btnAOSignalType[i].Text = Lang.GetString("VOLTAGE");
						break;
				}

				//	AvgFactor
				//
				textAOAvgFactor[i].Text = m_JalreRo.m_AOutConfig[i].averaging.ToString();

				//	Low Limit
				//
				textAOLowLimit[i].Text = m_JalreRo.m_AOutConfig[i].limitLow.ToString();

				//	High Limit
				//
				textAOHighLimit[i].Text = m_JalreRo.m_AOutConfig[i].limitHigh.ToString();

				//	Information
				//	
				strAOInfo[i] = m_JalreRo.m_AOutConfig[i].info;
			}
			// Cleared only after every row is filled, so the change handlers stay silent for the
			// whole load.
			ao_bLoading = false;
		}
	
		/// <summary>
		/// Parsing throws on text that is not numeric or is out of range, such as averaging "300"
		/// for a byte or a limit beyond -32768..32767. The catch then shows a message and returns
		/// before SendAnalogOut is set, and rows before the failing one have already been written.
		/// </summary>
		private void SaveAOConfig()
		{
			try 
			{
				for(int i=0; i<btnAOInfo.Count; i++)
				{
					//	Channel
					//	
					m_JalreRo.m_AOutConfig[i].channel   = (byte)tempAOChannelIndex[i];

					//	Variable
					//	
					m_JalreRo.m_AOutConfig[i].variable   = (byte)tempAOVarIndex[i];

					//	SignalType
					//	
					m_JalreRo.m_AOutConfig[i].type      = (byte)tempAOSignalTypeIndex[i];

					//	AvgFactor
					//
					m_JalreRo.m_AOutConfig[i].averaging = byte.Parse(textAOAvgFactor[i].Text);

					//	Low Limit
					//
					m_JalreRo.m_AOutConfig[i].limitLow  = short.Parse(textAOLowLimit[i].Text);

					//	High Limit
					//
					m_JalreRo.m_AOutConfig[i].limitHigh  = short.Parse(textAOHighLimit[i].Text);
		
					//	Information
					//	
					m_JalreRo.m_AOutConfig[i].info  = strAOInfo[i];
				}
			}
			catch
			{ MsgBox.Show("SaveAOConfig() Error!"); return; }

			// Reached only when every row parsed; the flag is raised on the main form's tick loop.
			m_MainForm.m_TickLoop.SendAnalogOut = true;

			// Reloading shows values as stored, so "007" typed as the averaging factor comes back
			// as "7".
			LoadAOConfig();
		}

		/// <summary>
		/// A row's channel, signal type and text controls are enabled only when its variable is
		/// assigned and the access level passes. The level must reach 9 on m_AccessLevel for
		/// non-CDS5 models, or 5 on m_CDS5AccessLevel for CDS5. The variable and info buttons are
		/// not touched here.
		/// </summary>
		private void AO_UpdateControls()
		{
			if ( m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 ) // CDS3/4 general
			{
				for (int i = 0 ; i < btnAOVariable.Count ; i++ )
				{
					// The expression evaluates as (Text == default) == false, so it is true when
					// the text is not the default string.
					bool    bVar   = ((btnAOVariable[i].Text == Lang.GetString("AO_VARIABLES")==false) && ((byte)m_JalreRo.m_AccessLevel>=9));
					Color	color  = (bVar)?Color.WhiteSmoke:Color.Silver;

					btnAOChannel[i].Enabled = bVar;
					btnAOChannel[i].BackColor = color;
					btnAOSignalType[i].Enabled = bVar;
					btnAOSignalType[i].BackColor = color;
					textAOAvgFactor[i].Enabled = bVar;
					textAOLowLimit[i].Enabled = bVar;
					textAOHighLimit[i].Enabled = bVar;
				}
			}
			else if( m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 ) // CDS5.0 General
			{
				for (int i = 0 ; i < btnAOVariable.Count ; i++ )
				{
					bool bVar = ((btnAOVariable[i].Text == Lang.GetString("AO_VARIABLES")==false) && ((byte)m_JalreRo.m_CDS5AccessLevel>=5));
					Color color  = (bVar)?Color.WhiteSmoke:Color.Silver;

					btnAOChannel[i].Enabled      = bVar;
					btnAOChannel[i].BackColor    = color;
					btnAOSignalType[i].Enabled   = bVar;
					btnAOSignalType[i].BackColor = color;
					textAOAvgFactor[i].Enabled   = bVar;
					textAOLowLimit[i].Enabled    = bVar;
					textAOHighLimit[i].Enabled   = bVar;
				}
			}	
		}

		/// <summary>
		/// Applies the bEnabled field to every control in every row, including the variable and
		/// info buttons. The color comes only from the access level, not from the variable text.
		/// </summary>
		private void AO_OnLoad()
		{	
			Color color;

			if ( m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 ) // CDS3/4 General
			{
				color = ( (byte)m_JalreRo.m_AccessLevel >= 9 )? Color.WhiteSmoke : Color.Silver;
			}
			else // CDS5 General
			{
				color = ( (byte)m_JalreRo.m_CDS5AccessLevel >= 5 ) ? Color.WhiteSmoke : Color.Silver;
			}

			for (int i = 0 ; i < btnAOVariable.Count ; i++ )
			{
				btnAOChannel[i].Enabled = bEnabled;
				btnAOChannel[i].BackColor = color;
				btnAOVariable[i].Enabled = bEnabled;
				btnAOVariable[i].BackColor = color;
				btnAOSignalType[i].Enabled = bEnabled;
				btnAOSignalType[i].BackColor = color;
				textAOAvgFactor[i].Enabled = bEnabled;
				textAOLowLimit[i].Enabled = bEnabled;
				textAOHighLimit[i].Enabled = bEnabled;
				btnAOInfo[i].Enabled = bEnabled;
				btnAOInfo[i].BackColor = color;
			}
		}

		/// <summary>
		/// Rebuilds the channel button text so that names edited in the analog-input settings show
		/// up, then re-evaluates enabling.
		/// </summary>
		private bool AO_OnTabSelect()
		{		
			ao_bLoading = true;
			for(int i=0; i<btnAOInfo.Count; i++)
			{
				//	Channel
				//
				int iChannel = tempAOChannelIndex[i];
				for(int j=0; j<36; j++)
				{
					if(m_JalreRo.m_AIConfig[j].nType != 0)
						btnAOChannel[i].Text = new ComboData(j, m_JalreRo.m_AIConfig[j].name).ToString();
				}

				// Built from the pending temp channel, not the stored one, so an unsaved dialog
				// choice survives a tab switch.
				btnAOChannel[i].Text = new ComboData(iChannel, m_JalreRo.m_AIConfig[iChannel].name).ToString();
			}
			ao_bLoading = false;

			// Runs after ao_bLoading is cleared.
			AO_UpdateControls();

			// Records that the tab is active and always returns true.
			return onAOTab = true;
		}

		private void AO_OnVariableChange(object sender, System.EventArgs e)
		{
			if (ao_bLoading) return;
	
			AO_UpdateControls();

			ConfigChanged = true;
		}

		/// <summary>
		/// Opens the variable dialog for the clicked row and keeps the choice in tempAOVarIndex
		/// until SaveAOConfig runs.
		/// </summary>
		private void AO_OnVariableChangeClick(object sender, EventArgs e)
		{
			string szItem = "AO_VARIABLE";

			DeepConfigOptions optForm = new DeepConfigOptions(m_MainForm);
			optForm.Text = Lang.GetString("lblVariable");
			optForm.Size = new Size(380, 338);

			Button btnModule = sender as Button;
			// The row number follows the 11-character "btnVariable" prefix: "btnVariable3" gives
			// 3, so the index is 2.
			int iIndex = int.Parse(btnModule.Name.Substring(11)) - 1;				

			optForm.SetupOptions(szItem, false, false, iIndex, btnModule.Text, false, false);

			if (optForm.ShowDialog() == DialogResult.OK) 
			{
				ao_VarIndex = optForm.SetConfigSender(szItem);

				// Exactly one iteration matches, so only the clicked row's temp entry changes.
				for (int i = 0; i < btnAOVariable.Count; i++)
				{
					if (i == iIndex)
						tempAOVarIndex[i] = ao_VarIndex;			
				}

				// Uses the same code-to-text mapping as LoadAOConfig, so the button text and
				// AO_UpdateControls agree with the stored code.
				switch(optForm.SetConfigSender(szItem))
				{
					case 1:
						btnModule.Text = Lang.GetString("AO_VARIABLES1");
						break;
					case 2:
						btnModule.Text = Lang.GetString("AO_VARIABLES2");
						break;
					case 3:
						btnModule.Text = Lang.GetString("AO_VARIABLES3");
						break;					
					default:
						btnModule.Text = Lang.GetString("AO_VARIABLES");
						break;
				}
			}
			// Read before Dispose, since the form is not used afterwards.
			bool bChanged = (optForm.DialogResult == DialogResult.OK);
			optForm.Dispose();

			// Only an OK result re-evaluates enabling and marks the config changed.
			if (ao_bLoading || !bChanged) return;

			AO_UpdateControls();

			ConfigChanged = true;
		}

		/// <summary>
		/// The row comes from the button's Tag. A Tag that is null or not an integer throws inside
		/// the try, and the click does nothing.
		/// </summary>
		private void AO_OnInfoClick(Object sender, EventArgs e)
		{
			InfoPanel optForm;
			Button btnModule = (Button)sender;
			int n;

			try 
			{
				n = int.Parse(btnModule.Tag.ToString());
			}
			catch 
			{ return; }

			// The title is one-based, so Tag "0" gives "Analog Output 1".
			string szName = string.Format("Analog Output {0:D}", n+1);
			optForm = new InfoPanel(btnModule, strAOInfo[n], szName);

			if (optForm.ShowDialog() == DialogResult.OK) 
			{
				// The text is kept in strAOInfo and reaches m_AOutConfig only on SaveAOConfig.
				strAOInfo[n] = optForm.textInfo.Text;
				ConfigChanged = true;
			}			
			optForm.Dispose();
		}

		/// <summary>
		/// m_LastFocusControl is set to this box while its numeric input is open, so a repeated
		/// GotFocus for the same box is ignored. It is cleared afterwards so the next focus works
		/// again.
		/// </summary>
		private void AO_GotFocus(object sender, EventArgs e)
		{
			if (m_LastFocusControl != sender) 
			{
				m_LastFocusControl = sender;
				TextBox tb = (TextBox)sender;
				// Focus leaves the box before input opens, so a later click on it raises GotFocus
				// again.
				tb.Parent.Focus();
				// The config is marked changed only when the numeric input returns true.
				if (Input.GetNumericInput(((Control)sender),m_JalreRo))
					ConfigChanged = true;
				m_LastFocusControl = null;
			}
		}

		private void AO_OnChannelChanged(object sender, System.EventArgs e)
		{
			if (ao_bLoading) return;
			
			ConfigChanged = true;
		}

		/// <summary>
		/// Opens the channel dialog and keeps the picked analog-input index in tempAOChannelIndex
		/// for the clicked row.
		/// </summary>
		private void AO_OnChannelChangedClick(object sender, System.EventArgs e)
		{
			string szItem = "AO_CHANNEL";
			bool bSpecial = true;

			DeepConfigOptions optForm = new DeepConfigOptions(m_MainForm);
			optForm.Text = Lang.GetString("lblChannel");

			Button btnModule = sender as Button;
			optForm.SetupOptions(szItem, bSpecial, false, 1, btnModule.Text, false, false);

			if (optForm.ShowDialog() == DialogResult.OK) 
			{
				// The row number follows the 5-character "btnCh" prefix: "btnCh6" gives index 5.
				int iIndex = int.Parse(btnModule.Name.Substring(5)) - 1;
				ao_ChannelIndex = optForm.SetConfigSender(szItem);

				for(int i = 0; i < btnAOChannel.Count; i++)
				{
					if(i == iIndex)
					{
						tempAOChannelIndex[i] = ao_ChannelIndex;
						// The text pairs the new index with that input's current name, as
						// LoadAOConfig does.
						btnAOChannel[i].Text = new ComboData(ao_ChannelIndex, m_JalreRo.m_AIConfig[ao_ChannelIndex].name).ToString();
					}
				}
			}
			bool bChanged = (optForm.DialogResult == DialogResult.OK);
			optForm.Dispose();

			if (ao_bLoading || !bChanged) return;
			
			ConfigChanged = true;
		}

		private void AO_OnSignalTypeChanged(object sender, EventArgs e)
		{
			if (ao_bLoading) return;

			ConfigChanged = true;
		}

		/// <summary>
		/// Opens the signal-type dialog and stores the choice in tempAOSignalTypeIndex for the
		/// clicked row.
		/// </summary>
		private void AO_OnSignalTypeChangeClick(object sender, EventArgs e)
		{
			string szItem = "AO_SIGNAL_TYPE";

			DeepConfigOptions optForm = new DeepConfigOptions(m_MainForm);
			optForm.Text = Lang.GetString("labelSignalType");
			optForm.Size = new Size(325, 150);

			Button btnModule = sender as Button;
			// The row number follows the 13-character "btnSignalType" prefix: "btnSignalType5"
			// gives index 4.
			int iIndex = int.Parse(btnModule.Name.Substring(13)) - 1;				

			optForm.SetupOptions(szItem, true, false, iIndex, btnModule.Text, false, false);

			if (optForm.ShowDialog() == DialogResult.OK) 
			{
				ao_SignalTypeIndex = optForm.SetConfigSender(szItem);

				for (int i = 0; i < btnAOSignalType.Count; i++)
				{
					if (i == iIndex)
						tempAOSignalTypeIndex[i] = ao_SignalTypeIndex;			
				}

				// Uses the same mapping as LoadAOConfig: 1 is current, anything else is voltage.
				switch(optForm.SetConfigSender(szItem))
				{
					case 1:
						btnModule.Text = Lang.GetString("CURRENT");
						break;					
					default:
						btnModule.Text = Lang.GetString("VOLTAGE");
						break;
				}
			}
			bool bChanged = (optForm.DialogResult == DialogResult.OK);
			optForm.Dispose();

			if (ao_bLoading || !bChanged) return;

			ConfigChanged = true;
		}
		#endregion
		/// <summary>
		/// Every assignment, including false, is passed to EnableSaveButton, so the save button
		/// always matches the flag.
		/// </summary>
		public bool ConfigChanged
		{
			get
			{
				return bConfigChanged;
			}
			set
			{
				bConfigChanged = value;
				m_MainForm.EnableSaveButton(bConfigChanged);
			}
		}
	}
}

/*
 * Builds and handles the analog-input and system-event parts of a configuration control, turning
 * dialog picks, radio buttons and text edits into per-channel state. Two channels are on screen at
 * a time, and m_nCh1/m_nCh2 are recomputed from the category and pair radio buttons. Each option
 * handler opens a DeepConfigOptions dialog and stores the chosen index in a temp array slot. It
 * then routes through AI_OnSelChange, which saves, reloads and flags ConfigChanged. System events
 * map ten on-screen rows onto m_SysEvents entries 4 to 13: InitSETab must fill the control lists
 * before LoadSEConfig or SaveSEConfig loop over them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
namespace GarsaRex
{
	public partial class DeepConfig : UserControl
	{
		/// <summary>
		/// Seeds the default values for a channel slot (0 or 1) newly switched to the differential
		/// type, then enables or greys its controls by access level. Grey controls get Silver,
		/// editable buttons WhiteSmoke. If neither access test passes, the enabled states are left
		/// as they were.
		/// </summary>
		private void AI_UpdateControls_Differential(int ch)
		{
			// ai_bLoading stays true while defaults are written, so that any selection event these
			// assignments raise returns early in AI_OnSelChange instead of saving half-seeded
			// data.
			if (this.ai_bNeedInit[ch])
			{
				this.ai_bLoading = true;
				this.ai_btnType[ch].Text = Lang.GetString("DIFFERENTIAL");
				this.tempAICtrlModeIndex[ch] = 0;
				this.tempAISrcCMIndex[ch] = 0;
				this.tempAISrcInputIndex[ch] = 1;
				this.tempAIRefPVIndex[ch] = 0;
				this.ai_textPrgLow[ch].Text = "101";
				this.ai_textPrgHigh[ch].Text = "102";
				this.ai_textCtrlBand[ch].Text = "0.0";
				this.tempAIResolutionIndex[ch] = 1;
				this.tempAIAvgFactIndex[ch] = 0;
				this.ai_textSigLow[ch].Text = "0";
				this.ai_textSigHigh[ch].Text = "0";
				this.tempAISignalTypeIndex[ch] = 1;
				this.ai_textCalZero[ch].Text = "0.0";
				this.ai_textCalSpan[ch].Text = "0.0";
				this.ai_textUnits[ch].Text = " ";
				this.tempAIPTCStatusIndex[ch] = 0;
				this.ai_bLoading = false;
			}
			// Non-CDS5 chambers need m_AccessLevel of at least 9; the CDS5 branch below checks its
			// own level against 5. Both branches apply the same enable pattern, and the first one
			// returns so the second is not evaluated.
			if (this.m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 && (int)this.m_JalreRo.m_AccessLevel >= 9)
			{
				this.ai_btnAvgFactor[ch].Enabled = true;
				this.ai_btnAvgFactor[ch].BackColor = Color.WhiteSmoke;
				// Control mode can only be edited for control channels (category 0); for monitor
				// channels it is disabled and greyed.
				this.ai_btnCtrlMode[ch].Enabled = (this.m_nChCategory == 0);
				this.ai_btnCtrlMode[ch].BackColor = ((this.m_nChCategory == 0) ? Color.WhiteSmoke : Color.Silver);
				this.ai_btnPTCStatus[ch].Enabled = false;
				this.ai_btnPTCStatus[ch].BackColor = Color.Silver;
				this.ai_btnRefPV[ch].Enabled = false;
				this.ai_btnRefPV[ch].BackColor = Color.Silver;
				this.ai_btnResolution[ch].Enabled = true;
				this.ai_btnResolution[ch].BackColor = Color.WhiteSmoke;
				this.ai_btnSigType[ch].Enabled = false;
				this.ai_btnSigType[ch].BackColor = Color.Silver;
				this.ai_btnSrcCM[ch].Enabled = false;
				this.ai_btnSrcCM[ch].BackColor = Color.Silver;
				this.ai_btnSrcInput[ch].Enabled = false;
				this.ai_btnSrcInput[ch].BackColor = Color.Silver;
				this.ai_textCalSpan[ch].Enabled = false;
				this.ai_textCalZero[ch].Enabled = false;
				this.ai_textCtrlBand[ch].Enabled = false;
				this.ai_textPrgHigh[ch].Enabled = true;
				this.ai_textPrgLow[ch].Enabled = true;
				this.ai_textSigHigh[ch].Enabled = false;
				this.ai_textSigLow[ch].Enabled = false;
				this.ai_textUnits[ch].Enabled = true;
				return;
			}
			if (this.m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && (int)this.m_JalreRo.m_CDS5AccessLevel >= 5)
			{
				this.ai_btnAvgFactor[ch].Enabled = true;
				this.ai_btnAvgFactor[ch].BackColor = Color.WhiteSmoke;
				this.ai_btnCtrlMode[ch].Enabled = (this.m_nChCategory == 0);
				this.ai_btnCtrlMode[ch].BackColor = ((this.m_nChCategory == 0) ? Color.WhiteSmoke : Color.Silver);
				this.ai_btnPTCStatus[ch].Enabled = false;
				this.ai_btnPTCStatus[ch].BackColor = Color.Silver;
				this.ai_btnRefPV[ch].Enabled = false;
				this.ai_btnRefPV[ch].BackColor = Color.Silver;
				this.ai_btnResolution[ch].Enabled = true;
				this.ai_btnResolution[ch].BackColor = Color.WhiteSmoke;
				this.ai_btnSigType[ch].Enabled = false;
				this.ai_btnSigType[ch].BackColor = Color.Silver;
				this.ai_btnSrcCM[ch].Enabled = false;
				this.ai_btnSrcCM[ch].BackColor = Color.Silver;
				this.ai_btnSrcInput[ch].Enabled = false;
				this.ai_btnSrcInput[ch].BackColor = Color.Silver;
				this.ai_textCalSpan[ch].Enabled = false;
				this.ai_textCalZero[ch].Enabled = false;
				this.ai_textCtrlBand[ch].Enabled = false;
				this.ai_textPrgHigh[ch].Enabled = true;
				this.ai_textPrgLow[ch].Enabled = true;
				this.ai_textSigHigh[ch].Enabled = false;
				this.ai_textSigLow[ch].Enabled = false;
				this.ai_textUnits[ch].Enabled = true;
			}
		}
		/// <summary>
		/// Category 0 means control channels and 1 means monitor channels. Each category spans 12
		/// channel indexes, so the base offset is category times 12.
		/// </summary>
		private void AI_UpdateCategory()
		{
			if (this.radioCtrlCh.Checked)
			{
				this.m_nChCategory = 0;
			}
			else
			{
				this.m_nChCategory = 1;
			}
			// For example, monitor category (1) with the third pair selected (m_nViewChans 2)
			// gives m_nCh1 = 12 + 4 = 16 and m_nCh2 = 17.
			this.m_nCh1 = this.m_nChCategory * 12 + this.m_nViewChans * 2;
			this.m_nCh2 = this.m_nChCategory * 12 + this.m_nViewChans * 2 + 1;
		}
		/// <summary>
		/// Maps the pair radio buttons to a pair number 0 to 6. Any state where none of the first
		/// seven is checked falls through to 7.
		/// </summary>
		private void AI_UpdateViewChans()
		{
			if (this.radioCh12.Checked)
			{
				this.m_nViewChans = 0;
			}
			else if (this.radioCh34.Checked)
			{
				this.m_nViewChans = 1;
			}
			else if (this.radioCh56.Checked)
			{
				this.m_nViewChans = 2;
			}
			else if (this.radioCh78.Checked)
			{
				this.m_nViewChans = 3;
			}
			else if (this.radioCh910.Checked)
			{
				this.m_nViewChans = 4;
			}
			else if (this.radioCh1112.Checked)
			{
				this.m_nViewChans = 5;
			}
			else if (this.radioCh1314.Checked)
			{
				this.m_nViewChans = 6;
			}
			else
			{
				this.m_nViewChans = 7;
			}
			// Same formula as AI_UpdateCategory, so the two methods can run in either order and
			// agree. For example, category 0 with radioCh56 gives channels 4 and 5.
			this.m_nCh1 = this.m_nChCategory * 12 + this.m_nViewChans * 2;
			this.m_nCh2 = this.m_nChCategory * 12 + this.m_nViewChans * 2 + 1;
		}
		private void AI_OnTabSelect()
		{
		}
		/// <summary>
		/// The save runs while m_nCh1/m_nCh2 still name the pair being left, and the load runs
		/// after they name the new pair; swapping the order would mix the two pairs.
		/// </summary>
		private void AI_OnChCategoryChanged(object sender, EventArgs e)
		{
			this.AI_SaveChanData();
			this.AI_UpdateCategory();
			this.AI_LoadChanData();
		}
		private void AI_OnViewChansChanged(object sender, EventArgs e)
		{
			this.AI_SaveChanData();
			this.AI_UpdateViewChans();
			this.AI_LoadChanData();
		}
		/// <summary>
		/// Shared tail of every option handler. It saves the on-screen values, reloads them, and
		/// marks the configuration as changed. It does nothing while ai_bLoading is set.
		/// </summary>
		private void AI_OnSelChange(object sender, EventArgs e)
		{
			if (this.ai_bLoading)
			{
				return;
			}
			// The sender must be a Control, because the cast is unchecked.
			Control control = (Control)sender;
			// b is the channel's stored type before the save. It stays 0 for any sender other than
			// the two type buttons, and the need-init checks below also test the button name, so
			// those senders never set ai_bNeedInit.
			byte b = 0;
			if (control.Name == "ai_btnType1")
			{
				b = this.m_AIConfig[this.m_nCh1].nType;
			}
			else if (control.Name == "ai_btnType2")
			{
				b = this.m_AIConfig[this.m_nCh2].nType;
			}
			this.AI_SaveChanData();
			// A type button whose channel had type 0 before this change gets its slot flagged, so
			// the following load can seed defaults, as AI_UpdateControls_Differential does.
			if (control.Name == "ai_btnType1" && b == 0)
			{
				this.ai_bNeedInit[0] = true;
			}
			else if (control.Name == "ai_btnType2" && b == 0)
			{
				this.ai_bNeedInit[1] = true;
			}
			this.AI_LoadChanData();
			this.ConfigChanged = true;
		}
		/// <summary>
		/// Opens the control-mode picker for one slot, stores the choice in tempAICtrlModeIndex and
		/// relabels the button. AI_OnSelChange runs whether the dialog was confirmed or cancelled.
		/// </summary>
		private void AI_OnCtrlModeChangeClick(object sender, EventArgs e)
		{
			string text = "AI_CTRL_MODE";
			DeepConfigOptions deepConfigOptions = new DeepConfigOptions(this.m_MainForm);
			deepConfigOptions.Text = "Control Mode";
			deepConfigOptions.Size = new Size(350, 280);
			Button button = sender as Button;
			// The slot comes from the digits after the first 11 characters of the button's Name,
			// minus one. A tail that is not an integer makes int.Parse throw.
			int num = int.Parse(button.Name.Substring(11)) - 1;
			deepConfigOptions.SetupOptions(text, false, false, num, button.Text, false, false);
			if (deepConfigOptions.ShowDialog() == DialogResult.OK)
			{
				this.ai_CtrlModeIndex = deepConfigOptions.SetConfigSender(text);
				// The loop only writes index num, so it is the same as one assignment guarded by
				// num < ai_btnType.Count. A slot past that count is left unchanged.
				for (int i = 0; i < this.ai_btnType.Count; i++)
				{
					if (i == num)
					{
						this.tempAICtrlModeIndex[i] = this.ai_CtrlModeIndex;
					}
				}
				// Index 0 and any unlisted value both show HEAT_ONLY.
				switch (deepConfigOptions.SetConfigSender(text))
				{
				case 1:
					button.Text = Lang.GetString("COOL_ONLY");
					break;
				case 2:
					button.Text = Lang.GetString("HEAT_COOL");
					break;
				default:
					button.Text = Lang.GetString("HEAT_ONLY");
					break;
				}
			}
			deepConfigOptions.Dispose();
			this.AI_OnSelChange(sender, e);
		}
		/// <summary>
		/// Same dialog pattern for PTC status. Here the slot digits start after 12 characters, and
		/// 0 or any value above 3 shows NONE.
		/// </summary>
		private void AI_OnPTCStatusChangeClick(object sender, EventArgs e)
		{
			string text = "AI_PTC_STATUS";
			DeepConfigOptions deepConfigOptions = new DeepConfigOptions(this.m_MainForm);
			deepConfigOptions.Text = "PTC Status";
			deepConfigOptions.Size = new Size(300, 280);
			Button button = sender as Button;
			int num = int.Parse(button.Name.Substring(12)) - 1;
			deepConfigOptions.SetupOptions(text, false, false, num, button.Text, false, false);
			if (deepConfigOptions.ShowDialog() == DialogResult.OK)
			{
				this.ai_PTCStatusIndex = deepConfigOptions.SetConfigSender(text);
				for (int i = 0; i < this.ai_btnType.Count; i++)
				{
					if (i == num)
					{
						this.tempAIPTCStatusIndex[i] = this.ai_PTCStatusIndex;
					}
				}
				switch (deepConfigOptions.SetConfigSender(text))
				{
				case 1:
					button.Text = Lang.GetString("AIR");
					break;
				case 2:
					button.Text = Lang.GetString("LOAD");
					break;
				case 3:
					button.Text = Lang.GetString("HUM");
					break;
				default:
					button.Text = Lang.GetString("NONE");
					break;
				}
			}
			deepConfigOptions.Dispose();
			this.AI_OnSelChange(sender, e);
		}
		/// <summary>
		/// Resolution picker. Indexes 1 to 3 are shown as their own digit, and anything else shows
		/// "0".
		/// </summary>
		private void AI_OnResolutionChangeClick(object sender, EventArgs e)
		{
			string text = "AI_RESOLUTION";
			DeepConfigOptions deepConfigOptions = new DeepConfigOptions(this.m_MainForm);
			deepConfigOptions.Text = Lang.GetString("lblResolution");
			deepConfigOptions.Size = new Size(270, 280);
			Button button = sender as Button;
			int num = int.Parse(button.Name.Substring(13)) - 1;
			deepConfigOptions.SetupOptions(text, false, false, num, button.Text, false, false);
			if (deepConfigOptions.ShowDialog() == DialogResult.OK)
			{
				this.ai_ResolutionIndex = deepConfigOptions.SetConfigSender(text);
				for (int i = 0; i < this.ai_btnType.Count; i++)
				{
					if (i == num)
					{
						this.tempAIResolutionIndex[i] = this.ai_ResolutionIndex;
					}
				}
				switch (deepConfigOptions.SetConfigSender(text))
				{
				case 1:
					button.Text = "1";
					break;
				case 2:
					button.Text = "2";
					break;
				case 3:
					button.Text = "3";
					break;
				default:
					button.Text = "0";
					break;
				}
			}
			deepConfigOptions.Dispose();
			this.AI_OnSelChange(sender, e);
		}
		/// <summary>
		/// Averaging factor picker. Slot digits start after 10 characters; indexes 1 to 5 are shown
		/// as digits, and anything else shows "0".
		/// </summary>
		private void AI_OnAvgFactorChangeClick(object sender, EventArgs e)
		{
			string text = "AI_AVG_FACT";
			DeepConfigOptions deepConfigOptions = new DeepConfigOptions(this.m_MainForm);
			deepConfigOptions.Text = "Avg. Factor";
			deepConfigOptions.Size = new Size(380, 361);
			Button button = sender as Button;
			int num = int.Parse(button.Name.Substring(10)) - 1;
			deepConfigOptions.SetupOptions(text, false, false, num, button.Text, false, false);
			if (deepConfigOptions.ShowDialog() == DialogResult.OK)
			{
				this.ai_AvgFactIndex = deepConfigOptions.SetConfigSender(text);
				for (int i = 0; i < this.ai_btnType.Count; i++)
				{
					if (i == num)
					{
						this.tempAIAvgFactIndex[i] = this.ai_AvgFactIndex;
					}
				}
				switch (deepConfigOptions.SetConfigSender(text))
				{
				case 1:
					button.Text = "1";
					break;
				case 2:
					button.Text = "2";
					break;
				case 3:
					button.Text = "3";
					break;
				case 4:
					button.Text = "4";
					break;
				case 5:
					button.Text = "5";
					break;
				default:
					button.Text = "0";
					break;
				}
			}
			deepConfigOptions.Dispose();
			this.AI_OnSelChange(sender, e);
		}
		/// <summary>
		/// Source input picker. Unlike the other pickers, the label is the chosen index plus one,
		/// so index 0 shows "1".
		/// </summary>
		private void AI_OnSrcInputChangeClick(object sender, EventArgs e)
		{
			string text = "AI_SRC_INPUT";
			DeepConfigOptions deepConfigOptions = new DeepConfigOptions(this.m_MainForm);
			deepConfigOptions.Text = "Src Input";
			deepConfigOptions.Size = new Size(500, 345);
			Button button = sender as Button;
			int num = int.Parse(button.Name.Substring(11)) - 1;
			deepConfigOptions.SetupOptions(text, false, false, num, button.Text, false, false);
			if (deepConfigOptions.ShowDialog() == DialogResult.OK)
			{
				this.ai_SrcInputIndex = deepConfigOptions.SetConfigSender(text);
				for (int i = 0; i < this.ai_btnType.Count; i++)
				{
					if (i == num)
					{
						this.tempAISrcInputIndex[i] = this.ai_SrcInputIndex;
					}
				}
				button.Text = string.Format("{0}", deepConfigOptions.SetConfigSender(text) + 1);
			}
			deepConfigOptions.Dispose();
			this.AI_OnSelChange(sender, e);
		}
		/// <summary>
		/// Source picker with an 8-character name prefix. Indexes 1 to 3 show digits, 4 to 9 show
		/// the localized port or USB names, and 0 or anything else shows "0".
		/// </summary>
		private void AI_OnSrcCMChangeClick(object sender, EventArgs e)
		{
			string text = "AI_SRC_CM";
			DeepConfigOptions deepConfigOptions = new DeepConfigOptions(this.m_MainForm);
			deepConfigOptions.Text = "Src CM";
			deepConfigOptions.Size = new Size(270, 280);
			Button button = sender as Button;
			int num = int.Parse(button.Name.Substring(8)) - 1;
			deepConfigOptions.SetupOptions(text, false, false, num, button.Text, false, false);
			if (deepConfigOptions.ShowDialog() == DialogResult.OK)
			{
				this.ai_SrcCMIndex = deepConfigOptions.SetConfigSender(text);
				for (int i = 0; i < this.ai_btnType.Count; i++)
				{
					if (i == num)
					{
						this.tempAISrcCMIndex[i] = this.ai_SrcCMIndex;
					}
				}
				switch (deepConfigOptions.SetConfigSender(text))
				{
				case 1:
					button.Text = "1";
					break;
				case 2:
					button.Text = "2";
					break;
				case 3:
					button.Text = "3";
					break;
				case 4:
					button.Text = Lang.GetString("COM1");
					break;
				case 5:
					button.Text = Lang.GetString("COM2");
					break;
				case 6:
					button.Text = Lang.GetString("COM3");
					break;
				case 7:
					button.Text = Lang.GetString("COM4");
					break;
				case 8:
					button.Text = Lang.GetString("USB_TC");
					break;
				case 9:
					button.Text = Lang.GetString("USB_IO");
					break;
				default:
					button.Text = "0";
					break;
				}
			}
			deepConfigOptions.Dispose();
			this.AI_OnSelChange(sender, e);
		}
		/// <summary>
		/// The label is the localized string keyed by the index plus one; for example, index 2
		/// looks up PROCESS_VARIABLE3. No dialog size is set, so the dialog keeps its own default.
		/// </summary>
		private void AI_OnRefPVChangeClick(object sender, EventArgs e)
		{
			string text = "AI_REF_PV";
			DeepConfigOptions deepConfigOptions = new DeepConfigOptions(this.m_MainForm);
			deepConfigOptions.Text = Lang.GetString("lblRefPV");
			Button button = sender as Button;
			int num = int.Parse(button.Name.Substring(8)) - 1;
			deepConfigOptions.SetupOptions(text, false, false, num, button.Text, false, false);
			if (deepConfigOptions.ShowDialog() == DialogResult.OK)
			{
				this.ai_RefPVIndex = deepConfigOptions.SetConfigSender(text);
				for (int i = 0; i < this.ai_btnType.Count; i++)
				{
					if (i == num)
					{
						this.tempAIRefPVIndex[i] = this.ai_RefPVIndex;
					}
				}
				button.Text = Lang.GetString(string.Format("PROCESS_VARIABLE{0}", deepConfigOptions.SetConfigSender(text) + 1));
			}
			deepConfigOptions.Dispose();
			this.AI_OnSelChange(sender, e);
		}
		/// <summary>
		/// Same index-plus-one key scheme as the reference PV picker: index 0 looks up
		/// SIGNAL_TYPES1.
		/// </summary>
		private void AI_OnSignalTypeChangeClick(object sender, EventArgs e)
		{
			string text = "AI_SIGNAL_TYPE";
			DeepConfigOptions deepConfigOptions = new DeepConfigOptions(this.m_MainForm);
			deepConfigOptions.Text = Lang.GetString("labelSignalType");
			deepConfigOptions.Size = new Size(380, 338);
			Button button = sender as Button;
			int num = int.Parse(button.Name.Substring(10)) - 1;
			deepConfigOptions.SetupOptions(text, false, false, num, button.Text, false, false);
			if (deepConfigOptions.ShowDialog() == DialogResult.OK)
			{
				this.ai_SignalTypeIndex = deepConfigOptions.SetConfigSender(text);
				for (int i = 0; i < this.ai_btnType.Count; i++)
				{
					if (i == num)
					{
						this.tempAISignalTypeIndex[i] = this.ai_SignalTypeIndex;
					}
				}
				button.Text = Lang.GetString(string.Format("SIGNAL_TYPES{0}", deepConfigOptions.SetConfigSender(text) + 1));
			}
			deepConfigOptions.Dispose();
			this.AI_OnSelChange(sender, e);
		}
		/// <summary>
		/// Type picker. With the 10-character prefix, "ai_btnType1" yields slot 0 and "ai_btnType2"
		/// slot 1, matching the names AI_OnSelChange tests.
		/// </summary>
		private void AI_OnTypeChangeClick(object sender, EventArgs e)
		{
			string text = "AI_TYPE";
			DeepConfigOptions deepConfigOptions = new DeepConfigOptions(this.m_MainForm);
			deepConfigOptions.Text = Lang.GetString("lblType1");
			Button button = sender as Button;
			int num = int.Parse(button.Name.Substring(10)) - 1;
			deepConfigOptions.SetupOptions(text, false, false, num, button.Text, false, false);
			if (deepConfigOptions.ShowDialog() == DialogResult.OK)
			{
				this.ai_TypeIndex = deepConfigOptions.SetConfigSender(text);
				for (int i = 0; i < this.ai_btnType.Count; i++)
				{
					if (i == num)
					{
						this.tempAITypeIndex[i] = this.ai_TypeIndex;
					}
				}
				// Indexes 1 to 15 map to named types; 0 and any other value show UNUSED.
				switch (deepConfigOptions.SetConfigSender(text))
				{
				case 1:
					button.Text = Lang.GetString("TEMPERATURE");
					break;
				case 2:
					button.Text = Lang.GetString("RH_WB_DB");
					break;
				case 3:
					button.Text = Lang.GetString("RH_LINEAR");
					break;
				case 4:
					button.Text = Lang.GetString("RH_TEMP_COMP");
					break;
				case 5:
					button.Text = Lang.GetString("LINEAR");
					break;
				case 6:
					button.Text = Lang.GetString("ALTITUDE_KFT");
					break;
				case 7:
					button.Text = Lang.GetString("VIBRATION");
					break;
				case 8:
					button.Text = Lang.GetString("SCALED_LINEAR");
					break;
				case 9:
					button.Text = Lang.GetString("ALTITUDE_LINEAR");
					break;
				case 10:
					button.Text = Lang.GetString("TEMP_AVERAGE");
					break;
				case 11:
					button.Text = Lang.GetString("HUMIDITY_RATIO");
					break;
				case 12:
					button.Text = Lang.GetString("DEW_POINT");
					break;
				case 13:
					button.Text = Lang.GetString("TRANSDUCER");
					break;
				case 14:
					button.Text = Lang.GetString("DIFFERENTIAL");
					break;
				case 15:
					button.Text = Lang.GetString("RFG_PSI");
					break;
				default:
					button.Text = Lang.GetString("UNUSED");
					break;
				}
			}
			deepConfigOptions.Dispose();
			this.AI_OnSelChange(sender, e);
		}
		/// <summary>
		/// Runs when a numeric text box gets focus and opens the numeric input for it, setting
		/// ConfigChanged only when that input reports a change.
		/// </summary>
		private void AI_OnSetFocus(object sender, EventArgs e)
		{
			// m_LastFocusControl guards against re-entry. Focus moves to the parent and a modal
			// input runs, so a second focus event for the same box during that time is ignored;
			// clearing the field afterwards lets the next visit open input again.
			if (this.m_LastFocusControl != sender)
			{
				this.m_LastFocusControl = sender;
				TextBox textBox = (TextBox)sender;
				textBox.Parent.Focus();
				if (Input.GetNumericInput((Control)sender, this.m_JalreRo))
				{
					this.ConfigChanged = true;
				}
				this.m_LastFocusControl = null;
			}
		}
		/// <summary>
		/// Text counterpart of AI_OnSetFocus with the same re-entry guard. Read-only boxes are
		/// skipped before the guard, so they never open the editor.
		/// </summary>
		private void AI_OnUnitsSetFocus(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			if (textBox.ReadOnly)
			{
				return;
			}
			if (this.m_LastFocusControl != sender)
			{
				this.m_LastFocusControl = sender;
				textBox.Parent.Focus();
				if (Input.GetTextInput((Control)sender, 3))
				{
					this.ConfigChanged = true;
				}
				this.m_LastFocusControl = null;
			}
		}
		private void AI_OnInfo(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			// This parse is a probe: a missing Tag (null.ToString throws) or a non-integer Tag
			// makes the handler return silently before any panel is built.
			try
			{
				int num = this.m_nCh1 + int.Parse(button.Tag.ToString());
			}
			catch
			{
				return;
			}
			InfoPanel infoPanel;
			// Control channels index m_strPVInfo directly and are titled one-based. Monitor
			// channels start at index 12, so both the title and the array index subtract from that
			// base.
			if (this.m_nChCategory == 0)
			{
				int num = this.m_nCh1 + int.Parse(button.Tag.ToString());
				string title = string.Format("Process Variable {0:D}", num + 1);
				infoPanel = new InfoPanel(button, this.m_strPVInfo[num], title);
			}
			else
			{
				int num = this.m_nCh1 + int.Parse(button.Tag.ToString());
				// For example, category 1 showing the third pair (m_nCh1 16) with Tag "1" gives
				// num 17: the title is "Monitor Channel 6" and the entry is m_strMONInfo[5].
				string title2 = string.Format("Monitor Channel {0:D}", num - 11);
				infoPanel = new InfoPanel(button, this.m_strMONInfo[num - 12], title2);
			}
			if (infoPanel.ShowDialog() == DialogResult.OK)
			{
				// The edited text is written back to the same entry it was read from, using the
				// same offset rule. It is only stored when the panel returns OK.
				if (this.m_nChCategory == 0)
				{
					this.m_strPVInfo[this.m_nCh1 + int.Parse(button.Tag.ToString())] = infoPanel.textInfo.Text;
				}
				else
				{
					this.m_strMONInfo[this.m_nCh1 + int.Parse(button.Tag.ToString()) - 12] = infoPanel.textInfo.Text;
				}
				this.ConfigChanged = true;
			}
			infoPanel.Dispose();
		}
		/// <summary>
		/// Lets other code set a slot's signal-type index directly. The byte is widened to an int
		/// index, and no range check is made here.
		/// </summary>
		public void setAITempType(byte i, int type)
		{
			this.tempAISignalTypeIndex[(int)i] = type;
		}
		/// <summary>
		/// Checkbox click handler: copies the states and then always marks the configuration as
		/// changed, even if no state differed.
		/// </summary>
		private void HRAIBClick(object sender, EventArgs e)
		{
			this.HRAIBChecked(sender, e);
			this.ConfigChanged = true;
		}
		/// <summary>
		/// Copies exactly four checkbox states into m_bEnableExternalADConverter, so both arrays
		/// need at least four entries. Writing only when they differ leaves each flag equal to its
		/// box afterwards.
		/// </summary>
		private void HRAIBChecked(object sender, EventArgs e)
		{
			for (int i = 0; i < 4; i++)
			{
				if (this.m_bEnableExternalADConverter[i] != this.ai_chkHRAIB[i].Checked)
				{
					this.m_bEnableExternalADConverter[i] = this.ai_chkHRAIB[i].Checked;
				}
			}
		}
		/// <summary>
		/// Fills each row list in control order 5 to 14, giving ten rows per list. List index i
		/// therefore pairs with controls suffixed i + 5 and with m_SysEvents[i + 4]. These lists'
		/// Count drives the load and save loops, so with empty lists they do nothing, and calling
		/// this again would append the controls a second time.
		/// </summary>
		private void InitSETab()
		{
			this.se_bLoading = false;
			this.se_btnChannel.Add(this.se_btnChannel5);
			this.se_btnChannel.Add(this.se_btnChannel6);
			this.se_btnChannel.Add(this.se_btnChannel7);
			this.se_btnChannel.Add(this.se_btnChannel8);
			this.se_btnChannel.Add(this.se_btnChannel9);
			this.se_btnChannel.Add(this.se_btnChannel10);
			this.se_btnChannel.Add(this.se_btnChannel11);
			this.se_btnChannel.Add(this.se_btnChannel12);
			this.se_btnChannel.Add(this.se_btnChannel13);
			this.se_btnChannel.Add(this.se_btnChannel14);
			this.se_btnLogic.Add(this.se_btnLogic5);
			this.se_btnLogic.Add(this.se_btnLogic6);
			this.se_btnLogic.Add(this.se_btnLogic7);
			this.se_btnLogic.Add(this.se_btnLogic8);
			this.se_btnLogic.Add(this.se_btnLogic9);
			this.se_btnLogic.Add(this.se_btnLogic10);
			this.se_btnLogic.Add(this.se_btnLogic11);
			this.se_btnLogic.Add(this.se_btnLogic12);
			this.se_btnLogic.Add(this.se_btnLogic13);
			this.se_btnLogic.Add(this.se_btnLogic14);
			this.se_btnVariable.Add(this.se_btnVariable5);
			this.se_btnVariable.Add(this.se_btnVariable6);
			this.se_btnVariable.Add(this.se_btnVariable7);
			this.se_btnVariable.Add(this.se_btnVariable8);
			this.se_btnVariable.Add(this.se_btnVariable9);
			this.se_btnVariable.Add(this.se_btnVariable10);
			this.se_btnVariable.Add(this.se_btnVariable11);
			this.se_btnVariable.Add(this.se_btnVariable12);
			this.se_btnVariable.Add(this.se_btnVariable13);
			this.se_btnVariable.Add(this.se_btnVariable14);
			this.se_textLow.Add(this.se_textLow5);
			this.se_textLow.Add(this.se_textLow6);
			this.se_textLow.Add(this.se_textLow7);
			this.se_textLow.Add(this.se_textLow8);
			this.se_textLow.Add(this.se_textLow9);
			this.se_textLow.Add(this.se_textLow10);
			this.se_textLow.Add(this.se_textLow11);
			this.se_textLow.Add(this.se_textLow12);
			this.se_textLow.Add(this.se_textLow13);
			this.se_textLow.Add(this.se_textLow14);
			this.se_textHigh.Add(this.se_textHigh5);
			this.se_textHigh.Add(this.se_textHigh6);
			this.se_textHigh.Add(this.se_textHigh7);
			this.se_textHigh.Add(this.se_textHigh8);
			this.se_textHigh.Add(this.se_textHigh9);
			this.se_textHigh.Add(this.se_textHigh10);
			this.se_textHigh.Add(this.se_textHigh11);
			this.se_textHigh.Add(this.se_textHigh12);
			this.se_textHigh.Add(this.se_textHigh13);
			this.se_textHigh.Add(this.se_textHigh14);
		}
		private void SE_OnLoad()
		{
		}
		/// <summary>
		/// Copies system events 4 onward into the temp index arrays and the row controls.
		/// se_bLoading is held true around the fill.
		/// </summary>
		private void LoadSEConfig()
		{
			this.se_bLoading = true;
			for (int i = 0; i < this.se_btnChannel.Count; i++)
			{
				this.tempSEChannelIndex[i] = (int)this.m_JalreRo.m_SysEvents[i + 4].channel;
				this.tempVarIndex[i] = (int)this.m_JalreRo.m_SysEvents[i + 4].variable;
				this.tempLogicIndex[i] = (int)this.m_JalreRo.m_SysEvents[i + 4].logic;
				this.SE_TranslateToComboIdx(this.tempSEChannelIndex[i], i);
				// A variable value above 4 is reset to 0 in both the event and tempVarIndex, so
				// stored data and the button agree on PROCESS_VARIABLE.
				switch (this.m_JalreRo.m_SysEvents[i + 4].variable)
				{
				case 0:
					this.m_JalreRo.m_SysEvents[i + 4].variable = 0;
					this.se_btnVariable[i].Text = Lang.GetString("PROCESS_VARIABLE");
					break;
				case 1:
					this.se_btnVariable[i].Text = Lang.GetString("SET_POINT");
					break;
				case 2:
					this.se_btnVariable[i].Text = Lang.GetString("THROTTLE");
					break;
				case 3:
					this.se_btnVariable[i].Text = Lang.GetString("DEVIATION");
					break;
				case 4:
					this.se_btnVariable[i].Text = Lang.GetString("HUMIDITY_RATIO");
					break;
				default:
					this.m_JalreRo.m_SysEvents[i + 4].variable = 0;
					this.tempVarIndex[i] = 0;
					this.se_btnVariable[i].Text = Lang.GetString("PROCESS_VARIABLE");
					break;
				}
				// Logic values outside 0 to 3 are likewise normalized to 0 (RANGE) in both places.
				switch (this.m_JalreRo.m_SysEvents[i + 4].logic)
				{
				default:
					this.m_JalreRo.m_SysEvents[i + 4].logic = 0;
					this.tempLogicIndex[i] = 0;
					this.se_btnLogic[i].Text = Lang.GetString("RANGE");
					break;
				case 0:
					this.se_btnLogic[i].Text = Lang.GetString("RANGE");
					break;
				case 1:
					this.se_btnLogic[i].Text = Lang.GetString("POINT");
					break;
				case 2:
					this.se_btnLogic[i].Text = Lang.GetString("DUTY_CYCLE");
					break;
				case 3:
					this.se_btnLogic[i].Text = Lang.GetString("REPEAT_CYCLE");
					break;
				}
				// Limits are shown with the default float ToString, and SaveSEConfig reads them
				// back through Lang.ParseFloat.
				this.se_textLow[i].Text = this.m_JalreRo.m_SysEvents[i + 4].lowlim.ToString();
				this.se_textHigh[i].Text = this.m_JalreRo.m_SysEvents[i + 4].highlim.ToString();
			}
			this.se_bLoading = false;
		}
		/// <summary>
		/// Writes the temp indexes, narrowed to byte, and the parsed limit texts back into events 4
		/// onward.
		/// </summary>
		private void SaveSEConfig()
		{
			try
			{
				for (int i = 0; i < this.se_btnChannel.Count; i++)
				{
					this.m_JalreRo.m_SysEvents[i + 4].channel = (byte)this.tempSEChannelIndex[i];
					this.m_JalreRo.m_SysEvents[i + 4].variable = (byte)this.tempVarIndex[i];
					this.m_JalreRo.m_SysEvents[i + 4].logic = (byte)this.tempLogicIndex[i];
					this.m_JalreRo.m_SysEvents[i + 4].lowlim = Lang.ParseFloat(this.se_textLow[i].Text);
					this.m_JalreRo.m_SysEvents[i + 4].highlim = Lang.ParseFloat(this.se_textHigh[i].Text);
				}
			}
			catch
			{
				// One catch covers the whole loop, so on a parse failure the events before the
				// failing row keep their new values, and that row and the rest keep their old
				// ones.
				MsgBox.Show("SaveSEConfig() Error!");
			}
		}
	}
}

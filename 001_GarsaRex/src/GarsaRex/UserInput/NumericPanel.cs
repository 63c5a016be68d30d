/*
 * A pop-up touch keypad that edits the numeric text of another control. The caller sets
 * TextControl and usually JalreRo, then shows the form. On Load, the current language picks the
 * decimal separator. When AutoRange is on, limits and precision are looked up from the target
 * control's Name. Init then splits the control's text into a number and a trailing unit suffix,
 * shows the range and places the panel beside the control. Each key press builds the string in
 * textInput and locks the keys until a timer tick. Enter parses, clamps, formats and writes the
 * value back with its units; Cancel restores the original text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using GarsaRex.Globalization;

namespace GarsaRex.UserInput
{
	public class NumericPanel : Form
	{
		#region Variables

		/// <summary>
		/// Sentinel meaning "no real limit". When either limit equals it, Init shows a generic
		/// range label. It still acts as an ordinary numeric bound in buEnter_Click.
		/// </summary>
		private const float RANGE_NOTSET = 99999F;

		/// <summary>
		/// Language read from the main form's config in OnLoad. ENGLISH selects '.' as the decimal
		/// separator and every other language selects ','.
		/// </summary>
		private GarsaRex.Globalization.LANG m_Language;

		/// <summary>
		/// The control being edited. Its Text is read in Init, written back on Enter or Cancel, and
		/// its Name drives SetDataRange.
		/// </summary>
		private System.Windows.Forms.Control m_Control;
		private System.Windows.Forms.Button num7;
		private System.Windows.Forms.Button num8;
		private System.Windows.Forms.Button num9;
		private System.Windows.Forms.Button num4;
		private System.Windows.Forms.Button num5;
		private System.Windows.Forms.Button num6;
		private System.Windows.Forms.Button num1;
		private System.Windows.Forms.Button num2;
		private System.Windows.Forms.Button num3;
		private System.Windows.Forms.Button buDot;
		private System.Windows.Forms.Button num0;
		private System.Windows.Forms.Button buDash;
		private System.Windows.Forms.Button buEnter;
		private System.Windows.Forms.Button buCancel;
		private System.Windows.Forms.Button buBackspace;
		/// <summary>
		/// The one key currently painted as pressed. HighlightButton repaints it back to WhiteSmoke
		/// before marking another key, so at most one key shows the highlight colour.
		/// </summary>
		private System.Windows.Forms.Button HiLitedBtn = null;
		private System.Windows.Forms.Label textRange;
		/// <summary>
		/// Non-digit tail removed from the control's text in Init, such as a unit. buEnter_Click
		/// appends it again to whatever value it writes back.
		/// </summary>
		private string strUnits;

		/// <summary>
		/// While JustGotHere is true, the first digit, dot or dash press clears the old value
		/// instead of appending to it. While enableButtons is false, key presses are ignored until
		/// timerEnableButtons ticks.
		/// </summary>
		private bool JustGotHere = true, enableButtons = true;
		private char DecimalChar = '.';
		/// <summary>
		/// Inclusive bounds. buEnter_Click rejects a value only if it is strictly above highLim or
		/// strictly below lowLim, so the limits themselves are accepted.
		/// </summary>
		private float lowLim = -99999F, highLim = 99999F;

		/// <summary>
		/// Trimmed text of the target control as it was when Init ran; buCancel_Click puts it back.
		/// </summary>
		private string m_strPrevText = "";

		/// <summary>
		/// Number of decimals passed to Lang.FloatToString when the range and result are formatted.
		/// A value of 0 also makes the dot key do nothing.
		/// </summary>
		private int precision = 1;

		/// <summary>
		/// Configuration object. It supplies the touch delay for the debounce timer and the channel
		/// data several SetDataRange cases read, and those cases dereference it without a null
		/// check.
		/// </summary>
		JalreRo.Config m_JalreRo;
		/// <summary>
		/// One-shot debounce timer. disableButtons starts it and its Tick handler stops it again.
		/// </summary>
		private System.Windows.Forms.Timer timerEnableButtons;
		public System.Windows.Forms.Label textInput;

		/// <summary>
		/// Must be set before the form loads. SetDataRange reads its Name before Init's null check
		/// runs.
		/// </summary>
		public System.Windows.Forms.Control TextControl
		{
			get{return m_Control;}
			set{m_Control = value;}
		}

		/// <summary>
		/// Only takes effect when AutoRange is false. Otherwise SetDataRange overwrites lowLim on
		/// Load. The same applies to High and Precision.
		/// </summary>
		public float Low
		{
			set{this.lowLim = value;}
		}

		public float High
		{
			set{this.highLim = value;}
		}

		public int Precision
		{
			set{this.precision = value;}
		}

		/// <summary>
		/// Set after construction, because the constructor clears m_JalreRo.
		/// </summary>
		public JalreRo.Config JalreRo
		{
			get{return this.m_JalreRo;}
			set{this.m_JalreRo = value;}
		}

		private bool m_bAutoRange = true;

		/// <summary>
		/// When true, the default, OnLoad replaces any Low, High and Precision values with the
		/// table in SetDataRange, keyed by the target control's Name.
		/// </summary>
		public bool AutoRange
		{
			set{this.m_bAutoRange = value;}
		}

		private System.ComponentModel.IContainer components;
		#endregion

		#region NumericPanel creation, construction, init, and deinit

		/// <summary>
		/// The designer builds the keys, and each Click is wired to its handler in
		/// InitializeComponent. The constructor then clears both references, so TextControl and
		/// JalreRo must be assigned afterwards.
		/// </summary>
		public NumericPanel()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			m_Control = null;

			//Keep the panel from saving its old jalrero pointer
			this.m_JalreRo = null;
		}

		/// <summary>
		/// Order matters here. The decimal character and strings must be set first. The range must
		/// be resolved before Init, because Init formats and displays lowLim and highLim.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			// The language comes from the main form's tick-loop config, not from the JalreRo
			// property, so it is available even when that property is null.
			m_Language = Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage;
			DecimalChar = (this.m_Language == LANG.ENGLISH)?'.':',';
			Lang.LoadStrings(this);

			// Clears a highlight left over from an earlier session of this form, so every key
			// starts WhiteSmoke.
			if(HiLitedBtn != null)
			{
				HiLitedBtn.BackColor = Color.WhiteSmoke;
				HiLitedBtn.Invalidate();
				HiLitedBtn = null;
			}

			if(this.m_bAutoRange)
				SetDataRange();

			Init();
		}

		/// <summary>
		/// Copies the target text into the keypad, builds the range label, sizes the panel and
		/// positions it next to the target control in screen coordinates.
		/// </summary>
		private void Init(){
			if(m_Control == null) return;			// just in case

			JustGotHere = true;

			// The trimmed original is kept in m_strPrevText so that Cancel can restore it exactly.
			string text = m_Control.Text.Trim();
			m_strPrevText = text;

			// Scans backwards for the last digit. For "25.5°C", j stops at index 3 ('5'), so
			// strUnits becomes "°C" and textInput shows "25.5".
			int j;
			for(j = text.Length - 1; j >= 0 &&
				!char.IsDigit(text[j]); j--);

			// No digit at all, for example an empty string or plain letters, leaves both the input
			// and the units empty.
			if(j < 0){
				//Empty
				strUnits = "";
				textInput.Text = "";
			}
			else if(j == text.Length - 1){
				//No units
				strUnits = "";
				textInput.Text = text;
			}
			else{
				//With units
				strUnits = text.Substring(j + 1);
				// Keeps characters 0..j and drops the suffix. For "25.5°C" that removes 2
				// characters starting at index 4.
				textInput.Text = text.Remove(j + 1, text.Length - (j + 1));
			}

			//Get the strings representing the low and high limits
			//for the range label and compute the height of the numeric
			//panel.
			string strLow, strHigh;
			// A limit equal to RANGE_NOTSET gets placeholder text instead of a formatted number.
			if(this.lowLim == RANGE_NOTSET)
				strLow = "+/-99999.0";
			else	
				strLow = Lang.FloatToString(this.lowLim, this.precision);

			if(this.highLim == RANGE_NOTSET)
				strHigh = "+/-99999.0";
			else	
				strHigh = Lang.FloatToString(this.highLim, this.precision);


			// The height is cut to just below the bottom key row: num0.Bottom is 247 + 50 = 297,
			// so the height is 300. This must happen before the vertical placement check, which
			// uses this.Height.
			this.Height = (num0.Bottom + 3);

			//////////////////////////////////////////////////////////////
			//Set up the actual range string for display and set variables
			//for orienting the panel on the screen.
			if(this.lowLim == RANGE_NOTSET || this.highLim == RANGE_NOTSET)
			{
				// If either bound is unset, the label shows only the generic placeholder rather
				// than a "low TO high" pair.
				strLow = "+/-99999.0";
				this.textRange.Text = strLow;
			}
			else
			{
				// Example: lowLim 0, highLim 255, precision 0 gives the two formatted limits
				// joined by the localized "TO" word.
				this.textRange.Text = strLow + " " + Lang.GetString("TO") + " " + strHigh;
			}

			// Left, Top, Right and Bottom are relative to the parent's client area, so the corners
			// are converted to screen coordinates below before they are compared with the screen.
			Point ctlTopLeft = new Point(m_Control.Left, m_Control.Top);
			Point ctlBottomRight = new Point(m_Control.Right, m_Control.Bottom);

			if(m_Control.Parent != null)
			{
				ctlTopLeft = m_Control.Parent.PointToScreen(ctlTopLeft);
				ctlBottomRight = m_Control.Parent.PointToScreen(ctlBottomRight);
			}

			//set the panel's horizontal positioning on the screen
			if(ctlBottomRight.X + this.Width> Screen.PrimaryScreen.WorkingArea.Width)
			{
				// The panel would run past the right edge of the working area, so it is placed
				// flush against the control's left side instead.
				this.Left = (ctlTopLeft.X - this.Width);
			}
			else
			{
				// By default the panel sits immediately to the right of the control.
				this.Left = ctlBottomRight.X;
			}

			//set the panel's vertical positioning on the screen, overriding the values being
			//supplied by the designer to move it away from the toolbars etc.
			if(ctlTopLeft.Y + this.Height > Screen.PrimaryScreen.WorkingArea.Height)
			{
				// The panel would extend below the working area, so it is pinned to the bottom.
				// Example: working height 600 and panel height 300 give Top = 300.
				this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height;
			}
			else
			{
				// Otherwise the panel's top lines up with the control's top.
				this.Top = ctlTopLeft.Y;
			}
		}

		#endregion

		#region button and timer event handlers

		/// <summary>
		/// Parses the typed text, clamps it into [lowLim, highLim], reformats it to precision,
		/// re-adds the unit suffix and writes it to the target control. Every path ends by setting
		/// DialogResult to OK.
		/// </summary>
		private void buEnter_Click(object sender, System.EventArgs e)
		{
			float val;

			try
			{
				// Lang.ParseFloat is expected to honour the language's decimal character, since
				// the dot key inserts DecimalChar.
				val = Lang.ParseFloat(textInput.Text);
			}
			catch
			{
				// Unparsable input, such as an empty string or a lone "-", is treated as 0 and
				// then range-checked like any other value.
				val = 0;
				textInput.Text = "0";	
			}
			//////////////////////////////////////////////////////////////////////
			//Check for value out of range
			if(val > highLim)
			{
				// Out-of-range input is not rejected. After the warning, the limit itself is
				// written back. Example: highLim 255 and input 300 give "255" plus the units.
				MsgBox.Show(Lang.GetString("ABOVE_LIMIT"), 
					Lang.GetString("RANGE_ERROR"), 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				textInput.Text = Lang.FloatToString(highLim, this.precision);
				textInput.Text += strUnits;
				m_Control.Text = textInput.Text;
				this.DialogResult = DialogResult.OK;
				return;
			}
			else if(val < lowLim)
			{
				// Same clamping for values below lowLim. Example: lowLim -30 and input -45 write
				// the formatted -30.
				MsgBox.Show(Lang.GetString("BELOW_LIMIT"), 
					Lang.GetString("RANGE_ERROR"), 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					textInput.Text = Lang.FloatToString(lowLim, this.precision);
				textInput.Text += strUnits;
				m_Control.Text = textInput.Text;
				this.DialogResult = DialogResult.OK;
				return;
			}

			// In-range values are still reformatted, so the number of decimals always matches
			// precision.
			textInput.Text = Lang.FloatToString(val, this.precision);
			textInput.Text += strUnits;
			m_Control.Text = textInput.Text;
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The designer sets this button's DialogResult to Cancel, so the form closes as cancelled.
		/// This handler only undoes any change to the target, restoring the text captured in Init.
		/// </summary>
		private void buCancel_Click(object sender, System.EventArgs e)
		{
			m_Control.Text = m_strPrevText;
		}


		/// <summary>
		/// Shared by all ten digit keys. The key's own Text ("0" to "9") is the character appended.
		/// </summary>
		private void number_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The interval is refreshed on every press, even a dropped one. If the config is
				// null or its delay is rejected by the timer, 50 ms is used instead.
				this.timerEnableButtons.Interval = m_JalreRo.m_nTouchDelay;
			}
			catch(Exception)
			{
				this.timerEnableButtons.Interval = 50;
			}

			// Presses during the debounce window are discarded entirely: no highlight, no input
			// change.
			if(!enableButtons) return;

			this.HighlightButton((System.Windows.Forms.Button)sender);

			// The first key after opening replaces the value that was loaded from the control
			// instead of appending to it.
			if(JustGotHere){
				textInput.Text = "";
				JustGotHere = false;
			}

			textInput.Text += ((System.Windows.Forms.Button)sender).Text;
			FlashInputBox();
			this.disableButtons();
		}

		/// <summary>
		/// Adds the language's decimal character, at most once. When precision is 0 the press is
		/// still highlighted and debounced but changes nothing.
		/// </summary>
		private void buDot_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.timerEnableButtons.Interval = m_JalreRo.m_nTouchDelay;
			}
			catch(Exception)
			{
				this.timerEnableButtons.Interval = 50;
			}

			if(!enableButtons) return;

			this.HighlightButton((System.Windows.Forms.Button)sender);

			if(precision > 0) {
				if(JustGotHere){
					textInput.Text = "";
					JustGotHere = false;
				}
				// Only one separator is allowed. A second press leaves "12,5" unchanged rather
				// than producing "12,5,".
				if(textInput.Text.IndexOf(DecimalChar) == -1){
					textInput.Text += DecimalChar;
				}
				FlashInputBox();
			}

			this.disableButtons();
		}

		/// <summary>
		/// Toggles a minus sign. It is added at the front if missing; otherwise the first '-' found
		/// is removed, so "-12" becomes "12".
		/// </summary>
		private void buDash_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.timerEnableButtons.Interval = m_JalreRo.m_nTouchDelay;
			}
			catch(Exception)
			{
				this.timerEnableButtons.Interval = 50;
			}

			if(!enableButtons) return;

			this.HighlightButton((System.Windows.Forms.Button)sender);

			if(JustGotHere){
				textInput.Text = "";
				JustGotHere = false;
			}
			if(textInput.Text.IndexOf('-') == -1){
				textInput.Text = "-" + textInput.Text;
			}
			else{
				textInput.Text = textInput.Text.Remove(textInput.Text.IndexOf('-'), 1);
			}
			FlashInputBox();
			this.disableButtons();
		}

		/// <summary>
		/// Removes the last character. Clearing JustGotHere means later digits append to the edited
		/// text instead of wiping it.
		/// </summary>
		private void buBackspace_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.timerEnableButtons.Interval = m_JalreRo.m_nTouchDelay;
			}
			catch(Exception)
			{
				this.timerEnableButtons.Interval = 50;
			}

			
			if(!enableButtons) return;

			this.HighlightButton((System.Windows.Forms.Button)sender);
			
			// On empty input nothing is removed, and JustGotHere is left as it was.
			if(textInput.Text.Length > 0){
				textInput.Text = textInput.Text.Remove(textInput.Text.Length - 1, 1);
				JustGotHere = false;
				FlashInputBox();
			}
			this.disableButtons();
		}


		/// <summary>
		/// Restores the previously highlighted key and paints the new one. A null argument just
		/// clears the old highlight.
		/// </summary>
		private void HighlightButton(System.Windows.Forms.Button btn)
		{	
			if(HiLitedBtn != null)
			{
				HiLitedBtn.BackColor = Color.WhiteSmoke;
				HiLitedBtn.Invalidate();
			}

			if(btn != null)
			{
				// Invalidate schedules a repaint so the new colour shows even though the handler
				// continues running.
				btn.BackColor = Color.FromArgb(255, 192, 164);
				btn.Invalidate();
				this.HiLitedBtn = btn;
			}
		}

		/// <summary>
		/// Briefly inverts the input label's colours as visual feedback for a key press.
		/// </summary>
		private void FlashInputBox(){
			Color tempColor = textInput.ForeColor;
			textInput.ForeColor = textInput.BackColor;
			textInput.BackColor = tempColor;
			textInput.Refresh();
			// Blocks the UI thread for 50 ms. Refresh is used before it because a plain Invalidate
			// would not paint until the handler returns.
			Thread.Sleep(50);
			// Restores the colours. At this point ForeColor holds the original back colour and
			// tempColor holds the original fore colour, so the swap is undone exactly.
			textInput.BackColor = textInput.ForeColor;
			textInput.ForeColor = tempColor;
			textInput.Refresh();
		}

		/// <summary>
		/// Sets highLim, lowLim and precision from the target control's Name. Every case assigns
		/// all three values, and unknown names fall back to the default at the end.
		/// </summary>
		private void SetDataRange()
		{

			byte indx;

			switch(this.m_Control.Name)
			{
				//XATSS specific entries
				case "txtContrast":
				case "txtBrightness":
					highLim = 255;
					lowLim = 0;
					precision = 0;
				break;

				case "textBacklight":
					highLim = 600;
					lowLim = 0;
					precision = 0;
				break;

				case "textSuperHeatLowX":
				case "textSuperHeatHighX":
					highLim = 191;
					lowLim = -87;
					precision = 1;
				break;

				case "textNonLinX":
				case "textNonLinY":
				case "textSuperHeatLowY":
				case "textSuperHeatHighY":
					highLim = 100;
					lowLim = 0;
					precision = 1;
				break;

				//Outdated heat pump entries
				case "textInjectChan":
				case "textEvapChan":
				case "textBypassChan":
					highLim = 8;
					lowLim = 0;
					precision = 0;
				break;

				case "textInjectIntegral":
				case "textEvapIntegral":
				case "textBypassIntegral":
					highLim = 100;
					lowLim = 0;
					precision = 0;
				break;

				case "textEvapSuperHeat":
					highLim = 20;
					lowLim = 0;
					precision = 1;
				break;

				case "textEvapPressLimit":
					highLim = 1000;
					lowLim = -1000;
					precision = 1;
				break;

				case "textInjectSP":
					// Limits that pass through m_JalreRo.CelToFar depend on the config's
					// conversion for the given channel index, so they can differ between setups.
					highLim = m_JalreRo.CelToFar(99, 6);
					lowLim = m_JalreRo.CelToFar(-40, 6);
					precision = 1;
				break;

				case "textInjectPBand":
					// Uses the programmed limits of analog input config entry 6 for this field.
					highLim = m_JalreRo.CelToFar((float)m_JalreRo.m_AIConfig[6].fProgLimitHigh, 6);
					lowLim = m_JalreRo.CelToFar((float)m_JalreRo.m_AIConfig[6].fProgLimitLow, 6);
					precision = 0;
				break;

				case "textEvapPBand":
				case "textBypassPBand":
					highLim = 300;
					lowLim = 0;
					precision = 1;
				break;


				//non-XATSS cmbo slot entries
				case "textCM1":
				case "textCM2":
				case "textCM3":
				case "textCM4":
				case "textCM5":
				case "textCM6":
					highLim = 3;
					lowLim = 0;
					precision = 0;
				break;

				case "textOutput1":
				case "textOutput2":
				case "textOutput3":
				case "textOutput4":
				case "textOutput5":
				case "textOutput6":
					highLim = 24;
					lowLim = 0;
					precision = 0;
				break;

				case "textLimit1":
				case "textLimit2":
				case "textLimit3":
				case "textLimit4":
				case "textLimit5":
				case "textLimit6":
				case "textCounts1":
				case "textCounts2":
				case "textCounts3":
				case "textCounts4":
				case "textCounts5":
				case "textCounts6":
					highLim = 100000;
					lowLim = 0;
					precision = 0;
				break;

				case "textAAHigh1":
				case "textAAHigh2":
				case "textAAHigh3":
				case "textAAHigh4":
				case "textAALow1":
				case "textAALow2":
				case "textAALow3":
				case "textAALow4":
					highLim = 9999;
					lowLim = -9999;
					precision = 0;
				break;

				case "textTAHighLim1": case "textTALowLim1":
				case "textTAHighLim2": case "textTALowLim2":
				case "textTAHighLim3": case "textTALowLim3":
				case "textTAHighLim4": case "textTALowLim4":
					highLim = m_JalreRo.CelToFar(306, 0, false);
					lowLim = m_JalreRo.CelToFar(-194, 0, false);
					precision = 0;
				    break;

				case "textAAHighLim1": case "textAAHighLim2":
				case "textAAHighLim3": case "textAAHighLim4":
					// The channel index comes from the last character of the name minus 49, the
					// code of '1'. For "textAAHighLim3", '3' gives index 2.
					indx = (byte)(this.m_Control.Name[this.m_Control.Name.Length - 1].ToString()[0] - 49);
					highLim = m_JalreRo.m_EAConfig[indx].HighProgLimit;
					lowLim = m_JalreRo.m_EAConfig[indx].LowProgLimit;
					precision = 0;
				    break;

				case "textAALowLim1": case "textAALowLim2":
				case "textAALowLim3": case "textAALowLim4":
					indx = (byte)(this.m_Control.Name[this.m_Control.Name.Length - 1].ToString()[0] - 49);
					highLim = m_JalreRo.m_EAConfig[indx].HighProgLimit;
					lowLim = m_JalreRo.m_EAConfig[indx].LowProgLimit;
					precision = 0;
				    break;

				case "textTAWarnBand1":
				case "textTAWarnBand2":
				case "textTAWarnBand3":
				case "textTAWarnBand4":
					highLim = m_JalreRo.CelToFar(15, 0, false);
					lowLim = 0;
					precision = 0;
				break;

				case "textAAWarnBand1":
				case "textAAWarnBand2":
				case "textAAWarnBand3":
				case "textAAWarnBand4":
					highLim = 9999;
					lowLim = 0;
					precision = 0;
				break;

				case "textTADelay1":
				case "textTADelay2":
				case "textTADelay3":
				case "textTADelay4":
				case "textAADelay1":
				case "textAADelay2":
				case "textAADelay3":
				case "textAADelay4":
					highLim = 30;
					lowLim = 0;
					precision = 0;
				break;

				case "textMute1":
				case "textMute2":
				case "textMute3":
				case "textMute4":
					highLim = 99;
					lowLim = 0;
					precision = 0;
				break;

				case "textSensitivity1":
				case "textSensitivity2":
				case "textSensitivity3":
				case "textSensitivity4":
					highLim = 1000;
					lowLim = 0;
					precision = 1;
				break;

				case "textIPPort":
					highLim = 1e4f;
					lowLim = 0;
					precision = 0;
				break;

				case "textSerialAddress":
				case "textMinY":
				case "textMaxY":
					highLim = 1e4f;
					lowLim = -1e4f;
					precision = 0;
				break;


				//Sequence program entries
				case "textSELow1":
				case "textSELow2":
				case "textSELow3":
				case "textSELow4":
				case "textSEHigh1":
				case "textSEHigh2":
				case "textSEHigh3":
				case "textSEHigh4":
				case "se_textLow5":
				case "se_textLow6":
				case "se_textLow7":
				case "se_textLow8":
				case "se_textLow9":
				case "se_textLow10":
				case "se_textLow11":
				case "se_textLow12":
				case "se_textLow13":
				case "se_textLow14":
				case "se_textHigh5":
				case "se_textHigh6":
				case "se_textHigh7":
				case "se_textHigh8":
				case "se_textHigh9":
				case "se_textHigh10":
				case "se_textHigh11":
				case "se_textHigh12":
				case "se_textHigh13":
				case "se_textHigh14":
					highLim = 9999;
					lowLim = -9999;
					precision = 1;
				break;

				case "textLow1":
				case "textLow2":
				case "textLow3":
				case "textLow4":
				case "textLow5":
				case "textLow6":
				case "textLow7":
				case "textLow8":
				case "textLow9":
				case "textLow10":
				case "textLow11":
				case "textLow12":
				case "textLow13":
				case "textLow14":
				case "textLow15":
				case "textLow16":
				case "textHigh1":
				case "textHigh2":
				case "textHigh3":
				case "textHigh4":
				case "textHigh5":
				case "textHigh6":
				case "textHigh7":
				case "textHigh8":
				case "textHigh9":
				case "textHigh10":
				case "textHigh11":
				case "textHigh12":
				case "textHigh13":
				case "textHigh14":
				case "textHigh15":
				case "textHigh16":
					highLim = RANGE_NOTSET;
					lowLim = -99999;
					precision = 1;
				break;

				case "textChRunTime1":
				case "textChRunTime2":
				case "textChRunTime3":
				case "textChRunTime4":
					highLim = 900000;
					lowLim = 0;
					precision = 0;
				break;


				//Timer program entries
				case "textPFRHours":
					highLim = 99;
					lowLim = 0;
					precision = 0;
				break;

				case "textPFRMinutes":
					highLim = 59;
					lowLim = 0;
					precision = 0;
				break;


				//Single Shot entries
				case "textAuxCoolTimeFrame":
					highLim = 15;
					lowLim = 0;
					precision = 0;
				break;

				case "textRSATime":
				case "textAuxCoolDutyCycle":
					highLim = 100;
					lowLim = 0;
					precision = 0;
				break;

				case "textHumRangeHigh":
				case "textHumRangeLow":
					indx = (byte)(this.m_Control.Name[this.m_Control.Name.Length - 1].ToString()[0] - 49);
					// On the XATSS model, this field gets a fixed integer range and skips the
					// CelToFar-based limits below.
					if(m_JalreRo.m_ChamberModel == global::JalreRo.CHAMBER_MODEL.XATSS)
					{
						highLim = 1111;
						lowLim = -1111;
						precision = 0;
						break;
					}

					highLim = m_JalreRo.CelToFar(100, 0);
					lowLim = m_JalreRo.CelToFar(-30, 0);
					precision = 1;
					break;
				
				case "textLowProcAlarm1":
				case "textLowProcAlarm2":
				case "textLowProcAlarm3":
				case "textLowProcAlarm4":

				case "textHighProcAlarm1":
				case "textHighProcAlarm2":
				case "textHighProcAlarm3":
				case "textHighProcAlarm4":
					
					indx = (byte)(this.m_Control.Name[this.m_Control.Name.Length - 1].ToString()[0] - 49);
					// The analog input type of the channel selected by the name's last digit
					// decides how wide the alarm range is.
					global::JalreRo.CH_TYPE channelType = (global::JalreRo.CH_TYPE)m_JalreRo.m_AIConfig[ indx ].nType;
					
					// Humidity channel types are limited to exactly the channel's programmed
					// range.
					if(channelType == global::JalreRo.CH_TYPE.RH_LINEAR || 
						channelType == global::JalreRo.CH_TYPE.RH_TEMPCOMP || 
						channelType == global::JalreRo.CH_TYPE.RH_WBDB)
					{
						highLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitHigh(indx), indx);
						lowLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitLow(indx), indx);
					}
					else
					{
						// Other channel types allow 20 units beyond the converted limits on each
						// side. For example, converted limits of 0 and 100 give -20 to 120.
						highLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitHigh(indx), indx) + 20;
						lowLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitLow(indx), indx) - 20;
					}
					precision = 1;
					break;

				//Miscellaneous
				case "textLightOff":
					highLim = 255;
					lowLim = 0;
					precision = 0;
				break;

				case "textStartingInterval":
					highLim = 9999;
					lowLim = 0;
					precision = 0;
				break;


				//High-Low limit values
				case "textLSRunTime":
				case "textHSRunTime":
					highLim = 900000;
					lowLim = 0;
					precision = 0;
				break;

				case "textLSSPLimit":
				case "textHSSPLimit":
					highLim = 100;
					lowLim = -30;
					precision = 0;
				break;

				case "textLSSPDiff":
				case "textHSSPDiff":
					highLim = 30;
					lowLim = 0;
					precision = 0;
				break;

				case "textLSSPOffset":
				case "textHSSPOffset":
				case "textLSDPOffset":
				case "textHSDPOffset":
					highLim = 128;
					lowLim = -99;
					precision = 0;
				break;

				case "textLSDPLimit":
				case "textHSDPLimit":
					highLim = 400;
					lowLim = 0;
					precision = 0;
				break;

				case "textLSTempLimit":
				case "textHSTempLimit":
					highLim = 400;
					lowLim = 0;
					precision = 1;
				break;
				case "textLSDPDiff":
				case "textHSDPDiff":
					highLim = 100;
					lowLim = 0;
					precision = 0;
				break;


				//Cycling run program
				case "textNextInterval":
				case "textNumLoops":
				case "textLoopsLeft":
					highLim = 9999;
					lowLim = 0;
					precision = 0;
				break;

				case "textHour":
					highLim = 99;
					lowLim = 0;
					precision = 0;
				break;

				case "textMinute":
				case "textSecond":
					highLim = 59;
					lowLim = 0;
					precision = 0;
				break;


				//Dual Setpoint
				case "textChan1":
				case "textChan2":
				case "textChan3":
				case "textChan4":
					// "textChan1" to "textChan4" map to channels 0 to 3, and the limits are that
					// channel's converted programmable range.
					indx = (byte)(this.m_Control.Name[this.m_Control.Name.Length - 1].ToString()[0] - 49);
					highLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitHigh(indx), indx);
					lowLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitLow(indx), indx);
					precision = 1;
				break;

				case "textFV1":
				case "textFV2":
				case "textFV3":
				case "textFV4":
				case "textInitialValue1":
				case "textInitialValue2":
				case "textInitialValue3":
				case "textInitialValue4":
				case "textFinalValue1":
				case "textFinalValue2":
				case "textFinalValue3":
				case "textFinalValue4":
					indx = (byte)(this.m_Control.Name[this.m_Control.Name.Length - 1].ToString()[0] - 49);
					highLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitHigh(indx), indx);
					lowLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitLow(indx), indx);
					precision = 1;
				break;

				case "textParamGroup":
					highLim = 4;
					lowLim = 1;
					precision = 0;
				break;

				case "textDV1":
				case "textDV2":
				case "textDV3":
				case "textDV4":
				case "textDev1":
				case "textDev2":
				case "textDev3":
				case "textDev4":
				case "textDeviation1":
				case "textDeviation2":
				case "textDeviation3":
				case "textDeviation4":
					indx = (byte)(this.m_Control.Name[this.m_Control.Name.Length - 1].ToString()[0] - 49);
					highLim = m_JalreRo.CelToFar(25, indx, false);
					lowLim = m_JalreRo.CelToFar(0, indx, false);
					precision = 1;
				break;

				case "textInput1":
				case "textInput2":
					highLim = 6;
					lowLim = 1;
					precision = 0;
				break;

				case "textInterval1":
				case "textInterval2":
					highLim = 100000;
					lowLim = 0;
					precision = 0;
				break;

				case "textHPB1": case "textHPB2":
				case "textHPB3": case "textHPB4":
				case "textCPB1": case "textCPB2":
				case "textCPB3":  case "textCPB4":
					highLim = 9999;
					lowLim = 0;
					precision = 1;
					indx = (byte)(this.m_Control.Name[this.m_Control.Name.Length - 1].ToString()[0] - 49);
					// A channel whose PTC status is LOAD narrows the range to 0.1 to 10, replacing
					// the 0 to 9999 set above.
					if(m_JalreRo.m_AIConfig[indx].nPTCStatus == global::JalreRo.CTRLTYPE.LOAD)
					{
						highLim = 10;
						lowLim = 0.1F;
						precision = 1;
					}
					break;

				case "textHTL1": case "textHTL2": 
				case "textHTL3": case "textHTL4":
					highLim = 100;
					lowLim = -100;
					precision = 0;
					indx = (byte)(this.m_Control.Name[this.m_Control.Name.Length - 1].ToString()[0] - 49);
					// indx + 1 converts back to the 1-based channel number. For the channel
					// matching m_iPTCChan, the lower bound is raised to 0, giving 0 to 100.
					if( (indx + 1) == m_JalreRo.m_iPTCChan)
					{
						lowLim = 0;
					}
				break;

				case "textCTL1": case "textCTL2": 
				case "textCTL3": case "textCTL4":
					highLim = 100;
					lowLim = -100;
					precision = 0;
					indx = (byte)(this.m_Control.Name[this.m_Control.Name.Length - 1].ToString()[0] - 49);
					// For the matching channel, the upper bound becomes 0, giving -100 to 0.
					if( (indx + 1) == m_JalreRo.m_iPTCChan)
					{
						highLim = 0;
					}
				break;

				case "textHIT1": case "textHIT2": 
				case "textHIT3": case "textHIT4":
				case "textCIT1": case "textCIT2": 
				case "textCIT3": case "textCIT4":
					highLim = 1000;
					lowLim = 0;
					precision = 0;
					break;

				case "ic_textDV5": case "ic_textDV6": 
				case "ic_textDV7": case "ic_textDV8":
					highLim = 25;
					lowLim = 0;
					precision = 1;
				break;

				case "ic_textHeatPBand5": case "ic_textHeatPBand6": 
				case "ic_textHeatPBand7": case "ic_textHeatPBand8":
				case "ic_textCoolPBand5": case "ic_textCoolPBand6":
				case "ic_textCoolPBand7":  case "ic_textCoolPBand8":
					highLim = 9999;
					lowLim = 0;
					precision = 1;
					break;

				case "ic_textHeatIntTime5": case "ic_textHeatIntTime6": 
				case "ic_textHeatIntTime7": case "ic_textHeatIntTime8":
				case "ic_textCoolIntTime5": case "ic_textCoolIntTime6":
				case "ic_textCoolIntTime7":  case "ic_textCoolIntTime8":
					highLim = 1000;
					lowLim = 0;
					precision = 0;
				break;

				case "ic_textHeatThLimit5": case "ic_textHeatThLimit6": 
				case "ic_textHeatThLimit7": case "ic_textHeatThLimit8":
				case "ic_textCoolThLimit5": case "ic_textCoolThLimit6":
				case "ic_textCoolThLimit7":  case "ic_textCoolThLimit8":
					highLim = 100;
					lowLim = -100;
					precision = 1;
				break;

				case "ic_textSP5": case "ic_textSP6": 
				case "ic_textSP7": case "ic_textSP8":
				case "ic_textLow5": case "ic_textLow6":
				case "ic_textLow7":  case "ic_textLow8":
				case "ic_textHigh5": case "ic_textHigh6": 
				case "ic_textHigh7": case "ic_textHigh8":
					highLim = 400;
					lowLim = -200;
					precision = 1;
				break;

				case "do_textNum1": case "do_textNum2": 
				case "do_textNum3": case "do_textNum4":
				case "do_textNum5": case "do_textNum6": 
				case "do_textNum7": case "do_textNum8":
					highLim = 24;
					lowLim = 0;
					precision = 0;
				break;

				case "do_textFrame1": case "do_textFrame2": 
				case "do_textFrame3": case "do_textFrame4":
				case "do_textFrame5": case "do_textFrame6": 
				case "do_textFrame7": case "do_textFrame8":
					highLim = 15;
					lowLim = 0;
					precision = 0;
				break;

				case "do_textZero1": case "do_textZero2": 
				case "do_textZero3": case "do_textZero4":
				case "do_textZero5": case "do_textZero6": 
				case "do_textZero7": case "do_textZero8":
				case "do_textSpan1": case "do_textSpan2": 
				case "do_textSpan3": case "do_textSpan4":
				case "do_textSpan5": case "do_textSpan6": 
				case "do_textSpan7": case "do_textSpan8":
				case "do_textOnPoint1": case "do_textOnPoint2": 
				case "do_textOnPoint3": case "do_textOnPoint4":
				case "do_textOnPoint5": case "do_textOnPoint6": 
				case "do_textOnPoint7": case "do_textOnPoint8":
					highLim = 100;
					lowLim = -128;
					precision = 0;
				break;

				case "do_textTimeOut1": case "do_textTimeOut2": 
				case "do_textTimeOut3": case "do_textTimeOut4":
				case "do_textTimeOut5": case "do_textTimeOut6": 
				case "do_textTimeOut7": case "do_textTimeOut8":
					highLim = 120;
					lowLim = 0;
					precision = 0;
				break;

				case "textCtrlBand1": case "textCtrlBand2":
					highLim = 99;
					lowLim = 0;
					precision = 1;
				break;

				case "textPrgLow1": case "textPrgLow2":
				case "textPrgHigh1": case "textPrgHigh2":
					highLim = RANGE_NOTSET;
					lowLim = -99999;
					precision = 1;
				break;

				case "textSignalLow1": case "textSignalLow2":
				case "textSignalHigh1": case "textSignalHigh2":
					highLim = RANGE_NOTSET;
					lowLim = -99999;
					precision = 0;
				break;

				case "textCalZero1": case "textCalZero2":
				case "textCalSpan1": case "textCalSpan2":
					highLim = 10;
					lowLim = -10;
					precision = 1;
				break;

				case "textAvgFactor1": case "textAvgFactor2":
				case "textAvgFactor3": case "textAvgFactor4":
				case "textAvgFactor5": case "textAvgFactor6":
				case "textAvgFactor7": case "textAvgFactor8":
					highLim = 99;
					lowLim = 0;
					precision = 0;
				break;

				case "textLowLimit1": case "textHighLimit1": 
				case "textLowLimit2": case "textHighLimit2":
				case "textLowLimit3": case "textHighLimit3": 
				case "textLowLimit4": case "textHighLimit4":
				case "textLowLimit5": case "textHighLimit5": 
				case "textLowLimit6": case "textHighLimit6":
				case "textLowLimit7": case "textHighLimit7": 
				case "textLowLimit8": case "textHighLimit8":
					highLim = 2000;
					lowLim = -2000;
					precision = 0;
				break;

				case "textSrc1CM1": case "textSrc1CM2": case "textSrc1CM3": case "textSrc1CM4":
				case "textSrc1CM5": case "textSrc1CM6": case "textSrc1CM7": case "textSrc1CM8":
				case "textSrc2CM1": case "textSrc2CM2": case "textSrc2CM3": case "textSrc2CM4":
				case "textSrc2CM5": case "textSrc2CM6": case "textSrc2CM7": case "textSrc2CM8":

					highLim = 3;
					lowLim = 0;
					precision = 1;
				break;

				case "textNewSP1": case "textNewSP2": case "textNewSP3": case "textNewSP4":
				case "textCDS5SetPoint1": case "textBoxSetPointCDS2":
					// The same last-character rule applies to the two differently named entries:
					// "textCDS5SetPoint1" uses channel 0 and "textBoxSetPointCDS2" uses channel 1.
					indx = (byte)(this.m_Control.Name[this.m_Control.Name.Length - 1].ToString()[0] - 49);
					highLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitHigh(indx), indx);
					lowLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitLow(indx), indx);
					precision = 1;
				break;

				case "textRampRate1": case "textRampRate2": case "textRampRate3": case "textRampRate4":
					indx = (byte)(this.m_Control.Name[this.m_Control.Name.Length - 1].ToString()[0] - 49);
					highLim = m_JalreRo.CelToFar(300, indx, false);
					lowLim = m_JalreRo.CelToFar(0, indx, false);
					precision = 1;
				break;
				
				case "rfg_textHSOutputA": case "rfg_textHSOutputB": case "rfg_textHSOutputC": case "rfg_textHSOutputD":
				case "rfg_textLSOutputA": case "rfg_textLSOutputB": case "rfg_textLSOutputC": case "rfg_textLSOutputD":
				case "rfg_textAuxCoolOutput": case "rfg_textBoostPrimary": case "rfg_textBoostSecondary":
					highLim = 24;
					lowLim = 0;
					precision = 0;
				break;

				case "rfg_textHSSTSA": case "rfg_textHSSTSB": case "rfg_textHSSTSC": case "rfg_textHSSTSD":
				case "rfg_textLSSTSA": case "rfg_textLSSTSB": case "rfg_textLSSTSC": case "rfg_textLSSTSD":
					highLim = 60;
					lowLim = 0;
					precision = 0;
				break;

				case "rfg_textHSMinTimeA": case "rfg_textHSMinTimeB": case "rfg_textHSMinTimeC": case "rfg_textHSMinTimeD":
				case "rfg_textLSMinTimeA": case "rfg_textLSMinTimeB": case "rfg_textLSMinTimeC": case "rfg_textLSMinTimeD":
					highLim = 30;
					lowLim = 0;
					precision = 0;
				break;

				case "rfg_textSysOnPointA": case "rfg_textSysOnPointB": case "rfg_textSysOnPointC": case "rfg_textSysOnPointD":
					highLim = 100;
					lowLim = -100;
					precision = 0;
				break;
				case "rfg_textHSTripDelay":
					highLim = 999;
					lowLim = 0;
					precision = 0;
				break;

				case "rfg_textBoostOnTemp": case "rfg_textBoostOffTemp":
					highLim = 400;
					lowLim = -200;
					precision = 1;
				break;

				case "rfg_textBoostOnThrottle": case "rfg_textBoostOffThrottle":
					highLim = 100;
					lowLim = -100;
					precision = 1;
				break;

				case "rfg_textPumpOn": 		case "rfg_textPumpOff":
					highLim = 60;
					lowLim = 0;
					precision = 0;
				break;

				case "opt_textNumCM": case "opt_textNumTA":
					highLim = 4;
					lowLim = 0;
					precision = 0;
				break;

				case "opt_textStopInputDelay":
					highLim = 240;
					lowLim = 0;
					precision = 0;
				break;

				case "opt_textSECoolThLimit":
					highLim = 100;
					lowLim = -100;
					precision = 0;
				break;

				case "opt_textSEMachTimeOut":
					highLim = 1000;
					lowLim = 0;
					precision = 0;
				break;

				case "opt_textHighTempLimit":
					highLim = 400;
					lowLim = 0;
					precision = 0;
				break;

				case "opt_textSerialNum":
					highLim = 999999;
					lowLim = 0;
					precision = 0;
				break;

				case "opt_textTouchDelay":
					highLim = 3000;
					lowLim = 0;
					precision = 0;
				break;

				
				//Default
				default:
					// Unlisted names get an open range. The high side equals RANGE_NOTSET, so the
					// label shows the placeholder, and the clamp is ±99999 with one decimal.
					highLim = RANGE_NOTSET;
					lowLim = -99999;
					precision = 1;
				break;
			}
		}

		/// <summary>
		/// Starts the debounce window. Presses are ignored until the timer's next tick.
		/// </summary>
		private void disableButtons(){
			enableButtons = false;
			this.timerEnableButtons.Enabled = true;
		}

		/// <summary>
		/// Ends the debounce window. Disabling the timer here makes it fire once per press.
		/// </summary>
		private void timerEnableButtons_Tick(object sender, System.EventArgs e)
		{
			enableButtons = true;
			this.timerEnableButtons.Enabled = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components from the designer container are disposed when called
			// explicitly. Child controls are handled by the base Form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			num7 = new System.Windows.Forms.Button();
			num8 = new System.Windows.Forms.Button();
			num9 = new System.Windows.Forms.Button();
			num4 = new System.Windows.Forms.Button();
			num5 = new System.Windows.Forms.Button();
			num6 = new System.Windows.Forms.Button();
			num1 = new System.Windows.Forms.Button();
			num2 = new System.Windows.Forms.Button();
			num3 = new System.Windows.Forms.Button();
			buDot = new System.Windows.Forms.Button();
			num0 = new System.Windows.Forms.Button();
			buDash = new System.Windows.Forms.Button();
			buEnter = new System.Windows.Forms.Button();
			buCancel = new System.Windows.Forms.Button();
			buBackspace = new System.Windows.Forms.Button();
			textRange = new System.Windows.Forms.Label();
			this.textInput = new System.Windows.Forms.Label();
			this.timerEnableButtons = new System.Windows.Forms.Timer();
			SuspendLayout();
			// 
			// num7
			// 
			num7.BackColor = System.Drawing.Color.WhiteSmoke;
			num7.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
			num7.Location = new System.Drawing.Point(6, 91);
			num7.Name = "num7";
			num7.Size = new System.Drawing.Size(50, 50);
			num7.TabIndex = 0;
			num7.TabStop = false;
			num7.Text = "7";
			num7.Click += new System.EventHandler(number_Click);
			// 
			// num8
			// 
			num8.BackColor = System.Drawing.Color.WhiteSmoke;
			num8.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
			num8.Location = new System.Drawing.Point(59, 91);
			num8.Name = "num8";
			num8.Size = new System.Drawing.Size(50, 50);
			num8.TabIndex = 1;
			num8.TabStop = false;
			num8.Text = "8";
			num8.Click += new System.EventHandler(number_Click);
			// 
			// num9
			// 
			num9.BackColor = System.Drawing.Color.WhiteSmoke;
			num9.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
			num9.Location = new System.Drawing.Point(112, 91);
			num9.Name = "num9";
			num9.Size = new System.Drawing.Size(50, 50);
			num9.TabIndex = 2;
			num9.TabStop = false;
			num9.Text = "9";
			num9.Click += new System.EventHandler(number_Click);
			// 
			// num4
			// 
			num4.BackColor = System.Drawing.Color.WhiteSmoke;
			num4.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
			num4.Location = new System.Drawing.Point(6, 143);
			num4.Name = "num4";
			num4.Size = new System.Drawing.Size(50, 50);
			num4.TabIndex = 3;
			num4.TabStop = false;
			num4.Text = "4";
			num4.Click += new System.EventHandler(number_Click);
			// 
			// num5
			// 
			num5.BackColor = System.Drawing.Color.WhiteSmoke;
			num5.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
			num5.Location = new System.Drawing.Point(59, 143);
			num5.Name = "num5";
			num5.Size = new System.Drawing.Size(50, 50);
			num5.TabIndex = 4;
			num5.TabStop = false;
			num5.Text = "5";
			num5.Click += new System.EventHandler(number_Click);
			// 
			// num6
			// 
			num6.BackColor = System.Drawing.Color.WhiteSmoke;
			num6.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
			num6.Location = new System.Drawing.Point(112, 143);
			num6.Name = "num6";
			num6.Size = new System.Drawing.Size(50, 50);
			num6.TabIndex = 5;
			num6.TabStop = false;
			num6.Text = "6";
			num6.Click += new System.EventHandler(number_Click);
			// 
			// num1
			// 
			num1.BackColor = System.Drawing.Color.WhiteSmoke;
			num1.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
			num1.Location = new System.Drawing.Point(6, 195);
			num1.Name = "num1";
			num1.Size = new System.Drawing.Size(50, 50);
			num1.TabIndex = 6;
			num1.TabStop = false;
			num1.Text = "1";
			num1.Click += new System.EventHandler(number_Click);
			// 
			// num2
			// 
			num2.BackColor = System.Drawing.Color.WhiteSmoke;
			num2.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
			num2.Location = new System.Drawing.Point(59, 195);
			num2.Name = "num2";
			num2.Size = new System.Drawing.Size(50, 50);
			num2.TabIndex = 7;
			num2.TabStop = false;
			num2.Text = "2";
			num2.Click += new System.EventHandler(number_Click);
			// 
			// num3
			// 
			num3.BackColor = System.Drawing.Color.WhiteSmoke;
			num3.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
			num3.Location = new System.Drawing.Point(112, 195);
			num3.Name = "num3";
			num3.Size = new System.Drawing.Size(50, 50);
			num3.TabIndex = 8;
			num3.TabStop = false;
			num3.Text = "3";
			num3.Click += new System.EventHandler(number_Click);
			// 
			// buDot
			// 
			buDot.BackColor = System.Drawing.Color.WhiteSmoke;
			buDot.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
			buDot.Location = new System.Drawing.Point(112, 247);
			buDot.Name = "buDot";
			buDot.Size = new System.Drawing.Size(50, 50);
			buDot.TabIndex = 9;
			buDot.TabStop = false;
			buDot.Text = ".";
			buDot.Click += new System.EventHandler(buDot_Click);
			// 
			// num0
			// 
			num0.BackColor = System.Drawing.Color.WhiteSmoke;
			num0.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
			num0.Location = new System.Drawing.Point(5, 247);
			num0.Name = "num0";
			num0.Size = new System.Drawing.Size(104, 50);
			num0.TabIndex = 10;
			num0.TabStop = false;
			num0.Text = "0";
			num0.Click += new System.EventHandler(number_Click);
			// 
			// buDash
			// 
			buDash.BackColor = System.Drawing.Color.WhiteSmoke;
			buDash.Font = new System.Drawing.Font("Tahoma", 28F, System.Drawing.FontStyle.Regular);
			buDash.Location = new System.Drawing.Point(165, 91);
			buDash.Name = "buDash";
			buDash.Size = new System.Drawing.Size(51, 102);
			buDash.TabIndex = 11;
			buDash.TabStop = false;
			buDash.Text = "-";
			buDash.Click += new System.EventHandler(buDash_Click);
			// 
			// buEnter
			// 
			buEnter.BackColor = System.Drawing.Color.WhiteSmoke;
			buEnter.Location = new System.Drawing.Point(165, 195);
			buEnter.Name = "buEnter";
			buEnter.Size = new System.Drawing.Size(51, 102);
			buEnter.TabIndex = 12;
			buEnter.TabStop = false;
			buEnter.Text = "Enter";
			buEnter.Click += new System.EventHandler(buEnter_Click);
			// 
			// buCancel
			// 
			buCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buCancel.Location = new System.Drawing.Point(7, 51);
			buCancel.Name = "buCancel";
			buCancel.Size = new System.Drawing.Size(102, 35);
			buCancel.TabIndex = 13;
			buCancel.TabStop = false;
			buCancel.Text = "Cancel";
			buCancel.Click += new System.EventHandler(buCancel_Click);
			// 
			// buBackspace
			// 
			buBackspace.BackColor = System.Drawing.Color.WhiteSmoke;
			buBackspace.Location = new System.Drawing.Point(112, 51);
			buBackspace.Name = "buBackspace";
			buBackspace.Size = new System.Drawing.Size(104, 35);
			buBackspace.TabIndex = 14;
			buBackspace.TabStop = false;
			buBackspace.Text = "Backspace";
			buBackspace.Click += new System.EventHandler(buBackspace_Click);
			// 
			// textRange
			// 
			textRange.ForeColor = System.Drawing.Color.WhiteSmoke;
			textRange.Location = new System.Drawing.Point(108, 10);
			textRange.Name = "textRange";
			textRange.Size = new System.Drawing.Size(108, 20);
			textRange.Text = "Range";
			textRange.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textInput
			// 
			this.textInput.BackColor = System.Drawing.SystemColors.Window;
			this.textInput.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
			this.textInput.Location = new System.Drawing.Point(4, 4);
			this.textInput.Name = "textInput";
			this.textInput.Size = new System.Drawing.Size(102, 34);
			this.textInput.Text = "Input";
			// 
			// timerEnableButtons
			// 
			this.timerEnableButtons.Tick += new System.EventHandler(this.timerEnableButtons_Tick);
			// 
			// NumericPanel
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			AutoScroll = true;
			BackColor = System.Drawing.Color.MidnightBlue;
			ClientSize = new System.Drawing.Size(219, 302);
			ControlBox = false;
			Controls.Add(this.textInput);
			Controls.Add(textRange);
			Controls.Add(buBackspace);
			Controls.Add(buCancel);
			Controls.Add(buEnter);
			Controls.Add(buDash);
			Controls.Add(num0);
			Controls.Add(buDot);
			Controls.Add(num3);
			Controls.Add(num2);
			Controls.Add(num1);
			Controls.Add(num6);
			Controls.Add(num5);
			Controls.Add(num4);
			Controls.Add(num9);
			Controls.Add(num8);
			Controls.Add(num7);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			MinimizeBox = false;
			Name = "NumericPanel";
			TopMost = true;
			Load += new System.EventHandler(OnLoad);
			ResumeLayout(false);

		}
		#endregion
		#endregion

	}
}

/*
 * Shows live calibration values for one of four control modules and lets the user record when
 * input and output calibration was last verified. The constructor builds the controls, keeps the
 * configuration object and the tick loop, and gathers the eight label and text box pairs into
 * indexed lists. OnLoad then sets visibility and captions, fills in the values and shows the
 * stored dates. Clicking a module or I/O type radio button repeats the caption and value steps,
 * and a one-second timer refreshes only the values until the form begins closing. The two Cal
 * Verified buttons stamp the current time into the configuration, save it and redraw the date
 * labels.
 */
using System.Windows.Forms;

namespace GarsaRex.Setup
{
    /// <summary>
    /// This dialog box is the main form for verification of input,
    /// thermocouple and analog output calibrations.
    /// The user can choose control module 0, 1, 2, or 3 and
    /// analog input, analog output or thermocouple and see the results.
    /// The user can also verify calibration and enter the current
    /// date and time in a RPC variable.
    /// </summary>

    public class CalibrationVerification : CenteredForm
    {
        #region Data Members

        /// <summary>
        /// Index order matters: UpdateControls and UpdateData address captions by position, where 0
        /// to 3 are the left column rows and 4 to 7 are the right column rows.
        /// </summary>
        private System.Collections.ObjectModel.Collection<Label> lblData =
            new System.Collections.ObjectModel.Collection<Label>();
        /// <summary>
        /// Parallel to lblData, so textData[i] sits beside lblData[i], and both lists hold exactly
        /// eight entries once InitControlCollection has run.
        /// </summary>
        private System.Collections.ObjectModel.Collection<TextBox> textData =
            new System.Collections.ObjectModel.Collection<TextBox>();
        /// <summary>
        /// Source of every displayed reading and of both last-verified dates, and the object that
        /// SaveConfig persists when a Cal Verified button is clicked.
        /// </summary>
        private JalreRo.Config m_JalreRo;
        /// <summary>
        /// Read only in UpdateControls, for the per-module presence flags that enable or disable
        /// the CM radio buttons.
        /// </summary>
        private TickLoop m_TickLoop;

        #endregion

        #region Constructors/Destructor

        /// <summary>
        ///  Create the dialog box.
        /// </summary>
        /// <param name="ram">Current Ram image.</param>
        /// <param name="tick">Current TicLoop object.</param>
        public CalibrationVerification(JalreRo.Config ram,
                                           TickLoop tick)
        {
            // Must come first, because InitControlCollection adds the designer fields, which are
            // null until this creates them.
            InitializeComponent();
            m_JalreRo = ram; // m_JalreRo used to get last calibration date.
            m_TickLoop = tick;
            InitControlCollection();
        }

        #endregion

        #region MessageHandlers

        /// <summary>
        /// Call the base class OnLoad(). Call the subroutines to
        /// update the form.
        /// </summary>
        /// <param name="e">Event Arguments.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            // UpdateControls runs before UpdateData so that visibility and captions match the
            // selected I/O type before values are written into the boxes.
            base.OnLoad(e);
            UpdateControls();
            UpdateData();
            // Dates change only through the Cal Verified buttons, so they are drawn here once and
            // are not part of the timer refresh.
            UpdateDates();
        }

        /// <summary>
        /// This event handler is for when the user
        /// clicks a Control Module radio button.  It will
        /// update the form.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void OnClick_CM(object sender, System.EventArgs e)
        {
            // Captions are redone on a module change too, because UpdateControls also re-reads
            // which modules are present.
            UpdateControls();
            UpdateData();
        }

        /// <summary>
        /// This event handler is for when the user
        /// clicks an I/O mod radio button.  It will
        /// update the form.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void OnClick_IOType(object sender, System.EventArgs e)
        {
            UpdateControls();
            UpdateData();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Create a collection of the labels that display
        /// text before the Text boxes and a collection of the text
        /// boxes where the values will be displayed.  Use the .Add
        /// method and display them in the same order as they are displayed
        /// on the form.
        /// </summary>
        private void InitControlCollection()
        {
            // The Add order fixes the indexes: lblData1 becomes index 0 and lblData8 becomes index
            // 7, matching the designer layout of four rows in two columns.
            lblData.Add(lblData1);
            lblData.Add(lblData2);
            lblData.Add(lblData3);
            lblData.Add(lblData4);
            lblData.Add(lblData5);
            lblData.Add(lblData6);
            lblData.Add(lblData7);
            lblData.Add(lblData8);

            textData.Add(textData1);
            textData.Add(textData2);
            textData.Add(textData3);
            textData.Add(textData4);
            textData.Add(textData5);
            textData.Add(textData6);
            textData.Add(textData7);
            textData.Add(textData8);
        }

        /// <summary>
        /// This subroutine sets the initial view on the the status of each of the radio buttons
        /// and fixes the labels that will be displayed (thermocouples inputs, linear inputs
        /// or analog outputs depending on the user choice in the I/O Type box).
        /// It also disables Control Modules that are not present.
        /// </summary>
        private void UpdateControls()
        {
            // These local codes only choose which rows show and which caption set to load; nothing
            // outside this method uses them.
            const int TC = 0, ANALOG = 1, OUTPUTS = 2;
            int ioType = TC; // TC = I/O Type is Thermocouple, ANALOG = I/O Type is AI/O

            // Determine which I/O Type is checked.
            if (radioTC.Checked)
            {
                ioType = TC;
            }
            else if (radioAI.Checked)
            {
                ioType = ANALOG;
            }
            else
            {
                // Neither TC nor AI is checked, so Analog Outputs is taken by elimination.
                ioType = OUTPUTS;
            }

            // Worked cases: TC shows all eight pairs, Analog Inputs shows indexes 0, 1, 4 and 5,
            // and Analog Outputs shows only 0 and 4, the top row of each column.
            lblData[0].Visible = true;
            lblData[1].Visible = !(ioType == OUTPUTS);
            lblData[2].Visible = (ioType == TC);
            lblData[3].Visible = (ioType == TC);
            lblData[4].Visible = true; // Column 3 row 1
            lblData[5].Visible = !(ioType == OUTPUTS);
            lblData[6].Visible = (ioType == TC);
            lblData[7].Visible = (ioType == TC);

            // Each text box's visibility must stay in step with its label's visibility, or a value
            // would appear with no caption or a caption with no value.
            textData[0].Visible = true;
            textData[1].Visible = !(ioType == OUTPUTS);
            textData[2].Visible = (ioType == TC);
            textData[3].Visible = (ioType == TC);
            textData[4].Visible = true; // Column 3 row 1
            textData[5].Visible = !(ioType == OUTPUTS);
            textData[6].Visible = (ioType == TC);
            textData[7].Visible = (ioType == TC);

            if (ioType == TC)
            {
                lblData[0].Text = Globalization.Lang.GetString("TC_INPUT1");
                lblData[1].Text = Globalization.Lang.GetString("TC_INPUT2");
                lblData[2].Text = Globalization.Lang.GetString("TC_INPUT3");
                lblData[3].Text = Globalization.Lang.GetString("TC_INPUT4");
                lblData[4].Text = Globalization.Lang.GetString("TC_INPUT5");
                lblData[5].Text = Globalization.Lang.GetString("TC_INPUT6");
                lblData[6].Text = Globalization.Lang.GetString("TC_INPUT7");
                lblData[7].Text = Globalization.Lang.GetString("TC_INPUT8");
            }
            else if (ioType == ANALOG)
            {
                // Only the four visible captions are set; the hidden indexes 2, 3, 6 and 7 keep
                // whatever text they had before.
                lblData[0].Text = Globalization.Lang.GetString("LINEAR_INPUT1");
                lblData[1].Text = Globalization.Lang.GetString("LINEAR_INPUT2");
                lblData[4].Text = Globalization.Lang.GetString("LINEAR_INPUT3");
                lblData[5].Text = Globalization.Lang.GetString("LINEAR_INPUT4");
            }
            else //  display of OUTPUTS
            {
                // Index 4 is the top of the right column, so the two outputs appear side by side.
                lblData[0].Text = Globalization.Lang.GetString("ANALOG_OUTPUT1");
                lblData[4].Text = Globalization.Lang.GetString("ANALOG_OUTPUT2");
            }

            // Disable Control Modules that are not present.
            radioCM0.Enabled = m_TickLoop.TBus.m_bCM[0];
            radioCM1.Enabled = m_TickLoop.TBus.m_bCM[1];
            radioCM2.Enabled = m_TickLoop.TBus.m_bCM[2];
            radioCM3.Enabled = m_TickLoop.TBus.m_bCM[3];
        }

        /// <summary>
        /// This procedure gets the current I/O data from the JalreRo, formats
        /// it, and displays the results in the Form.
        /// </summary>
        private void UpdateData()
        {
            float data = 0;
            int cm = 0;

            // Determine which control module is checked.
            if (radioCM0.Checked)
            {
                // If none of CM0 to CM2 is checked, cm becomes 3 without checking radioCM3 itself.
                cm = 0;
            }
            else if (radioCM1.Checked)
            {
                cm = 1;
            }
            else if (radioCM2.Checked)
            {
                cm = 2;
            }
            else // Must be Control Module 3.
            {
                cm = 3;
            }

            // radioTC.Checked - show Thermocouple I/O
            if (radioTC.Checked)
            {
                // Assumes m_fTCData[cm] holds at least eight entries, one per text box; cm ranges
                // from 0 to 3.
                for (int count = 0; count < 8; count++)
                {
                    data = m_JalreRo.m_fTCData[cm][count];

                    // If TC data is open, use text "Open", otherwise format
                    // TC data to show as a int, rounded to nearest degree.
                    if (data > 32767) // Values greater than 32767 mean the
                    {                   // thermocouple is open.
                        // Example: a raw 32768.0 shows the localized "OPEN" text, while exactly
                        // 32767.0 fails the test and goes through FormatData instead.
                        textData[count].Text = Globalization.Lang.GetString("OPEN");
                    }
                    else
                    {
                        // Format TC data to use for verification using equation in Ram::FormatData().
                        textData[count].Text = m_JalreRo.FormatData(0,
                                                                    JalreRo.FORMAT.TA_TEMP,
                                                                     data, 0);
                    }
                }
            }
            else if (radioAI.Checked) // radioAI.Checked - show Linear I/O
            {
                // Analog input channels 0 to 3 go to text boxes 0, 1, 4 and 5, which are the rows
                // UpdateControls leaves visible for Analog Inputs. Each value is shown with one
                // decimal place.
                data = m_JalreRo.m_fAnalogInData[cm][0];
                textData[0].Text = Globalization.Lang.FloatToString(data, 1);
                data = m_JalreRo.m_fAnalogInData[cm][1];
                textData[1].Text = Globalization.Lang.FloatToString(data, 1);
                data = m_JalreRo.m_fAnalogInData[cm][2];
                textData[4].Text = Globalization.Lang.FloatToString(data, 1);
                data = m_JalreRo.m_fAnalogInData[cm][3];
                textData[5].Text = Globalization.Lang.FloatToString(data, 1);
            }
            else //  display of OUTPUTS
            {
                // Output values come from GetEstimatedAOData rather than a stored array, with cm
                // narrowed to a byte, which is lossless for 0 to 3.
                data = m_JalreRo.GetEstimatedAOData((byte)cm, 0);
                textData[0].Text = Globalization.Lang.FloatToString(data, 1);

                data = m_JalreRo.GetEstimatedAOData((byte)cm, 1);
                textData[4].Text = Globalization.Lang.FloatToString(data, 1);
            }
        }

        /// <summary>
        /// Updates the last calibration verification dates from the RPC variables.
        /// </summary>
        private void UpdateDates()
        {
            // Use a dummy time for comparison purposes, since if there is a date in the RPC,
            // DateTime.MinValue is less than it.
            System.DateTime minDate = new System.DateTime(1);

            // Update Input Calibration verified date text box
            if (m_JalreRo.m_LastInputCalDate < minDate)
            {
                // This branch applies only when the date is DateTime.MinValue, tick 0, which is
                // below the one-tick minDate. Any real date shows the formatted text instead.
                lblInputDate.Text = Globalization.Lang.GetString("IDS_NOT_YET_CAL");
            }
            else
            {
                // The custom format gives, for example, "March 05, 2024 at 14:30", using a 24-hour
                // clock and the current culture's month name.
                lblInputDate.Text = m_JalreRo.m_LastInputCalDate.ToString("MMMM dd, yyyy 'at' HH:mm");
            }

            // Update Output Calibration verified date text box
            if (m_JalreRo.m_LastOutputCalDate < minDate)
            {
                lblOutputDate.Text = Globalization.Lang.GetString("IDS_NOT_YET_CAL");
            }
            else
            {
                lblOutputDate.Text = m_JalreRo.m_LastOutputCalDate.ToString("MMMM dd, yyyy 'at' HH:mm");
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event handler for Input Cal Verified button
        /// If the user clicks this button it sets the last
        /// input calibration verified date and time in RPC
        /// to the current date and time.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void OnClick_InputCalVerified(object sender, System.EventArgs e)
        {
            // The date is assigned before SaveConfig so that the saved configuration contains the
            // new timestamp.
            m_JalreRo.m_LastInputCalDate = System.DateTime.Now;
            m_JalreRo.SaveConfig();
            // Only the date labels are refreshed; the displayed values are left to the timer.
            UpdateDates();
        }

        /// <summary>
        /// Event handler for Output Cal Verified button
        /// If the user clicks this button it sets the last
        /// output calibration verified date and time in RPC
        /// to the current date and time.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void OnClick_OutputCalVerified(object sender, System.EventArgs e)
        {
            // Mirrors the input handler but writes only the output date, so the two verifications
            // are recorded independently.
            m_JalreRo.m_LastOutputCalDate = System.DateTime.Now;
            m_JalreRo.SaveConfig();
            UpdateDates();
        }

        /// <summary>
        /// Read I/O from jalreRo.
        /// Update screen with I/O.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Timer event args.</param>
        private void OnTimer_Update(object sender, System.EventArgs e)
        {
            // Runs every 1000 ms while tmr_Update is enabled. It reads the currently checked radio
            // buttons each time, so it always follows the latest selection.
            UpdateData();
        }

        /// <summary>
        /// Close the dialog box.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void buClose_Click(object sender, System.EventArgs e)
        {
            // buClose also carries DialogResult.Cancel, so a modal caller sees Cancel when the
            // form closes.
            Close();
        }

        /// <summary>
        ///  This event handler turns off the timer when the
        ///  form is closed using the window's close button.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void CalibrationVerification_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops further ticks so that UpdateData does not run against a form that is closing.
            tmr_Update.Enabled = false;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization, and the base Form then frees its own resources.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer Methods

        // Required designer variable.
        private System.ComponentModel.IContainer components;

        #region TextBoxes
        /// <summary>
        /// Placeholder captions set here are overwritten by UpdateControls on load, so only the
        /// field-to-index order in InitControlCollection matters.
        /// </summary>
        private System.Windows.Forms.Label lblData1;
        private System.Windows.Forms.TextBox textData1;
        private System.Windows.Forms.TextBox textData2;
        private System.Windows.Forms.Label lblData2;
        private System.Windows.Forms.TextBox textData3;
        private System.Windows.Forms.Label lblData3;
        private System.Windows.Forms.TextBox textData4;
        private System.Windows.Forms.Label lblData4;
        private System.Windows.Forms.TextBox textData5;
        private System.Windows.Forms.Label lblData5;
        private System.Windows.Forms.TextBox textData6;
        private System.Windows.Forms.Label lblData6;
        private System.Windows.Forms.TextBox textData7;
        private System.Windows.Forms.Label lblData7;
        private System.Windows.Forms.TextBox textData8;
        private System.Windows.Forms.Label lblData8;
        #endregion

        #region Panels
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// All three I/O type buttons share OnClick_IOType, and the handler works out which one is
        /// checked rather than using sender.
        /// </summary>
        private System.Windows.Forms.RadioButton radioAO;
        private System.Windows.Forms.RadioButton radioAI;
        private System.Windows.Forms.RadioButton radioTC;
        private System.Windows.Forms.Label lblIOType;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// All four module buttons share OnClick_CM. CM0 starts checked in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.RadioButton radioCM3;
        private System.Windows.Forms.RadioButton radioCM2;
        private System.Windows.Forms.RadioButton radioCM1;
        private System.Windows.Forms.RadioButton radioCM0;
        private System.Windows.Forms.Label lblControlMod;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Each Cal Verified button saves immediately on click; there is no confirmation step.
        /// </summary>
        private System.Windows.Forms.Button btnOutputVerified;
        private System.Windows.Forms.Label lblOutputDate;
        private System.Windows.Forms.Button btnInputVerified;
        private System.Windows.Forms.Label lblInputDate;
        private System.Windows.Forms.Label lblLastCalDate;
        private System.Windows.Forms.Label lblOutputs;
        private System.Windows.Forms.Label lblInputs;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblValues;
        #endregion

        #region Buttons
        private System.Windows.Forms.Button buClose;
        #endregion

        #region Timers
        /// <summary>
        /// Enabled as soon as the form is built, with a one-second interval, and disabled in the
        /// Closing handler.
        /// </summary>
        private System.Windows.Forms.Timer tmr_Update;
        /// <summary>
        /// These four panels are one pixel high in WhiteSmoke and serve as divider lines inside the
        /// section panels.
        /// </summary>
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        #endregion

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Required designer method to create the controls
        /// and set properties.  This message is ignored
        /// when handwritten.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblData1 = new System.Windows.Forms.Label();
            this.textData1 = new System.Windows.Forms.TextBox();
            this.textData2 = new System.Windows.Forms.TextBox();
            this.lblData2 = new System.Windows.Forms.Label();
            this.textData3 = new System.Windows.Forms.TextBox();
            this.lblData3 = new System.Windows.Forms.Label();
            this.textData4 = new System.Windows.Forms.TextBox();
            this.lblData4 = new System.Windows.Forms.Label();
            this.textData5 = new System.Windows.Forms.TextBox();
            this.lblData5 = new System.Windows.Forms.Label();
            this.textData6 = new System.Windows.Forms.TextBox();
            this.lblData6 = new System.Windows.Forms.Label();
            this.textData7 = new System.Windows.Forms.TextBox();
            this.lblData7 = new System.Windows.Forms.Label();
            this.textData8 = new System.Windows.Forms.TextBox();
            this.lblData8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radioAO = new System.Windows.Forms.RadioButton();
            this.radioAI = new System.Windows.Forms.RadioButton();
            this.radioTC = new System.Windows.Forms.RadioButton();
            this.lblIOType = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioCM3 = new System.Windows.Forms.RadioButton();
            this.radioCM2 = new System.Windows.Forms.RadioButton();
            this.radioCM1 = new System.Windows.Forms.RadioButton();
            this.radioCM0 = new System.Windows.Forms.RadioButton();
            this.lblControlMod = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblOutputs = new System.Windows.Forms.Label();
            this.lblInputs = new System.Windows.Forms.Label();
            this.btnOutputVerified = new System.Windows.Forms.Button();
            this.lblOutputDate = new System.Windows.Forms.Label();
            this.btnInputVerified = new System.Windows.Forms.Button();
            this.lblInputDate = new System.Windows.Forms.Label();
            this.lblLastCalDate = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblValues = new System.Windows.Forms.Label();
            this.buClose = new System.Windows.Forms.Button();
            this.tmr_Update = new System.Windows.Forms.Timer();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblData1
            // 
            this.lblData1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblData1.Location = new System.Drawing.Point(18, 26);
            this.lblData1.Name = "lblData1";
            this.lblData1.Size = new System.Drawing.Size(109, 20);
            this.lblData1.Text = "T/C Input 1:";
            this.lblData1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textData1
            // 
            this.textData1.Location = new System.Drawing.Point(134, 25);
            this.textData1.Name = "textData1";
            this.textData1.ReadOnly = true;
            this.textData1.Size = new System.Drawing.Size(59, 23);
            this.textData1.TabIndex = 1;
            this.textData1.TabStop = false;
            // 
            // textData2
            // 
            this.textData2.Location = new System.Drawing.Point(134, 54);
            this.textData2.Name = "textData2";
            this.textData2.ReadOnly = true;
            this.textData2.Size = new System.Drawing.Size(59, 23);
            this.textData2.TabIndex = 3;
            this.textData2.TabStop = false;
            // 
            // lblData2
            // 
            this.lblData2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblData2.Location = new System.Drawing.Point(18, 55);
            this.lblData2.Name = "lblData2";
            this.lblData2.Size = new System.Drawing.Size(109, 20);
            this.lblData2.Text = "Linear Input 1:";
            this.lblData2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textData3
            // 
            this.textData3.Location = new System.Drawing.Point(134, 83);
            this.textData3.Name = "textData3";
            this.textData3.ReadOnly = true;
            this.textData3.Size = new System.Drawing.Size(59, 23);
            this.textData3.TabIndex = 6;
            this.textData3.TabStop = false;
            // 
            // lblData3
            // 
            this.lblData3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblData3.Location = new System.Drawing.Point(18, 84);
            this.lblData3.Name = "lblData3";
            this.lblData3.Size = new System.Drawing.Size(109, 20);
            this.lblData3.Text = "Analog Output 2:";
            this.lblData3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textData4
            // 
            this.textData4.Location = new System.Drawing.Point(134, 112);
            this.textData4.Name = "textData4";
            this.textData4.ReadOnly = true;
            this.textData4.Size = new System.Drawing.Size(59, 23);
            this.textData4.TabIndex = 9;
            this.textData4.TabStop = false;
            // 
            // lblData4
            // 
            this.lblData4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblData4.Location = new System.Drawing.Point(18, 113);
            this.lblData4.Name = "lblData4";
            this.lblData4.Size = new System.Drawing.Size(109, 20);
            this.lblData4.Text = "T/C Input 1:";
            this.lblData4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textData5
            // 
            this.textData5.Location = new System.Drawing.Point(312, 25);
            this.textData5.Name = "textData5";
            this.textData5.ReadOnly = true;
            this.textData5.Size = new System.Drawing.Size(59, 23);
            this.textData5.TabIndex = 12;
            this.textData5.TabStop = false;
            // 
            // lblData5
            // 
            this.lblData5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblData5.Location = new System.Drawing.Point(196, 26);
            this.lblData5.Name = "lblData5";
            this.lblData5.Size = new System.Drawing.Size(109, 20);
            this.lblData5.Text = "T/C Input 1:";
            this.lblData5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textData6
            // 
            this.textData6.Location = new System.Drawing.Point(312, 54);
            this.textData6.Name = "textData6";
            this.textData6.ReadOnly = true;
            this.textData6.Size = new System.Drawing.Size(59, 23);
            this.textData6.TabIndex = 15;
            this.textData6.TabStop = false;
            // 
            // lblData6
            // 
            this.lblData6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblData6.Location = new System.Drawing.Point(196, 55);
            this.lblData6.Name = "lblData6";
            this.lblData6.Size = new System.Drawing.Size(109, 20);
            this.lblData6.Text = "T/C Input 1:";
            this.lblData6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textData7
            // 
            this.textData7.Location = new System.Drawing.Point(312, 83);
            this.textData7.Name = "textData7";
            this.textData7.ReadOnly = true;
            this.textData7.Size = new System.Drawing.Size(59, 23);
            this.textData7.TabIndex = 18;
            this.textData7.TabStop = false;
            // 
            // lblData7
            // 
            this.lblData7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblData7.Location = new System.Drawing.Point(196, 84);
            this.lblData7.Name = "lblData7";
            this.lblData7.Size = new System.Drawing.Size(109, 20);
            this.lblData7.Text = "Analog Output 2:";
            this.lblData7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textData8
            // 
            this.textData8.Location = new System.Drawing.Point(312, 112);
            this.textData8.Name = "textData8";
            this.textData8.ReadOnly = true;
            this.textData8.Size = new System.Drawing.Size(59, 23);
            this.textData8.TabIndex = 21;
            this.textData8.TabStop = false;
            // 
            // lblData8
            // 
            this.lblData8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblData8.Location = new System.Drawing.Point(196, 113);
            this.lblData8.Name = "lblData8";
            this.lblData8.Size = new System.Drawing.Size(109, 20);
            this.lblData8.Text = "T/C Input 1:";
            this.lblData8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.radioAO);
            this.panel1.Controls.Add(this.radioAI);
            this.panel1.Controls.Add(this.radioTC);
            this.panel1.Controls.Add(this.lblIOType);
            this.panel1.Location = new System.Drawing.Point(3, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 55);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel6.Location = new System.Drawing.Point(63, 12);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(324, 1);
            // 
            // radioAO
            // 
            this.radioAO.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioAO.Location = new System.Drawing.Point(261, 23);
            this.radioAO.Name = "radioAO";
            this.radioAO.Size = new System.Drawing.Size(117, 20);
            this.radioAO.TabIndex = 3;
            this.radioAO.TabStop = false;
            this.radioAO.Text = "Analog Outputs";
            this.radioAO.Click += new System.EventHandler(this.OnClick_IOType);
            // 
            // radioAI
            // 
            this.radioAI.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioAI.Location = new System.Drawing.Point(143, 23);
            this.radioAI.Name = "radioAI";
            this.radioAI.Size = new System.Drawing.Size(117, 20);
            this.radioAI.TabIndex = 2;
            this.radioAI.TabStop = false;
            this.radioAI.Text = "Analog Inputs";
            this.radioAI.Click += new System.EventHandler(this.OnClick_IOType);
            // 
            // radioTC
            // 
            this.radioTC.Checked = true;
            this.radioTC.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioTC.Location = new System.Drawing.Point(15, 23);
            this.radioTC.Name = "radioTC";
            this.radioTC.Size = new System.Drawing.Size(117, 20);
            this.radioTC.TabIndex = 1;
            this.radioTC.Text = "Thermocouples";
            this.radioTC.Click += new System.EventHandler(this.OnClick_IOType);
            // 
            // lblIOType
            // 
            this.lblIOType.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lblIOType.Location = new System.Drawing.Point(4, 4);
            this.lblIOType.Name = "lblIOType";
            this.lblIOType.Size = new System.Drawing.Size(100, 20);
            this.lblIOType.Text = "I/O Type";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.radioCM3);
            this.panel2.Controls.Add(this.radioCM2);
            this.panel2.Controls.Add(this.radioCM1);
            this.panel2.Controls.Add(this.radioCM0);
            this.panel2.Controls.Add(this.lblControlMod);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(401, 55);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel5.Location = new System.Drawing.Point(97, 12);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(290, 1);
            // 
            // radioCM3
            // 
            this.radioCM3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioCM3.Location = new System.Drawing.Point(240, 24);
            this.radioCM3.Name = "radioCM3";
            this.radioCM3.Size = new System.Drawing.Size(69, 25);
            this.radioCM3.TabIndex = 5;
            this.radioCM3.TabStop = false;
            this.radioCM3.Text = "CM 3";
            this.radioCM3.Click += new System.EventHandler(this.OnClick_CM);
            // 
            // radioCM2
            // 
            this.radioCM2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioCM2.Location = new System.Drawing.Point(165, 24);
            this.radioCM2.Name = "radioCM2";
            this.radioCM2.Size = new System.Drawing.Size(69, 25);
            this.radioCM2.TabIndex = 3;
            this.radioCM2.TabStop = false;
            this.radioCM2.Text = "CM 2";
            this.radioCM2.Click += new System.EventHandler(this.OnClick_CM);
            // 
            // radioCM1
            // 
            this.radioCM1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioCM1.Location = new System.Drawing.Point(90, 24);
            this.radioCM1.Name = "radioCM1";
            this.radioCM1.Size = new System.Drawing.Size(69, 25);
            this.radioCM1.TabIndex = 2;
            this.radioCM1.TabStop = false;
            this.radioCM1.Text = "CM 1";
            this.radioCM1.Click += new System.EventHandler(this.OnClick_CM);
            // 
            // radioCM0
            // 
            this.radioCM0.Checked = true;
            this.radioCM0.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioCM0.Location = new System.Drawing.Point(15, 24);
            this.radioCM0.Name = "radioCM0";
            this.radioCM0.Size = new System.Drawing.Size(69, 25);
            this.radioCM0.TabIndex = 1;
            this.radioCM0.Text = "CM 0";
            this.radioCM0.Click += new System.EventHandler(this.OnClick_CM);
            // 
            // lblControlMod
            // 
            this.lblControlMod.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lblControlMod.Location = new System.Drawing.Point(4, 4);
            this.lblControlMod.Name = "lblControlMod";
            this.lblControlMod.Size = new System.Drawing.Size(100, 20);
            this.lblControlMod.Text = "Control Module";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Controls.Add(this.panel8);
            this.panel3.Controls.Add(this.lblOutputs);
            this.panel3.Controls.Add(this.lblInputs);
            this.panel3.Controls.Add(this.btnOutputVerified);
            this.panel3.Controls.Add(this.lblOutputDate);
            this.panel3.Controls.Add(this.btnInputVerified);
            this.panel3.Controls.Add(this.lblInputDate);
            this.panel3.Controls.Add(this.lblLastCalDate);
            this.panel3.Location = new System.Drawing.Point(3, 271);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(401, 80);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel8.Location = new System.Drawing.Point(207, 12);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(180, 1);
            // 
            // lblOutputs
            // 
            this.lblOutputs.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblOutputs.Location = new System.Drawing.Point(3, 55);
            this.lblOutputs.Name = "lblOutputs";
            this.lblOutputs.Size = new System.Drawing.Size(81, 20);
            this.lblOutputs.Text = "Outputs:";
            this.lblOutputs.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInputs
            // 
            this.lblInputs.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblInputs.Location = new System.Drawing.Point(3, 24);
            this.lblInputs.Name = "lblInputs";
            this.lblInputs.Size = new System.Drawing.Size(81, 20);
            this.lblInputs.Text = "Inputs:";
            this.lblInputs.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnOutputVerified
            // 
            this.btnOutputVerified.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOutputVerified.Location = new System.Drawing.Point(302, 53);
            this.btnOutputVerified.Name = "btnOutputVerified";
            this.btnOutputVerified.Size = new System.Drawing.Size(90, 25);
            this.btnOutputVerified.TabIndex = 4;
            this.btnOutputVerified.Text = "Cal Verified";
            this.btnOutputVerified.Click += new System.EventHandler(this.OnClick_OutputCalVerified);
            // 
            // lblOutputDate
            // 
            this.lblOutputDate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblOutputDate.Location = new System.Drawing.Point(82, 55);
            this.lblOutputDate.Name = "lblOutputDate";
            this.lblOutputDate.Size = new System.Drawing.Size(211, 20);
            this.lblOutputDate.Text = "November 24, 2007 at 11:43";
            // 
            // btnInputVerified
            // 
            this.btnInputVerified.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnInputVerified.Location = new System.Drawing.Point(302, 21);
            this.btnInputVerified.Name = "btnInputVerified";
            this.btnInputVerified.Size = new System.Drawing.Size(90, 25);
            this.btnInputVerified.TabIndex = 2;
            this.btnInputVerified.Text = "Cal Verified";
            this.btnInputVerified.Click += new System.EventHandler(this.OnClick_InputCalVerified);
            // 
            // lblInputDate
            // 
            this.lblInputDate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblInputDate.Location = new System.Drawing.Point(82, 24);
            this.lblInputDate.Name = "lblInputDate";
            this.lblInputDate.Size = new System.Drawing.Size(211, 20);
            this.lblInputDate.Text = "November 24, 2007 at 11:43";
            // 
            // lblLastCalDate
            // 
            this.lblLastCalDate.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lblLastCalDate.Location = new System.Drawing.Point(4, 4);
            this.lblLastCalDate.Name = "lblLastCalDate";
            this.lblLastCalDate.Size = new System.Drawing.Size(236, 20);
            this.lblLastCalDate.Text = "Last Calibration Verification Dates";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SteelBlue;
            this.panel4.Controls.Add(this.panel7);
            this.panel4.Controls.Add(this.textData1);
            this.panel4.Controls.Add(this.lblValues);
            this.panel4.Controls.Add(this.lblData1);
            this.panel4.Controls.Add(this.lblData2);
            this.panel4.Controls.Add(this.textData2);
            this.panel4.Controls.Add(this.textData8);
            this.panel4.Controls.Add(this.lblData3);
            this.panel4.Controls.Add(this.lblData8);
            this.panel4.Controls.Add(this.textData3);
            this.panel4.Controls.Add(this.textData7);
            this.panel4.Controls.Add(this.lblData4);
            this.panel4.Controls.Add(this.lblData7);
            this.panel4.Controls.Add(this.textData4);
            this.panel4.Controls.Add(this.textData6);
            this.panel4.Controls.Add(this.lblData5);
            this.panel4.Controls.Add(this.lblData6);
            this.panel4.Controls.Add(this.textData5);
            this.panel4.Location = new System.Drawing.Point(3, 119);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(401, 149);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel7.Location = new System.Drawing.Point(48, 12);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(338, 1);
            // 
            // lblValues
            // 
            this.lblValues.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lblValues.Location = new System.Drawing.Point(3, 3);
            this.lblValues.Name = "lblValues";
            this.lblValues.Size = new System.Drawing.Size(100, 20);
            this.lblValues.Text = "Values";
            // 
            // buClose
            // 
            this.buClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.buClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buClose.Location = new System.Drawing.Point(168, 355);
            this.buClose.Name = "buClose";
            this.buClose.Size = new System.Drawing.Size(85, 40);
            this.buClose.TabIndex = 31;
            this.buClose.Text = "Close";
            this.buClose.Click += new System.EventHandler(this.buClose_Click);
            // 
            // tmr_Update
            // 
            this.tmr_Update.Enabled = true;
            this.tmr_Update.Interval = 1000;
            this.tmr_Update.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // CalibrationVerification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(408, 398);
            this.ControlBox = false;
            this.Controls.Add(buClose);
            this.Controls.Add(panel4);
            this.Controls.Add(panel3);
            this.Controls.Add(panel2);
            this.Controls.Add(panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalibrationVerification";
            this.Text = "Calibration Verification";
            this.TopMost = true;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CalibrationVerification_Closing);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

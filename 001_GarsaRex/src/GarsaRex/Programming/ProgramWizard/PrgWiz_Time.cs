/*
 * Edits the current interval's duration, its G-Soak flag and up to four per-channel deviation
 * values. When the step is shown, it loads the interval into the text boxes, decides which
 * deviation rows are visible, packs those rows upward and decides whether Next may continue. Back
 * and Next both write the controls back into the interval before moving on. The G-Soak radio
 * buttons rerun the visibility and Next logic, and each text box opens a numeric input prompt when
 * it gets focus. Deviation rows are reached by zero-based channel index through parallel
 * collections built in the constructors.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GarsaRex.Controls;
using GarsaRex.UserInput;
using GarsaRex.Globalization;
using System.Collections.ObjectModel;

namespace GarsaRex.Programming.ProgramWizard
{
    /// <summary>
    /// Summary description for PrgWiz_Time.
    /// </summary>
    public class PrgWiz_Time : WizardBase.BaseInteriorStep
    {
        /// <summary>
        /// Holds the text box whose input prompt is open. A focus handler skips a control that
        /// already matches, so a repeated focus event for that control during its own prompt opens
        /// no second prompt.
        /// </summary>
        object m_LastFocusControl = null;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblIntTime;
        private EtchedLine etchedLine1;
        private System.Windows.Forms.TextBox textSecond;
        private System.Windows.Forms.TextBox textMinute;
        private System.Windows.Forms.TextBox textHour;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioNo;
        private System.Windows.Forms.RadioButton radioYes;
        private System.Windows.Forms.Label lblEnableGSoak;
        private System.Windows.Forms.Label lblGSoakInfo;
        private System.Windows.Forms.Label lblDev1;
        private System.Windows.Forms.TextBox textDev1;
        private System.Windows.Forms.TextBox textDev2;
        private System.Windows.Forms.Label lblDev2;
        private System.Windows.Forms.TextBox textDev3;
        private System.Windows.Forms.Label lblDev3;
        private System.Windows.Forms.TextBox textDev4;
        private System.Windows.Forms.Label lblDev4;
        private EtchedLine etchedLineDev;
        private System.Windows.Forms.Label lblDeviations;

        /// <summary>
        /// Holds the designer bounds of the four deviation text boxes, in top-to-bottom slot order.
        /// UpdateDeviations moves each visible row into the next free slot, so hidden channels
        /// leave no gap.
        /// </summary>
        Collection<Rectangle> rect_textDev = new Collection<Rectangle>();
        Collection<Rectangle> rect_lblDev = new Collection<Rectangle>();
        /// <summary>
        /// lblDevs and textDevs are indexed by channel, so index 0 is lblDev1 and textDev1.
        /// </summary>
        Collection<Label> lblDevs = new Collection<Label>();
        Collection<TextBox> textDevs = new Collection<TextBox>();
        /// <summary>
        /// Marks which of the four deviation channels are active. UpdateDeviations fills it and
        /// UpdateButtons reads it, so UpdateDeviations must run first; until then every entry is
        /// false.
        /// </summary>
        bool[] m_bChannels = new bool[4];

        #region Constructor
        public PrgWiz_Time()
        {
            InitializeComponent();

            // Initialize globalization culture
            Lang.LoadStrings(this);

            // The bounds are captured right after InitializeComponent, before UpdateDeviations
            // moves any control, so they hold the original slot positions.
            rect_textDev.Add(this.textDev1.Bounds);
            rect_textDev.Add(this.textDev2.Bounds);
            rect_textDev.Add(this.textDev3.Bounds);
            rect_textDev.Add(this.textDev4.Bounds);
            rect_lblDev.Add(this.lblDev1.Bounds);
            rect_lblDev.Add(this.lblDev2.Bounds);
            rect_lblDev.Add(this.lblDev3.Bounds);
            rect_lblDev.Add(this.lblDev4.Bounds);
            lblDevs.Add(this.lblDev1);
            lblDevs.Add(this.lblDev2);
            lblDevs.Add(this.lblDev3);
            lblDevs.Add(this.lblDev4);
            textDevs.Add(this.textDev1);
            textDevs.Add(this.textDev2);
            textDevs.Add(this.textDev3);
            textDevs.Add(this.textDev4);
        }

        /// <summary>
        /// Does the same setup as the parameterless constructor, then replaces the title and
        /// description that InitializeComponent assigned.
        /// </summary>
        public PrgWiz_Time(string title, string desc)
        {
            InitializeComponent();

            // Initialize globalization culture
            Lang.LoadStrings(this);

            rect_textDev.Add(this.textDev1.Bounds);
            rect_textDev.Add(this.textDev2.Bounds);
            rect_textDev.Add(this.textDev3.Bounds);
            rect_textDev.Add(this.textDev4.Bounds);
            rect_lblDev.Add(this.lblDev1.Bounds);
            rect_lblDev.Add(this.lblDev2.Bounds);
            rect_lblDev.Add(this.lblDev3.Bounds);
            rect_lblDev.Add(this.lblDev4.Bounds);
            lblDevs.Add(this.lblDev1);
            lblDevs.Add(this.lblDev2);
            lblDevs.Add(this.lblDev3);
            lblDevs.Add(this.lblDev4);
            textDevs.Add(this.textDev1);
            textDevs.Add(this.textDev2);
            textDevs.Add(this.textDev3);
            textDevs.Add(this.textDev4);

            StepTitle = title;
            StepDescription = desc;
        }
        #endregion
        
        #region Base Interior Step implementation

        // Called when the Step is shown
        private void OnShowStep(Object sender, WizardBase.ShowStepEventArgs e)
        {
            ProgramWizard wizard = (ProgramWizard)this.Wizard;

            // The order matters: LoadData fills the text boxes, UpdateDeviations sets m_bChannels
            // from the interval flags, and UpdateButtons reads both results.
            LoadData();
            UpdateDeviations();
            UpdateButtons();
        }

        // Indicates that the previous button is pressed and that the 
        // step can save data and set properties for the previous step
        protected override void OnBack()
        {
            ProgramWizard wizard = (ProgramWizard)this.Wizard;

            SaveData();

            // Going back always targets PrgWiz_FinalVal, whatever UpdateButtons set.
            this.PreviousStep = "PrgWiz_FinalVal";

            base.OnBack();
        }

        // Indicates that the next button is pressed and that the 
        // step can save data and set properties for the next step
        protected override void OnNext()
        {
            ProgramWizard wizard = (ProgramWizard)this.Wizard;

            SaveData();

            // NextStep is restored here because UpdateButtons may have cleared it to an empty
            // string.
            this.NextStep = "PrgWiz_Refrig";

            base.OnNext();
        }

        #endregion

        /// <summary>
        /// Update the step buttons based on the data entered.
        /// </summary>
        private void UpdateButtons()
        {
            // bNext stays true unless an active channel has an empty deviation box. Inactive
            // channels are skipped even when their box is empty.
            bool bNext = true;
            ProgramWizard wizard = (ProgramWizard)this.Wizard;

            for (byte channel = 0; channel < 4; ++channel)
            {
                if (m_bChannels[channel] == false)
                    continue;

                if (textDevs[channel].Text.Length == 0)
                {
                    bNext = false;
                    break;
                }
            }

            // With G-Soak on, only the deviations gate Next. With it off, all three time boxes
            // must also be non-empty; for example, hour "01", minute "" and second "00" give
            // NextStep "".
            if (radioYes.Checked)
            {
                if (bNext)
                {
                    this.NextStep = "PrgWiz_Refrig";
                    this.PreviousStep = "PrgWiz_FinalVal";
                }
                else
                {
                    // An empty NextStep is how this step records that it cannot move forward.
                    // PreviousStep stays set in every branch.
                    this.NextStep = "";
                    this.PreviousStep = "PrgWiz_FinalVal";
                }
            }
            else
            {
                if (bNext && textHour.Text.Length > 0 && textMinute.Text.Length > 0 && textSecond.Text.Length > 0)
                {
                    this.NextStep = "PrgWiz_Refrig";
                    this.PreviousStep = "PrgWiz_FinalVal";
                }
                else
                {
                    this.NextStep = "";
                    this.PreviousStep = "PrgWiz_FinalVal";
                }
            }
        }

        /// <summary>
        /// Load the data into the controls.
        /// </summary>
        private void LoadData()
        {
            byte channel;
            // Times are formatted with D2, so an hour value of 5 shows as "05".
            ProgramWizard wizard = (ProgramWizard)this.Wizard;

            // hours
            this.textHour.Text = string.Format("{0:D2}", wizard.m_Profile.CurrentInterval.m_nHours);

            // minutes
            this.textMinute.Text = string.Format("{0:D2}", wizard.m_Profile.CurrentInterval.m_nMinutes);

            // seconds
            this.textSecond.Text = string.Format("{0:D2}", wizard.m_Profile.CurrentInterval.m_nSeconds);

            // All four deviation boxes are filled, visible or not, through the wizard's JalreRo
            // formatter for each channel.
            for (channel = 0; channel < 4; ++channel)
            {
                textDevs[channel].Text = wizard.m_JalreRo.FormatData(
                    channel,
                    JalreRo.FORMAT.DEV,
                    wizard.m_Profile.CurrentInterval.m_fDeviation[channel],
                    0);
            }

            // Both radio buttons are set explicitly, so the display matches the stored flag even
            // though the designer checks radioNo by default.
            this.radioYes.Checked = wizard.m_Profile.CurrentInterval.m_bGSoak;
            this.radioNo.Checked = !wizard.m_Profile.CurrentInterval.m_bGSoak;
        }

        /// <summary>
        /// Save the data in the control to the program
        /// </summary>
        private void SaveData()
        {
            byte channel;
            // The time boxes are parsed with Int32.Parse, which throws on text that is not an
            // integer. LoadData writes two-digit text, and the focus handlers rewrite accepted
            // input as two digits.
            ProgramWizard wizard = (ProgramWizard)this.Wizard;

            // Save the g-soak data
            wizard.m_Profile.CurrentInterval.m_bGSoak = this.radioYes.Checked;

            // hours
            wizard.m_Profile.CurrentInterval.m_nHours = System.Int32.Parse(this.textHour.Text);

            // minutes
            wizard.m_Profile.CurrentInterval.m_nMinutes = System.Int32.Parse(this.textMinute.Text);

            // seconds
            wizard.m_Profile.CurrentInterval.m_nSeconds = System.Int32.Parse(this.textSecond.Text);

            // All four deviations are parsed back, hidden channels included; a hidden box still
            // holds the value LoadData wrote.
            for (channel = 0; channel < 4; ++channel)
            {
                wizard.m_Profile.CurrentInterval.m_fDeviation[channel] =
                    wizard.m_JalreRo.ParseData(channel, JalreRo.FORMAT.DEV, textDevs[channel].Text);
            }
        }

        /// <summary>
        /// Update the deviation fields.  Everytime the G-Soak variable is changed, the devitions will need to be
        /// updated.  Also it is updated when the step is shown.
        /// </summary>
        private void UpdateDeviations()
        {
            ProgramWizard wizard = (ProgramWizard)this.Wizard;

            // The configured channel numbers are one-based. A stored value of 0 becomes 255 after
            // the unchecked byte cast, which matches no channel from 0 to 3, so that test never
            // selects a channel.
            byte altChan = (byte)(wizard.m_JalreRo.m_iAltChan - 1);   // decrement the channel so the number is zero based
            byte ptcChan = (byte)(wizard.m_JalreRo.m_iPTCChan - 1);
            byte humChan = (byte)(wizard.m_JalreRo.m_iHumChan - 1);

            // Channel 0 is always allowed. Any other channel is allowed only if it matches the
            // humidity, PTC or altitude channel and that feature is on in the interval. Humidity
            // is tested first, so if two features share an index the earlier test decides.
            for (byte channel = 0; channel < 4; ++channel)
            {
                bool bAllow = false;

                // The first channel is always shown, the humidity, PTC and
                // altitude channels only when the interval uses them.
                if (channel == 0)
                    bAllow = true;
                else if (channel == humChan)
                    bAllow = wizard.m_Profile.CurrentInterval.m_bHumidity;
                else if (channel == ptcChan)
                    bAllow = wizard.m_Profile.CurrentInterval.m_bPTC;
                else if (channel == altChan)
                    bAllow = wizard.m_Profile.CurrentInterval.m_bAltitude;

                // Set whether the channel is active in the list.
                m_bChannels[channel] = bAllow;

                // Update the text box and label.
                textDevs[channel].Visible = bAllow;
                lblDevs[channel].Visible = bAllow;
                // The designer label text is replaced by the channel's configured name followed by
                // a colon.
                lblDevs[channel].Text = string.Format("{0:S}:", wizard.m_JalreRo.m_AIConfig[channel].name);

                // Hide the reference channel of the PTC.
                if (wizard.m_Profile.CurrentInterval.m_bPTC && wizard.m_JalreRo.m_iPTCChan != 0)
                {
                    // The PTC channel's configuration names a reference channel, which is hidden
                    // and marked inactive so UpdateButtons does not demand a value for it. This
                    // block runs on every pass, so the reference channel ends hidden even if a
                    // later pass allowed it.
                    byte refChan = wizard.m_JalreRo.m_AIConfig[ptcChan].nRefPV;
                    textDevs[refChan].Visible = false;
                    lblDevs[refChan].Visible = false;
                    m_bChannels[refChan] = false;
                }

                // Update the locations of the chanel deviations that are being displayed
                byte index = 0;

                // Each visible row takes the next free slot. For example, with channels 0 and 2
                // active, channel 0 keeps slot 0 and channel 2 moves to slot 1, the second row.
                // This runs on every outer pass, and the layout from the last pass is the one that
                // stays.
                for (byte devChannel = 0; devChannel < 4; ++devChannel)
                {
                    if (m_bChannels[devChannel] == true)
                    {
                        lblDevs[devChannel].Bounds = rect_lblDev[index];
                        textDevs[devChannel].Bounds = rect_textDev[index];
                        ++index;
                    }
                }

                // Update the line
                if (index == 0)
                {
                    // index counts the active rows. The heading and its line are hidden only when
                    // that count is 0, which can happen only when channel 0 is the PTC reference
                    // channel.
                    lblDeviations.Visible = false;
                    etchedLineDev.Visible = false;
                }
                else
                {
                    lblDeviations.Visible = true;
                    etchedLineDev.Visible = true;
                }
            }
        }

        /// <summary>
        /// Both radio buttons route their clicks here, so the row visibility and Next gating are
        /// recomputed after every G-Soak choice.
        /// </summary>
        private void OnClick_RadioButtons(object sender, System.EventArgs e)
        {
            UpdateDeviations();
            UpdateButtons();
        }

        #region Control events
        private void GotFocus_Hours(object sender, System.EventArgs e)
        {
            ProgramWizard wizard = (ProgramWizard)this.Wizard;
            Control senderControl = (Control)sender;

            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                // Focus moves to the parent so the text box does not keep it; otherwise a later
                // tap on the same box might raise no new GotFocus.
                this.Parent.Focus();

                // The call is passed 0 and 99 for hours. When it returns true, the text is
                // rewritten as two digits, so "7" becomes "07".
                if (Input.GetNumericInput(0, 99, 0, senderControl, wizard.m_JalreRo) == true)
                {
                    senderControl.Text = int.Parse(senderControl.Text).ToString("00");
                }

                m_LastFocusControl = null;
            }
        }

        private void GotFocus_Minutes(object sender, System.EventArgs e)
        {
            ProgramWizard wizard = (ProgramWizard)this.Wizard;
            Control senderControl = (Control)sender;

            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                this.Parent.Focus();

                // Works like the hour handler, with 0 and 59 passed instead.
                if (Input.GetNumericInput(0, 59, 0, senderControl, wizard.m_JalreRo) == true)
                {
                    senderControl.Text = int.Parse(senderControl.Text).ToString("00");
                }

                m_LastFocusControl = null;
            }
        }

        private void GotFocus_Seconds(object sender, System.EventArgs e)
        {
            ProgramWizard wizard = (ProgramWizard)this.Wizard;
            Control senderControl = (Control)sender;

            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                this.Parent.Focus();

                // Works like the minute handler, also passing 0 and 59.
                if (Input.GetNumericInput(0, 59, 0, senderControl, wizard.m_JalreRo) == true)
                {
                    senderControl.Text = int.Parse(senderControl.Text).ToString("00");
                }

                m_LastFocusControl = null;
            }
        }

        private void GotFocus_Deviation(object sender, System.EventArgs e)
        {
            ProgramWizard wizard = (ProgramWizard)this.Wizard;

            TextBox senderControl = (TextBox)sender;
            // Read-only deviation boxes open no prompt.
            if (senderControl.ReadOnly == true)
                return;

            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                this.Parent.Focus();

                // Uses the overload that takes no numeric arguments, and no reformatting happens
                // here after it returns.
                Input.GetNumericInput((Control)sender, wizard.m_JalreRo);
                m_LastFocusControl = null;
            }
        }
        #endregion Control events

        #region Designer Generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer component container is released only when disposing is true, while
            // base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrgWiz_Time));
            this.lblIntTime = new System.Windows.Forms.Label();
            this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
            this.textSecond = new System.Windows.Forms.TextBox();
            this.textMinute = new System.Windows.Forms.TextBox();
            this.textHour = new System.Windows.Forms.TextBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.lblSecond = new System.Windows.Forms.Label();
            this.lblMinute = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioNo = new System.Windows.Forms.RadioButton();
            this.radioYes = new System.Windows.Forms.RadioButton();
            this.lblEnableGSoak = new System.Windows.Forms.Label();
            this.lblGSoakInfo = new System.Windows.Forms.Label();
            this.lblDev1 = new System.Windows.Forms.Label();
            this.textDev1 = new System.Windows.Forms.TextBox();
            this.textDev2 = new System.Windows.Forms.TextBox();
            this.lblDev2 = new System.Windows.Forms.Label();
            this.textDev3 = new System.Windows.Forms.TextBox();
            this.lblDev3 = new System.Windows.Forms.Label();
            this.textDev4 = new System.Windows.Forms.TextBox();
            this.lblDev4 = new System.Windows.Forms.Label();
            this.etchedLineDev = new GarsaRex.Controls.EtchedLine();
            this.lblDeviations = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIntTime
            // 
            this.lblIntTime.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblIntTime.Location = new System.Drawing.Point(4, 2);
            this.lblIntTime.Name = "lblIntTime";
            this.lblIntTime.Size = new System.Drawing.Size(100, 20);
            this.lblIntTime.Text = "Interval Time";
            // 
            // etchedLine1
            // 
            this.etchedLine1.Location = new System.Drawing.Point(102, 13);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(112, 2);
            this.etchedLine1.TabIndex = 110;
            this.etchedLine1.Text = "etchedLine1";
            // 
            // textSecond
            // 
            this.textSecond.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.textSecond.Location = new System.Drawing.Point(156, 25);
            this.textSecond.Name = "textSecond";
            this.textSecond.Size = new System.Drawing.Size(40, 35);
            this.textSecond.TabIndex = 126;
            this.textSecond.TabStop = false;
            this.textSecond.GotFocus += new System.EventHandler(this.GotFocus_Seconds);
            // 
            // textMinute
            // 
            this.textMinute.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.textMinute.Location = new System.Drawing.Point(84, 25);
            this.textMinute.Name = "textMinute";
            this.textMinute.Size = new System.Drawing.Size(40, 35);
            this.textMinute.TabIndex = 125;
            this.textMinute.TabStop = false;
            this.textMinute.GotFocus += new System.EventHandler(this.GotFocus_Minutes);
            // 
            // textHour
            // 
            this.textHour.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.textHour.Location = new System.Drawing.Point(12, 25);
            this.textHour.Name = "textHour";
            this.textHour.Size = new System.Drawing.Size(40, 35);
            this.textHour.TabIndex = 124;
            this.textHour.TabStop = false;
            this.textHour.GotFocus += new System.EventHandler(this.GotFocus_Hours);
            // 
            // lblHour
            // 
            this.lblHour.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblHour.Location = new System.Drawing.Point(43, 34);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(37, 20);
            this.lblHour.Text = "hr";
            this.lblHour.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSecond
            // 
            this.lblSecond.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblSecond.Location = new System.Drawing.Point(192, 34);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(31, 20);
            this.lblSecond.Text = "sec";
            this.lblSecond.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMinute
            // 
            this.lblMinute.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblMinute.Location = new System.Drawing.Point(121, 34);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(33, 20);
            this.lblMinute.Text = "min";
            this.lblMinute.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioNo);
            this.panel1.Controls.Add(this.radioYes);
            this.panel1.Location = new System.Drawing.Point(240, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(229, 40);
            // 
            // radioNo
            // 
            this.radioNo.Checked = true;
            this.radioNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.radioNo.Location = new System.Drawing.Point(128, -1);
            this.radioNo.Name = "radioNo";
            this.radioNo.Size = new System.Drawing.Size(60, 38);
            this.radioNo.TabIndex = 1;
            this.radioNo.TabStop = false;
            this.radioNo.Text = "No";
            this.radioNo.Click += new System.EventHandler(this.OnClick_RadioButtons);
            // 
            // radioYes
            // 
            this.radioYes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.radioYes.Location = new System.Drawing.Point(62, -1);
            this.radioYes.Name = "radioYes";
            this.radioYes.Size = new System.Drawing.Size(60, 38);
            this.radioYes.TabIndex = 0;
            this.radioYes.TabStop = false;
            this.radioYes.Text = "Yes";
            this.radioYes.Click += new System.EventHandler(this.OnClick_RadioButtons);
            // 
            // lblEnableGSoak
            // 
            this.lblEnableGSoak.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblEnableGSoak.Location = new System.Drawing.Point(233, 2);
            this.lblEnableGSoak.Name = "lblEnableGSoak";
            this.lblEnableGSoak.Size = new System.Drawing.Size(257, 20);
            this.lblEnableGSoak.Text = "Would you like to perform a G-Soak?";
            // 
            // lblGSoakInfo
            // 
            this.lblGSoakInfo.Location = new System.Drawing.Point(227, 66);
            this.lblGSoakInfo.Name = "lblGSoakInfo";
            this.lblGSoakInfo.Size = new System.Drawing.Size(260, 193);
            this.lblGSoakInfo.Text = resources.GetString("lblGSoakInfo.Text");
            // 
            // lblDev1
            // 
            this.lblDev1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblDev1.Location = new System.Drawing.Point(3, 101);
            this.lblDev1.Name = "lblDev1";
            this.lblDev1.Size = new System.Drawing.Size(119, 20);
            this.lblDev1.Text = "Air Temp Dev:";
            this.lblDev1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textDev1
            // 
            this.textDev1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.textDev1.Location = new System.Drawing.Point(137, 94);
            this.textDev1.Name = "textDev1";
            this.textDev1.Size = new System.Drawing.Size(83, 35);
            this.textDev1.TabIndex = 136;
            this.textDev1.TabStop = false;
            this.textDev1.GotFocus += new System.EventHandler(this.GotFocus_Deviation);
            // 
            // textDev2
            // 
            this.textDev2.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.textDev2.Location = new System.Drawing.Point(137, 134);
            this.textDev2.Name = "textDev2";
            this.textDev2.Size = new System.Drawing.Size(83, 35);
            this.textDev2.TabIndex = 138;
            this.textDev2.TabStop = false;
            this.textDev2.GotFocus += new System.EventHandler(this.GotFocus_Deviation);
            // 
            // lblDev2
            // 
            this.lblDev2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblDev2.Location = new System.Drawing.Point(3, 141);
            this.lblDev2.Name = "lblDev2";
            this.lblDev2.Size = new System.Drawing.Size(119, 20);
            this.lblDev2.Text = "Air Temp Dev:";
            this.lblDev2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textDev3
            // 
            this.textDev3.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.textDev3.Location = new System.Drawing.Point(137, 174);
            this.textDev3.Name = "textDev3";
            this.textDev3.Size = new System.Drawing.Size(83, 35);
            this.textDev3.TabIndex = 141;
            this.textDev3.TabStop = false;
            this.textDev3.GotFocus += new System.EventHandler(this.GotFocus_Deviation);
            // 
            // lblDev3
            // 
            this.lblDev3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblDev3.Location = new System.Drawing.Point(3, 181);
            this.lblDev3.Name = "lblDev3";
            this.lblDev3.Size = new System.Drawing.Size(119, 20);
            this.lblDev3.Text = "Air Temp Dev:";
            this.lblDev3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textDev4
            // 
            this.textDev4.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.textDev4.Location = new System.Drawing.Point(137, 214);
            this.textDev4.Name = "textDev4";
            this.textDev4.Size = new System.Drawing.Size(83, 35);
            this.textDev4.TabIndex = 144;
            this.textDev4.TabStop = false;
            this.textDev4.GotFocus += new System.EventHandler(this.GotFocus_Deviation);
            // 
            // lblDev4
            // 
            this.lblDev4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblDev4.Location = new System.Drawing.Point(3, 221);
            this.lblDev4.Name = "lblDev4";
            this.lblDev4.Size = new System.Drawing.Size(119, 20);
            this.lblDev4.Text = "Air Temp Dev:";
            this.lblDev4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // etchedLineDev
            // 
            this.etchedLineDev.Location = new System.Drawing.Point(91, 85);
            this.etchedLineDev.Name = "etchedLineDev";
            this.etchedLineDev.Size = new System.Drawing.Size(129, 2);
            this.etchedLineDev.TabIndex = 157;
            this.etchedLineDev.Text = "etchedLine2";
            // 
            // lblDeviations
            // 
            this.lblDeviations.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblDeviations.Location = new System.Drawing.Point(4, 75);
            this.lblDeviations.Name = "lblDeviations";
            this.lblDeviations.Size = new System.Drawing.Size(100, 20);
            this.lblDeviations.Text = "Deviations";
            // 
            // PrgWiz_Time
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.etchedLineDev);
            this.Controls.Add(this.lblDeviations);
            this.Controls.Add(this.textDev4);
            this.Controls.Add(this.lblDev4);
            this.Controls.Add(this.textDev3);
            this.Controls.Add(this.lblDev3);
            this.Controls.Add(this.textDev2);
            this.Controls.Add(this.lblDev2);
            this.Controls.Add(this.textDev1);
            this.Controls.Add(this.lblDev1);
            this.Controls.Add(this.lblGSoakInfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblEnableGSoak);
            this.Controls.Add(this.textSecond);
            this.Controls.Add(this.textMinute);
            this.Controls.Add(this.textHour);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.lblSecond);
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.etchedLine1);
            this.Controls.Add(this.lblIntTime);
            this.Name = "PrgWiz_Time";
            this.NextStep = "PrgWiz_Refrig";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "PrgWiz_FinalVal";
            this.Size = new System.Drawing.Size(490, 249);
            this.StepDescription = "Enter the Time and G-Soak settings.";
            this.StepTitle = "Interval Time / G-Soak";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    };
}

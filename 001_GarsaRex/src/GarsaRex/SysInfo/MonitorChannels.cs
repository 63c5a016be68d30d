/*
 * Shows up to sixteen monitor channels on a settings tab and packs the enabled ones into the first
 * free row slots of a two-column grid. After the designer builds the controls, the per-channel
 * controls are gathered into index-addressable collections, and their designed bounds are recorded
 * as fixed slot positions. While the page is active, UpdateControls places and shows the channels
 * that have a non-zero type, and a one-second timer rewrites the visible readings. LoadData and
 * SaveData move the low and high alarm limits between the text boxes and m_JalreRo through its
 * format and parse calls. Tapping an editable limit box opens the numeric keypad and marks the
 * configuration as changed.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.UserInput;

namespace GarsaRex.SysInfo {
    public class MonitorChannels : TabControlExtremePage {

        /// <summary>
        /// Holds the limit box whose keypad is currently open, so that extra GotFocus events for
        /// that same box are ignored until the keypad returns; it is null at all other times.
        /// </summary>
        object m_LastFocusControl;
        private IContainer components;
        private Label lblChannel1;
        private TextBox textValue1;
        private TextBox textLow1;
        private TextBox textHigh1;
        private Label lblName1;
        private Label lblValue1;
        private Label lblLow1;
        private Label lblHigh1;
        private Label lblAlarmLimits1;
        private TextBox textHigh2;
        private TextBox textLow2;
        private TextBox textValue2;
        private Label lblChannel2;
        private TextBox textHigh3;
        private TextBox textLow3;
        private TextBox textValue3;
        private Label lblChannel3;
        private TextBox textHigh4;
        private TextBox textLow4;
        private TextBox textValue4;
        private Label lblChannel4;
        private TextBox textHigh5;
        private TextBox textLow5;
        private TextBox textValue5;
        private Label lblChannel5;
        private TextBox textHigh6;
        private TextBox textLow6;
        private TextBox textValue6;
        private Label lblChannel6;
        private TextBox textHigh7;
        private TextBox textLow7;
        private TextBox textValue7;
        private Label lblChannel7;
        private TextBox textHigh8;
        private TextBox textLow8;
        private TextBox textValue8;
        private Label lblChannel8;
        private TextBox textHigh16;
        private TextBox textLow16;
        private TextBox textValue16;
        private Label lblChannel16;
        private TextBox textHigh15;
        private TextBox textLow15;
        private TextBox textValue15;
        private Label lblChannel15;
        private TextBox textHigh14;
        private TextBox textLow14;
        private TextBox textValue14;
        private Label lblChannel14;
        private TextBox textHigh13;
        private TextBox textLow13;
        private TextBox textValue13;
        private Label lblChannel13;
        private TextBox textHigh12;
        private TextBox textLow12;
        private TextBox textValue12;
        private Label lblChannel12;
        private TextBox textHigh11;
        private TextBox textLow11;
        private TextBox textValue11;
        private Label lblChannel11;
        private TextBox textHigh10;
        private TextBox textLow10;
        private TextBox textValue10;
        private Label lblChannel10;
        private Label lblAlarmLimits2;
        private Label lblHigh2;
        private Label lblLow2;
        private Label lblValue2;
        private Label lblName2;
        private TextBox textHigh9;
        private TextBox textLow9;
        private TextBox textValue9;
        private Label lblChannel9;
        private Timer tmr_UpdateValues;

        /// <summary>
        /// Indexed by channel 0 to 15, so monitor channel i always maps to m_AIConfig entry i + 12.
        /// </summary>
        Collection<Label> lblChannel = new Collection<Label>();
        Collection<TextBox> textValue = new Collection<TextBox>();
        Collection<TextBox> textLow = new Collection<TextBox>();
        Collection<TextBox> textHigh = new Collection<TextBox>();
        /// <summary>
        /// Indexed by slot rather than by channel: slots 0 to 7 are the left-column rows and slots
        /// 8 to 15 are the right-column rows, taken from the designer layout.
        /// </summary>
        Collection<Rectangle> rect_lblChannel = new Collection<Rectangle>();
        Collection<Rectangle> rect_textValue = new Collection<Rectangle>();
        Collection<Rectangle> rect_textLow = new Collection<Rectangle>();
        Collection<Rectangle> rect_textHigh = new Collection<Rectangle>();

        public MonitorChannels( JalreRo.Config ram )
            : base(ram) {
            InitializeComponent();
            // Must follow InitializeComponent because it reads the control fields and their
            // Bounds, and it must run before any UpdateControls call moves those controls.
            InitControlCollections();
            LocalizeText();
        }

        void InitControlCollections() {

            lblChannel.Add(lblChannel1); lblChannel.Add(lblChannel2);
            lblChannel.Add(lblChannel3); lblChannel.Add(lblChannel4);
            lblChannel.Add(lblChannel5); lblChannel.Add(lblChannel6);
            lblChannel.Add(lblChannel7); lblChannel.Add(lblChannel8);
            lblChannel.Add(lblChannel9); lblChannel.Add(lblChannel10);
            lblChannel.Add(lblChannel11); lblChannel.Add(lblChannel12);
            lblChannel.Add(lblChannel13); lblChannel.Add(lblChannel14);
            lblChannel.Add(lblChannel15); lblChannel.Add(lblChannel16);

            textValue.Add( textValue1); textValue.Add( textValue2);
            textValue.Add( textValue3); textValue.Add( textValue4);
            textValue.Add( textValue5); textValue.Add( textValue6);
            textValue.Add( textValue7); textValue.Add( textValue8);
            textValue.Add( textValue9); textValue.Add( textValue10);
            textValue.Add(textValue11); textValue.Add( textValue12);
            textValue.Add(textValue13); textValue.Add( textValue14);
            textValue.Add(textValue15); textValue.Add( textValue16);

            textLow.Add(textLow1); textLow.Add(textLow2);
            textLow.Add(textLow3); textLow.Add(textLow4);
            textLow.Add(textLow5); textLow.Add(textLow6);
            textLow.Add(textLow7); textLow.Add(textLow8);
            textLow.Add(textLow9); textLow.Add(textLow10);
            textLow.Add(textLow11); textLow.Add(textLow12);
            textLow.Add(textLow13); textLow.Add(textLow14);
            textLow.Add(textLow15); textLow.Add(textLow16);

            textHigh.Add(textHigh1); textHigh.Add(textHigh2);
            textHigh.Add(textHigh3); textHigh.Add(textHigh4);
            textHigh.Add(textHigh5); textHigh.Add(textHigh6);
            textHigh.Add(textHigh7); textHigh.Add(textHigh8);
            textHigh.Add(textHigh9); textHigh.Add(textHigh10);
            textHigh.Add(textHigh11); textHigh.Add(textHigh12);
            textHigh.Add(textHigh13); textHigh.Add(textHigh14);
            textHigh.Add(textHigh15); textHigh.Add(textHigh16);

            // The bounds are captured once, while every control still sits at its designed
            // position; capturing them after UpdateControls had run would record positions that
            // had already been moved.
            rect_lblChannel.Add(lblChannel1.Bounds); rect_lblChannel.Add(lblChannel2.Bounds);
            rect_lblChannel.Add(lblChannel3.Bounds); rect_lblChannel.Add(lblChannel4.Bounds);
            rect_lblChannel.Add(lblChannel5.Bounds); rect_lblChannel.Add(lblChannel6.Bounds);
            rect_lblChannel.Add(lblChannel7.Bounds); rect_lblChannel.Add(lblChannel8.Bounds);
            rect_lblChannel.Add(lblChannel9.Bounds); rect_lblChannel.Add(lblChannel10.Bounds);
            rect_lblChannel.Add(lblChannel11.Bounds); rect_lblChannel.Add(lblChannel12.Bounds);
            rect_lblChannel.Add(lblChannel13.Bounds); rect_lblChannel.Add(lblChannel14.Bounds);
            rect_lblChannel.Add(lblChannel15.Bounds); rect_lblChannel.Add(lblChannel16.Bounds);

            rect_textValue.Add(textValue1.Bounds); rect_textValue.Add(textValue2.Bounds);
            rect_textValue.Add(textValue3.Bounds); rect_textValue.Add(textValue4.Bounds);
            rect_textValue.Add(textValue5.Bounds); rect_textValue.Add(textValue6.Bounds);
            rect_textValue.Add(textValue7.Bounds); rect_textValue.Add(textValue8.Bounds);
            rect_textValue.Add(textValue9.Bounds); rect_textValue.Add(textValue10.Bounds);
            rect_textValue.Add(textValue11.Bounds); rect_textValue.Add(textValue12.Bounds);
            rect_textValue.Add(textValue13.Bounds); rect_textValue.Add(textValue14.Bounds);
            rect_textValue.Add(textValue15.Bounds); rect_textValue.Add(textValue16.Bounds);

            rect_textLow.Add(textLow1.Bounds); rect_textLow.Add(textLow2.Bounds);
            rect_textLow.Add(textLow3.Bounds); rect_textLow.Add(textLow4.Bounds);
            rect_textLow.Add(textLow5.Bounds); rect_textLow.Add(textLow6.Bounds);
            rect_textLow.Add(textLow7.Bounds); rect_textLow.Add(textLow8.Bounds);
            rect_textLow.Add(textLow9.Bounds); rect_textLow.Add(textLow10.Bounds);
            rect_textLow.Add(textLow11.Bounds); rect_textLow.Add(textLow12.Bounds);
            rect_textLow.Add(textLow13.Bounds); rect_textLow.Add(textLow14.Bounds);
            rect_textLow.Add(textLow15.Bounds); rect_textLow.Add(textLow16.Bounds);

            rect_textHigh.Add(textHigh1.Bounds); rect_textHigh.Add(textHigh2.Bounds);
            rect_textHigh.Add(textHigh3.Bounds); rect_textHigh.Add(textHigh4.Bounds);
            rect_textHigh.Add(textHigh5.Bounds); rect_textHigh.Add(textHigh6.Bounds);
            rect_textHigh.Add(textHigh7.Bounds); rect_textHigh.Add(textHigh8.Bounds);
            rect_textHigh.Add(textHigh9.Bounds); rect_textHigh.Add(textHigh10.Bounds);
            rect_textHigh.Add(textHigh11.Bounds); rect_textHigh.Add(textHigh12.Bounds);
            rect_textHigh.Add(textHigh13.Bounds); rect_textHigh.Add(textHigh14.Bounds);
            rect_textHigh.Add(textHigh15.Bounds); rect_textHigh.Add(textHigh16.Bounds);

        }

        public override void OnSetActive( ) {

            base.OnSetActive();

            tmr_UpdateValues.Enabled = true;

            // UpdateControls comes first because UpdateValues writes only to boxes that are
            // already visible; on a first activation, reversing the order would leave the readings
            // blank until the first timer tick.
            UpdateControls();
            UpdateValues();

        }

        public override void OnKillActive( ) {

            // Stopping the timer means the readings are not refreshed while another tab is
            // showing.
            tmr_UpdateValues.Enabled = false;

            base.OnKillActive();
        }

        public override void OnUpdate( ) {

            UpdateControls();

            base.OnUpdate();
        }

        public override void LoadData( ) {

            // FormatData receives the channel index, but the name label reads the AI config table
            // offset by 12; for example, channel 0 takes its name from entry 12 and channel 15
            // from entry 27.
            for (byte i = 0; i < 16; ++i) {
                textLow[i].Text = m_JalreRo.FormatData(i, JalreRo.FORMAT.MON, m_JalreRo.GetMonitorAlarmLow(i));
                textHigh[i].Text = m_JalreRo.FormatData(i, JalreRo.FORMAT.MON, m_JalreRo.GetMonitorAlarmHigh(i));
                lblChannel[i].Text = m_JalreRo.m_AIConfig[i+12].name;
            }

            base.LoadData();
        }

        public override bool SaveData( ) {

            // Every channel's limits are parsed and written, including those of hidden channels,
            // whose boxes still hold the text LoadData put there; the method returns true on every
            // path.
            for (byte i = 0; i < 16; ++i) {
                m_JalreRo.SetMonitorAlarmLow(i, m_JalreRo.ParseData(i, JalreRo.FORMAT.MON, textLow[i].Text));
                m_JalreRo.SetMonitorAlarmHigh(i, m_JalreRo.ParseData(i, JalreRo.FORMAT.MON, textHigh[i].Text));
            }

            base.SaveData();

            return true;
        }

        void UpdateControls() {

            byte total = 0;
            byte channel;
            // total counts the enabled channels placed so far and is the next free slot. For
            // example, if only channels 0 and 3 have a non-zero nType, channel 0 takes slot 0 and
            // channel 3 takes slot 1, the second left-column row, with no gap. Disabled channels
            // are hidden but not moved.
            for (channel = 0; channel < 16; ++channel) {

                if (m_JalreRo.m_AIConfig[channel + 12].nType != 0) {

                    // Channel position changes based on whether or not other channels are enabled
                    lblChannel[channel].Bounds = rect_lblChannel[total];
                    lblChannel[channel].Visible = true;

                    // Value text box...
                    textValue[channel].Bounds = rect_textValue[total];
                    textValue[channel].Visible = true;

                    // Low and high text boxes...
                    textLow[channel].Bounds = rect_textLow[total];
                    textLow[channel].Visible = true;
                    textHigh[channel].Bounds = rect_textHigh[total];
                    textHigh[channel].Visible = true;
                    // The limit boxes become editable only at or above a threshold access level;
                    // CDS5 chambers are checked against their own access scale instead of the
                    // general one.
                    if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5) {
                        textLow[channel].ReadOnly = m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING;
                        textHigh[channel].ReadOnly = m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ENGINEERING;
                    } else {
                        textLow[channel].ReadOnly = m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE;
                        textHigh[channel].ReadOnly = m_JalreRo.m_CDS5AccessLevel < JalreRo.CDS5ACCESSLEVEL.SERVICE;
                    }
                    total += 1;
                } else {

                    lblChannel[channel].Visible = false;
                    textValue[channel].Visible = false;
                    textLow[channel].Visible = false;
                    textHigh[channel].Visible = false;
                }
            }

            // Manage the header controls

            lblName1.Visible = total > 0;
            lblValue1.Visible = total > 0;
            lblLow1.Visible = total > 0;
            lblHigh1.Visible = total > 0;
            lblAlarmLimits1.Visible = total > 0;

            lblName2.Visible = total > 8;
            lblValue2.Visible = total > 8;
            lblLow2.Visible = total > 8;
            lblHigh2.Visible = total > 8;
            lblAlarmLimits2.Visible = total > 8;

            // Adjust 'Low' and 'High' header boxes to fit channels

            int hdr_height_1 = 0, hdr_height_2 = 0;

            // The Low and High header labels are tall coloured bands behind the limit columns, and
            // each one is stretched or shrunk to end 6 px below the last used row. With total 3,
            // slot 2 has a bottom of 148 and the designed label bottom is 303, so 148 - 303 + 6 =
            // -149 and the height becomes 113. Because the change is measured against the label's
            // current bottom, a second call with the same total adds 0. With total 0 or more than
            // 8, slot 7 sets the left band to reach the last row.
            if (total >= 1 && total <= 8) {
                Rectangle r = rect_textLow[total - 1];
                hdr_height_1 = r.Bottom - lblLow1.Bottom + 6;

            } else {
                Rectangle r = rect_textLow[7];
                hdr_height_1 = r.Bottom - lblLow1.Bottom + 6;

            }

            // A left-column slot is used because each right-column row has the same height as the
            // left-column row beside it. For example, total 10 gives slot 1, whose bottom is 119,
            // so the right-hand bands end at 125. With eight or fewer channels hdr_height_2 stays
            // 0 and those bands are hidden anyway.
            if (total >= 9) {
                hdr_height_2 = rect_textLow[total - 9].Bottom - lblLow2.Bottom + 6;
            }

            lblLow1.Height += hdr_height_1;
            lblHigh1.Height += hdr_height_1;
            lblLow2.Height += hdr_height_2;
            lblHigh2.Height += hdr_height_2;


        }

        /// <summary>
        /// Hidden channels are skipped. This two-argument FormatData call passes no value, unlike
        /// the one in LoadData, so the text it shows is whatever that call supplies for the
        /// channel.
        /// </summary>
        void UpdateValues() {
            
            for (byte channel = 0; channel < 16; ++channel) {
                if (textValue[channel].Visible) {
                    textValue[channel].Text = m_JalreRo.FormatData(channel, JalreRo.FORMAT.MON);
                }
            }
        }

        void GotFocus_Limits(object sender, EventArgs e) {

            // The 'Leave' event handler is triggering 'GotFocus' events in all the
            // channel text boxes. We check sender against the last focus to detect
            // this condition, since there doesn't seem to be another way to tell
            // that focus was removed from the edit box due to a modal form.

            TextBox tb = (TextBox)sender;
            // Read-only boxes return here, so users below the edit access level never see the
            // keypad.
            if (tb.ReadOnly)
                return;

            // m_LastFocusControl is set before the modal keypad opens, so the GotFocus events
            // raised for the same box while the keypad is open fall through this test and do
            // nothing.
            if (m_LastFocusControl != sender) {

                m_LastFocusControl = sender;

                // Bring keyboard up automatically when value box is selected...
                tb.Parent.Focus();
                if (GarsaRex.UserInput.Input.GetNumericInput((Control)sender, m_JalreRo)) {
                    // ConfigChanged is set only when the keypad call reports an accepted entry;
                    // cancelling leaves it as it was.
                    ConfigChanged = true;
                }

                // Clearing the field after the keypad closes lets the next tap on this same box
                // open the keypad again.
                m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// Fires every 1000 ms, the interval set in InitializeComponent, but only between
        /// OnSetActive and OnKillActive.
        /// </summary>
        void OnTimer_UpdateValues(object sender, EventArgs e) 
        {
            UpdateValues();
        }


        #region Component Designer generated code
        /// <summary>
        /// When disposing, the designer container is disposed before the base class's own Dispose
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every channel control starts hidden, and the designed locations become the slot table.
        /// Only the Low and High boxes are wired to GotFocus_Limits, so value boxes never open the
        /// keypad. The Low and High header bands are added to Controls last, which places them
        /// behind the limit boxes that sit on top of them.
        /// </summary>
        private void InitializeComponent() {
            this.lblChannel1 = new System.Windows.Forms.Label();
            this.textValue1 = new System.Windows.Forms.TextBox();
            this.textLow1 = new System.Windows.Forms.TextBox();
            this.textHigh1 = new System.Windows.Forms.TextBox();
            this.lblName1 = new System.Windows.Forms.Label();
            this.lblValue1 = new System.Windows.Forms.Label();
            this.lblLow1 = new System.Windows.Forms.Label();
            this.lblHigh1 = new System.Windows.Forms.Label();
            this.lblAlarmLimits1 = new System.Windows.Forms.Label();
            this.textHigh2 = new System.Windows.Forms.TextBox();
            this.textLow2 = new System.Windows.Forms.TextBox();
            this.textValue2 = new System.Windows.Forms.TextBox();
            this.lblChannel2 = new System.Windows.Forms.Label();
            this.textHigh3 = new System.Windows.Forms.TextBox();
            this.textLow3 = new System.Windows.Forms.TextBox();
            this.textValue3 = new System.Windows.Forms.TextBox();
            this.lblChannel3 = new System.Windows.Forms.Label();
            this.textHigh4 = new System.Windows.Forms.TextBox();
            this.textLow4 = new System.Windows.Forms.TextBox();
            this.textValue4 = new System.Windows.Forms.TextBox();
            this.lblChannel4 = new System.Windows.Forms.Label();
            this.textHigh5 = new System.Windows.Forms.TextBox();
            this.textLow5 = new System.Windows.Forms.TextBox();
            this.textValue5 = new System.Windows.Forms.TextBox();
            this.lblChannel5 = new System.Windows.Forms.Label();
            this.textHigh6 = new System.Windows.Forms.TextBox();
            this.textLow6 = new System.Windows.Forms.TextBox();
            this.textValue6 = new System.Windows.Forms.TextBox();
            this.lblChannel6 = new System.Windows.Forms.Label();
            this.textHigh7 = new System.Windows.Forms.TextBox();
            this.textLow7 = new System.Windows.Forms.TextBox();
            this.textValue7 = new System.Windows.Forms.TextBox();
            this.lblChannel7 = new System.Windows.Forms.Label();
            this.textHigh8 = new System.Windows.Forms.TextBox();
            this.textLow8 = new System.Windows.Forms.TextBox();
            this.textValue8 = new System.Windows.Forms.TextBox();
            this.lblChannel8 = new System.Windows.Forms.Label();
            this.textHigh16 = new System.Windows.Forms.TextBox();
            this.textLow16 = new System.Windows.Forms.TextBox();
            this.textValue16 = new System.Windows.Forms.TextBox();
            this.lblChannel16 = new System.Windows.Forms.Label();
            this.textHigh15 = new System.Windows.Forms.TextBox();
            this.textLow15 = new System.Windows.Forms.TextBox();
            this.textValue15 = new System.Windows.Forms.TextBox();
            this.lblChannel15 = new System.Windows.Forms.Label();
            this.textHigh14 = new System.Windows.Forms.TextBox();
            this.textLow14 = new System.Windows.Forms.TextBox();
            this.textValue14 = new System.Windows.Forms.TextBox();
            this.lblChannel14 = new System.Windows.Forms.Label();
            this.textHigh13 = new System.Windows.Forms.TextBox();
            this.textLow13 = new System.Windows.Forms.TextBox();
            this.textValue13 = new System.Windows.Forms.TextBox();
            this.lblChannel13 = new System.Windows.Forms.Label();
            this.textHigh12 = new System.Windows.Forms.TextBox();
            this.textLow12 = new System.Windows.Forms.TextBox();
            this.textValue12 = new System.Windows.Forms.TextBox();
            this.lblChannel12 = new System.Windows.Forms.Label();
            this.textHigh11 = new System.Windows.Forms.TextBox();
            this.textLow11 = new System.Windows.Forms.TextBox();
            this.textValue11 = new System.Windows.Forms.TextBox();
            this.lblChannel11 = new System.Windows.Forms.Label();
            this.textHigh10 = new System.Windows.Forms.TextBox();
            this.textLow10 = new System.Windows.Forms.TextBox();
            this.textValue10 = new System.Windows.Forms.TextBox();
            this.lblChannel10 = new System.Windows.Forms.Label();
            this.lblAlarmLimits2 = new System.Windows.Forms.Label();
            this.lblHigh2 = new System.Windows.Forms.Label();
            this.lblLow2 = new System.Windows.Forms.Label();
            this.lblValue2 = new System.Windows.Forms.Label();
            this.lblName2 = new System.Windows.Forms.Label();
            this.textHigh9 = new System.Windows.Forms.TextBox();
            this.textLow9 = new System.Windows.Forms.TextBox();
            this.textValue9 = new System.Windows.Forms.TextBox();
            this.lblChannel9 = new System.Windows.Forms.Label();
            this.tmr_UpdateValues = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // lblChannel1
            // 
            this.lblChannel1.Location = new System.Drawing.Point(3, 70);
            this.lblChannel1.Name = "lblChannel1";
            this.lblChannel1.Size = new System.Drawing.Size(110, 20);
            this.lblChannel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel1.Visible = false;
            // 
            // textValue1
            // 
            this.textValue1.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue1.Location = new System.Drawing.Point(119, 67);
            this.textValue1.Name = "textValue1";
            this.textValue1.Size = new System.Drawing.Size(82, 23);
            this.textValue1.TabIndex = 1;
            this.textValue1.TabStop = false;
            this.textValue1.Text = "-9999.999KFT";
            this.textValue1.Visible = false;
            // 
            // textLow1
            // 
            this.textLow1.Location = new System.Drawing.Point(208, 67);
            this.textLow1.Name = "textLow1";
            this.textLow1.Size = new System.Drawing.Size(62, 23);
            this.textLow1.TabIndex = 2;
            this.textLow1.TabStop = false;
            this.textLow1.Text = "-9999.999kft";
            this.textLow1.Visible = false;
            this.textLow1.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textHigh1
            // 
            this.textHigh1.Location = new System.Drawing.Point(276, 67);
            this.textHigh1.Name = "textHigh1";
            this.textHigh1.Size = new System.Drawing.Size(62, 23);
            this.textHigh1.TabIndex = 3;
            this.textHigh1.TabStop = false;
            this.textHigh1.Visible = false;
            this.textHigh1.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // lblName1
            // 
            this.lblName1.Location = new System.Drawing.Point(3, 41);
            this.lblName1.Name = "lblName1";
            this.lblName1.Size = new System.Drawing.Size(110, 20);
            this.lblName1.Text = "Name";
            this.lblName1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblName1.Visible = false;
            // 
            // lblValue1
            // 
            this.lblValue1.Location = new System.Drawing.Point(119, 41);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Size = new System.Drawing.Size(82, 20);
            this.lblValue1.Text = "Value";
            this.lblValue1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblValue1.Visible = false;
            // 
            // lblLow1
            // 
            this.lblLow1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblLow1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLow1.Location = new System.Drawing.Point(205, 41);
            this.lblLow1.Name = "lblLow1";
            this.lblLow1.Size = new System.Drawing.Size(68, 262);
            this.lblLow1.Text = "Low";
            this.lblLow1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblLow1.Visible = false;
            // 
            // lblHigh1
            // 
            this.lblHigh1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblHigh1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHigh1.Location = new System.Drawing.Point(273, 41);
            this.lblHigh1.Name = "lblHigh1";
            this.lblHigh1.Size = new System.Drawing.Size(68, 262);
            this.lblHigh1.Text = "High";
            this.lblHigh1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblHigh1.Visible = false;
            // 
            // lblAlarmLimits1
            // 
            this.lblAlarmLimits1.Location = new System.Drawing.Point(208, 21);
            this.lblAlarmLimits1.Name = "lblAlarmLimits1";
            this.lblAlarmLimits1.Size = new System.Drawing.Size(130, 20);
            this.lblAlarmLimits1.Text = "Alarm Limits";
            this.lblAlarmLimits1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAlarmLimits1.Visible = false;
            // 
            // textHigh2
            // 
            this.textHigh2.Location = new System.Drawing.Point(276, 96);
            this.textHigh2.Name = "textHigh2";
            this.textHigh2.Size = new System.Drawing.Size(62, 23);
            this.textHigh2.TabIndex = 16;
            this.textHigh2.TabStop = false;
            this.textHigh2.Visible = false;
            this.textHigh2.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow2
            // 
            this.textLow2.Location = new System.Drawing.Point(208, 96);
            this.textLow2.Name = "textLow2";
            this.textLow2.Size = new System.Drawing.Size(62, 23);
            this.textLow2.TabIndex = 15;
            this.textLow2.TabStop = false;
            this.textLow2.Visible = false;
            this.textLow2.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue2
            // 
            this.textValue2.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue2.Location = new System.Drawing.Point(119, 96);
            this.textValue2.Name = "textValue2";
            this.textValue2.Size = new System.Drawing.Size(82, 23);
            this.textValue2.TabIndex = 14;
            this.textValue2.TabStop = false;
            this.textValue2.Visible = false;
            // 
            // lblChannel2
            // 
            this.lblChannel2.Location = new System.Drawing.Point(3, 99);
            this.lblChannel2.Name = "lblChannel2";
            this.lblChannel2.Size = new System.Drawing.Size(110, 20);
            this.lblChannel2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel2.Visible = false;
            // 
            // textHigh3
            // 
            this.textHigh3.Location = new System.Drawing.Point(276, 125);
            this.textHigh3.Name = "textHigh3";
            this.textHigh3.Size = new System.Drawing.Size(62, 23);
            this.textHigh3.TabIndex = 21;
            this.textHigh3.TabStop = false;
            this.textHigh3.Visible = false;
            this.textHigh3.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow3
            // 
            this.textLow3.Location = new System.Drawing.Point(208, 125);
            this.textLow3.Name = "textLow3";
            this.textLow3.Size = new System.Drawing.Size(62, 23);
            this.textLow3.TabIndex = 20;
            this.textLow3.TabStop = false;
            this.textLow3.Visible = false;
            this.textLow3.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue3
            // 
            this.textValue3.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue3.Location = new System.Drawing.Point(119, 125);
            this.textValue3.Name = "textValue3";
            this.textValue3.Size = new System.Drawing.Size(82, 23);
            this.textValue3.TabIndex = 19;
            this.textValue3.TabStop = false;
            this.textValue3.Visible = false;
            // 
            // lblChannel3
            // 
            this.lblChannel3.Location = new System.Drawing.Point(3, 128);
            this.lblChannel3.Name = "lblChannel3";
            this.lblChannel3.Size = new System.Drawing.Size(110, 20);
            this.lblChannel3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel3.Visible = false;
            // 
            // textHigh4
            // 
            this.textHigh4.Location = new System.Drawing.Point(276, 154);
            this.textHigh4.Name = "textHigh4";
            this.textHigh4.Size = new System.Drawing.Size(62, 23);
            this.textHigh4.TabIndex = 26;
            this.textHigh4.TabStop = false;
            this.textHigh4.Visible = false;
            this.textHigh4.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow4
            // 
            this.textLow4.Location = new System.Drawing.Point(208, 154);
            this.textLow4.Name = "textLow4";
            this.textLow4.Size = new System.Drawing.Size(62, 23);
            this.textLow4.TabIndex = 25;
            this.textLow4.TabStop = false;
            this.textLow4.Visible = false;
            this.textLow4.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue4
            // 
            this.textValue4.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue4.Location = new System.Drawing.Point(119, 154);
            this.textValue4.Name = "textValue4";
            this.textValue4.Size = new System.Drawing.Size(82, 23);
            this.textValue4.TabIndex = 24;
            this.textValue4.TabStop = false;
            this.textValue4.Visible = false;
            // 
            // lblChannel4
            // 
            this.lblChannel4.Location = new System.Drawing.Point(3, 157);
            this.lblChannel4.Name = "lblChannel4";
            this.lblChannel4.Size = new System.Drawing.Size(110, 20);
            this.lblChannel4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel4.Visible = false;
            // 
            // textHigh5
            // 
            this.textHigh5.Location = new System.Drawing.Point(276, 183);
            this.textHigh5.Name = "textHigh5";
            this.textHigh5.Size = new System.Drawing.Size(62, 23);
            this.textHigh5.TabIndex = 31;
            this.textHigh5.TabStop = false;
            this.textHigh5.Visible = false;
            this.textHigh5.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow5
            // 
            this.textLow5.Location = new System.Drawing.Point(208, 183);
            this.textLow5.Name = "textLow5";
            this.textLow5.Size = new System.Drawing.Size(62, 23);
            this.textLow5.TabIndex = 30;
            this.textLow5.TabStop = false;
            this.textLow5.Visible = false;
            this.textLow5.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue5
            // 
            this.textValue5.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue5.Location = new System.Drawing.Point(119, 183);
            this.textValue5.Name = "textValue5";
            this.textValue5.Size = new System.Drawing.Size(82, 23);
            this.textValue5.TabIndex = 29;
            this.textValue5.TabStop = false;
            this.textValue5.Visible = false;
            // 
            // lblChannel5
            // 
            this.lblChannel5.Location = new System.Drawing.Point(3, 186);
            this.lblChannel5.Name = "lblChannel5";
            this.lblChannel5.Size = new System.Drawing.Size(110, 20);
            this.lblChannel5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel5.Visible = false;
            // 
            // textHigh6
            // 
            this.textHigh6.Location = new System.Drawing.Point(276, 212);
            this.textHigh6.Name = "textHigh6";
            this.textHigh6.Size = new System.Drawing.Size(62, 23);
            this.textHigh6.TabIndex = 36;
            this.textHigh6.TabStop = false;
            this.textHigh6.Visible = false;
            this.textHigh6.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow6
            // 
            this.textLow6.Location = new System.Drawing.Point(208, 212);
            this.textLow6.Name = "textLow6";
            this.textLow6.Size = new System.Drawing.Size(62, 23);
            this.textLow6.TabIndex = 35;
            this.textLow6.TabStop = false;
            this.textLow6.Visible = false;
            this.textLow6.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue6
            // 
            this.textValue6.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue6.Location = new System.Drawing.Point(119, 212);
            this.textValue6.Name = "textValue6";
            this.textValue6.Size = new System.Drawing.Size(82, 23);
            this.textValue6.TabIndex = 34;
            this.textValue6.TabStop = false;
            this.textValue6.Visible = false;
            // 
            // lblChannel6
            // 
            this.lblChannel6.Location = new System.Drawing.Point(3, 215);
            this.lblChannel6.Name = "lblChannel6";
            this.lblChannel6.Size = new System.Drawing.Size(110, 20);
            this.lblChannel6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel6.Visible = false;
            // 
            // textHigh7
            // 
            this.textHigh7.Location = new System.Drawing.Point(276, 241);
            this.textHigh7.Name = "textHigh7";
            this.textHigh7.Size = new System.Drawing.Size(62, 23);
            this.textHigh7.TabIndex = 41;
            this.textHigh7.TabStop = false;
            this.textHigh7.Visible = false;
            this.textHigh7.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow7
            // 
            this.textLow7.Location = new System.Drawing.Point(208, 241);
            this.textLow7.Name = "textLow7";
            this.textLow7.Size = new System.Drawing.Size(62, 23);
            this.textLow7.TabIndex = 40;
            this.textLow7.TabStop = false;
            this.textLow7.Visible = false;
            this.textLow7.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue7
            // 
            this.textValue7.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue7.Location = new System.Drawing.Point(119, 241);
            this.textValue7.Name = "textValue7";
            this.textValue7.Size = new System.Drawing.Size(82, 23);
            this.textValue7.TabIndex = 39;
            this.textValue7.TabStop = false;
            this.textValue7.Visible = false;
            // 
            // lblChannel7
            // 
            this.lblChannel7.Location = new System.Drawing.Point(3, 244);
            this.lblChannel7.Name = "lblChannel7";
            this.lblChannel7.Size = new System.Drawing.Size(110, 20);
            this.lblChannel7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel7.Visible = false;
            // 
            // textHigh8
            // 
            this.textHigh8.Location = new System.Drawing.Point(276, 270);
            this.textHigh8.Name = "textHigh8";
            this.textHigh8.Size = new System.Drawing.Size(62, 23);
            this.textHigh8.TabIndex = 46;
            this.textHigh8.TabStop = false;
            this.textHigh8.Visible = false;
            this.textHigh8.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow8
            // 
            this.textLow8.Location = new System.Drawing.Point(208, 270);
            this.textLow8.Name = "textLow8";
            this.textLow8.Size = new System.Drawing.Size(62, 23);
            this.textLow8.TabIndex = 45;
            this.textLow8.TabStop = false;
            this.textLow8.Visible = false;
            this.textLow8.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue8
            // 
            this.textValue8.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue8.Location = new System.Drawing.Point(119, 270);
            this.textValue8.Name = "textValue8";
            this.textValue8.Size = new System.Drawing.Size(82, 23);
            this.textValue8.TabIndex = 44;
            this.textValue8.TabStop = false;
            this.textValue8.Visible = false;
            // 
            // lblChannel8
            // 
            this.lblChannel8.Location = new System.Drawing.Point(3, 273);
            this.lblChannel8.Name = "lblChannel8";
            this.lblChannel8.Size = new System.Drawing.Size(110, 20);
            this.lblChannel8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel8.Visible = false;
            // 
            // textHigh16
            // 
            this.textHigh16.Location = new System.Drawing.Point(632, 270);
            this.textHigh16.Name = "textHigh16";
            this.textHigh16.Size = new System.Drawing.Size(62, 23);
            this.textHigh16.TabIndex = 84;
            this.textHigh16.TabStop = false;
            this.textHigh16.Visible = false;
            this.textHigh16.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow16
            // 
            this.textLow16.Location = new System.Drawing.Point(564, 270);
            this.textLow16.Name = "textLow16";
            this.textLow16.Size = new System.Drawing.Size(62, 23);
            this.textLow16.TabIndex = 83;
            this.textLow16.TabStop = false;
            this.textLow16.Visible = false;
            this.textLow16.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue16
            // 
            this.textValue16.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue16.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue16.Location = new System.Drawing.Point(475, 270);
            this.textValue16.Name = "textValue16";
            this.textValue16.Size = new System.Drawing.Size(82, 23);
            this.textValue16.TabIndex = 82;
            this.textValue16.TabStop = false;
            this.textValue16.Visible = false;
            // 
            // lblChannel16
            // 
            this.lblChannel16.Location = new System.Drawing.Point(359, 273);
            this.lblChannel16.Name = "lblChannel16";
            this.lblChannel16.Size = new System.Drawing.Size(110, 20);
            this.lblChannel16.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel16.Visible = false;
            // 
            // textHigh15
            // 
            this.textHigh15.Location = new System.Drawing.Point(632, 241);
            this.textHigh15.Name = "textHigh15";
            this.textHigh15.Size = new System.Drawing.Size(62, 23);
            this.textHigh15.TabIndex = 81;
            this.textHigh15.TabStop = false;
            this.textHigh15.Visible = false;
            this.textHigh15.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow15
            // 
            this.textLow15.Location = new System.Drawing.Point(564, 241);
            this.textLow15.Name = "textLow15";
            this.textLow15.Size = new System.Drawing.Size(62, 23);
            this.textLow15.TabIndex = 80;
            this.textLow15.TabStop = false;
            this.textLow15.Visible = false;
            this.textLow15.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue15
            // 
            this.textValue15.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue15.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue15.Location = new System.Drawing.Point(475, 241);
            this.textValue15.Name = "textValue15";
            this.textValue15.Size = new System.Drawing.Size(82, 23);
            this.textValue15.TabIndex = 79;
            this.textValue15.TabStop = false;
            this.textValue15.Visible = false;
            // 
            // lblChannel15
            // 
            this.lblChannel15.Location = new System.Drawing.Point(359, 244);
            this.lblChannel15.Name = "lblChannel15";
            this.lblChannel15.Size = new System.Drawing.Size(110, 20);
            this.lblChannel15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel15.Visible = false;
            // 
            // textHigh14
            // 
            this.textHigh14.Location = new System.Drawing.Point(632, 212);
            this.textHigh14.Name = "textHigh14";
            this.textHigh14.Size = new System.Drawing.Size(62, 23);
            this.textHigh14.TabIndex = 78;
            this.textHigh14.TabStop = false;
            this.textHigh14.Visible = false;
            this.textHigh14.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow14
            // 
            this.textLow14.Location = new System.Drawing.Point(564, 212);
            this.textLow14.Name = "textLow14";
            this.textLow14.Size = new System.Drawing.Size(62, 23);
            this.textLow14.TabIndex = 77;
            this.textLow14.TabStop = false;
            this.textLow14.Visible = false;
            this.textLow14.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue14
            // 
            this.textValue14.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue14.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue14.Location = new System.Drawing.Point(475, 212);
            this.textValue14.Name = "textValue14";
            this.textValue14.Size = new System.Drawing.Size(82, 23);
            this.textValue14.TabIndex = 76;
            this.textValue14.TabStop = false;
            this.textValue14.Visible = false;
            // 
            // lblChannel14
            // 
            this.lblChannel14.Location = new System.Drawing.Point(359, 215);
            this.lblChannel14.Name = "lblChannel14";
            this.lblChannel14.Size = new System.Drawing.Size(110, 20);
            this.lblChannel14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel14.Visible = false;
            // 
            // textHigh13
            // 
            this.textHigh13.Location = new System.Drawing.Point(632, 183);
            this.textHigh13.Name = "textHigh13";
            this.textHigh13.Size = new System.Drawing.Size(62, 23);
            this.textHigh13.TabIndex = 75;
            this.textHigh13.TabStop = false;
            this.textHigh13.Visible = false;
            this.textHigh13.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow13
            // 
            this.textLow13.Location = new System.Drawing.Point(564, 183);
            this.textLow13.Name = "textLow13";
            this.textLow13.Size = new System.Drawing.Size(62, 23);
            this.textLow13.TabIndex = 74;
            this.textLow13.TabStop = false;
            this.textLow13.Visible = false;
            this.textLow13.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue13
            // 
            this.textValue13.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue13.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue13.Location = new System.Drawing.Point(475, 183);
            this.textValue13.Name = "textValue13";
            this.textValue13.Size = new System.Drawing.Size(82, 23);
            this.textValue13.TabIndex = 73;
            this.textValue13.TabStop = false;
            this.textValue13.Visible = false;
            // 
            // lblChannel13
            // 
            this.lblChannel13.Location = new System.Drawing.Point(359, 186);
            this.lblChannel13.Name = "lblChannel13";
            this.lblChannel13.Size = new System.Drawing.Size(110, 20);
            this.lblChannel13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel13.Visible = false;
            // 
            // textHigh12
            // 
            this.textHigh12.Location = new System.Drawing.Point(632, 154);
            this.textHigh12.Name = "textHigh12";
            this.textHigh12.Size = new System.Drawing.Size(62, 23);
            this.textHigh12.TabIndex = 72;
            this.textHigh12.TabStop = false;
            this.textHigh12.Visible = false;
            this.textHigh12.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow12
            // 
            this.textLow12.Location = new System.Drawing.Point(564, 154);
            this.textLow12.Name = "textLow12";
            this.textLow12.Size = new System.Drawing.Size(62, 23);
            this.textLow12.TabIndex = 71;
            this.textLow12.TabStop = false;
            this.textLow12.Visible = false;
            this.textLow12.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue12
            // 
            this.textValue12.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue12.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue12.Location = new System.Drawing.Point(475, 154);
            this.textValue12.Name = "textValue12";
            this.textValue12.Size = new System.Drawing.Size(82, 23);
            this.textValue12.TabIndex = 70;
            this.textValue12.TabStop = false;
            this.textValue12.Visible = false;
            // 
            // lblChannel12
            // 
            this.lblChannel12.Location = new System.Drawing.Point(359, 157);
            this.lblChannel12.Name = "lblChannel12";
            this.lblChannel12.Size = new System.Drawing.Size(110, 20);
            this.lblChannel12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel12.Visible = false;
            // 
            // textHigh11
            // 
            this.textHigh11.Location = new System.Drawing.Point(632, 125);
            this.textHigh11.Name = "textHigh11";
            this.textHigh11.Size = new System.Drawing.Size(62, 23);
            this.textHigh11.TabIndex = 69;
            this.textHigh11.TabStop = false;
            this.textHigh11.Visible = false;
            this.textHigh11.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow11
            // 
            this.textLow11.Location = new System.Drawing.Point(564, 125);
            this.textLow11.Name = "textLow11";
            this.textLow11.Size = new System.Drawing.Size(62, 23);
            this.textLow11.TabIndex = 68;
            this.textLow11.TabStop = false;
            this.textLow11.Visible = false;
            this.textLow11.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue11
            // 
            this.textValue11.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue11.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue11.Location = new System.Drawing.Point(475, 125);
            this.textValue11.Name = "textValue11";
            this.textValue11.Size = new System.Drawing.Size(82, 23);
            this.textValue11.TabIndex = 67;
            this.textValue11.TabStop = false;
            this.textValue11.Visible = false;
            // 
            // lblChannel11
            // 
            this.lblChannel11.Location = new System.Drawing.Point(359, 128);
            this.lblChannel11.Name = "lblChannel11";
            this.lblChannel11.Size = new System.Drawing.Size(110, 20);
            this.lblChannel11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel11.Visible = false;
            // 
            // textHigh10
            // 
            this.textHigh10.Location = new System.Drawing.Point(632, 96);
            this.textHigh10.Name = "textHigh10";
            this.textHigh10.Size = new System.Drawing.Size(62, 23);
            this.textHigh10.TabIndex = 66;
            this.textHigh10.TabStop = false;
            this.textHigh10.Visible = false;
            this.textHigh10.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow10
            // 
            this.textLow10.Location = new System.Drawing.Point(564, 96);
            this.textLow10.Name = "textLow10";
            this.textLow10.Size = new System.Drawing.Size(62, 23);
            this.textLow10.TabIndex = 65;
            this.textLow10.TabStop = false;
            this.textLow10.Visible = false;
            this.textLow10.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue10
            // 
            this.textValue10.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue10.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue10.Location = new System.Drawing.Point(475, 96);
            this.textValue10.Name = "textValue10";
            this.textValue10.Size = new System.Drawing.Size(82, 23);
            this.textValue10.TabIndex = 64;
            this.textValue10.TabStop = false;
            this.textValue10.Visible = false;
            // 
            // lblChannel10
            // 
            this.lblChannel10.Location = new System.Drawing.Point(359, 99);
            this.lblChannel10.Name = "lblChannel10";
            this.lblChannel10.Size = new System.Drawing.Size(110, 20);
            this.lblChannel10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel10.Visible = false;
            // 
            // lblAlarmLimits2
            // 
            this.lblAlarmLimits2.Location = new System.Drawing.Point(564, 21);
            this.lblAlarmLimits2.Name = "lblAlarmLimits2";
            this.lblAlarmLimits2.Size = new System.Drawing.Size(130, 20);
            this.lblAlarmLimits2.Text = "Alarm Limits";
            this.lblAlarmLimits2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAlarmLimits2.Visible = false;
            // 
            // lblHigh2
            // 
            this.lblHigh2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblHigh2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHigh2.Location = new System.Drawing.Point(629, 41);
            this.lblHigh2.Name = "lblHigh2";
            this.lblHigh2.Size = new System.Drawing.Size(68, 262);
            this.lblHigh2.Text = "High";
            this.lblHigh2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblHigh2.Visible = false;
            // 
            // lblLow2
            // 
            this.lblLow2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblLow2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLow2.Location = new System.Drawing.Point(561, 41);
            this.lblLow2.Name = "lblLow2";
            this.lblLow2.Size = new System.Drawing.Size(68, 262);
            this.lblLow2.Text = "Low";
            this.lblLow2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblLow2.Visible = false;
            // 
            // lblValue2
            // 
            this.lblValue2.Location = new System.Drawing.Point(475, 41);
            this.lblValue2.Name = "lblValue2";
            this.lblValue2.Size = new System.Drawing.Size(82, 20);
            this.lblValue2.Text = "Value";
            this.lblValue2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblValue2.Visible = false;
            // 
            // lblName2
            // 
            this.lblName2.Location = new System.Drawing.Point(359, 41);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(110, 20);
            this.lblName2.Text = "Name";
            this.lblName2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblName2.Visible = false;
            // 
            // textHigh9
            // 
            this.textHigh9.Location = new System.Drawing.Point(632, 67);
            this.textHigh9.Name = "textHigh9";
            this.textHigh9.Size = new System.Drawing.Size(62, 23);
            this.textHigh9.TabIndex = 63;
            this.textHigh9.TabStop = false;
            this.textHigh9.Visible = false;
            this.textHigh9.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textLow9
            // 
            this.textLow9.Location = new System.Drawing.Point(564, 67);
            this.textLow9.Name = "textLow9";
            this.textLow9.Size = new System.Drawing.Size(62, 23);
            this.textLow9.TabIndex = 62;
            this.textLow9.TabStop = false;
            this.textLow9.Visible = false;
            this.textLow9.GotFocus += new System.EventHandler(this.GotFocus_Limits);
            // 
            // textValue9
            // 
            this.textValue9.BackColor = System.Drawing.Color.SteelBlue;
            this.textValue9.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textValue9.Location = new System.Drawing.Point(475, 67);
            this.textValue9.Name = "textValue9";
            this.textValue9.Size = new System.Drawing.Size(82, 23);
            this.textValue9.TabIndex = 61;
            this.textValue9.TabStop = false;
            this.textValue9.Visible = false;
            // 
            // lblChannel9
            // 
            this.lblChannel9.Location = new System.Drawing.Point(359, 70);
            this.lblChannel9.Name = "lblChannel9";
            this.lblChannel9.Size = new System.Drawing.Size(110, 20);
            this.lblChannel9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChannel9.Visible = false;
            // 
            // tmr_UpdateValues
            // 
            this.tmr_UpdateValues.Interval = 1000;
            this.tmr_UpdateValues.Tick += new System.EventHandler(this.OnTimer_UpdateValues);
            // 
            // MonitorChannels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.textHigh16);
            this.Controls.Add(this.textLow16);
            this.Controls.Add(this.textValue16);
            this.Controls.Add(this.lblChannel16);
            this.Controls.Add(this.textHigh15);
            this.Controls.Add(this.textLow15);
            this.Controls.Add(this.textValue15);
            this.Controls.Add(this.lblChannel15);
            this.Controls.Add(this.textHigh14);
            this.Controls.Add(this.textLow14);
            this.Controls.Add(this.textValue14);
            this.Controls.Add(this.lblChannel14);
            this.Controls.Add(this.textHigh13);
            this.Controls.Add(this.textLow13);
            this.Controls.Add(this.textValue13);
            this.Controls.Add(this.lblChannel13);
            this.Controls.Add(this.textHigh12);
            this.Controls.Add(this.textLow12);
            this.Controls.Add(this.textValue12);
            this.Controls.Add(this.lblChannel12);
            this.Controls.Add(this.textHigh11);
            this.Controls.Add(this.textLow11);
            this.Controls.Add(this.textValue11);
            this.Controls.Add(this.lblChannel11);
            this.Controls.Add(this.textHigh10);
            this.Controls.Add(this.textLow10);
            this.Controls.Add(this.textValue10);
            this.Controls.Add(this.lblChannel10);
            this.Controls.Add(this.lblAlarmLimits2);
            this.Controls.Add(this.lblValue2);
            this.Controls.Add(this.lblName2);
            this.Controls.Add(this.textHigh9);
            this.Controls.Add(this.textLow9);
            this.Controls.Add(this.textValue9);
            this.Controls.Add(this.lblChannel9);
            this.Controls.Add(this.textHigh8);
            this.Controls.Add(this.textLow8);
            this.Controls.Add(this.textValue8);
            this.Controls.Add(this.lblChannel8);
            this.Controls.Add(this.textHigh7);
            this.Controls.Add(this.textLow7);
            this.Controls.Add(this.textValue7);
            this.Controls.Add(this.lblChannel7);
            this.Controls.Add(this.textHigh6);
            this.Controls.Add(this.textLow6);
            this.Controls.Add(this.textValue6);
            this.Controls.Add(this.lblChannel6);
            this.Controls.Add(this.textHigh5);
            this.Controls.Add(this.textLow5);
            this.Controls.Add(this.textValue5);
            this.Controls.Add(this.lblChannel5);
            this.Controls.Add(this.textHigh4);
            this.Controls.Add(this.textLow4);
            this.Controls.Add(this.textValue4);
            this.Controls.Add(this.lblChannel4);
            this.Controls.Add(this.textHigh3);
            this.Controls.Add(this.textLow3);
            this.Controls.Add(this.textValue3);
            this.Controls.Add(this.lblChannel3);
            this.Controls.Add(this.textHigh2);
            this.Controls.Add(this.textLow2);
            this.Controls.Add(this.textValue2);
            this.Controls.Add(this.lblChannel2);
            this.Controls.Add(this.lblAlarmLimits1);
            this.Controls.Add(this.lblValue1);
            this.Controls.Add(this.lblName1);
            this.Controls.Add(this.textHigh1);
            this.Controls.Add(this.textLow1);
            this.Controls.Add(this.textValue1);
            this.Controls.Add(this.lblChannel1);
            this.Controls.Add(this.lblLow1);
            this.Controls.Add(this.lblHigh1);
            this.Controls.Add(this.lblLow2);
            this.Controls.Add(this.lblHigh2);
            this.Name = "MonitorChannels";
            this.Size = new System.Drawing.Size(705, 338);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

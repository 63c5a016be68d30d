/*
 * Displays live readings for up to four attached therm alarm units, two at a time in a left and a
 * right panel, with a page selector when more than two are attached. UpdateControls does the work:
 * it reads which addresses TickLoop.TBus reports as attached and packs them into attached_ta. It
 * then picks the two addresses for the current page, fills each panel from the JalreRo readings
 * and configuration, colours values by alarm flags and reflows the panel to fit the enabled
 * channels. It runs when the tab becomes active, on OnUpdate, on each one-second timer tick while
 * active, and when the page changes. The Mute and Reset handlers map a clicked button back to an
 * address through the same attached_ta and m_iPage, so they act on what the latest refresh
 * displayed.
 */
using System;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Windows.Forms;


namespace GarsaRex.ThermAlarms
{
    /// <summary>
    /// Summary description for Therm_Alarm_Status.
    /// </summary>
    public class ThermAlarmStatus
        : TabControlExtremePage
    {
        // Added to address and reflect possibility of
        // being connected to multiple Therm Alarms.
        private byte[] attached_ta = new byte[] { 255, 255, 255, 255 };

        /// <summary>
        /// Each collection below is indexed by display slot: element 0 holds the left panel's TA1
        /// control and element 1 the right panel's TA2 control, so UpdateControls can drive both
        /// panels with one loop over i.
        /// </summary>
        private Collection<Panel> panelTA = new Collection<Panel>();
        private Collection<Panel> panelTATemp = new Collection<Panel>();
        private Collection<Panel> panelTALinear = new Collection<Panel>();
        private Collection<Label> lblTA = new Collection<Label>();
        private Collection<Label> lblLinear = new Collection<Label>();
        private Collection<Label> lblMaxFreq = new Collection<Label>();
        private Collection<Label> lblTempMin = new Collection<Label>();
        private Collection<Label> lblTempMax = new Collection<Label>();
        private Collection<Label> lblLinearMin = new Collection<Label>();
        private Collection<Label> lblLinearMax = new Collection<Label>();
        private Collection<Label> lblLinearValue = new Collection<Label>();
        private Collection<Label> lblTempValue = new Collection<Label>();
        private Collection<Label> lblTempMaxExValue = new Collection<Label>();
        private Collection<Label> lblTempMaxEx = new Collection<Label>();
        private Collection<Label> lblLinearMaxExValue = new Collection<Label>();
        private Collection<Label> lblLinearMaxEx = new Collection<Label>();
        private Collection<Label> lblTempCounts = new Collection<Label>();
        private Collection<Label> lblLinearCounts = new Collection<Label>();
        private Collection<Button> btnMute = new Collection<Button>();
        private Collection<Button> btnReset = new Collection<Button>();
        /// <summary>
        /// Positions captured once at construction. UpdateControls moves panels and buttons at run
        /// time and uses these as fixed reference positions, so they must not be refreshed from the
        /// live controls.
        /// </summary>
        private Collection<Rectangle> rect_panelTA = new Collection<Rectangle>();
        private Collection<Rectangle> rect_panelTATemp = new Collection<Rectangle>();
        private Collection<Rectangle> rect_panelTALinear = new Collection<Rectangle>();
        private Collection<Rectangle> rect_btnMute = new Collection<Rectangle>();

        /// <summary>
        /// Class Constructor.
        /// </summary>
        /// <param name="jalrero">the shared memory image object</param>
        /// <param name="tickloop">the tick loop (thread) object</param>
        public ThermAlarmStatus( JalreRo.Config jalrero, TickLoop tickloop )
            : base(jalrero)
        {
            // The constructor itself does not refresh the page. The first UpdateControls comes
            // from OnSetActive, OnUpdate or a timer tick, and each of these reads TBus through
            // this field.
            m_TickLoop = tickloop;

            // Must run before InitControlCollections, which adds these controls and reads their
            // Bounds. Called the other way round, the collections would get nulls and reading
            // Bounds would throw.
            InitializeComponent();

            // Set strings to current language.
            LocalizeText();

            this.InitControlCollections();
        }

        /// <summary>
        /// Initialize the required control collections.
        /// </summary>
        private void InitControlCollections()
        {
            // Left control first and right control second in every collection; slot i in
            // UpdateControls and the rectangles below rely on this pairing.
            this.panelTA.Add(this.panelTA1);
            this.panelTA.Add(this.panelTA2);

            this.panelTATemp.Add(this.panelTA1Temp);
            this.panelTATemp.Add(this.panelTA2Temp);

            this.panelTALinear.Add(this.panelTA1Linear);
            this.panelTALinear.Add(this.panelTA2Linear);

            this.lblTA.Add(this.lblTA1);
            this.lblTA.Add(this.lblTA2);

            this.lblLinear.Add(this.lblTA1LinearName);
            this.lblLinear.Add(this.lblTA2LinearName);

            this.lblMaxFreq.Add(this.lblTA1MaxFreq);
            this.lblMaxFreq.Add(this.lblTA2MaxFreq);

            this.lblTempMin.Add(this.lblTA1TempMin);
            this.lblTempMin.Add(this.lblTA2TempMin);

            this.lblTempMax.Add(this.lblTA1TempMax);
            this.lblTempMax.Add(this.lblTA2TempMax);

            this.lblLinearMin.Add(this.lblTA1LinearMin);
            this.lblLinearMin.Add(this.lblTA2LinearMin);

            this.lblLinearMax.Add(this.lblTA1LinearMax);
            this.lblLinearMax.Add(this.lblTA2LinearMax);

            this.lblLinearValue.Add(this.lblTA1LinearValue);
            this.lblLinearValue.Add(this.lblTA2LinearValue);

            this.lblTempValue.Add(this.lblTA1TempValue);
            this.lblTempValue.Add(this.lblTA2TempValue);

            this.lblTempMaxExValue.Add(this.lblTA1TempMaxExValue);
            this.lblTempMaxExValue.Add(this.lblTA2TempMaxExValue);

            this.lblTempMaxEx.Add(this.lblTA1TempMaxEx);
            this.lblTempMaxEx.Add(this.lblTA2TempMaxEx);

            this.lblLinearMaxExValue.Add(this.lblTA1LinearMaxExValue);
            this.lblLinearMaxExValue.Add(this.lblTA2LinearMaxExValue);

            this.lblLinearMaxEx.Add(this.lblTA1LinearMaxEx);
            this.lblLinearMaxEx.Add(this.lblTA2LinearMaxEx);

            this.lblTempCounts.Add(this.lblTA1TempCounts);
            this.lblTempCounts.Add(this.lblTA2TempCounts);

            this.lblLinearCounts.Add(this.lblTA1LinearCounts);
            this.lblLinearCounts.Add(this.lblTA2LinearCounts);

            this.btnMute.Add(this.btnTA1Mute);
            this.btnMute.Add(this.btnTA2Mute);

            this.btnReset.Add(this.btnTA1Reset);
            this.btnReset.Add(this.btnTA2Reset);

            // Bounds are relative to each control's parent. For example, panelTA1Temp sits at top
            // 22 and panelTA1Linear at top 143 inside panelTA1, and these are the same coordinates
            // UpdateControls assigns back to Top.
            this.rect_panelTA.Add(this.panelTA1.Bounds);
            this.rect_panelTA.Add(this.panelTA2.Bounds);

            this.rect_panelTATemp.Add(this.panelTA1Temp.Bounds);
            this.rect_panelTATemp.Add(this.panelTA2Temp.Bounds);

            this.rect_panelTALinear.Add(this.panelTA1Linear.Bounds);
            this.rect_panelTALinear.Add(this.panelTA2Linear.Bounds);

            this.rect_btnMute.Add(this.btnTA1Mute.Bounds);
            this.rect_btnMute.Add(this.btnTA2Mute.Bounds);
        }

        /// <summary>
        /// Notify the parent form that the control is the active tab.
        /// </summary>
        public override void OnSetActive()
        {
            base.OnSetActive();

            // Update radio panel every time tab gets set,
            // in case clock color property has changed.
            this.panelRadioButtons.BackColor = this.BackColor;

            // The timer (Interval 1000) refreshes only while this tab is showing; the direct
            // UpdateControls call fills the page at once rather than after the first tick.
            this.tmr_Update.Enabled = true;
            UpdateControls();
        }

        /// <summary>
        /// Notify the parent form that the control is no longer the active tab.
        /// </summary>
        public override void OnKillActive()
        {
            base.OnKillActive();

            // Stops periodic refreshes while the tab is hidden; OnUpdate can still refresh the
            // page directly.
            this.tmr_Update.Enabled = false;
        }

        /// <summary>
        /// Update the page.
        /// </summary>
        public override void OnUpdate()
        {
            // Lets the parent force a refresh outside the timer, through the same UpdateControls
            // path as a tick.
            base.OnUpdate ();
            UpdateControls();
        }

        /// <summary>
        /// Update the therm alarm status page's controls.
        /// </summary>
        private void UpdateControls()
        {
            int i;
            bool expectedAccessLevel;

            // Fill in ATTACHED_TA array that keeps address of attached
            // therm alarm address.
            int nTA = 0;
            // Packs the attached addresses into attached_ta in ascending order. Example: if only
            // addresses 1 and 3 report attached, attached_ta becomes {1, 3, 255, 255} and nTA is
            // 2.
            for(byte ta=0; ta < 4; ta++)
            {
                if (m_TickLoop.TBus.m_bTA[ta])
                {
                    attached_ta[nTA] = ta;
                    nTA ++;
                }
            }
            // Clears slots left over from a previous refresh. 255 marks a slot with no unit, and
            // both the display loop and the click handlers test for it.
            for(i = nTA; i < 4; i++)
            {
                attached_ta[i] = 255;
            }

            // Enable buttons if more than 2 connected.
            this.panelRadioButtons.Visible = (nTA > 2);
            // With at most two units, all of them fit on page 0. Without forcing the page, page 1
            // would read slots 2 and 3, which are 255, and both panels would be hidden.
            if (nTA < 3)
            {
                // 2 or fewer attached: force page 2 to page 1.
                m_iPage = 0;
                radioPage1.Checked = true;
                radioPage2.Checked = false;
            }

            // Two display slots per page: page 0 shows attached_ta[0..1] and page 1 shows
            // attached_ta[2..3]. Example: units at 0, 2 and 3 give {0, 2, 3, 255}, so page 1 shows
            // unit 3 on the left and hides the right panel.
            for (i = 0; i < 2; i++)
            {
                byte ta;

                if (m_iPage == 0)
                {
                    ta = attached_ta[i];
                }
                else
                {
                    ta = attached_ta[i + 2];
                }

                if (ta != 255)
                {
                    // An open flag replaces the reading text with the localized OPEN string below,
                    // and it also counts as an alarm when the colour is chosen.
                    bool bOpenTemp = ((byte)(m_JalreRo.m_chTAFlags[ta] & JalreRo.TAFLAGS.TAFLAGS_OPENALARM) != 0);
                    bool bOpenLinear = ((byte)(m_JalreRo.m_chAAFlags[ta] & JalreRo.TAFLAGS.TAFLAGS_OPENALARM) != 0);

                    // Raw A/D counts are shown only at or above a threshold access level; the CDS5
                    // chamber model uses its own access-level scale.
                    if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
                    {
                        expectedAccessLevel = (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.CALIBRATION);
                    }
                    else
                    {
                        expectedAccessLevel = (m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.DEVELOPER);
                    }

                    // A unit reporting version 0 always shows the temperature channel; otherwise
                    // bit 0 of AlarmConfig enables it. The linear channel needs version 256 or
                    // higher and bit 1. The frequency range appears only for a linear channel
                    // whose Type is 3.
                    bool bTemp = (m_TickLoop.TBus.m_TAVersion[ta] == 0 || (byte)(m_JalreRo.m_EAConfig[ta].AlarmConfig & 1) != 0);
                    bool bLinear = (m_TickLoop.TBus.m_TAVersion[ta] >= 256 && (byte)(m_JalreRo.m_EAConfig[ta].AlarmConfig & 2) != 0);
                    bool bFreq = bLinear && (m_JalreRo.m_EAConfig[ta].Type == 3);

                    // The title uses the one-based address, so address 0 shows as the THERM_ALARM
                    // string followed by 1.
                    lblTA[i].Text = Globalization.Lang.GetString("THERM_ALARM") + (ta + 1).ToString();

                    // Temperature channel.
                    lblTempValue[i].Text = (bOpenTemp 
                        ? Globalization.Lang.GetString("OPEN") 
                        : m_JalreRo.FormatData( ta, JalreRo.FORMAT.TEMPRANGE, 
                        m_JalreRo.m_nTATemp[ta], 0 ));

                    // The limits and the max excursion use the same FormatData call with TEMPRANGE
                    // as the live reading does.
                    lblTempMin[i].Text = "Min: " + m_JalreRo.FormatData( ta, JalreRo.FORMAT.TEMPRANGE, 
                        m_JalreRo.m_TAConfig[ta].lowLimit, 0 );

                    lblTempMax[i].Text = "Max: " + m_JalreRo.FormatData( ta, JalreRo.FORMAT.TEMPRANGE, 
                        m_JalreRo.m_TAConfig[ta].highLimit, 0 );

                    lblTempMaxExValue[i].Text = m_JalreRo.FormatData( ta, JalreRo.FORMAT.TEMPRANGE, 
                        m_JalreRo.m_nTAMaxExcursion[ta], 0 );

                    // Raw averaged counts are written unformatted, but they are visible only when
                    // expectedAccessLevel holds and the channel is enabled.
                    lblTempCounts[i].Text = m_JalreRo.m_nTAAvgAD[ta].ToString(); 

                    JalreRo.TAFLAGS tempFlag = m_JalreRo.m_chTAFlags[ta];
                    // Red takes precedence over yellow, so a unit flagged with both ALARMHI and
                    // WARNHI shows red. With no flags set the colour goes back to white, which
                    // clears a colour left by an earlier refresh.
                    if ( (tempFlag & 
                        (JalreRo.TAFLAGS.TAFLAGS_ALARMHI
                        | JalreRo.TAFLAGS.TAFLAGS_ALARMLO
                        | JalreRo.TAFLAGS.TAFLAGS_EXTREMEHI
                        | JalreRo.TAFLAGS.TAFLAGS_OPENALARM)) != 0 )
                    {
                        lblTempValue[i].ForeColor = Color.Red;
                    }
                    else if ((tempFlag & (JalreRo.TAFLAGS.TAFLAGS_WARNHI 
                        | JalreRo.TAFLAGS.TAFLAGS_WARNLO)) != 0)
                    {
                        lblTempValue[i].ForeColor = Color.Yellow;
                    }
                    else
                    {
                        lblTempValue[i].ForeColor = Color.White;
                    }

                    // Linear channel.

                    lblLinear[i].Text = Globalization.Lang.GetString(String.Format("AA_CH_TYPE{0:D}", m_JalreRo.m_EAConfig[ta].Type + 1));

                    // Follows the temperature pattern but uses the AA flags, values and AARANGE
                    // formatting. The channel name above is looked up by Type + 1, so Type 0
                    // selects AA_CH_TYPE1.
                    lblLinearValue[i].Text = (bOpenLinear 
                        ? Globalization.Lang.GetString("OPEN") 
                        : m_JalreRo.FormatData( ta, JalreRo.FORMAT.AARANGE, 
                        m_JalreRo.m_fAAVal[ta], 0 ));

                    lblLinearMin[i].Text = "Min: " + m_JalreRo.FormatData( ta, JalreRo.FORMAT.AARANGE, 
                        m_JalreRo.m_EAConfig[ta].LowLimit, 0 );

                    lblLinearMax[i].Text = "Max: " + m_JalreRo.FormatData( ta, JalreRo.FORMAT.AARANGE, 
                        m_JalreRo.m_EAConfig[ta].HighLimit, 0 );

                    lblLinearMaxExValue[i].Text = m_JalreRo.FormatData( ta, JalreRo.FORMAT.AARANGE, 
                        m_JalreRo.m_fAAMaxEx[ta], 0 );

                    lblLinearCounts[i].Text = m_JalreRo.m_nAAAvgAD[ta].ToString(); 

                    // Same colour precedence as the temperature channel, applied to the AA flags.
                    JalreRo.TAFLAGS linearFlag = m_JalreRo.m_chAAFlags[ta];
                    if ( ( linearFlag & 
                        (JalreRo.TAFLAGS.TAFLAGS_ALARMHI
                        | JalreRo.TAFLAGS.TAFLAGS_ALARMLO
                        | JalreRo.TAFLAGS.TAFLAGS_EXTREMEHI
                        | JalreRo.TAFLAGS.TAFLAGS_OPENALARM)) != 0 )
                    {
                        lblLinearValue[i].ForeColor = Color.Red;
                    }
                    else if ( (linearFlag & (JalreRo.TAFLAGS.TAFLAGS_WARNHI 
                        | JalreRo.TAFLAGS.TAFLAGS_WARNLO)) != 0)
                    {
                        lblLinearValue[i].ForeColor = Color.Yellow;
                    }
                    else
                    {
                        lblLinearValue[i].ForeColor = Color.White;
                    }


                    // Max Frequency.
                    if (bFreq)
                    {
                        // MaxFreq values 0 to 4 map to 1000, 2000, 5000, 10000 and 20000. Any
                        // other value leaves 0, which is still passed to the FREQ_RANGE format.
                        int bFreqMax = 0;
                        // Hard Coded per DISW580 parts list-> MaxFreq set to  DIP switch on ADXL
                        switch (m_JalreRo.m_EAConfig[ta].MaxFreq)
                        {
                            case 0: bFreqMax = 1000; break;
                            case 1: bFreqMax = 2000; break;
                            case 2: bFreqMax = 5000; break;
                            case 3: bFreqMax = 10000; break;
                            case 4: bFreqMax = 20000; break;
                        }
                        lblMaxFreq[i].Text = String.Format(Globalization.Lang.GetString("FREQ_RANGE"), bFreqMax) ;
                    }
                    else
                    {
                        // Cleared so that text from a previous unit in this slot does not stay on
                        // screen when the slot now shows a unit without a frequency range.
                        lblMaxFreq[i].Text = "" ;
                    }

                    // Adjust display depending on which channels are and aren't enabled.
                    if (!bTemp)
                    {
                        // With temperature hidden, the linear panel moves up to the temperature
                        // panel's position (top 22 instead of 143) to close the gap.
                        panelTALinear[i].Top = rect_panelTATemp[i].Top;
                    }
                    else
                    {
                        panelTALinear[i].Top = rect_panelTALinear[i].Top;
                    }

                    // The panel height follows the buttons. With both channels the buttons stay at
                    // top 258 and end at 300, so the client height becomes 310.
                    if (bTemp && bLinear)
                    {
                        // Both channels -- buttons stay at default, under the linear channel.
                        btnMute[i].Top = rect_btnMute[i].Top;
                        btnReset[i].Top = rect_btnMute[i].Top;
                        Size size1 = panelTA[i].ClientSize;
                        size1.Height = btnMute[i].Bottom + 10;
                        panelTA[i].ClientSize = size1;
                    }
                    else
                    {
                        // Only one channel -- move the buttons up.
                        btnMute[i].Top = rect_panelTALinear[i].Top;
                        btnReset[i].Top = rect_panelTALinear[i].Top;
                        // Buttons moved to the linear panel's top of 143 end at 185 (height 42),
                        // which shrinks the client height to 195. This branch also covers a unit
                        // with neither channel enabled.
                        Size size2 = panelTA[i].ClientSize;
                        size2.Height = btnMute[i].Bottom + 10;
                        panelTA[i].ClientSize = size2;
                    }

                    // Show or hide controls appropriately.
                    panelTA[i].Visible = true;
                    // Every visibility is set on each refresh, so a slot reused for a different
                    // unit never keeps the earlier unit's state.
                    panelTATemp[i].Visible = bTemp;
                    panelTALinear[i].Visible = bLinear;
                    // Counts are hidden for a disabled channel even when the access level allows
                    // them.
                    lblTempCounts[i].Visible = (expectedAccessLevel && bTemp);
                    lblLinearCounts[i].Visible = (expectedAccessLevel && bLinear);
                }
                else
                {
                    // An empty slot hides its unit panel and the counts labels. The counts labels
                    // belong to the page, not to panelTA, so hiding the panel alone would leave
                    // them visible.
                    panelTA[i].Visible = false;
                    lblTempCounts[i].Visible = false;
                    lblLinearCounts[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Update the status page.
        /// </summary>
        private void OnTimer_Update(object sender, EventArgs e)
        {
            // Runs once per second, and only while the tab is active.
            UpdateControls();
        }

        /// <summary>
        /// Handle a click on a mute button.
        /// </summary>
        private void buMute_Click(object sender, System.EventArgs e)
        {
            // The Mute buttons of both panels share this handler, and the sender's Name identifies
            // the slot.
            string button_name = ((Button)sender).Name ;
            if ((button_name == "btnTA1Mute") || (button_name == "btnTA2Mute"))
            {
                // Character 5 of the name is the panel digit: btnTA1Mute gives '1' - '1' = 0 and
                // btnTA2Mute gives 1.
                int call_off = (int) button_name[5] - '1';

                // Page 1 shows attached_ta[2] and [3], so the slot is shifted by 2, mirroring
                // UpdateControls. The lookup uses attached_ta as the latest refresh left it.
                if (m_iPage == 1)
                {
                    call_off += 2 ;
                }

                byte ta = attached_ta[call_off];

                m_JalreRo.m_TACalNum = ta;	// must set the therm alarm calibrate address first 
                // The click only sets a request flag on TBus, with the address already placed in
                // m_TACalNum; nothing here waits for the request to be handled.
                m_TickLoop.TBus.m_bMuteTA = true;
            }
        }

        /// <summary>
        /// Handle a click on a reset button.
        /// </summary>
        private void buReset_Click(object sender, System.EventArgs e)
        {
            // Uses the same slot-to-address mapping as buMute_Click, but sets m_bResetTA instead.
            string button_name = ((Button)sender).Name ;
            if ((button_name == "btnTA1Reset") || (button_name == "btnTA2Reset"))
            {
                int call_off = (int) button_name[5] - '1';

                if (m_iPage == 1)
                {
                    call_off += 2 ;
                }

                byte ta = attached_ta[call_off];

                m_JalreRo.m_TACalNum = ta;	// must set the therm alarm calibrate address first 
                m_TickLoop.TBus.m_bResetTA = true;
            }
        }

        /// <summary>
        /// Page changed.
        /// </summary>
        private void OnClick_Page(object sender, System.EventArgs e)
        {
            int iPage ;
            // Both radio buttons share this handler, which reads the new page from radioPage1
            // after the click has changed the check.
            if (this.radioPage1.Checked)
            {
                iPage = 0 ;
            }
            else
            {
                iPage = 1 ;
            }

            // Clicking the page that is already selected returns early, without a refresh.
            if (iPage == m_iPage)
            {
                // No change.
                return ;
            }

            m_iPage = iPage ;
            UpdateControls();
        }

        /// <summary>
        /// General dispose method.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The timer is stopped before it is disposed, so no further tick runs
                // UpdateControls against controls that are being disposed.
                this.tmr_Update.Enabled = false;
                this.tmr_Update.Dispose();
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Control Designer Generated Code
        private System.Windows.Forms.Label lblTA1 ;
        private System.Windows.Forms.Panel panelTA1 ;
        private System.Windows.Forms.Label lblTA1TempMaxExValue;
        private System.Windows.Forms.Label lblTA1TempMaxEx;
        /// <summary>
        /// Created disabled; only OnSetActive and OnKillActive switch it on and off.
        /// </summary>
        private System.Windows.Forms.Timer tmr_Update;
        private System.Windows.Forms.Label lblTA1MaxFreq ;
        private System.Windows.Forms.Label lblTA1TempCounts;
        private System.Windows.Forms.Label lblTA1LinearCounts;
        private System.Windows.Forms.Button btnTA1Mute ;
        private System.Windows.Forms.Button btnTA1Reset ;
        private System.Windows.Forms.Label lblTA1LinearMax;
        private System.Windows.Forms.Label lblTA1LinearValue ;
        private System.Windows.Forms.Label lblTA1LinearMin;
        private System.Windows.Forms.Label lblTA1LinearName;
        private System.Windows.Forms.Label lblTA1LinearMaxExValue;
        private System.Windows.Forms.Label lblTA1LinearMaxEx;
        private System.Windows.Forms.Panel panelTA1Linear;
        private System.Windows.Forms.Panel panelTA1Temp;
        private System.Windows.Forms.Label lblTA1Temperature;
        private System.Windows.Forms.Label lblTA1TempMin;
        private System.Windows.Forms.Label lblTA1TempValue;
        private System.Windows.Forms.Label lblTA1TempMax;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblTA2LinearCounts;
        private System.Windows.Forms.Label lblTA2TempCounts;
        private System.Windows.Forms.Panel panelTA2;
        private System.Windows.Forms.Panel panelTA2Temp;
        private System.Windows.Forms.Label lblTA2Temperature;
        private System.Windows.Forms.Label lblTA2TempMin;
        private System.Windows.Forms.Label lblTA2TempValue;
        private System.Windows.Forms.Label lblTA2TempMax;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panelTA2Linear;
        private System.Windows.Forms.Label lblTA2LinearName;
        private System.Windows.Forms.Label lblTA2LinearMin;
        private System.Windows.Forms.Label lblTA2LinearValue;
        private System.Windows.Forms.Label lblTA2LinearMax;
        private System.Windows.Forms.Label lblTA2MaxFreq;
        private System.Windows.Forms.Label lblTA2LinearMaxExValue;
        private System.Windows.Forms.Label lblTA2LinearMaxEx;
        private System.Windows.Forms.Label lblTA2TempMaxExValue;
        private System.Windows.Forms.Label lblTA2TempMaxEx;
        private System.Windows.Forms.Button btnTA2Reset;
        private System.Windows.Forms.Button btnTA2Mute;
        private System.Windows.Forms.Label lblTA2;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTA1 = new System.Windows.Forms.Label();
            this.panelTA1 = new System.Windows.Forms.Panel();
            this.panelTA1Temp = new System.Windows.Forms.Panel();
            this.lblTA1Temperature = new System.Windows.Forms.Label();
            this.lblTA1TempMin = new System.Windows.Forms.Label();
            this.lblTA1TempValue = new System.Windows.Forms.Label();
            this.lblTA1TempMax = new System.Windows.Forms.Label();
            this.lblTA1TempMaxEx = new System.Windows.Forms.Label();
            this.lblTA1TempMaxExValue = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panelTA1Linear = new System.Windows.Forms.Panel();
            this.lblTA1LinearName = new System.Windows.Forms.Label();
            this.lblTA1LinearMin = new System.Windows.Forms.Label();
            this.lblTA1LinearMaxExValue = new System.Windows.Forms.Label();
            this.lblTA1LinearValue = new System.Windows.Forms.Label();
            this.lblTA1LinearMaxEx = new System.Windows.Forms.Label();
            this.lblTA1LinearMax = new System.Windows.Forms.Label();
            this.lblTA1MaxFreq = new System.Windows.Forms.Label();
            this.btnTA1Reset = new System.Windows.Forms.Button();
            this.btnTA1Mute = new System.Windows.Forms.Button();
            this.tmr_Update = new System.Windows.Forms.Timer();
            this.lblTA1TempCounts = new System.Windows.Forms.Label();
            this.lblTA1LinearCounts = new System.Windows.Forms.Label();
            this.lblTA2LinearCounts = new System.Windows.Forms.Label();
            this.lblTA2TempCounts = new System.Windows.Forms.Label();
            this.panelTA2 = new System.Windows.Forms.Panel();
            this.panelTA2Temp = new System.Windows.Forms.Panel();
            this.lblTA2Temperature = new System.Windows.Forms.Label();
            this.lblTA2TempMin = new System.Windows.Forms.Label();
            this.lblTA2TempValue = new System.Windows.Forms.Label();
            this.lblTA2TempMax = new System.Windows.Forms.Label();
            this.lblTA2TempMaxExValue = new System.Windows.Forms.Label();
            this.lblTA2TempMaxEx = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.panelTA2Linear = new System.Windows.Forms.Panel();
            this.lblTA2LinearName = new System.Windows.Forms.Label();
            this.lblTA2LinearMin = new System.Windows.Forms.Label();
            this.lblTA2LinearMaxExValue = new System.Windows.Forms.Label();
            this.lblTA2LinearValue = new System.Windows.Forms.Label();
            this.lblTA2LinearMaxEx = new System.Windows.Forms.Label();
            this.lblTA2LinearMax = new System.Windows.Forms.Label();
            this.lblTA2MaxFreq = new System.Windows.Forms.Label();
            this.btnTA2Reset = new System.Windows.Forms.Button();
            this.btnTA2Mute = new System.Windows.Forms.Button();
            this.lblTA2 = new System.Windows.Forms.Label();
            this.panelRadioButtons = new System.Windows.Forms.Panel();
            this.radioPage2 = new System.Windows.Forms.RadioButton();
            this.radioPage1 = new System.Windows.Forms.RadioButton();
            this.panelTA1.SuspendLayout();
            this.panelTA1Temp.SuspendLayout();
            this.panelTA1Linear.SuspendLayout();
            this.panelTA2.SuspendLayout();
            this.panelTA2Temp.SuspendLayout();
            this.panelTA2Linear.SuspendLayout();
            this.panelRadioButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTA1
            // 
            this.lblTA1.BackColor = System.Drawing.Color.SteelBlue;

            this.lblTA1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblTA1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA1.Location = new System.Drawing.Point( 7, 3 );
            this.lblTA1.Name = "lblTA1";
            this.lblTA1.Size = new System.Drawing.Size( 224, 17 );
            this.lblTA1.Text = "Therm Alarm 1";
            // 
            // panelTA1
            // 
            this.panelTA1.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTA1.Controls.Add( this.panelTA1Temp );
            this.panelTA1.Controls.Add( this.panelTA1Linear );
            this.panelTA1.Controls.Add( this.btnTA1Reset );
            this.panelTA1.Controls.Add( this.btnTA1Mute );
            this.panelTA1.Controls.Add( this.lblTA1 );

            this.panelTA1.Location = new System.Drawing.Point( 81, 5 );
            this.panelTA1.Name = "panelTA1";
            this.panelTA1.Size = new System.Drawing.Size( 239, 306 );
            // 
            // panelTA1Temp
            // 
            this.panelTA1Temp.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTA1Temp.Controls.Add( this.lblTA1Temperature );
            this.panelTA1Temp.Controls.Add( this.lblTA1TempMin );
            this.panelTA1Temp.Controls.Add( this.lblTA1TempValue );
            this.panelTA1Temp.Controls.Add( this.lblTA1TempMax );
            this.panelTA1Temp.Controls.Add( this.lblTA1TempMaxEx );
            this.panelTA1Temp.Controls.Add( this.lblTA1TempMaxExValue );
            this.panelTA1Temp.Controls.Add( this.label13 );
            this.panelTA1Temp.Location = new System.Drawing.Point( 7, 22 );
            this.panelTA1Temp.Name = "panelTA1Temp";
            this.panelTA1Temp.Size = new System.Drawing.Size( 225, 110 );
            // 
            // lblTA1Temperature
            // 
            this.lblTA1Temperature.BackColor = System.Drawing.Color.Black;
            this.lblTA1Temperature.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1Temperature.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA1Temperature.Location = new System.Drawing.Point( 1, 1 );
            this.lblTA1Temperature.Name = "lblTA1Temperature";
            this.lblTA1Temperature.Size = new System.Drawing.Size( 116, 18 );
            this.lblTA1Temperature.Text = "Temperature";
            // 
            // lblTA1TempMin
            // 
            this.lblTA1TempMin.BackColor = System.Drawing.Color.Black;
            this.lblTA1TempMin.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1TempMin.ForeColor = System.Drawing.Color.White;
            this.lblTA1TempMin.Location = new System.Drawing.Point( 1, 69 );
            this.lblTA1TempMin.Name = "lblTA1TempMin";
            this.lblTA1TempMin.Size = new System.Drawing.Size( 116, 17 );
            this.lblTA1TempMin.Text = "Min: -200.0.C";
            // 
            // lblTA1TempValue
            // 
            this.lblTA1TempValue.BackColor = System.Drawing.Color.Black;
            this.lblTA1TempValue.Font = new System.Drawing.Font( "Tahoma", 32F, System.Drawing.FontStyle.Regular );
            this.lblTA1TempValue.ForeColor = System.Drawing.Color.White;
            this.lblTA1TempValue.Location = new System.Drawing.Point( 1, 19 );
            this.lblTA1TempValue.Name = "lblTA1TempValue";
            this.lblTA1TempValue.Size = new System.Drawing.Size( 223, 52 );
            this.lblTA1TempValue.Text = "31.0";
            this.lblTA1TempValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // 
            // lblTA1TempMax
            // 
            this.lblTA1TempMax.BackColor = System.Drawing.Color.Black;
            this.lblTA1TempMax.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1TempMax.ForeColor = System.Drawing.Color.White;
            this.lblTA1TempMax.Location = new System.Drawing.Point( 114, 69 );
            this.lblTA1TempMax.Name = "lblTA1TempMax";
            this.lblTA1TempMax.Size = new System.Drawing.Size( 110, 17 );
            this.lblTA1TempMax.Text = "Max: -100.0%";
            this.lblTA1TempMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTA1TempMaxEx
            // 
            this.lblTA1TempMaxEx.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1TempMaxEx.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA1TempMaxEx.Location = new System.Drawing.Point( 33, 90 );
            this.lblTA1TempMaxEx.Name = "lblTA1TempMaxEx";
            this.lblTA1TempMaxEx.Size = new System.Drawing.Size( 98, 20 );
            this.lblTA1TempMaxEx.Text = "Max Excursion:"
                ;
            this.lblTA1TempMaxEx.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTA1TempMaxExValue
            // 
            this.lblTA1TempMaxExValue.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1TempMaxExValue.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA1TempMaxExValue.Location = new System.Drawing.Point( 132, 90 );
            this.lblTA1TempMaxExValue.Name = "lblTA1TempMaxExValue";
            this.lblTA1TempMaxExValue.Size = new System.Drawing.Size( 56, 20 );
            this.lblTA1TempMaxExValue.Text = "212.5";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Black;
            this.label13.Font = new System.Drawing.Font( "Arial", 10F, System.Drawing.FontStyle.Regular );
            this.label13.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label13.Location = new System.Drawing.Point( 114, 1 );
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size( 110, 18 );
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelTA1Linear
            // 
            this.panelTA1Linear.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTA1Linear.Controls.Add( this.lblTA1LinearName );
            this.panelTA1Linear.Controls.Add( this.lblTA1LinearMin );
            this.panelTA1Linear.Controls.Add( this.lblTA1LinearMaxExValue );
            this.panelTA1Linear.Controls.Add( this.lblTA1LinearValue );
            this.panelTA1Linear.Controls.Add( this.lblTA1LinearMaxEx );
            this.panelTA1Linear.Controls.Add( this.lblTA1LinearMax );
            this.panelTA1Linear.Controls.Add( this.lblTA1MaxFreq );
            this.panelTA1Linear.Location = new System.Drawing.Point( 7, 143 );
            this.panelTA1Linear.Name = "panelTA1Linear";
            this.panelTA1Linear.Size = new System.Drawing.Size( 225, 110 );
            // 
            // lblTA1LinearName
            // 
            this.lblTA1LinearName.BackColor = System.Drawing.Color.Black;
            this.lblTA1LinearName.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1LinearName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA1LinearName.Location = new System.Drawing.Point( 1, 1 );
            this.lblTA1LinearName.Name = "lblTA1LinearName";
            this.lblTA1LinearName.Size = new System.Drawing.Size( 113, 18 );
            this.lblTA1LinearName.Text = "Vibration";
            // 
            // lblTA1LinearMin
            // 
            this.lblTA1LinearMin.BackColor = System.Drawing.Color.Black;
            this.lblTA1LinearMin.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1LinearMin.ForeColor = System.Drawing.Color.White;
            this.lblTA1LinearMin.Location = new System.Drawing.Point( 1, 69 );
            this.lblTA1LinearMin.Name = "lblTA1LinearMin";
            this.lblTA1LinearMin.Size = new System.Drawing.Size( 116, 17 );
            this.lblTA1LinearMin.Text = "Min: -200.0.C";
            // 
            // lblTA1LinearMaxExValue
            // 
            this.lblTA1LinearMaxExValue.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1LinearMaxExValue.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA1LinearMaxExValue.Location = new System.Drawing.Point( 132, 90 );
            this.lblTA1LinearMaxExValue.Name = "lblTA1LinearMaxExValue";
            this.lblTA1LinearMaxExValue.Size = new System.Drawing.Size( 56, 20 );
            this.lblTA1LinearMaxExValue.Text = "212.5";
            // 
            // lblTA1LinearValue
            // 
            this.lblTA1LinearValue.BackColor = System.Drawing.Color.Black;
            this.lblTA1LinearValue.Font = new System.Drawing.Font( "Tahoma", 32F, System.Drawing.FontStyle.Regular );
            this.lblTA1LinearValue.ForeColor = System.Drawing.Color.White;
            this.lblTA1LinearValue.Location = new System.Drawing.Point( 1, 19 );
            this.lblTA1LinearValue.Name = "lblTA1LinearValue";
            this.lblTA1LinearValue.Size = new System.Drawing.Size( 223, 52 );
            this.lblTA1LinearValue.Text = "31.0";
            this.lblTA1LinearValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTA1LinearMaxEx
            // 
            this.lblTA1LinearMaxEx.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1LinearMaxEx.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA1LinearMaxEx.Location = new System.Drawing.Point( 6, 89 );
            this.lblTA1LinearMaxEx.Name = "lblTA1LinearMaxEx";
            this.lblTA1LinearMaxEx.Size = new System.Drawing.Size( 125, 20 );
            this.lblTA1LinearMaxEx.Text = "Max Excursion:"
                ;
            this.lblTA1LinearMaxEx.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTA1LinearMax
            // 
            this.lblTA1LinearMax.BackColor = System.Drawing.Color.Black;
            this.lblTA1LinearMax.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1LinearMax.ForeColor = System.Drawing.Color.White;
            this.lblTA1LinearMax.Location = new System.Drawing.Point( 114, 69 );
            this.lblTA1LinearMax.Name = "lblTA1LinearMax";
            this.lblTA1LinearMax.Size = new System.Drawing.Size( 110, 17 );
            this.lblTA1LinearMax.Text = "Max: -100.0%";
            this.lblTA1LinearMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTA1MaxFreq
            // 
            this.lblTA1MaxFreq.BackColor = System.Drawing.Color.Black;
            this.lblTA1MaxFreq.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1MaxFreq.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA1MaxFreq.Location = new System.Drawing.Point( 114, 1 );
            this.lblTA1MaxFreq.Name = "lblTA1MaxFreq";
            this.lblTA1MaxFreq.Size = new System.Drawing.Size( 110, 18 );
            this.lblTA1MaxFreq.Text = "0 to 20000 Hz";
            this.lblTA1MaxFreq.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnTA1Reset
            // 
            this.btnTA1Reset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTA1Reset.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.btnTA1Reset.ForeColor = System.Drawing.Color.FromArgb(((byte) (0)), ((byte) (0)), ((byte) (0)));
            this.btnTA1Reset.Location = new System.Drawing.Point( 127, 258 );
            this.btnTA1Reset.Name = "btnTA1Reset";
            this.btnTA1Reset.Size = new System.Drawing.Size( 99, 42 );
            this.btnTA1Reset.TabIndex = 13;
            this.btnTA1Reset.Text = "Reset";

            this.btnTA1Reset.Click += new System.EventHandler(this.buReset_Click);
            // 
            // btnTA1Mute
            // 
            this.btnTA1Mute.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTA1Mute.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.btnTA1Mute.ForeColor = System.Drawing.Color.FromArgb(((byte) (0)), ((byte) (0)), ((byte) (0)));
            this.btnTA1Mute.Location = new System.Drawing.Point( 13, 258 );
            this.btnTA1Mute.Name = "btnTA1Mute";
            this.btnTA1Mute.Size = new System.Drawing.Size( 99, 42 );
            this.btnTA1Mute.TabIndex = 12;
            this.btnTA1Mute.Text = "Mute";

            this.btnTA1Mute.Click += new System.EventHandler(this.buMute_Click);
            // 
            // tmr_Update
            // 
            this.tmr_Update.Interval = 1000;
            this.tmr_Update.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // lblTA1TempCounts
            // 
            this.lblTA1TempCounts.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1TempCounts.Location = new System.Drawing.Point( 5, 27 );
            this.lblTA1TempCounts.Name = "lblTA1TempCounts";
            this.lblTA1TempCounts.Size = new System.Drawing.Size( 70, 20 );
            this.lblTA1TempCounts.Text = "TA Counts";
            this.lblTA1TempCounts.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTA1LinearCounts
            // 
            this.lblTA1LinearCounts.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA1LinearCounts.Location = new System.Drawing.Point( 5, 148 );
            this.lblTA1LinearCounts.Name = "lblTA1LinearCounts";
            this.lblTA1LinearCounts.Size = new System.Drawing.Size( 70, 20 );
            this.lblTA1LinearCounts.Text = "AA Counts";
            this.lblTA1LinearCounts.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTA2LinearCounts
            // 
            this.lblTA2LinearCounts.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2LinearCounts.Location = new System.Drawing.Point( 338, 148 );
            this.lblTA2LinearCounts.Name = "lblTA2LinearCounts";
            this.lblTA2LinearCounts.Size = new System.Drawing.Size( 70, 20 );
            this.lblTA2LinearCounts.Text = "AA Counts";
            this.lblTA2LinearCounts.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTA2TempCounts
            // 
            this.lblTA2TempCounts.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2TempCounts.Location = new System.Drawing.Point( 338, 27 );
            this.lblTA2TempCounts.Name = "lblTA2TempCounts";
            this.lblTA2TempCounts.Size = new System.Drawing.Size( 70, 20 );
            this.lblTA2TempCounts.Text = "TA Counts";
            this.lblTA2TempCounts.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelTA2
            // 
            this.panelTA2.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTA2.Controls.Add( this.panelTA2Temp );
            this.panelTA2.Controls.Add( this.panelTA2Linear );
            this.panelTA2.Controls.Add( this.btnTA2Reset );
            this.panelTA2.Controls.Add( this.btnTA2Mute );
            this.panelTA2.Controls.Add( this.lblTA2 );
            this.panelTA2.Location = new System.Drawing.Point( 414, 5 );
            this.panelTA2.Name = "panelTA2";
            this.panelTA2.Size = new System.Drawing.Size( 239, 306 );
            // 
            // panelTA2Temp
            // 
            this.panelTA2Temp.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTA2Temp.Controls.Add( this.lblTA2Temperature );
            this.panelTA2Temp.Controls.Add( this.lblTA2TempMin );
            this.panelTA2Temp.Controls.Add( this.lblTA2TempValue );
            this.panelTA2Temp.Controls.Add( this.lblTA2TempMax );
            this.panelTA2Temp.Controls.Add( this.lblTA2TempMaxExValue );
            this.panelTA2Temp.Controls.Add( this.lblTA2TempMaxEx );
            this.panelTA2Temp.Controls.Add( this.label19 );
            this.panelTA2Temp.Location = new System.Drawing.Point( 7, 22 );
            this.panelTA2Temp.Name = "panelTA2Temp";
            this.panelTA2Temp.Size = new System.Drawing.Size( 225, 110 );
            // 
            // lblTA2Temperature
            // 
            this.lblTA2Temperature.BackColor = System.Drawing.Color.Black;
            this.lblTA2Temperature.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2Temperature.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA2Temperature.Location = new System.Drawing.Point( 1, 1 );
            this.lblTA2Temperature.Name = "lblTA2Temperature";
            this.lblTA2Temperature.Size = new System.Drawing.Size( 113, 18 );
            this.lblTA2Temperature.Text = "Temperature";
            // 
            // lblTA2TempMin
            // 
            this.lblTA2TempMin.BackColor = System.Drawing.Color.Black;
            this.lblTA2TempMin.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2TempMin.ForeColor = System.Drawing.Color.White;
            this.lblTA2TempMin.Location = new System.Drawing.Point( 1, 69 );
            this.lblTA2TempMin.Name = "lblTA2TempMin";
            this.lblTA2TempMin.Size = new System.Drawing.Size( 116, 17 );
            this.lblTA2TempMin.Text = "Min: -200.0.C";
            // 
            // lblTA2TempValue
            // 
            this.lblTA2TempValue.BackColor = System.Drawing.Color.Black;
            this.lblTA2TempValue.Font = new System.Drawing.Font( "Tahoma", 32F, System.Drawing.FontStyle.Regular );
            this.lblTA2TempValue.ForeColor = System.Drawing.Color.White;
            this.lblTA2TempValue.Location = new System.Drawing.Point( 1, 19 );
            this.lblTA2TempValue.Name = "lblTA2TempValue";
            this.lblTA2TempValue.Size = new System.Drawing.Size( 223, 52 );
            this.lblTA2TempValue.Text = "31.0";
            this.lblTA2TempValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTA2TempMax
            // 
            this.lblTA2TempMax.BackColor = System.Drawing.Color.Black;
            this.lblTA2TempMax.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2TempMax.ForeColor = System.Drawing.Color.White;
            this.lblTA2TempMax.Location = new System.Drawing.Point( 114, 69 );
            this.lblTA2TempMax.Name = "lblTA2TempMax";
            this.lblTA2TempMax.Size = new System.Drawing.Size( 110, 17 );
            this.lblTA2TempMax.Text = "Max: -100.0%";
            this.lblTA2TempMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTA2TempMaxExValue
            // 
            this.lblTA2TempMaxExValue.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2TempMaxExValue.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA2TempMaxExValue.Location = new System.Drawing.Point( 132, 90 );
            this.lblTA2TempMaxExValue.Name = "lblTA2TempMaxExValue";
            this.lblTA2TempMaxExValue.Size = new System.Drawing.Size( 56, 20 );
            this.lblTA2TempMaxExValue.Text = "212.5";
            // 
            // lblTA2TempMaxEx
            // 
            this.lblTA2TempMaxEx.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2TempMaxEx.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA2TempMaxEx.Location = new System.Drawing.Point( 33, 90 );
            this.lblTA2TempMaxEx.Name = "lblTA2TempMaxEx";
            this.lblTA2TempMaxEx.Size = new System.Drawing.Size( 98, 20 );
            this.lblTA2TempMaxEx.Text = "Max Excursion:"
                ;
            this.lblTA2TempMaxEx.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Black;
            this.label19.Font = new System.Drawing.Font( "Arial", 10F, System.Drawing.FontStyle.Regular );
            this.label19.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label19.Location = new System.Drawing.Point( 114, 1 );
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size( 110, 18 );
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelTA2Linear
            // 
            this.panelTA2Linear.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTA2Linear.Controls.Add( this.lblTA2LinearName );
            this.panelTA2Linear.Controls.Add( this.lblTA2LinearMin );
            this.panelTA2Linear.Controls.Add( this.lblTA2LinearMaxExValue );
            this.panelTA2Linear.Controls.Add( this.lblTA2LinearValue );
            this.panelTA2Linear.Controls.Add( this.lblTA2LinearMaxEx );
            this.panelTA2Linear.Controls.Add( this.lblTA2LinearMax );
            this.panelTA2Linear.Controls.Add( this.lblTA2MaxFreq );
            this.panelTA2Linear.Location = new System.Drawing.Point( 7, 143 );
            this.panelTA2Linear.Name = "panelTA2Linear";
            this.panelTA2Linear.Size = new System.Drawing.Size( 225, 110 );
            // 
            // lblTA2LinearName
            // 
            this.lblTA2LinearName.BackColor = System.Drawing.Color.Black;
            this.lblTA2LinearName.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2LinearName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA2LinearName.Location = new System.Drawing.Point( 1, 1 );
            this.lblTA2LinearName.Name = "lblTA2LinearName";
            this.lblTA2LinearName.Size = new System.Drawing.Size( 113, 18 );
            this.lblTA2LinearName.Text = "Vibration";
            // 
            // lblTA2LinearMin
            // 
            this.lblTA2LinearMin.BackColor = System.Drawing.Color.Black;
            this.lblTA2LinearMin.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2LinearMin.ForeColor = System.Drawing.Color.White;
            this.lblTA2LinearMin.Location = new System.Drawing.Point( 1, 69 );
            this.lblTA2LinearMin.Name = "lblTA2LinearMin";
            this.lblTA2LinearMin.Size = new System.Drawing.Size( 116, 17 );
            this.lblTA2LinearMin.Text = "Min: -200.0.C";
            // 
            // lblTA2LinearMaxExValue
            // 
            this.lblTA2LinearMaxExValue.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2LinearMaxExValue.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA2LinearMaxExValue.Location = new System.Drawing.Point( 132, 90 );
            this.lblTA2LinearMaxExValue.Name = "lblTA2LinearMaxExValue";
            this.lblTA2LinearMaxExValue.Size = new System.Drawing.Size( 56, 20 );
            this.lblTA2LinearMaxExValue.Text = "212.5";
            // 
            // lblTA2LinearValue
            // 
            this.lblTA2LinearValue.BackColor = System.Drawing.Color.Black;
            this.lblTA2LinearValue.Font = new System.Drawing.Font( "Tahoma", 32F, System.Drawing.FontStyle.Regular );
            this.lblTA2LinearValue.ForeColor = System.Drawing.Color.White;
            this.lblTA2LinearValue.Location = new System.Drawing.Point( 1, 19 );
            this.lblTA2LinearValue.Name = "lblTA2LinearValue";
            this.lblTA2LinearValue.Size = new System.Drawing.Size( 223, 52 );
            this.lblTA2LinearValue.Text = "31.0";
            this.lblTA2LinearValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTA2LinearMaxEx
            // 
            this.lblTA2LinearMaxEx.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2LinearMaxEx.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA2LinearMaxEx.Location = new System.Drawing.Point( 6, 89 );
            this.lblTA2LinearMaxEx.Name = "lblTA2LinearMaxEx";
            this.lblTA2LinearMaxEx.Size = new System.Drawing.Size( 125, 20 );
            this.lblTA2LinearMaxEx.Text = "Max Excursion:"
                ;
            this.lblTA2LinearMaxEx.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTA2LinearMax
            // 
            this.lblTA2LinearMax.BackColor = System.Drawing.Color.Black;
            this.lblTA2LinearMax.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2LinearMax.ForeColor = System.Drawing.Color.White;
            this.lblTA2LinearMax.Location = new System.Drawing.Point( 114, 69 );
            this.lblTA2LinearMax.Name = "lblTA2LinearMax";
            this.lblTA2LinearMax.Size = new System.Drawing.Size( 110, 17 );
            this.lblTA2LinearMax.Text = "Max: -100.0%";
            this.lblTA2LinearMax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTA2MaxFreq
            // 
            this.lblTA2MaxFreq.BackColor = System.Drawing.Color.Black;
            this.lblTA2MaxFreq.Font = new System.Drawing.Font( "Arial", 11F, System.Drawing.FontStyle.Regular );
            this.lblTA2MaxFreq.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA2MaxFreq.Location = new System.Drawing.Point( 114, 1 );
            this.lblTA2MaxFreq.Name = "lblTA2MaxFreq";
            this.lblTA2MaxFreq.Size = new System.Drawing.Size( 110, 18 );
            this.lblTA2MaxFreq.Text = "Max Hz: 20000";
            this.lblTA2MaxFreq.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnTA2Reset
            // 
            this.btnTA2Reset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTA2Reset.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.btnTA2Reset.ForeColor = System.Drawing.Color.FromArgb(((byte) (0)), ((byte) (0)), ((byte) (0)));
            this.btnTA2Reset.Location = new System.Drawing.Point( 127, 258 );
            this.btnTA2Reset.Name = "btnTA2Reset";
            this.btnTA2Reset.Size = new System.Drawing.Size( 99, 42 );
            this.btnTA2Reset.TabIndex = 13;
            this.btnTA2Reset.Text = "Reset";

            this.btnTA2Reset.Click += new System.EventHandler(this.buReset_Click);
            // 
            // btnTA2Mute
            // 
            this.btnTA2Mute.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTA2Mute.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );
            this.btnTA2Mute.ForeColor = System.Drawing.Color.FromArgb(((byte) (0)), ((byte) (0)), ((byte) (0)));
            this.btnTA2Mute.Location = new System.Drawing.Point( 13, 258 );
            this.btnTA2Mute.Name = "btnTA2Mute";
            this.btnTA2Mute.Size = new System.Drawing.Size( 99, 42 );
            this.btnTA2Mute.TabIndex = 12;
            this.btnTA2Mute.Text = "Mute";

            this.btnTA2Mute.Click += new System.EventHandler(this.buMute_Click);
            // 
            // lblTA2
            // 
            this.lblTA2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTA2.Font = new System.Drawing.Font( "Arial", 10F, System.Drawing.FontStyle.Bold );
            this.lblTA2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTA2.Location = new System.Drawing.Point( 7, 3 );
            this.lblTA2.Name = "lblTA2";
            this.lblTA2.Size = new System.Drawing.Size( 224, 17 );
            this.lblTA2.Text = "Channel 1";
            // 
            // panelRadioButtons
            // 
            this.panelRadioButtons.Controls.Add( this.radioPage2 );
            this.panelRadioButtons.Controls.Add( this.radioPage1 );

            this.panelRadioButtons.Location = new System.Drawing.Point( 287, 317 );
            this.panelRadioButtons.Name = "panelRadioButtons";
            this.panelRadioButtons.Size = new System.Drawing.Size( 189, 22 );
            // 
            // radioPage2
            // 
            this.radioPage2.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );

            this.radioPage2.Location = new System.Drawing.Point( 100, -4 );
            this.radioPage2.Name = "radioPage2";
            this.radioPage2.Size = new System.Drawing.Size( 87, 30 );
            this.radioPage2.TabIndex = 1;
            this.radioPage2.TabStop = false;
            this.radioPage2.Text = "Page 2";
            this.radioPage2.Click += new System.EventHandler(this.OnClick_Page);
            // 
            // radioPage1
            // 
            this.radioPage1.Checked = true;
            this.radioPage1.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular );

            this.radioPage1.Location = new System.Drawing.Point( 1, -4 );
            this.radioPage1.Name = "radioPage1";
            this.radioPage1.Size = new System.Drawing.Size( 87, 30 );
            this.radioPage1.TabIndex = 0;
            this.radioPage1.Text = "Page 1";
            this.radioPage1.Click += new System.EventHandler(this.OnClick_Page);
            // 
            // ThermAlarmStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add( this.panelRadioButtons );
            this.Controls.Add( this.lblTA2LinearCounts );
            this.Controls.Add( this.lblTA2TempCounts );
            this.Controls.Add( this.panelTA2 );
            this.Controls.Add( this.lblTA1LinearCounts );
            this.Controls.Add( this.lblTA1TempCounts );
            this.Controls.Add( this.panelTA1 );
            this.Name = "ThermAlarmStatus";
            this.Size = new System.Drawing.Size( 705, 340 );
            this.panelTA1.ResumeLayout( false );
            this.panelTA1Temp.ResumeLayout( false );
            this.panelTA1Linear.ResumeLayout( false );
            this.panelTA2.ResumeLayout( false );
            this.panelTA2Temp.ResumeLayout( false );
            this.panelTA2Linear.ResumeLayout( false );
            this.panelRadioButtons.ResumeLayout( false );
            this.ResumeLayout( false );
        }
        #endregion
        // 0 = shows first two, 1 = shows last two.
        private int m_iPage = 0 ;
        /// <summary>
        /// Shown only when more than two units are attached; OnSetActive copies the page's
        /// BackColor to it on each activation.
        /// </summary>
        private System.Windows.Forms.Panel panelRadioButtons;
        private System.Windows.Forms.RadioButton radioPage2;
        private System.Windows.Forms.RadioButton radioPage1;

        /// <summary>
        /// The source of the attached flags and unit versions, and the target of the mute and reset
        /// request flags, all reached through TBus.
        /// </summary>
        private TickLoop m_TickLoop ;
    }
}

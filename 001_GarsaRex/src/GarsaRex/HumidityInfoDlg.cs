/*
 * Shows the humidity readings of one selected humidity channel in a small topmost window and
 * refreshes them once a second from a shared config object while the window is visible. Show
 * rebuilds the channel list from the analog-input configuration, lays the rows out, fills the
 * values and then starts the timer; Hide stops the timer. UpdateControls always positions controls
 * from the design-time bounds captured once in the constructor, so it can run on every Show
 * without shifting rows further each time. Which rows appear depends on the chamber model, the
 * access level and how many humidity channels were found.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using GarsaRex.Globalization;


namespace GarsaRex
{
	/// <summary>
	/// Information dialog with a channel selector and six read-only rows: each row has a label, a
	/// value box and a units label.
	/// </summary>
	public class HumidityInfoDlg : CenteredForm
	{
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblHumRatSP;
        private System.Windows.Forms.TextBox textHumRatSP;
        private System.Windows.Forms.Label lblHumRatSPUnits;
        private System.Windows.Forms.Label lblHumRatPVUnits;
        private System.Windows.Forms.TextBox textHumRatPV;
        private System.Windows.Forms.Label lblHumRatPV;
        private System.Windows.Forms.Label lblToleranceUnits;
        private System.Windows.Forms.TextBox textTolerance;
        private System.Windows.Forms.Label lblTolerance;
        private System.Windows.Forms.Label lblVaporPressUnits;
        private System.Windows.Forms.TextBox textVaporPress;
        private System.Windows.Forms.Label lblVaporPress;
        private System.Windows.Forms.Label lblSatPressUnits;
        private System.Windows.Forms.TextBox textSatPress;
        private System.Windows.Forms.Label lblSatPress;
        private System.Windows.Forms.Label lblDewPointUnits;
        private System.Windows.Forms.TextBox textDewPoint;
        private System.Windows.Forms.Label lblDewPoint;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblHumChannel;
        private System.Windows.Forms.ComboBox comboChannel;
        private System.Windows.Forms.Timer tmrUpdate;

        /// <summary>
        /// Number of humidity channels found by the last Show; UpdateControls uses it to show or
        /// hide the channel selector and to compute the vertical offset.
        /// </summary>
        int m_iNumHumChans;
        /// <summary>
        /// Config object read on every refresh, so displayed values follow whatever it currently
        /// holds.
        /// </summary>
        private JalreRo.Config m_JalreRo;

        /// <summary>
        /// Disposes the designer container when called from Dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing ) {

            if( disposing && components != null ){
                  components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {

            this.lblHumRatSP = new System.Windows.Forms.Label();
            this.textHumRatSP = new System.Windows.Forms.TextBox();
            this.lblHumRatSPUnits = new System.Windows.Forms.Label();
            this.lblHumRatPVUnits = new System.Windows.Forms.Label();
            this.textHumRatPV = new System.Windows.Forms.TextBox();
            this.lblHumRatPV = new System.Windows.Forms.Label();
            this.lblToleranceUnits = new System.Windows.Forms.Label();
            this.textTolerance = new System.Windows.Forms.TextBox();
            this.lblTolerance = new System.Windows.Forms.Label();
            this.lblVaporPressUnits = new System.Windows.Forms.Label();
            this.textVaporPress = new System.Windows.Forms.TextBox();
            this.lblVaporPress = new System.Windows.Forms.Label();
            this.lblSatPressUnits = new System.Windows.Forms.Label();
            this.textSatPress = new System.Windows.Forms.TextBox();
            this.lblSatPress = new System.Windows.Forms.Label();
            this.lblDewPointUnits = new System.Windows.Forms.Label();
            this.textDewPoint = new System.Windows.Forms.TextBox();
            this.lblDewPoint = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblHumChannel = new System.Windows.Forms.Label();
            this.comboChannel = new System.Windows.Forms.ComboBox();
            this.tmrUpdate = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // lblHumRatSP
            // 
            this.lblHumRatSP.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHumRatSP.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHumRatSP.Location = new System.Drawing.Point(3, 42);
            this.lblHumRatSP.Name = "lblHumRatSP";
            this.lblHumRatSP.Size = new System.Drawing.Size(169, 20);
            this.lblHumRatSP.Text = "Humidity Ratio Setpoint:";
            this.lblHumRatSP.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHumRatSP
            // 
            this.textHumRatSP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHumRatSP.Location = new System.Drawing.Point(175, 41);
            this.textHumRatSP.Name = "textHumRatSP";
            this.textHumRatSP.ReadOnly = true;
            this.textHumRatSP.Size = new System.Drawing.Size(61, 26);
            this.textHumRatSP.TabIndex = 1;
            this.textHumRatSP.TabStop = false;
            // 
            // lblHumRatSPUnits
            // 
            this.lblHumRatSPUnits.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHumRatSPUnits.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHumRatSPUnits.Location = new System.Drawing.Point(243, 42);
            this.lblHumRatSPUnits.Name = "lblHumRatSPUnits";
            this.lblHumRatSPUnits.Size = new System.Drawing.Size(56, 20);
            this.lblHumRatSPUnits.Text = "gr./lb";
            // 
            // lblHumRatPVUnits
            // 
            this.lblHumRatPVUnits.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHumRatPVUnits.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHumRatPVUnits.Location = new System.Drawing.Point(243, 71);
            this.lblHumRatPVUnits.Name = "lblHumRatPVUnits";
            this.lblHumRatPVUnits.Size = new System.Drawing.Size(56, 20);
            this.lblHumRatPVUnits.Text = "gr./lb";
            // 
            // textHumRatPV
            // 
            this.textHumRatPV.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textHumRatPV.Location = new System.Drawing.Point(175, 70);
            this.textHumRatPV.Name = "textHumRatPV";
            this.textHumRatPV.ReadOnly = true;
            this.textHumRatPV.Size = new System.Drawing.Size(61, 26);
            this.textHumRatPV.TabIndex = 5;
            this.textHumRatPV.TabStop = false;
            // 
            // lblHumRatPV
            // 
            this.lblHumRatPV.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHumRatPV.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHumRatPV.Location = new System.Drawing.Point(3, 71);
            this.lblHumRatPV.Name = "lblHumRatPV";
            this.lblHumRatPV.Size = new System.Drawing.Size(169, 20);
            this.lblHumRatPV.Text = "Humidity Ratio:";
            this.lblHumRatPV.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblToleranceUnits
            // 
            this.lblToleranceUnits.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblToleranceUnits.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblToleranceUnits.Location = new System.Drawing.Point(243, 100);
            this.lblToleranceUnits.Name = "lblToleranceUnits";
            this.lblToleranceUnits.Size = new System.Drawing.Size(56, 20);
            this.lblToleranceUnits.Text = "gr./lb";
            // 
            // textTolerance
            // 
            this.textTolerance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textTolerance.Location = new System.Drawing.Point(175, 99);
            this.textTolerance.Name = "textTolerance";
            this.textTolerance.ReadOnly = true;
            this.textTolerance.Size = new System.Drawing.Size(61, 26);
            this.textTolerance.TabIndex = 10;
            this.textTolerance.TabStop = false;
            // 
            // lblTolerance
            // 
            this.lblTolerance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblTolerance.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTolerance.Location = new System.Drawing.Point(3, 100);
            this.lblTolerance.Name = "lblTolerance";
            this.lblTolerance.Size = new System.Drawing.Size(166, 20);
            this.lblTolerance.Text = "Humidity Tolerance:";
            this.lblTolerance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblVaporPressUnits
            // 
            this.lblVaporPressUnits.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblVaporPressUnits.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblVaporPressUnits.Location = new System.Drawing.Point(243, 129);
            this.lblVaporPressUnits.Name = "lblVaporPressUnits";
            this.lblVaporPressUnits.Size = new System.Drawing.Size(56, 20);
            this.lblVaporPressUnits.Text = "psi";
            // 
            // textVaporPress
            // 
            this.textVaporPress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textVaporPress.Location = new System.Drawing.Point(175, 128);
            this.textVaporPress.Name = "textVaporPress";
            this.textVaporPress.ReadOnly = true;
            this.textVaporPress.Size = new System.Drawing.Size(61, 26);
            this.textVaporPress.TabIndex = 15;
            this.textVaporPress.TabStop = false;
            // 
            // lblVaporPress
            // 
            this.lblVaporPress.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblVaporPress.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblVaporPress.Location = new System.Drawing.Point(3, 129);
            this.lblVaporPress.Name = "lblVaporPress";
            this.lblVaporPress.Size = new System.Drawing.Size(169, 20);
            this.lblVaporPress.Text = "Vapor Pressure:";
            this.lblVaporPress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSatPressUnits
            // 
            this.lblSatPressUnits.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblSatPressUnits.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblSatPressUnits.Location = new System.Drawing.Point(243, 158);
            this.lblSatPressUnits.Name = "lblSatPressUnits";
            this.lblSatPressUnits.Size = new System.Drawing.Size(56, 20);
            this.lblSatPressUnits.Text = "psi";
            // 
            // textSatPress
            // 
            this.textSatPress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textSatPress.Location = new System.Drawing.Point(175, 157);
            this.textSatPress.Name = "textSatPress";
            this.textSatPress.ReadOnly = true;
            this.textSatPress.Size = new System.Drawing.Size(61, 26);
            this.textSatPress.TabIndex = 20;
            this.textSatPress.TabStop = false;
            // 
            // lblSatPress
            // 
            this.lblSatPress.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblSatPress.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblSatPress.Location = new System.Drawing.Point(3, 158);
            this.lblSatPress.Name = "lblSatPress";
            this.lblSatPress.Size = new System.Drawing.Size(169, 20);
            this.lblSatPress.Text = "Saturation Pressure:";
            this.lblSatPress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDewPointUnits
            // 
            this.lblDewPointUnits.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblDewPointUnits.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDewPointUnits.Location = new System.Drawing.Point(243, 187);
            this.lblDewPointUnits.Name = "lblDewPointUnits";
            this.lblDewPointUnits.Size = new System.Drawing.Size(56, 20);
            this.lblDewPointUnits.Text = "°C";
            // 
            // textDewPoint
            // 
            this.textDewPoint.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textDewPoint.Location = new System.Drawing.Point(175, 186);
            this.textDewPoint.Name = "textDewPoint";
            this.textDewPoint.ReadOnly = true;
            this.textDewPoint.Size = new System.Drawing.Size(61, 26);
            this.textDewPoint.TabIndex = 25;
            this.textDewPoint.TabStop = false;
            // 
            // lblDewPoint
            // 
            this.lblDewPoint.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblDewPoint.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDewPoint.Location = new System.Drawing.Point(3, 187);
            this.lblDewPoint.Name = "lblDewPoint";
            this.lblDewPoint.Size = new System.Drawing.Size(169, 20);
            this.lblDewPoint.Text = "Dew Point:";
            this.lblDewPoint.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnClose.Location = new System.Drawing.Point(108, 222);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 35);
            this.btnClose.TabIndex = 28;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.OnClick_Close);
            // 
            // lblHumChannel
            // 
            this.lblHumChannel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.lblHumChannel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHumChannel.Location = new System.Drawing.Point(28, 12);
            this.lblHumChannel.Name = "lblHumChannel";
            this.lblHumChannel.Size = new System.Drawing.Size(76, 20);
            this.lblHumChannel.Text = "Channel:";
            this.lblHumChannel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboChannel
            // 
            this.comboChannel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.comboChannel.Location = new System.Drawing.Point(110, 8);
            this.comboChannel.Name = "comboChannel";
            this.comboChannel.Size = new System.Drawing.Size(137, 26);
            this.comboChannel.TabIndex = 31;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // HumidityInfoDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(302, 260);
            this.ControlBox = false;
            this.Controls.Add(this.comboChannel);
            this.Controls.Add(this.lblHumChannel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblDewPointUnits);
            this.Controls.Add(this.textDewPoint);
            this.Controls.Add(this.lblDewPoint);
            this.Controls.Add(this.lblSatPressUnits);
            this.Controls.Add(this.textSatPress);
            this.Controls.Add(this.lblSatPress);
            this.Controls.Add(this.lblVaporPressUnits);
            this.Controls.Add(this.textVaporPress);
            this.Controls.Add(this.lblVaporPress);
            this.Controls.Add(this.lblToleranceUnits);
            this.Controls.Add(this.textTolerance);
            this.Controls.Add(this.lblTolerance);
            this.Controls.Add(this.lblHumRatPVUnits);
            this.Controls.Add(this.textHumRatPV);
            this.Controls.Add(this.lblHumRatPV);
            this.Controls.Add(this.lblHumRatSPUnits);
            this.Controls.Add(this.textHumRatSP);
            this.Controls.Add(this.lblHumRatSP);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HumidityInfoDlg";
            this.Text = "Humidity Info";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Starts true, so the title keeps its designer text until a refresh sees the water flag
        /// false; after that the title is rewritten only when the flag changes.
        /// </summary>
        private bool m_bWaterOK = true;
        /// <summary>
        /// Design-time bounds of the six rows, indexed 0 setpoint, 1 humidity ratio, 2 tolerance, 3
        /// vapor pressure, 4 saturation pressure, 5 dew point; reduced layouts reuse slots 0 to 3
        /// for other rows.
        /// </summary>
        private Rectangle[] lblRects = new Rectangle[6];
        private Rectangle[] textRects = new Rectangle[6];
        private Rectangle[] unitRects = new Rectangle[6];
        private Rectangle closeRect;
        private Rectangle comboRect;
        private Rectangle comboLabelRect;

        /// <summary>
        /// InitControlRects must run after InitializeComponent so that it records the designer
        /// positions, and before any UpdateControls call moves the controls.
        /// </summary>
        public HumidityInfoDlg(JalreRo.Config ram){

            InitializeComponent();

            m_JalreRo = ram;
            // Selection-only style, so SelectedItem can only be one of the ComboData items added
            // in Show.
            comboChannel.DropDownStyle = ComboBoxStyle.DropDownList;

            InitControlRects();
        }

		private void InitControlRects(){

            lblRects[0] = lblHumRatSP.Bounds;
            lblRects[1] = lblHumRatPV.Bounds;
            lblRects[2] = lblTolerance.Bounds;
            lblRects[3] = lblVaporPress.Bounds;
            lblRects[4] = lblSatPress.Bounds;
            lblRects[5] = lblDewPoint.Bounds;

            textRects[0] = textHumRatSP.Bounds;
            textRects[1] = textHumRatPV.Bounds;
            textRects[2] = textTolerance.Bounds;
            textRects[3] = textVaporPress.Bounds;
            textRects[4] = textSatPress.Bounds;
            textRects[5] = textDewPoint.Bounds;

            unitRects[0] = lblHumRatSPUnits.Bounds;
            unitRects[1] = lblHumRatPVUnits.Bounds;
            unitRects[2] = lblToleranceUnits.Bounds;
            unitRects[3] = lblVaporPressUnits.Bounds;
            unitRects[4] = lblSatPressUnits.Bounds;
            unitRects[5] = lblDewPointUnits.Bounds;

            closeRect = btnClose.Bounds;
            comboRect = comboChannel.Bounds;
            comboLabelRect = lblHumChannel.Bounds;
        }

        /// <summary>
        /// Returns without touching the boxes when nothing is selected, which happens when Show
        /// found no humidity channel. The selected item's Data is the analog-input index and is
        /// used directly as the index into the config's per-channel arrays.
        /// </summary>
        private void UpdateStatus()
        {
            if (comboChannel.SelectedItem == null)
                return;
            byte chan = (byte)((ComboData)comboChannel.SelectedItem).Data;

            // Each value is formatted by Lang.FloatToString with 3 as its second argument.
            textDewPoint.Text = GarsaRex.Globalization.Lang.FloatToString(m_JalreRo.CelToFar(m_JalreRo.m_fHumDewPoint[chan], 0), 3);
            textHumRatSP.Text = GarsaRex.Globalization.Lang.FloatToString(m_JalreRo.GetHumRatSP(chan), 3);
            textHumRatPV.Text = GarsaRex.Globalization.Lang.FloatToString(m_JalreRo.GetHumRatPV(chan), 3);
            textTolerance.Text = GarsaRex.Globalization.Lang.FloatToString(m_JalreRo.m_fHumRatTolerance[chan], 3);
            textVaporPress.Text = GarsaRex.Globalization.Lang.FloatToString(m_JalreRo.m_fHumVaporPress[chan], 3);
            textSatPress.Text = GarsaRex.Globalization.Lang.FloatToString(m_JalreRo.m_fHumSatPress[chan], 3);

            // Set header with water status
            bool haveWater = m_JalreRo.m_WaterOK;
            // The title is written only when the water flag differs from the cached value, so a
            // steady state causes no repeated localized string lookups.
            if (haveWater != this.m_bWaterOK)
            {
                if (haveWater == false)
                {
                    this.Text = GarsaRex.Globalization.Lang.GetString("LOW_WATER");
                }
                else
                {
                    this.Text = GarsaRex.Globalization.Lang.GetString("HUM_INFO");
                }
                this.m_bWaterOK = haveWater;
            }
        }

        /// <summary>
        /// Fires every 1000 ms while the timer is enabled; the Visible check skips refreshing when
        /// the form is not shown.
        /// </summary>
        private void OnTimer_Update(object sender, EventArgs e)
        {
            if(this.Visible == true)
                UpdateStatus();
        }

        /// <summary>
        /// Repositions all rows from the saved design-time rectangles, optionally hides the
        /// setpoint and tolerance rows, then moves Close and resizes the client area to fit.
        /// </summary>
        private void UpdateControls()
        {
            this.SuspendLayout();

            comboChannel.Visible = (m_iNumHumChans > 1);
            lblHumChannel.Visible = (m_iNumHumChans > 1);

            int offset;
            // With zero or one channel the selector is hidden and every row moves up by the gap
            // between the selector's top and the first row's top: 8 − 41 = −33 with the designer
            // values.
            if (m_iNumHumChans > 1)
            {
                offset = 0;
            }
            else
            {
                offset = comboChannel.Bounds.Top - textRects[0].Top;
            }

            // For models other than CDS5 below access level 8, the setpoint and tolerance rows are
            // hidden and the four remaining rows move up into slots 0 to 3.
            if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5 && (byte)m_JalreRo.m_AccessLevel < 8)
            {   // hide setpoint and tolerance

                Rectangle tr;
                Rectangle lr;
                Rectangle lur;
                Size s;

                lblHumRatSP.Hide();
                lblHumRatSPUnits.Hide();
                textHumRatSP.Hide();

                lblTolerance.Hide();
                lblToleranceUnits.Hide();
                textTolerance.Hide();

                // text boxes#
                tr = textRects[0];
                tr.Offset(0, offset);
                textHumRatPV.Bounds = tr;
                

                tr = textRects[1];
                tr.Offset(0, offset);
                textVaporPress.Bounds = tr;
                

                tr = textRects[2];
                tr.Offset(0, offset);
                textSatPress.Bounds = tr;
                
                tr = textRects[3];
                tr.Offset(0, offset);
                textDewPoint.Bounds = tr;
                

                // label
                lr = lblRects[0];
                lr.Offset(0, offset);
                lblHumRatPV.Bounds = lr;
                

                lr = lblRects[1];
                lr.Offset(0, offset);
                lblVaporPress.Bounds = lr;
                

                lr = lblRects[2];
                lr.Offset(0, offset);
                lblSatPress.Bounds = lr;
                

                lr = lblRects[3];
                lr.Offset(0, offset);
                lblDewPoint.Bounds = lr;
                


                // units label
                lur = unitRects[0];
                lur.Offset(0, offset);
                lblHumRatPVUnits.Bounds = lur;
                

                lur = unitRects[1];
                lur.Offset(0, offset);
                lblVaporPressUnits.Bounds = lur;
                

                lur = unitRects[2];
                lur.Offset(0, offset);
                lblSatPressUnits.Bounds = lur;
                

                lur = unitRects[3];
                lur.Offset(0, offset);
                lblDewPointUnits.Bounds = lur;
                

                // The hidden rows free two row heights: (128+26) − (186+26) = −58, so Close moves
                // up by 58 plus the offset. With offset −33, Close's top becomes 222 − 91 = 131
                // and the client height becomes 131 + 35 + 10 = 176.
                int displacement = textRects[3].Bottom - textRects[5].Bottom;

                // Close
                tr = closeRect;
                tr.Offset(0, displacement+offset);
                btnClose.Top = tr.Top;
                

                s = this.ClientSize;
                s.Height = btnClose.Bottom + 10;
                this.ClientSize = s;
            }
            else if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5 && (byte)m_JalreRo.m_CDS5AccessLevel < 4)
            {
                Rectangle tr;
                Rectangle lr;
                Rectangle lur;
                Size s;

                lblHumRatSP.Hide();
                lblHumRatSPUnits.Hide();
                textHumRatSP.Hide();

                lblTolerance.Hide();
                lblToleranceUnits.Hide();
                textTolerance.Hide();

                // text boxes#
                tr = textRects[0];
                tr.Offset(0, offset);
                textHumRatPV.Bounds = tr;


                tr = textRects[1];
                tr.Offset(0, offset);
                textVaporPress.Bounds = tr;


                tr = textRects[2];
                tr.Offset(0, offset);
                textSatPress.Bounds = tr;

                tr = textRects[3];
                tr.Offset(0, offset);
                textDewPoint.Bounds = tr;


                // label
                lr = lblRects[0];
                lr.Offset(0, offset);
                lblHumRatPV.Bounds = lr;


                lr = lblRects[1];
                lr.Offset(0, offset);
                lblVaporPress.Bounds = lr;


                lr = lblRects[2];
                lr.Offset(0, offset);
                lblSatPress.Bounds = lr;


                lr = lblRects[3];
                lr.Offset(0, offset);
                lblDewPoint.Bounds = lr;



                // units label
                lur = unitRects[0];
                lur.Offset(0, offset);
                lblHumRatPVUnits.Bounds = lur;


                lur = unitRects[1];
                lur.Offset(0, offset);
                lblVaporPressUnits.Bounds = lur;


                lur = unitRects[2];
                lur.Offset(0, offset);
                lblSatPressUnits.Bounds = lur;


                lur = unitRects[3];
                lur.Offset(0, offset);
                lblDewPointUnits.Bounds = lur;


                int displacement = textRects[3].Bottom - textRects[5].Bottom;

                // Close
                tr = closeRect;
                tr.Offset(0, displacement + offset);
                btnClose.Top = tr.Top;


                s = this.ClientSize;
                s.Height = btnClose.Bottom + 10;
                this.ClientSize = s;
            }
            else
            {   // show everything
                lblHumRatSP.Show();
                lblHumRatSPUnits.Show();
                textHumRatSP.Show();

                lblTolerance.Show();
                lblToleranceUnits.Show();
                textTolerance.Show();

                Rectangle tr;
                Rectangle lr;
                Rectangle lur;
                Size s;

                // text boxes#
                tr = textRects[0];
                tr.Offset(0, offset);
                textHumRatSP.Bounds = tr;

                tr = textRects[1];
                tr.Offset(0, offset);
                textHumRatPV.Bounds = tr;

                tr = textRects[2];
                tr.Offset(0, offset);
                textTolerance.Bounds = tr;

                tr = textRects[3];
                tr.Offset(0, offset);
                textVaporPress.Bounds = tr;

                tr = textRects[4];
                tr.Offset(0, offset);
                textSatPress.Bounds = tr;

                tr = textRects[5];
                tr.Offset(0, offset);
                textDewPoint.Bounds = tr;

                // label
                lr = lblRects[0];
                lr.Offset(0, offset);
                lblHumRatSP.Bounds = lr;

                lr = lblRects[1];
                lr.Offset(0, offset);
                lblHumRatPV.Bounds = lr;

                lr = lblRects[2];
                lr.Offset(0, offset);
                lblTolerance.Bounds = lr;

                lr = lblRects[3];
                lr.Offset(0, offset);
                lblVaporPress.Bounds = lr;

                lr = lblRects[4];
                lr.Offset(0, offset);
                lblSatPress.Bounds = lr;

                lr = lblRects[5];
                lr.Offset(0, offset);
                lblDewPoint.Bounds = lr;

                // units label
                lur = unitRects[0];
                lur.Offset(0, offset);
                lblHumRatSPUnits.Bounds = lur;

                lur = unitRects[1];
                lur.Offset(0, offset);
                lblHumRatPVUnits.Bounds = lur;

                lur = unitRects[2];
                lur.Offset(0, offset);
                lblToleranceUnits.Bounds = lur;

                lur = unitRects[3];
                lur.Offset(0, offset);
                lblVaporPressUnits.Bounds = lur;

                lur = unitRects[4];
                lur.Offset(0, offset);
                lblSatPressUnits.Bounds = lur;

                lur = unitRects[5];
                lur.Offset(0, offset);
                lblDewPointUnits.Bounds = lur;

                // Close
                tr = closeRect;
                tr.Offset(0, offset);
                btnClose.Top = tr.Top;

                s = this.ClientSize;
                s.Height = btnClose.Bounds.Bottom + 10;
                this.ClientSize = s;

            }

            // Layout was suspended at the start so that the many bounds changes are applied
            // together here.
            this.ResumeLayout();    // causes a refresh.
        }

        /// <summary>
        /// Calls this class's Hide, so the update timer stops along with the window.
        /// </summary>
        private void OnClick_Close(object sender, EventArgs e){
            Hide();
        }


        /// <summary>
        /// The order matters: the channel list is built first because UpdateControls needs the
        /// count, values are filled before the form becomes visible, and the timer starts last.
        /// </summary>
        public void Show()
        {
            int nCount;
            int chan;

            comboChannel.Items.Clear();

            nCount = 0;
            // Scans analog-input slots 0 to 11 and keeps those whose type is one of the three
            // humidity types, storing the slot index as the item's data.
            for (chan = 0; chan < 12; chan++)
            {
                if(m_JalreRo.m_AIConfig[chan].nType == (byte)JalreRo.CH_TYPE.RH_DEWPOINT ||
                   m_JalreRo.m_AIConfig[chan].nType == (byte)JalreRo.CH_TYPE.RH_WBDB ||
                      m_JalreRo.m_AIConfig[chan].nType == (byte)JalreRo.CH_TYPE.RH_HUMRAT)
                    {
                        comboChannel.Items.Add(new ComboData(chan,
                            m_JalreRo.m_AIConfig[chan].name));

                        nCount++;
                    }
            }
            m_iNumHumChans = nCount;

            // With no humidity channels nothing is selected, so the UpdateStatus call below and
            // every timer tick return early.
            if (m_iNumHumChans > 0)
                comboChannel.SelectedIndex = 0;

            UpdateControls();
            UpdateStatus();
            tmrUpdate.Enabled = true;
            Visible = true;
        }

        /// <summary>
        /// Stops the timer before hiding so that no refresh runs for a hidden window.
        /// </summary>
        public void Hide()
        {
            tmrUpdate.Enabled = false;
            Visible = false;
        }

	}
}

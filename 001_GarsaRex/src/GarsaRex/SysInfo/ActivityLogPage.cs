/*
 * Shows one day of activity-log entries from ActivityLog.GetActivity in a ListView, rebuilt on
 * demand. It reverses the order GetActivity returns and colours each row by its category. On
 * activation it copies the filter settings from the shared JalreRo.Config into a local ActFilter,
 * then fills the list and the date text. On deactivation, and after every filter, day or date
 * change, it copies the settings back and persists them. Each change follows the same order:
 * update the local filter, rebuild the list, update the date text, then save.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;


namespace GarsaRex.SysInfo
{
    public class ActivityLogPage : TabControlExtremePage
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ListView listActivity;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.Button btnPrevDay;
        private System.Windows.Forms.Label lblActivityFilter;
        private System.Windows.Forms.CheckBox checkRunTimes;
        private System.Windows.Forms.CheckBox checkErrors;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox checkMisc;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnNextDay;
        private System.Windows.Forms.TextBox textDate;

        /// <summary>
        /// Working copy of the filter settings that every handler edits; it is passed by ref to
        /// GetActivity and copied to and from m_JalreRo only in LoadLogSettings and
        /// SaveLogSettings.
        /// </summary>
        private ActFilter m_ActivityLogSettings = new ActFilter();
        /// <summary>
        /// Re-entry guard for GotFocus_Date: it holds the date box while the date dialog is open,
        /// so focus events raised during the dialog do not open a second one.
        /// </summary>
        private Object m_LastFocusControl;
        /// <summary>
        /// Fixed cutoff used in place of GetShipDate when the chamber model is CDS5.
        /// </summary>
        private System.DateTime m_ShipDate = new DateTime(2000, 1, 1);
        /// <summary>
        /// When false, viewConfig is forced off on load and the stored viewConfig is never
        /// overwritten on save.
        /// </summary>
        private bool m_bConfigLog = false;
        private SysInfoMode m_SysInfo;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.listActivity = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.btnPrevDay = new System.Windows.Forms.Button();
            this.btnNextDay = new System.Windows.Forms.Button();
            this.lblActivityFilter = new System.Windows.Forms.Label();
            this.checkRunTimes = new System.Windows.Forms.CheckBox();
            this.checkErrors = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.checkMisc = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.textDate = new System.Windows.Forms.TextBox();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // listActivity
            // 
            this.listActivity.Columns.Add(this.colTime);
            this.listActivity.Columns.Add(this.colDescription);
            this.listActivity.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.listActivity.Location = new System.Drawing.Point(3, 29);
            this.listActivity.Name = "listActivity";
            this.listActivity.Size = new System.Drawing.Size(697, 254);
            this.listActivity.TabIndex = 0;
            this.listActivity.View = System.Windows.Forms.View.Details;
            this.listActivity.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnClick_Column);
            // 
            // colTime
            // 
            this.colTime.Text = "Time";
            this.colTime.Width = 84;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 590;
            // 
            // btnPrevDay
            // 
            this.btnPrevDay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrevDay.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnPrevDay.Location = new System.Drawing.Point(3, 3);
            this.btnPrevDay.Name = "btnPrevDay";
            this.btnPrevDay.Size = new System.Drawing.Size(90, 26);
            this.btnPrevDay.TabIndex = 8;
            this.btnPrevDay.Text = "Prev Day";
            this.btnPrevDay.Click += new System.EventHandler(this.OnClick_PreviousDay);
            // 
            // btnNextDay
            // 
            this.btnNextDay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNextDay.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnNextDay.Location = new System.Drawing.Point(610, 3);
            this.btnNextDay.Name = "btnNextDay";
            this.btnNextDay.Size = new System.Drawing.Size(90, 26);
            this.btnNextDay.TabIndex = 9;
            this.btnNextDay.Text = "Next Day";
            this.btnNextDay.Click += new System.EventHandler(this.OnClick_NextDay);
            // 
            // lblActivityFilter
            // 
            this.lblActivityFilter.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblActivityFilter.Location = new System.Drawing.Point(3, 289);
            this.lblActivityFilter.Name = "lblActivityFilter";
            this.lblActivityFilter.Size = new System.Drawing.Size(111, 20);
            this.lblActivityFilter.Text = "Filter Activity By:";
            // 
            // checkRunTimes
            // 
            this.checkRunTimes.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkRunTimes.Location = new System.Drawing.Point(115, 285);
            this.checkRunTimes.Name = "checkRunTimes";
            this.checkRunTimes.Size = new System.Drawing.Size(190, 24);
            this.checkRunTimes.TabIndex = 14;
            this.checkRunTimes.Text = "Run / Stop Times";
            this.checkRunTimes.Click += new System.EventHandler(this.OnClick_FilterSettings);
            // 
            // checkErrors
            // 
            this.checkErrors.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkErrors.Location = new System.Drawing.Point(115, 308);
            this.checkErrors.Name = "checkErrors";
            this.checkErrors.Size = new System.Drawing.Size(184, 20);
            this.checkErrors.TabIndex = 15;
            this.checkErrors.Text = "Errors / Warnings";
            this.checkErrors.Click += new System.EventHandler(this.OnClick_FilterSettings);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
            this.btnRefresh.Location = new System.Drawing.Point(610, 289);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 39);
            this.btnRefresh.TabIndex = 16;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.OnClick_Refresh);
            // 
            // checkMisc
            // 
            this.checkMisc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkMisc.Location = new System.Drawing.Point(330, 289);
            this.checkMisc.Name = "checkMisc";
            this.checkMisc.Size = new System.Drawing.Size(162, 20);
            this.checkMisc.TabIndex = 20;
            this.checkMisc.Text = "Miscellaneous";
            this.checkMisc.Click += new System.EventHandler(this.OnClick_FilterSettings);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Controls.Add(this.lblActivityFilter);
            this.panel3.Controls.Add(this.btnNextDay);
            this.panel3.Controls.Add(this.textDate);
            this.panel3.Controls.Add(this.btnPrevDay);
            this.panel3.Controls.Add(this.btnRefresh);
            this.panel3.Controls.Add(this.checkMisc);
            this.panel3.Controls.Add(this.checkRunTimes);
            this.panel3.Controls.Add(this.checkErrors);
            this.panel3.Controls.Add(this.listActivity);
            this.panel3.Location = new System.Drawing.Point(2, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(703, 332);
            // 
            // textDate
            // 
            this.textDate.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textDate.Location = new System.Drawing.Point(181, 0);
            this.textDate.Name = "textDate";
            this.textDate.Size = new System.Drawing.Size(339, 29);
            this.textDate.TabIndex = 7;
            this.textDate.Text = "Wednesday,December 25, 2007";
            this.textDate.GotFocus += new System.EventHandler(this.GotFocus_Date);
            // 
            // ActivityLogPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel3);
            this.Name = "ActivityLogPage";
            this.Size = new System.Drawing.Size(705, 338);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public ActivityLogPage(bool bConfigLog, JalreRo.Config ram)
            : base(ram)
        {
            InitializeComponent();

            textDate.TextAlign = HorizontalAlignment.Center;
            // Runs after InitializeComponent so the translated column headers replace the
            // designer's "Time" and "Description".
            LocalizeText();
            m_bConfigLog = bConfigLog;
        }

        protected override void LocalizeText()
        {
            base.LocalizeText();

            listActivity.Columns[0].Text = Globalization.Lang.GetString("TIME");
            listActivity.Columns[1].Text = Globalization.Lang.GetString("DESCRIPTION");
        }

        public override void OnSetActive()
        {
            base.OnSetActive();
            // Settings must load before UpdateActivity, which reads the filter's date and flags.
            LoadLogSettings();
            UpdateActivity();
            UpdateControls();
        }

        public override void OnKillActive()
        {
            base.OnKillActive();
            // Saves whatever date and filters were last shown, so the page reopens on them.
            SaveLogSettings();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
        }

        private void LoadLogSettings()
        {
            m_ActivityLogSettings.ascending = m_JalreRo.m_ActivityLogSettings.ascending;
            m_ActivityLogSettings.sortBy = m_JalreRo.m_ActivityLogSettings.sortBy;
            m_ActivityLogSettings.date = m_JalreRo.m_ActivityLogSettings.date;
            m_ActivityLogSettings.viewMisc = m_JalreRo.m_ActivityLogSettings.viewMisc;
            m_ActivityLogSettings.viewRunTimes = m_JalreRo.m_ActivityLogSettings.viewRunTimes;
            m_ActivityLogSettings.viewErrors = m_JalreRo.m_ActivityLogSettings.viewErrors;
            m_ActivityLogSettings.viewUser = m_JalreRo.m_ActivityLogSettings.viewUser;
            // Without the config log the config flag is always false, whatever is stored.
            m_ActivityLogSettings.viewConfig = (m_bConfigLog) ? (m_JalreRo.m_ActivityLogSettings.viewConfig) : (false);

            checkRunTimes.Checked = m_ActivityLogSettings.viewRunTimes;
            checkErrors.Checked = m_ActivityLogSettings.viewErrors;
            checkMisc.Checked = m_ActivityLogSettings.viewMisc;
        }

        private void SaveLogSettings()
        {
            m_JalreRo.m_ActivityLogSettings.ascending = m_ActivityLogSettings.ascending;
            m_JalreRo.m_ActivityLogSettings.sortBy = m_ActivityLogSettings.sortBy;
            m_JalreRo.m_ActivityLogSettings.date = m_ActivityLogSettings.date;
            m_JalreRo.m_ActivityLogSettings.viewMisc = m_ActivityLogSettings.viewMisc;
            m_JalreRo.m_ActivityLogSettings.viewRunTimes = m_ActivityLogSettings.viewRunTimes;
            m_JalreRo.m_ActivityLogSettings.viewErrors = m_ActivityLogSettings.viewErrors;
            m_JalreRo.m_ActivityLogSettings.viewUser = m_ActivityLogSettings.viewUser;
            if (m_bConfigLog)
            {
                m_JalreRo.m_ActivityLogSettings.viewConfig = m_ActivityLogSettings.viewConfig;
            }

            // Copying into m_JalreRo alone is not enough; this call persists the copied settings.
            m_JalreRo.SaveRunTimeData(false);
        }

        private void UpdateActivity()
        {
            // Next Day is disabled once the shown date reaches today, so the user cannot step into
            // future days. For example, yesterday keeps it enabled, and today disables it.
            if (m_ActivityLogSettings.date >= DateTime.Today)
            {
                btnNextDay.Enabled = false;
            }
            else
            {
                btnNextDay.Enabled = true;
            }

            // Stays empty when the access check below fails, so the list is then cleared and shows
            // no rows. Dates on or before the ship date are only shown at USAFACTORY access or
            // above.
            LinkedList<ActLogData> pLogData = new LinkedList<ActLogData>();
            // Non-CDS5 chambers check against GetShipDate and m_AccessLevel; CDS5 chambers check
            // against m_ShipDate and m_CDS5AccessLevel.
            if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
            {
                if ((m_ActivityLogSettings.date > m_JalreRo.GetShipDate()) ||
                    (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY))
                {
                    ActivityLog.GetActivity(ref pLogData, ref m_ActivityLogSettings);
                }
            }
            else if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.CDS5)
            {
                if ((m_ActivityLogSettings.date > m_ShipDate) ||
                    (m_JalreRo.m_CDS5AccessLevel >= JalreRo.CDS5ACCESSLEVEL.USAFACTORY))
                {
                    ActivityLog.GetActivity(ref pLogData, ref m_ActivityLogSettings);
                }
            }

            // Each row is inserted at index 0, which reverses the order. Entries A, B, C returned
            // by GetActivity display as C, B, A.
            listActivity.Items.Clear();
            foreach (ActLogData log in pLogData)
            {
                ListViewItem row = new ListViewItem();
                // Only the time of day is shown, because every row belongs to the selected date.
                row.Text = log.date.ToString("HH:mm:ss");
                row.SubItems.Add(log.msg);
                row.ForeColor = CategoryColor(log.category);
                listActivity.Items.Insert(0, row);
            }
        }

        private Color CategoryColor(ACT_CATEGORY category)
        {
            // Categories not matched below stay black. STOP and ERROR share red, and HOLD and
            // WARNING use two close shades of gold.
            Color retColor = new Color();
            retColor = Color.Black;
            switch (category)
            {
                case ACT_CATEGORY.RUN:
                    retColor = Color.Green;
                    break;
                case ACT_CATEGORY.STOP:
                    retColor = Color.Red;
                    break;
                case ACT_CATEGORY.HOLD:
                    retColor = Color.Goldenrod;
                    break;
                case ACT_CATEGORY.USER:
                    retColor = Color.Black;
                    break;
                case ACT_CATEGORY.CONFIG:
                    retColor = Color.LightBlue;
                    break;
                case ACT_CATEGORY.DELAY:
                    retColor = Color.Blue;
                    break;
                case ACT_CATEGORY.ERROR:
                    retColor = Color.Red;
                    break;
                case ACT_CATEGORY.NOTIFY:
                    retColor = Color.Magenta;
                    break;
                case ACT_CATEGORY.WARNING:
                    retColor = Color.DarkGoldenrod;
                    break;
            }
            return retColor;
        }

        private void UpdateControls()
        {
            // Replaces the designer's placeholder date with the localized long form of the filter
            // date.
            textDate.Text = Globalization.Lang.GetLongDateString(m_ActivityLogSettings.date);
        }

        private void OnClick_FilterSettings(object sender, EventArgs e)
        {
            // All three boxes are read on every click, so any one box's click brings all three
            // flags in line with the screen.
            m_ActivityLogSettings.viewErrors = checkErrors.Checked;
            m_ActivityLogSettings.viewRunTimes = checkRunTimes.Checked;
            m_ActivityLogSettings.viewMisc = checkMisc.Checked;
            UpdateActivity();
            SaveLogSettings();
        }

        private void OnClick_Refresh(object sender, EventArgs e)
        {
            UpdateActivity();
        }
        
        private void OnClick_NextDay(object sender, EventArgs e)
        {
            // Adds exactly one day and keeps the time of day, so 10 March 14:00 becomes 11 March
            // 14:00. UpdateActivity then disables this button once the date reaches today.
            m_ActivityLogSettings.date = m_ActivityLogSettings.date.Add(new TimeSpan(1, 0, 0, 0));
            UpdateActivity();
            UpdateControls();
            SaveLogSettings();
        }

        private void OnClick_PreviousDay(object sender, EventArgs e)
        {
            TimeSpan day = new TimeSpan(1, 0, 0, 0);
            // There is no lower bound; days before the ship date simply show an empty list to
            // users below factory access.
            m_ActivityLogSettings.date = m_ActivityLogSettings.date.Subtract(day);
            UpdateActivity();
            UpdateControls();
            SaveLogSettings();
        }
       
        private void OnClick_Column(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
        }

        private void GotFocus_Date(Object sender, EventArgs e)
        {
            // Focus events raised while the dialog is open arrive with the same sender and are
            // ignored.
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                // Focus moves to Refresh before the dialog opens, so the date box is not left
                // focused and a later tap on it raises GotFocus again.
                btnRefresh.Focus();

                // The dialog starts on the current filter date. Only OK changes the date; a cancel
                // leaves the list, text and saved settings untouched.
                DateTimeSelector dlg = new DateTimeSelector(m_ActivityLogSettings.date, true, false, true, m_JalreRo);
                dlg.Title = Globalization.Lang.GetString("ACTIVITY_DATE");
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    m_ActivityLogSettings.date = dlg.ChosenDateTime;
                    UpdateActivity();
                    UpdateControls();
                    SaveLogSettings();
                }
                // Disposed on both the OK and cancel paths.
                dlg.Dispose();

                // Cleared so the next focus on the date box opens the dialog again.
                m_LastFocusControl = null;
            }
        }
    }
}

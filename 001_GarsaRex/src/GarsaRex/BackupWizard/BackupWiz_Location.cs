/*
 * Lets the user view and change where a backup will be stored, as one step of the backup wizard,
 * with the path kept in the wizard's m_strLocation. When the step is shown, every "Hard Disk" in
 * the stored path is displayed as "USB Drive", and SaveData turns the text back before writing it
 * to the wizard. SaveData runs on both Next and Back, so the path is kept in either direction.
 * Browse opens a save-file browser limited to .bak files and puts the result in the read-only text
 * box.
 */
using System;
using WizardBase;

namespace GarsaRex.BackupWizard
{
    public partial class BackupWiz_Location : BaseInteriorStep
    {
        #region Constructors

        public BackupWiz_Location()
        {
            // Strings are loaded after InitializeComponent, so the localized text replaces the
            // designer's default captions.
            InitializeComponent();
            GarsaRex.Globalization.Lang.LoadStrings(this);
        }

        public BackupWiz_Location(String title, String desc)
        {
            InitializeComponent();
            GarsaRex.Globalization.Lang.LoadStrings(this);
            // Title and description are set after LoadStrings, so the passed values win over any
            // loaded ones.
            this.StepTitle = title;
            this.StepDescription = desc;
        }

        #endregion

        #region Event Handlers


        /// <summary>
        /// Reads the wizard's stored path each time the step appears, so edits from other steps
        /// show up. For example, "\Hard Disk\job.bak" is displayed as "\USB Drive\job.bak".
        /// </summary>
        private void OnShowStep(object sender, ShowStepEventArgs e)
        {
            BackupWizard bpWiz = (BackupWizard)this.Wizard;
            string strLoc;

            // Convert to USB Drive here.
            strLoc = bpWiz.m_strLocation.Replace("Hard Disk", "USB Drive");
            this.textLocation.Text = strLoc;
        }

        protected override void OnNext()
        {
            SaveData();
            // invoke base so we don't lose OnNext's functionality
            base.OnNext();
        }

        protected override void OnBack()
        {
            SaveData();
            // invoke base so we don't lose OnBack's functionality
            base.OnBack();
        }

        /// <summary>
        /// Undoes OnShowStep's substitution, so "\USB Drive\job.bak" is stored as "\Hard
        /// Disk\job.bak".
        /// </summary>
        private void SaveData()
        {
            BackupWizard bpWiz = (BackupWizard)this.Wizard;
            string strLoc;

            // Convert to Hard Disk here.
            strLoc = this.textLocation.Text.Replace("USB Drive", "Hard Disk");
            bpWiz.m_strLocation = strLoc;
        }


        private void OnClick_Browse(object sender, EventArgs e)
        {
            BackupWizard bpWiz = (BackupWizard)this.Wizard;
            String strFile = "";
            string[] strExt = new string[1];
            strExt[0] = ".bak";

            this.btnBrowse.Focus();
            if (GarsaRex.FileBrowser.Explorer.Save(GarsaRex.FileBrowser.BROWSER_ACCESS.Remote, strExt, bpWiz.m_JalreRo, ref strFile))
            {
                // The check is case-insensitive, so "Run.BAK" is kept as it is while "Run" becomes
                // "Run.bak".
                if (!strFile.ToLower().EndsWith(".bak"))
                {
                    strFile += ".bak";
                }
                this.textLocation.Text = strFile.Replace("Hard Disk", "USB Drive");
            }
        }

        #endregion
    }
}

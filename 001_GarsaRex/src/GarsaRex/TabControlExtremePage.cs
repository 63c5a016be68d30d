/*
 * Base user control for pages hosted in a TabControlExtreme, giving subclasses virtual hooks for
 * activation, load/save, open/save-as and painting. It keeps a changed flag and copies each change
 * to the parent tab control. When the page is activated, it reloads its localized strings only if
 * the config's current language differs from the last one loaded.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex
{
    public class TabControlExtremePage : UserControl
    {
        /// <summary>
        /// m_JalreRo stays unset here and must be assigned before OnSetActive, because LocalizeText
        /// reads it.
        /// </summary>
        public TabControlExtremePage()
        {
            InitializeComponent();
            bConfigChanged = false;
        }

        public TabControlExtremePage(JalreRo.Config jalrero)
        {
            InitializeComponent();
            m_JalreRo = jalrero;
            this.bConfigChanged = false;
        }

        protected virtual void LocalizeText()
        {
            // Because m_PrevLanguage starts at -1, the first activation normally loads strings,
            // and later activations skip loading while the language is unchanged.
            if (m_PrevLanguage != (int)m_JalreRo.CurrentLanguage)
            {
                GarsaRex.Globalization.Lang.LoadStrings(this);
                m_PrevLanguage = (int)m_JalreRo.CurrentLanguage;
            }
        }

        public virtual void OnSetActive()
        {
            LocalizeText();
        }

        public virtual void OnKillActive() { }

        public virtual void OnUpdate() { }

        public bool ConfigChanged
        {
            get { return bConfigChanged; }

            set
            {
                bConfigChanged = value;
                if (Parent != null)
                {
                    // The parent must be a TabControlExtreme, or this cast throws
                    // InvalidCastException.
                    TabControlExtreme parent = (TabControlExtreme)Parent;
                    parent.ConfigChanged = value;
                }
            }
        }

        /// <summary>
        /// The base version only clears the flag, which also clears the parent's flag.
        /// </summary>
        public virtual void LoadData()
        {
            ConfigChanged = false;
        }

        /// <summary>
        /// The base version clears the flag and reports success.
        /// </summary>
        public virtual bool SaveData()
        {
            ConfigChanged = false;
            return true;
        }


        public virtual void OnOpenClick() {}
        public virtual void OnSaveAsClick() { }
        #region UserControl Overrides

        /// <summary>
        /// InitializeComponent wires this to Paint, so an override receives every paint event.
        /// </summary>
        public virtual void OnPaint(object sender, PaintEventArgs e) {}

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.SuspendLayout();
            // 
            // TabControlExtremePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "TabControlExtremePage";
            this.Paint += new System.Windows.Forms.PaintEventHandler(OnPaint);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion


        #region Class Member Declarations

        private bool bConfigChanged;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// -1 means no strings have been loaded yet.
        /// </summary>
        private int m_PrevLanguage = -1;

        public JalreRo.Config m_JalreRo;

        #endregion

    }
}

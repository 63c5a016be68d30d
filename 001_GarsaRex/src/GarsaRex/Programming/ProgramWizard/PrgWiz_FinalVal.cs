/*
 * Handles the wizard step where the user enters each channel's value for the end of the current
 * profile interval. When the step is shown, it fills four text boxes from the interval, hides the
 * channels the interval does not use, and moves the remaining rows up into the designer's slot
 * positions. Tapping a box opens numeric input, after which the step rechecks whether every shown
 * channel has a value. Going back or forward parses all four boxes into the interval's final
 * values and, unless this is the last interval, also copies them into the next interval's initial
 * values.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GarsaRex;
using GarsaRex.UserInput;
using GarsaRex.Globalization;
using WizardBase;

namespace GarsaRex.Programming.ProgramWizard
{
    public partial class PrgWiz_FinalVal : BaseInteriorStep
    {
        /// <summary>
        /// Set while numeric input for a box is open so that a second focus event for the same box
        /// is ignored, and reset to null when input ends.
        /// </summary>
        private object m_LastFocusControl;

        public PrgWiz_FinalVal()
        {
            InitializeComponent();
            Lang.LoadStrings(this);

            // Records the designer layout of the four rows as ordered slots; OnShowStep reassigns
            // these bounds so that the visible rows fill the top slots with no gaps.
            rectText.Add(textChan1.Bounds);
            rectText.Add(textChan2.Bounds);
            rectText.Add(textChan3.Bounds);
            rectText.Add(textChan4.Bounds);
            rectLabel.Add(lblChan1.Bounds);
            rectLabel.Add(lblChan2.Bounds);
            rectLabel.Add(lblChan3.Bounds);
            rectLabel.Add(lblChan4.Bounds);
            lblChans.Add(lblChan1);
            lblChans.Add(lblChan2);
            lblChans.Add(lblChan3);
            lblChans.Add(lblChan4);
            textChans.Add(textChan1);
            textChans.Add(textChan2);
            textChans.Add(textChan3);
            textChans.Add(textChan4);
        }

        /// <summary>
        /// Does the same setup as the parameterless constructor, then replaces the title and
        /// description set in InitializeComponent.
        /// </summary>
        public PrgWiz_FinalVal(string title, string desc)
        {
            InitializeComponent();
            Lang.LoadStrings(this);

            rectText.Add(textChan1.Bounds);
            rectText.Add(textChan2.Bounds);
            rectText.Add(textChan3.Bounds);
            rectText.Add(textChan4.Bounds);
            rectLabel.Add(lblChan1.Bounds);
            rectLabel.Add(lblChan2.Bounds);
            rectLabel.Add(lblChan3.Bounds);
            rectLabel.Add(lblChan4.Bounds);
            lblChans.Add(lblChan1);
            lblChans.Add(lblChan2);
            lblChans.Add(lblChan3);
            lblChans.Add(lblChan4);
            textChans.Add(textChan1);
            textChans.Add(textChan2);
            textChans.Add(textChan3);
            textChans.Add(textChan4);

            StepTitle = title;
            StepDescription = desc;
        }

        void OnShowStep(object sender, ShowStepEventArgs e)
        {
            ProgramWizard wiz = (ProgramWizard)Wizard;

            // Loads text into all four boxes, including those hidden below.
            LoadData();

            // Get the different channels
            byte chanAlt = (byte)(wiz.m_JalreRo.m_iAltChan - 1);
            // Channel numbers from the config are 1-based; subtracting 1 gives the index into
            // textChans and lblChans.
            byte chanPTC = (byte)(wiz.m_JalreRo.m_iPTCChan - 1);
            byte chanHum = (byte)(wiz.m_JalreRo.m_iHumChan - 1);

            // Check what channels are enabled
            for (byte i = 0; i < 4; i++)
            {
                bool bEnabled = false;

                // Channel 0 is always shown; any other index is shown only if it is the humidity,
                // PTC or altitude channel and the interval enables that feature. If one index
                // matches two roles, the first test in this order decides.
                if (i == 0)
                    bEnabled = true;
                else if (i == chanHum)
                    bEnabled = wiz.m_Profile.CurrentInterval.m_bHumidity;
                else if (i == chanPTC)
                    bEnabled = wiz.m_Profile.CurrentInterval.m_bPTC;
                else if (i == chanAlt)
                    bEnabled = wiz.m_Profile.CurrentInterval.m_bAltitude;

                m_bChannels[i] = bEnabled;
                textChans[i].Visible = bEnabled;
                lblChans[i].Visible = bEnabled;
                
                // Label text is set for hidden channels too.
                lblChans[i].Text = string.Format(Lang.GetString("IDS_WIZ_FINAL_VAL"), wiz.m_JalreRo.m_AIConfig[i].name);
            }

            // If PTC is on and secondary reference is on, hide Final Air Temp
            if ((wiz.m_Profile.CurrentInterval.m_bPTC)&&(wiz.m_JalreRo.m_iPTCChan != 0))
            {
                // The PTC channel's nRefPV is used directly as a channel index, and that channel
                // is removed from m_bChannels so it is neither laid out nor required below.
                byte nSecon = wiz.m_JalreRo.m_AIConfig[chanPTC].nRefPV;
                textChans[nSecon].Visible = false;
                lblChans[nSecon].Visible = false;
                m_bChannels[nSecon] = false;
            }

            // Packs the shown rows: with channels 0 and 2 shown, channel 0 takes slot 0 and
            // channel 2 takes slot 1, leaving slots 2 and 3 unused. Any shown box that is empty
            // leaves bContinue false.
            byte pos = 0;
            bool bContinue = true;
            for (byte i = 0; i < 4; i++)
            {
                if (m_bChannels[i] == true)
                {
                    lblChans[i].Bounds = rectLabel[pos];
                    textChans[i].Bounds = rectText[pos];

                    if (textChans[i].Text.Length == 0)
                        bContinue = false;

                    pos++;
                }
            }

            if (bContinue)
            {
                NextStep = "PrgWiz_Time";
                PreviousStep = "PrgWiz_Altitude";
            }
            else
            {
                // NextStep is cleared while any shown value is missing.
                NextStep = "";
                PreviousStep = "PrgWiz_Altitude";
            };

            // From now on LoadData reads the saved final values instead of seeding from the
            // initial values.
            m_bFirstInit = false;
        }

        protected override void OnBack()
        {
            ProgramWizard wiz = (ProgramWizard)Wizard;

            // Save data here
            SaveData();

            // The first matching test picks the previous step, so on interval 1 the initial values
            // step is chosen regardless of the feature flags.
            if (wiz.m_Profile.CurrentInterval.m_nIndex == 1)
                PreviousStep = "PrgWiz_InitVal";
            else if ((wiz.m_JalreRo.m_RTParams.altAvail)&&(!wiz.m_Profile.CurrentInterval.m_bHumidity))
                PreviousStep = "PrgWiz_Altitude";
            else if ((wiz.m_JalreRo.m_RTParams.ptcAvail)&&(!wiz.m_Profile.CurrentInterval.m_bHumidity))
                PreviousStep = "PrgWiz_PTC";
            else if ((wiz.m_JalreRo.m_RTParams.humAvail)&&(!wiz.m_Profile.CurrentInterval.m_bPTC)&&(!wiz.m_Profile.CurrentInterval.m_bAltitude))
                PreviousStep = "PrgWiz_Humidity";
            else
            {
                // If none of the above, go back to the previous interval
                wiz.m_Profile.GotoPrevious();
                // The profile moves back an interval only in this branch, and the title is
                // refreshed after that change.
                wiz.UpdateTitle();

                PreviousStep = "PrgWiz_Loops";
            }

            base.OnBack();
        }

        protected override void OnNext()
        {
            ProgramWizard wiz = (ProgramWizard)Wizard;

            // Save data here
			SaveData();

            // Next always leads to the time step, whatever OnShowStep or GotFocus_Values set.
            NextStep = "PrgWiz_Time";

            base.OnNext();
        }

        void LoadData()
        {
            ProgramWizard wiz = (ProgramWizard)Wizard;

            // On the first show the boxes start from the interval's initial values, so the ending
            // values begin equal to the starting ones; after that the saved final values are
            // shown.
            if (m_bFirstInit)
            {
                for (byte i = 0; i < 4; i++)
                    textChans[i].Text = wiz.m_JalreRo.FormatData(i, JalreRo.FORMAT.FV, wiz.m_Profile.CurrentInterval.m_fInitVal[i], 0);
            }
            else
            {
                for (byte i = 0; i < 4; i++)
                    textChans[i].Text = wiz.m_JalreRo.FormatData(i, JalreRo.FORMAT.FV, wiz.m_Profile.CurrentInterval.m_fFinalVal[i], 0);
            }
        }

        void SaveData()
        {
            ProgramWizard wiz = (ProgramWizard)Wizard;

            // All four boxes are parsed, including hidden ones, whose text still holds what
            // LoadData put there.
            for (byte i = 0; i < 4; i++)
                wiz.m_Profile.CurrentInterval.m_fFinalVal[i] = wiz.m_JalreRo.ParseData(i, JalreRo.FORMAT.FV, textChans[i].Text);

            // Copy the PTC channel's final value to the first channel
            if (wiz.m_Profile.CurrentInterval.m_bPTC)
            {
                byte nPTCChan = (byte)(wiz.m_JalreRo.m_iPTCChan-1);
                // With PTC on, index 0 receives the PTC channel's final value, overwriting what
                // was parsed from the first box.
                wiz.m_Profile.CurrentInterval.m_fFinalVal[0] = wiz.m_Profile.CurrentInterval.m_fFinalVal[nPTCChan];
            }

			// When the current index differs from NumIntervals, these final values become the next
			// interval's initial values.
			if (wiz.m_Profile.CurrentInterval.m_nIndex != wiz.m_Profile.NumIntervals)
			{
				// The values are copied to a local array first because GotoNext changes what
				// CurrentInterval refers to.
				float[] finalVal = new float[4];
				finalVal[0] = wiz.m_Profile.CurrentInterval.m_fFinalVal[0];
				finalVal[1] = wiz.m_Profile.CurrentInterval.m_fFinalVal[1];
				finalVal[2] = wiz.m_Profile.CurrentInterval.m_fFinalVal[2];
				finalVal[3] = wiz.m_Profile.CurrentInterval.m_fFinalVal[3];

				wiz.m_Profile.GotoNext();

				wiz.m_Profile.CurrentInterval.m_fInitVal[0] = finalVal[0];
				wiz.m_Profile.CurrentInterval.m_fInitVal[1] = finalVal[1];
				wiz.m_Profile.CurrentInterval.m_fInitVal[2] = finalVal[2];
				wiz.m_Profile.CurrentInterval.m_fInitVal[3] = finalVal[3];

				// Steps back so that CurrentInterval is again the interval being edited.
				wiz.m_Profile.GotoPrevious();
                wiz.UpdateTitle();
			}
        }

        private void GotFocus_Values(object sender, EventArgs e)
        {
            ProgramWizard wiz = (ProgramWizard)Wizard;
            TextBox b = (TextBox)sender;

            // Read-only boxes get no numeric input.
            if (b.ReadOnly)
                return;

            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                // m_LastFocusControl is set before focus moves to the parent and input opens, so
                // that focus events raised during input for the same box are skipped.
                Parent.Focus();

                // The step links are recomputed only when input reports that a value was entered.
                if (Input.GetNumericInput((Control)sender, wiz.m_JalreRo))
                {
                    // Check if all values are entered
                    bool bContinue = true;
                    // Only channels shown by OnShowStep are checked, and the first empty one stops
                    // the scan.
                    for (byte i = 0; i < 4; i++)
                    {
                        if (m_bChannels[i])
                        {
                            if (textChans[i].Text.Length == 0)
                            {
                                bContinue = false;
                                break;
                            }
                        }
                    }

                    if (bContinue == false)
                    {
                        NextStep = "";
                        PreviousStep = "PrgWiz_Time";
                    }
                    else
                    {
                        NextStep = "PrgWiz_InitVal";
                        PreviousStep = "PrgWiz_Time";
                    }
                }

                // Cleared so that the same box opens input again the next time it gains focus.
                m_LastFocusControl = null;
            }
        }

        Collection<Rectangle> rectText = new Collection<Rectangle>(), rectLabel = new Collection<Rectangle>();
        Collection<Label> lblChans = new Collection<Label>();
        Collection<TextBox> textChans = new Collection<TextBox>();
        /// <summary>
        /// Indexed by channel and filled by OnShowStep; GotFocus_Values reads it again.
        /// </summary>
        bool[] m_bChannels = new bool[4];

        bool m_bFirstInit = true;
    }
}

/*
 * Builds the digital-input tab of the configuration form and moves its settings between the
 * JalreRo object and local working arrays. The per-input type, logic and info buttons and the
 * input labels are grouped into indexed collections, and when the tab loads they are coloured by
 * access level. LoadDIConfig fills the working copies and the page edits them. SaveDIConfig writes
 * them back, has the tick loop's JalreRo recompute its demand configs, and raises the flag that
 * sends the digital inputs.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex
{
    public partial class DeepConfig
    {
        /// <summary>
        /// Must run before DI_OnLoad, which indexes the collections filled here; each group holds
        /// eight controls, so position n in every collection belongs to input n+1.
        /// </summary>
        private void InitDITab()
        {
            // Each initialisation starts on the first page with the loading flag cleared.
            m_nCMPage = 0;
            di_bLoading = false;

            Collection<ComboBox> comboLogic = new Collection<ComboBox>();
            Collection<ComboBox> comboNoLogic = new Collection<ComboBox>();

            Collection<Button> comboInfoA = new Collection<Button>();
            Collection<Button> comboInfoB = new Collection<Button>();
            Collection<Label> diInputA = new Collection<Label>();
            Collection<Label> diInputB = new Collection<Label>();

            // Source 1 and source 2 buttons go into separate flat lists, while the info buttons
            // and labels below are nested per source, giving di_btnInfo[source][input] and
            // di_lblInput[source][input].
            di_btnType1.Add(di_btnSource1Type1); di_btnType1.Add(di_btnSource1Type2);
            di_btnType1.Add(di_btnSource1Type3); di_btnType1.Add(di_btnSource1Type4);
            di_btnType1.Add(di_btnSource1Type5); di_btnType1.Add(di_btnSource1Type6);
            di_btnType1.Add(di_btnSource1Type7); di_btnType1.Add(di_btnSource1Type8);

            di_btnType2.Add(di_btnSource2Type1); di_btnType2.Add(di_btnSource2Type2);
            di_btnType2.Add(di_btnSource2Type3); di_btnType2.Add(di_btnSource2Type4);
            di_btnType2.Add(di_btnSource2Type5); di_btnType2.Add(di_btnSource2Type6);
            di_btnType2.Add(di_btnSource2Type7); di_btnType2.Add(di_btnSource2Type8);

            di_btnLogic1.Add(di_btnSource1Logic1); di_btnLogic1.Add(di_btnSource1Logic2);
            di_btnLogic1.Add(di_btnSource1Logic3); di_btnLogic1.Add(di_btnSource1Logic4);
            di_btnLogic1.Add(di_btnSource1Logic5); di_btnLogic1.Add(di_btnSource1Logic6);
            di_btnLogic1.Add(di_btnSource1Logic7); di_btnLogic1.Add(di_btnSource1Logic8);

            di_btnLogic2.Add(di_btnSource2Logic1); di_btnLogic2.Add(di_btnSource2Logic2);
            di_btnLogic2.Add(di_btnSource2Logic3); di_btnLogic2.Add(di_btnSource2Logic4);
            di_btnLogic2.Add(di_btnSource2Logic5); di_btnLogic2.Add(di_btnSource2Logic6);
            di_btnLogic2.Add(di_btnSource2Logic7); di_btnLogic2.Add(di_btnSource2Logic8);

            comboInfoA.Add(di_btnInfo1a); comboInfoA.Add(di_btnInfo2a);
            comboInfoA.Add(di_btnInfo3a); comboInfoA.Add(di_btnInfo4a);
            comboInfoA.Add(di_btnInfo5a); comboInfoA.Add(di_btnInfo6a);
            comboInfoA.Add(di_btnInfo7a); comboInfoA.Add(di_btnInfo8a);

            comboInfoB.Add(di_btnInfo1b); comboInfoB.Add(di_btnInfo2b);
            comboInfoB.Add(di_btnInfo3b); comboInfoB.Add(di_btnInfo4b);
            comboInfoB.Add(di_btnInfo5b); comboInfoB.Add(di_btnInfo6b);
            comboInfoB.Add(di_btnInfo7b); comboInfoB.Add(di_btnInfo8b);

            diInputA.Add(di_lblInput1a); diInputA.Add(di_lblInput2a);
            diInputA.Add(di_lblInput3a); diInputA.Add(di_lblInput4a);
            diInputA.Add(di_lblInput5a); diInputA.Add(di_lblInput6a);
            diInputA.Add(di_lblInput7a); diInputA.Add(di_lblInput8a);

            diInputB.Add(di_lblInput1b); diInputB.Add(di_lblInput2b);
            diInputB.Add(di_lblInput3b); diInputB.Add(di_lblInput4b);
            diInputB.Add(di_lblInput5b); diInputB.Add(di_lblInput6b);
            diInputB.Add(di_lblInput7b); diInputB.Add(di_lblInput8b);

            // Outer index 0 is comboLogic and index 1 is comboNoLogic; in the info and label
            // collections below, index 0 is the A set and index 1 the B set.
            di_comboLogic.Add(comboLogic);
            di_comboLogic.Add(comboNoLogic);

            di_btnInfo.Add(comboInfoA);
            di_btnInfo.Add(comboInfoB);

            di_lblInput.Add(diInputA);
            di_lblInput.Add(diInputB);
        }
        /// <summary>
        /// Sets the enabled state and colour of every button on the tab, then fills the page
        /// through DI_LoadPageData.
        /// </summary>
        private void DI_OnLoad()
        {
            // Set button backgrounds and enable state
            Color Background;
            // CDS5 chambers use their own access level with a lower threshold: 5 or more gives
            // WhiteSmoke there, while other models need 9 or more. For example, level 7 shows
            // Silver on a non-CDS5 chamber but WhiteSmoke on a CDS5.
            if (m_JalreRo.m_ChamberModel != JalreRo.CHAMBER_MODEL.CDS5)
            {
                byte nAccessLevel = (byte)m_JalreRo.m_AccessLevel;
                Background = (nAccessLevel >= 9) ? Color.WhiteSmoke : Color.Silver;
            }
            else
            {
                byte nAccessLevel = (byte)m_JalreRo.m_CDS5AccessLevel;
                Background = (nAccessLevel >= 5) ? Color.WhiteSmoke : Color.Silver;
            }

            // The source index matters only for di_btnInfo; the flat type and logic lists get the
            // same values on both passes.
            for (int nSource = 0; nSource < 2; nSource++)
            {
                // The bound comes from di_btnType1, so every other list indexed here must hold at
                // least as many entries (eight after InitDITab).
                for (int nInput = 0; nInput < di_btnType1.Count; nInput++)
                {
                    di_btnType1[nInput].Enabled = bEnabled;
                    di_btnType1[nInput].BackColor = Background;
                    di_btnType2[nInput].Enabled = bEnabled;
                    di_btnType2[nInput].BackColor = Background;
                    di_btnLogic1[nInput].Enabled = bEnabled;
                    di_btnLogic1[nInput].BackColor = Background;
                    di_btnLogic2[nInput].Enabled = bEnabled;
                    di_btnLogic2[nInput].BackColor = Background;
                    di_btnInfo[nSource][nInput].Enabled = bEnabled;
                    di_btnInfo[nSource][nInput].BackColor = Background;
                }
            }

            DI_LoadPageData();
        }

        /// <summary>
        /// Each copy length is the working array's length, so the JalreRo arrays must be at least
        /// that long or Array.Copy throws.
        /// </summary>
        public void LoadDIConfig()
        {
            Array.Copy(m_JalreRo.m_DIConfig, di_config, di_config.Length);
            Array.Copy(m_JalreRo.m_DICMConfig, di_Logic, di_Logic.Length);

            Array.Copy(m_JalreRo.m_TransDIConfig, trans_config, trans_config.Length);
            Array.Copy(m_JalreRo.m_DITransLogic, trans_Logic, trans_Logic.Length);
        }
        /// <summary>
        /// Reverses LoadDIConfig by copying the working arrays back into JalreRo.
        /// </summary>
        private void SaveDIConfig()
        {
            // If a copy fails, the error box is shown, but the method still goes on to recompute
            // demand configs, set the send flag and save the page data.
            try
            {
                Array.Copy(di_config, m_JalreRo.m_DIConfig, di_config.Length);
                Array.Copy(di_Logic, m_JalreRo.m_DICMConfig, di_Logic.Length);
                
                Array.Copy(trans_config, m_JalreRo.m_TransDIConfig, trans_config.Length);
                Array.Copy(trans_Logic, m_JalreRo.m_DITransLogic, trans_Logic.Length);
            }
            catch
            {
                MsgBox.Show("SaveDIConfig() Error!");
            }

            // Demand configs are recomputed after the arrays change, and only then is the tick
            // loop's SendDigitalIn flag set.
            m_MainForm.m_TickLoop.m_JalreRo.FindDemandConfigs();
            m_MainForm.m_TickLoop.SendDigitalIn = true;

            DI_SavePageData();
        }
    }
}

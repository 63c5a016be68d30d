/*
 * Stores the refrigeration tab's settings into m_JalreRo's RF, thermotrimmer and trip-delay
 * fields, and handles the tab's edit events. The three selector handlers each open a
 * DeepConfigOptions dialog and read the chosen index into cmBoostIndex, cmAuxIndex or
 * cmRefrigIndex. They relabel the clicked button, and SaveRFGConfig later writes those indices
 * into the config. Text boxes get new values from a numeric input popup when they receive focus.
 * Edits set ConfigChanged, except those handlers that return early while rfg_bLoading is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



using GarsaRex.UserInput;

using GarsaRex.Globalization;


namespace GarsaRex
    {
    public partial class DeepConfig : UserControl
        {
        // Save RFG configuration
        private void SaveRFGConfig()
            {
            // Fields are parsed in order, so the first bad entry stops the rest. Fields already
            // stored keep their new values.
            try
                {
                // The four compressor-related arrays are filled index by index from four matching
                // rows of text boxes.
                for ( int each = 0; each < 4; ++each )
                    {
                    m_JalreRo.m_RFConfig.hscpsr[each] = Byte.Parse( rfg_HSOutput[each].Text );
                    m_JalreRo.m_RFConfig.lscpsr[each] = Byte.Parse( rfg_LSOutput[each].Text );
                    // Text in these boxes passes through GlobalMethods.TrimUnits before parsing,
                    // unlike the output and timing fields.
                    m_JalreRo.m_RFConfig.onpoint[each] = Int16.Parse( GlobalMethods.TrimUnits( rfg_SysOnPoint[each].Text ) );
                    m_JalreRo.m_RFConfig.HSStartToStartCfg[each] = Int32.Parse( rfg_HSStartToStart[each].Text );
                    m_JalreRo.m_RFConfig.LSStartToStartCfg[each] = Int32.Parse( rfg_LSStartToStart[each].Text );
                    m_JalreRo.m_RFConfig.HSCpsrTimeoutCfg[each] = Int32.Parse( rfg_HSMinOnTime[each].Text );
                    m_JalreRo.m_RFConfig.LSCpsrTimeoutCfg[each] = Int32.Parse( rfg_LSMinOnTime[each].Text );
                    }

                // These indices come from the selector handlers below, not from text boxes.
                m_JalreRo.m_RFConfig.auxcoolCM = (byte)cmAuxIndex;
                m_JalreRo.m_RFConfig.auxcoolOut = Byte.Parse( rfg_textAuxCoolOutput.Text );
                m_JalreRo.m_RFConfig.mode = (byte)cmRefrigIndex;
                m_JalreRo.m_RFConfig.bScroll = rfg_chkScrollCpsrs.Checked;
                // The trip delay is parsed unsigned, so a negative entry throws and ends the save.
                m_JalreRo.m_HSTripDelay = UInt32.Parse( rfg_textHSTripDelay.Text );
                m_JalreRo.m_ThermotrimmerConfig.cm = (byte)cmBoostIndex;
                m_JalreRo.m_ThermotrimmerConfig.output = Byte.Parse( rfg_textBoostPrimary.Text );
                m_JalreRo.m_ThermotrimmerConfig.output2 = Byte.Parse( rfg_textBoostSecondary.Text );
                m_JalreRo.m_ThermotrimmerConfig.onTemp = Lang.ParseFloat( GlobalMethods.TrimUnits( rfg_textBoostOnTemp.Text ) );
                m_JalreRo.m_ThermotrimmerConfig.offTemp = Lang.ParseFloat( GlobalMethods.TrimUnits( rfg_textBoostOffTemp.Text ) );
                m_JalreRo.m_ThermotrimmerConfig.onThrottle = Lang.ParseFloat( GlobalMethods.TrimUnits( rfg_textBoostOnThrottle.Text ) );
                m_JalreRo.m_ThermotrimmerConfig.offThrottle = Lang.ParseFloat( GlobalMethods.TrimUnits( rfg_textBoostOffThrottle.Text ) );
                m_JalreRo.m_RFConfig.PumpdownOnPoint = Lang.ParseFloat( GlobalMethods.TrimUnits( rfg_textPumpOn.Text ) );
                m_JalreRo.m_RFConfig.PumpdownOffPoint = Lang.ParseFloat( GlobalMethods.TrimUnits( rfg_textPumpOff.Text ) );
                }
            catch
                {
                MsgBox.Show( "SaveRFGConfig() Error!" );
                }

            // The digital-input send flag is raised even if parsing failed above.
            m_MainForm.m_TickLoop.SendDigitalIn = true;
            }

        // Called each time user clicks on the RFG tab
        private void RFG_OnTabSelect()
            {
            }

        // RFG tab - Input buttons may have needed focus
        private void RFG_OnSetFocus( object sender, System.EventArgs e )
            {
            // m_LastFocusControl makes a repeat focus event from the same box do nothing while its
            // popup is open. It is cleared once the popup returns.
            if ( m_LastFocusControl != sender )
                {
                m_LastFocusControl = sender;

                TextBox tb = (TextBox)sender;
                // Focus moves to the parent before the popup opens, so the text box does not keep
                // focus.
                tb.Parent.Focus();

                // ConfigChanged is set only when GetNumericInput returns true.
                if ( GarsaRex.UserInput.Input.GetNumericInput( (Control)sender, m_JalreRo ) )
                    ConfigChanged = true;

                m_LastFocusControl = null;
                }
            }

        // RFG tab - Boost CM select
        private void RFG_CMBoostSelChange( object sender, System.EventArgs e )
            {
            isAuxCool = false;
            string configID = "BOOST_CM";
            DeepConfigOptions configForm1 = new DeepConfigOptions( m_MainForm );
            configForm1.Text = "CM";
            Button configButton = sender as Button;

            // The boost selector passes false as the third option, where the aux selector passes
            // true. Both pass the button's current text.
            configForm1.SetupOptions( configID, false, false, 1, configButton.Text, false, false );
            configForm1.Size = new Size( 380, 338 );

            // If the dialog is not confirmed, cmBoostIndex and the label stay as they were. Any
            // returned index other than CM0-CM3 resets to CM0.
            if ( configForm1.ShowDialog() == DialogResult.OK )
                {
                // get new config options
                cmBoostIndex = configForm1.SetConfigSender( configID );
                switch ( cmBoostIndex )
                    {
                    case ( (int)JalreRo.GarsaRexCM.CM0 ):
                        configButton.Text = Lang.GetString( "radioCM0" );
                        break;

                    case ( (int)JalreRo.GarsaRexCM.CM1 ):
                        configButton.Text = Lang.GetString( "radioCM1" );
                        break;

                    case ( (int)JalreRo.GarsaRexCM.CM2 ):
                        configButton.Text = Lang.GetString( "radioCM2" );
                        break;

                    case ( (int)JalreRo.GarsaRexCM.CM3 ):
                        configButton.Text = Lang.GetString( "radioCM3" );
                        break;

                    default:
                        cmBoostIndex = (int)JalreRo.GarsaRexCM.CM0;
                        configButton.Text = Lang.GetString( "radioCM0" );
                        break;
                    }
                }
            // While rfg_bLoading is set, the handler returns without marking the configuration
            // changed.
            if ( rfg_bLoading ) return;
            ConfigChanged = true;
            configForm1.Dispose();			
            }
        // RFG tab - AUX cool CM select
        private void RFG_CMAuxSelChange( object sender, System.EventArgs e )
            {
            isAuxCool = true;
            string configID = "CM";
            DeepConfigOptions configForm1 = new DeepConfigOptions( m_MainForm );
            configForm1.Text = "CM";
            Button configButton = sender as Button;

            configForm1.SetupOptions( configID, false, true, 1, configButton.Text, false, false );
            configForm1.Size = new Size( 380, 338 );

            if ( configForm1.ShowDialog() == DialogResult.OK )
                {
                // get new config options
                cmAuxIndex = configForm1.SetConfigSender( configID );
                // As with boost, an index outside CM0-CM3 falls back to CM0.
                switch ( cmAuxIndex )
                    {
                    case ( (int)JalreRo.GarsaRexCM.CM0 ):
                        configButton.Text = Lang.GetString( "radioCM0" );
                        break;

                    case ( (int)JalreRo.GarsaRexCM.CM1 ):
                        configButton.Text = Lang.GetString( "radioCM1" );
                        break;

                    case ( (int)JalreRo.GarsaRexCM.CM2 ):
                        configButton.Text = Lang.GetString( "radioCM2" );
                        break;

                    case ( (int)JalreRo.GarsaRexCM.CM3 ):
                        configButton.Text = Lang.GetString( "radioCM3" );
                        break;

                    default:
                        cmAuxIndex = (int)JalreRo.GarsaRexCM.CM0;
                        configButton.Text = Lang.GetString( "radioCM0" );
                        break;
                    }
                }
            if ( rfg_bLoading ) return;
            ConfigChanged = true;
            configForm1.Dispose();			
            }

        // RFG tab - Hum Cool MODE selection handler
        private void RFG_HumCoolSelChange( object sender, System.EventArgs e )
            {
            string configID = "REFRIG_MODE";
            DeepConfigOptions configForm1 = new DeepConfigOptions( m_MainForm );
            configForm1.Text = "Hum Cool Mode";
            Button configButton = sender as Button;

            configForm1.SetupOptions( configID, false, false, 1, configButton.Text, false, false );
            configForm1.Size = new Size( 380, 338 );

            if ( configForm1.ShowDialog() == DialogResult.OK )
                {
                // get new config options
                cmRefrigIndex = configForm1.SetConfigSender( configID );
                // An unrecognized refrigeration mode reverts to STANDARD.
                switch ( cmRefrigIndex )
                    {
                    case ( (int)GarsaRexRefrigMode.STANDARD ):
                        configButton.Text = Lang.GetString( "STANDARD" );
                        break;

                    case ( (int)GarsaRexRefrigMode.THERMOTRIMMER ):
                        configButton.Text = Lang.GetString( "THERMOTRIMMER" );
                        break;

                    case ( (int)GarsaRexRefrigMode.INDEPENDENT ):
                        configButton.Text = Lang.GetString( "INDEPENDENT" );
                        break;

                    case ( (int)GarsaRexRefrigMode.CASCADE ):
                        configButton.Text = Lang.GetString( "IDS_CASCADE" );
                        break;


                    default:
                        cmRefrigIndex = (int)GarsaRexRefrigMode.STANDARD;
                        configButton.Text = Lang.GetString( "STANDARD" );
                        break;
                    }
                }
            if ( rfg_bLoading ) return;
            ConfigChanged = true;
            configForm1.Dispose();	
            }

        // RFG tab - Combo or NumericUpDown selections
        private void RFG_OnSelChange( object sender, System.EventArgs e )
            {
            // Changes raised while the tab is loading are not counted as edits.
            if ( rfg_bLoading ) return;
            ConfigChanged = true;
            }

        // RFG tab - CheckBox toggled
        private void RFG_OnCheck( object sender, System.EventArgs e )
            {
            // This handler has no rfg_bLoading check, so every checkbox toggle sets ConfigChanged.
            ConfigChanged = true;
            }
        }
    }

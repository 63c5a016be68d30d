/*
 * Shows the eight analog outputs as radio buttons, two per cell module, and sends the chosen
 * output's zero point to its module when the operator moves on. When the step is shown, each
 * output is labelled from the jalreRo's output config and from the bus's module flags and kind,
 * or marked unused and disabled. Each click re-checks the selection, so Next is offered only while
 * an output is checked. On Next, SaveData copies the selection into the wizard, sets the throttle
 * and calibration data, then raises the tick loop's flag and waits up to five seconds before the
 * base step advances.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using GarsaRex.Globalization;
using System.Text;

namespace GarsaRex.AOCalWizard
{
    public partial class AOCalWiz_Select : WizardBase.BaseInteriorStep
    {
        /// <summary>
        /// Index i matches radioAOi+1 and lblSignalTypei+1, so it means cell module i/2 and output
        /// i%2 of that module.
        /// </summary>
        private Collection<RadioButton> radioAO = new Collection<RadioButton>( );
        private Collection<Label> lblSignalType = new Collection<Label>( );

        public AOCalWiz_Select( )
        {
            InitializeComponent( );

            Globalization.Lang.LoadStrings( this );

            // Must follow InitializeComponent, which creates the controls added here; until it
            // runs both collections are empty and any indexing throws.
            InitControlCollections( );
        }

        public AOCalWiz_Select( string title, string desc )
        {
            InitializeComponent( );

            Globalization.Lang.LoadStrings( this );

            InitControlCollections( );

            StepTitle = title;
            StepDescription = desc;
        }

        private void InitControlCollections( )
        {
            radioAO.Add( radioAO1 );
            radioAO.Add( radioAO2 );
            radioAO.Add( radioAO3 );
            radioAO.Add( radioAO4 );
            radioAO.Add( radioAO5 );
            radioAO.Add( radioAO6 );
            radioAO.Add( radioAO7 );
            radioAO.Add( radioAO8 );

            lblSignalType.Add( lblSignalType1 );
            lblSignalType.Add( lblSignalType2 );
            lblSignalType.Add( lblSignalType3 );
            lblSignalType.Add( lblSignalType4 );
            lblSignalType.Add( lblSignalType5 );
            lblSignalType.Add( lblSignalType6 );
            lblSignalType.Add( lblSignalType7 );
            lblSignalType.Add( lblSignalType8 );
        }

        private void OnShowStep( object sender, WizardBase.ShowStepEventArgs e )
        {
            AOCalWizard wiz = (AOCalWizard)Wizard;

            // Example: i = 5 gives cell module 2, second output, labelled "3 and 4" or "TB 15".
            for( int i = 0; i < 8; i++ )
            {
                int cm_num = i / 2;

                // An output is usable only when its config variable is nonzero and its module's
                // flag is set; a type other than 0 or 1 leaves the existing label text unchanged.
                if( wiz.m_JalreRo.m_AOutConfig[i].variable != 0 && wiz.m_TickLoop.TBus.m_bCM[cm_num] )
                {
                    if( wiz.m_JalreRo.m_AOutConfig[i].type == 0 )
                    {
                        lblSignalType[i].Text = Lang.GetString( "VOLTAGE" );
                    }
                    else if( wiz.m_JalreRo.m_AOutConfig[i].type == 1 )
                    {
                        lblSignalType[i].Text = Lang.GetString( "CURRENT" );
                    }

                    // IsCMX is tested first, so a module that both tests accept gets the TB4
                    // label.
                    if( wiz.m_TickLoop.TBus.IsCMX( ( byte )cm_num ) )
                    {
                        radioAO[i].Text = string.Format( "CM{0:D}, TB4 Pins {1:S}",
                            cm_num,
                            ( i % 2 != 0 ) ? "3 and 4" : "1 and 2" );
                    }
                    else if( wiz.m_TickLoop.TBus.IsCM2( ( byte )cm_num ) )
                    {
                        radioAO[i].Text = string.Format( "CM{0:D}, TB16 Pins {1:S}",
                            cm_num,
                            ( i % 2 != 0 ) ? "3 and 4" : "1 and 2" );
                    }
                    else
                    {
                        radioAO[i].Text = string.Format( "CM{0:D}, {1:S}",
                            cm_num,
                            ( i % 2 != 0 ) ? "TB 15" : "TB 14" );
                    }
                }
                else
                {
                    lblSignalType[i].Text = Lang.GetString( "UNUSED" );
                    radioAO[i].Enabled = false;
                    lblSignalType[i].Enabled = false;
                }
            }

            // Runs after labelling so the nav buttons reflect any radio already checked.
            UpdateNavButtons( );
        }

        private void OnSelectOutput( object sender, EventArgs e )
        {
            UpdateNavButtons( );
        }
        
        private void UpdateNavButtons( )
        {
            // NextStep stays empty while nothing is checked, which blocks moving on; PreviousStep
            // is the intro either way.
            if( GetSelAO( ) != -1 )
            {
                NextStep = "AOCalWiz_Low";
                PreviousStep = "AOCalWiz_Intro";
            }
            else
            {
                NextStep = "";
                PreviousStep = "AOCalWiz_Intro";
            }
        }

        private int GetSelAO( )
        {
            // Returns the first checked index, or -1 when none is checked.
            int uSelectedAO = -1;

            for( int i = 0; i < 8; i++ )
            {
                if( radioAO[i].Checked )
                {
                    uSelectedAO = i;
                    break;
                }
            }

            return uSelectedAO;
        }

        protected override void OnNext( )
        {
            // Runs before base.OnNext so the wizard fields and the module send are complete before
            // the next step starts.
            SaveData();
            base.OnNext( );
        }
            

        private void SaveData( )
        {
            AOCalWizard wiz = ( AOCalWizard )Wizard;
            int uSelectedAO = GetSelAO( );
            // Example: uSelectedAO = 3 gives CM_Num 1 and output 1.
            int CM_Num = uSelectedAO / 2;
            int output = ( uSelectedAO % 2 == 0 ) ? 0 : 1;

            wiz.m_strTBString = radioAO[uSelectedAO].Text;
            wiz.m_strSignal = lblSignalType[uSelectedAO].Text;

            wiz.m_JalreRo.m_CalAOutNum = ( byte )uSelectedAO;
            // The zero counts come from the calibration table indexed by module, then output.
            wiz.m_ZeroCounts = wiz.m_JalreRo.m_AOutCalData.zero[CM_Num][output];
            wiz.m_nCM = CM_Num;
            wiz.m_nOutput = output;
            wiz.m_nAONum = uSelectedAO;

            // Send AO Cal Data Command to the Cell Module
            wiz.m_JalreRo.SetAOThrottle(( byte )uSelectedAO, ( ushort )wiz.m_ZeroCounts);
            wiz.m_JalreRo.m_AOutCalData.cm = ( byte )CM_Num;
            // Selects 32 for the module's first output and 64 for its second.
            wiz.m_JalreRo.m_AOutCalData.data = ( byte )( ( uSelectedAO % 2 == 0 ) ? 32 : 64 );

            // Send the Modified image to the CM
            wiz.m_TickLoop.SendAOCalDataEvent.Reset( );
            // Reset comes first so a signal left from an earlier send cannot end this wait early;
            // WaitOne returns after 5000 ms even if never signalled, and its result is not
            // checked.
            wiz.m_TickLoop.SendAOCalData = true;
            wiz.m_TickLoop.SendAOCalDataEvent.WaitOne( 5000, false );
        }
    }
}

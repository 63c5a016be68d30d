/*
 * Resets the settings held by this Config to factory defaults for the chamber type given as a
 * DISPLAY_DEFS value (SE, SL, SCHAMBER or CDS5). Each area has its own private loader:
 * refrigeration, analog inputs, analog outputs, digital input types, system events, PLC, initial
 * setpoints and system parameters. Most loaders first write a common baseline of constants,
 * localized strings from Lang.GetString and zeros, then run a switch that overwrites part of it
 * for the chamber type, so that order matters. LoadDefaults_DI_Type ends by calling
 * FindDemandConfigs, which turns the digital input types just written into two demand flags.
 * FindAuxOutputs likewise sets each auxiliary's enabled flag from the digital output config words.
 */
using System;

namespace JalreRo
{
    public partial class Config
    {
        /// <summary>
        /// Resets the refrigeration settings. Everything except the index-0 compressor slots,
        /// scroll, DRC, aux cool output and mode is the same for all chamber types. Those values
        /// come only from the switch at the end, and the switch has no default branch, so a
        /// DISPLAY_DEFS value outside the four cases keeps whatever those fields already held.
        /// </summary>
        private void LoadDefaults_RFG( DISPLAY_DEFS cfg )
        {
            int j;
            // The fixed bounds of 4 here and in the loop below assume each array has at least four
            // entries; a shorter array throws IndexOutOfRangeException partway through and leaves
            // the reset half done.
            for (j = 0; j < 4; j++)
            {
                m_RefrigTempLimits[j].lsTemp = 130;
                m_RefrigTempLimits[j].hsTemp = 116;
            }
            int i, l;
            for (i = 0; i < 4; i++)
            {
                // All 8 transducer names of all four groups are blanked first. The lines after the
                // loop name only slots 0 to 3 of group 0, so slots 4 to 7 and groups 1 to 3 stay
                // empty.
                for (l = 0; l < 8; l++)
                    m_XdcrConfig[i][l].info = "";
                m_RFConfig.HSStartToStartCfg[i] = 0;
                m_RFConfig.LSStartToStartCfg[i] = 0;
                m_RFConfig.HSCpsrTimeoutCfg[i] = 0;
                m_RFConfig.LSCpsrTimeoutCfg[i] = 0;
            }
            m_XdcrConfig[0][0].info = GarsaRex.Globalization.Lang.GetString("XDCR_NAMES1");
            m_XdcrConfig[0][1].info = GarsaRex.Globalization.Lang.GetString("XDCR_NAMES2");
            m_XdcrConfig[0][2].info = GarsaRex.Globalization.Lang.GetString("XDCR_NAMES3");
            m_XdcrConfig[0][3].info = GarsaRex.Globalization.Lang.GetString("XDCR_NAMES4");

            // The pumpdown on point (30) is set above the off point (10); both are written the
            // same way for every chamber type.
            m_RFConfig.PumpdownOnPoint = 30.0F;
            m_RFConfig.PumpdownOffPoint = 10.0F;

            // The loop starts at 1 on purpose: index 0 of hscpsr, lscpsr and onpoint is written by
            // the switch below, which gives SE and SL 17 and 20 and gives SCHAMBER and CDS5 zero.
            for (int k = 1; k < 4; k++)
            {
                m_RFConfig.hscpsr[k] = 0;
                m_RFConfig.lscpsr[k] = 0;
                m_RFConfig.onpoint[k] = 0;
            }
            m_ThermotrimmerConfig.bPowerSave = false;
            m_ThermotrimmerConfig.bThermotrimmer = false;
            m_ThermotrimmerConfig.cm = 0;
            m_ThermotrimmerConfig.offTemp = 0;
            m_ThermotrimmerConfig.offThrottle = 0;
            m_ThermotrimmerConfig.onTemp = 0;
            m_ThermotrimmerConfig.onThrottle = 0;
            m_ThermotrimmerConfig.output = 0;
            m_ThermotrimmerConfig.output2 = 0;
            m_HSTripDelay = 120;

            // SE and SL differ only in drcEnabled. SCHAMBER turns off scroll and uses aux cool
            // output 18. CDS5 zeros the aux cool output and compressor slot 0. All four cases set
            // mode 2.
            switch( cfg )
            {
                case DISPLAY_DEFS.SE:
                    m_RFConfig.bScroll = true;
                    m_DRC.drcEnabled = true;
                    m_RFConfig.auxcoolOut = 16;
                    m_RFConfig.auxcoolCM = 0;
                    m_RFConfig.hscpsr[0] = 17;
                    m_RFConfig.lscpsr[0] = 20;
                    m_RFConfig.onpoint[0] = 0;
                    m_RFConfig.mode = 2;
                    break;
                case DISPLAY_DEFS.SL:
                    m_RFConfig.bScroll = true;
                    m_DRC.drcEnabled = false;
                    m_RFConfig.auxcoolOut = 16;
                    m_RFConfig.auxcoolCM = 0;
                    m_RFConfig.hscpsr[0] = 17;
                    m_RFConfig.lscpsr[0] = 20;
                    m_RFConfig.onpoint[0] = 0;
                    m_RFConfig.mode = 2;
                    break;
                case DISPLAY_DEFS.SCHAMBER:
                    m_RFConfig.bScroll = false;
                    m_DRC.drcEnabled = false;
                    m_RFConfig.auxcoolOut = 18;
                    m_RFConfig.auxcoolCM = 0;
                    m_RFConfig.hscpsr[0] = 0;
                    m_RFConfig.lscpsr[0] = 0;
                    m_RFConfig.onpoint[0] = 0;
                    m_RFConfig.mode = 2;
                    break;
                case DISPLAY_DEFS.CDS5:
                    m_RFConfig.bScroll = false;
                    m_DRC.drcEnabled = false;
                    m_RFConfig.auxcoolOut = 0;
                    m_RFConfig.auxcoolCM = 0;
                    m_RFConfig.hscpsr[0] = 0;
                    m_RFConfig.lscpsr[0] = 0;
                    m_RFConfig.onpoint[0] = 0;
                    m_RFConfig.mode = 2;
                    break;
            }
        }

        /// <summary>
        /// Resets the analog input channels. The block after m_chTempChar writes channels 0 to 3 as
        /// a baseline, the switch writes channels 4 to 7 and the info text of channels 0 to 11, and
        /// the code after the switch sets channels 8 to 47 and the aux names. The CDS5 branch also
        /// rewrites channels 0 and 1, so it must run after the baseline.
        /// </summary>
        private void LoadDefaults_AI( DISPLAY_DEFS cfg )
        {
            // Must be set before the block below, because several channels copy m_chTempChar into
            // nUnitsChar, and a later change to it does not reach channels already written.
            m_chTempChar = 'C';
            {
                m_AIConfig[0].nControlMode = CTRLMODE.HEAT_COOL;
                m_AIConfig[0].nPTCStatus = CTRLTYPE.AIR;
                // Program limits are stored multiplied by 256: -87 * 256 is -22272 and 191 * 256
                // is 48896.
                m_AIConfig[0].fProgLimitLow = -87 * 256;
                m_AIConfig[0].fProgLimitHigh = 191 * 256;
                m_AIConfig[0].nType = 1;
                m_AIConfig[0].nPrecision = 0;
                m_AIConfig[0].nUnits = 176;
                m_AIConfig[0].nSourceInput = 0;
                m_AIConfig[0].nSourceCM = 0;
                m_AIConfig[0].nRefInput = 0;
                m_AIConfig[0].nRefCM = 0;
                // Channel 0 is the only channel given an nRefPV other than 0 in any branch.
                m_AIConfig[0].nRefPV = 2;
                m_AIConfig[0].nAvgFactor = 0;
                m_AIConfig[0].nUnitsChar = m_chTempChar;
                // The second index of m_nSignalType matches the channel's nSourceInput, not the
                // channel number. Channel 0 (source 0) uses [0][0], channel 2 (source 1) uses
                // [0][1], and in the SE/SL branch channels 4, 7 and 6 (sources 2, 3 and 6) use
                // [0][2], [0][3] and [0][6].
                m_nSignalType[0][0] = 1;
                m_AIConfig[0].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME1" );
                m_AIConfig[0].units = "°C";
                m_AIConfig[1].nType = 3;
                m_AIConfig[1].nControlMode = CTRLMODE.HEAT_COOL;
                m_AIConfig[1].fProgLimitLow = 0 * 256;
                m_AIConfig[1].fProgLimitHigh = 100 * 256;
                m_AIConfig[1].nPrecision = 0;
                m_AIConfig[1].nUnits = (byte)'%';
                m_AIConfig[1].nSourceInput = 8;         // Hum board analog input
                m_AIConfig[1].nSourceCM = 0;
                m_AIConfig[1].nRefInput = 0;
                m_AIConfig[1].nRefCM = 0;
                m_AIConfig[1].nRefPV = 0;
            
                m_AIConfig[1].nPTCStatus = CTRLTYPE.HUM;
                m_AIConfig[1].nAvgFactor = 0;
                // 32 is the space character code. The humidity channel carries no temperature
                // letter, and its unit is given by the "%" units string instead.
                m_AIConfig[1].nUnitsChar = 32;
                // The 0 to 100 signal range is written at [0][0], and the CDS5 branch repeats it.
                m_nSignalLow[0][0] = 0;
                m_nSignalHigh[0][0] = 100;
                m_AIConfig[1].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME2" );
                m_AIConfig[1].units = "%";
                m_AIConfig[2].nType = 1;
                m_AIConfig[2].nSourceInput = 1;
                m_AIConfig[2].nControlMode = CTRLMODE.HEAT_COOL;
                m_AIConfig[2].nPTCStatus = CTRLTYPE.LOAD;
                m_AIConfig[2].nPrecision = 0;
                m_AIConfig[2].nUnits = 176;
                m_AIConfig[2].nSourceInput = 1;
                m_AIConfig[2].nSourceCM = 0;
                m_AIConfig[2].nRefInput = 0;
                m_AIConfig[2].nRefCM = 0;
                m_AIConfig[2].nRefPV = 0;
                m_AIConfig[2].fProgLimitLow = -87 * 256;
                m_AIConfig[2].fProgLimitHigh = 191 * 256;
                m_AIConfig[2].nAvgFactor = 0;
                m_AIConfig[2].nUnitsChar = m_chTempChar;
                m_nSignalType[0][1] = 1;
                m_AIConfig[2].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME3" );
                m_AIConfig[2].units = "°C";
                // Channel 3 gets only a type of 0, a name and empty units. Its other fields keep
                // their earlier values. Most disabled channels in this method get the same type 0
                // and empty units treatment.
                m_AIConfig[3].nType = 0;
                m_AIConfig[3].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME4" );
                m_AIConfig[3].units = "";
            }
            // SE and SL share one branch. SCHAMBER and any value not listed fall into the default
            // branch (C# allows default before another case). CDS5 has its own branch. Every
            // branch writes the info text of channels 0 to 11: SE/SL from SE_CHAN_INFO keys, the
            // others as empty strings.
            switch( cfg )
            {
                case DISPLAY_DEFS.SE:
                case DISPLAY_DEFS.SL:
                    m_AIConfig[4].nType = 1;
                    m_AIConfig[4].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME5" );
                    m_AIConfig[4].nPrecision = 0;
                    m_AIConfig[4].nUnits = 176;
                    m_AIConfig[4].nSourceInput = 2;
                    m_AIConfig[4].nSourceCM = 0;
                    m_AIConfig[4].nRefInput = 2;
                    m_AIConfig[4].nRefCM = 0;
                    // Channel 4 uses input 2 as both source and reference. Its limits, like those
                    // of channels 5 to 7, are -200 * 256 = -51200 and 400 * 256 = 102400.
                    m_AIConfig[4].nControlMode = CTRLMODE.HEAT;
                    m_AIConfig[4].nRefPV = 0;
                    m_AIConfig[4].nPTCStatus = CTRLTYPE.NONE;
                    m_AIConfig[4].fProgLimitLow = -200 * 256;
                    m_AIConfig[4].fProgLimitHigh = 400 * 256;
                    m_AIConfig[4].nAvgFactor = 0;
                    m_AIConfig[4].nUnitsChar = m_chTempChar;
                    m_nSignalType[0][2] = 1;
                    m_AIConfig[4].units = "°C";
                    // Channel 5 reads the same source input as channel 4 but has type 5. It writes
                    // no m_nSignalType slot, and its nUnitsChar is a space even though its units
                    // string is "°C".
                    m_AIConfig[5].nType = 5;
                    m_AIConfig[5].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME6" );
                    m_AIConfig[5].nPrecision = 0;
                    m_AIConfig[5].nUnits = 176;
                    m_AIConfig[5].nSourceInput = 2;
                    m_AIConfig[5].nSourceCM = 0;
                    m_AIConfig[5].nRefInput = 0;
                    m_AIConfig[5].nRefCM = 0;
                    m_AIConfig[5].nControlMode = CTRLMODE.HEAT;
                    m_AIConfig[5].nRefPV = 0;
                    m_AIConfig[5].nPTCStatus = CTRLTYPE.NONE;
                    m_AIConfig[5].fProgLimitLow = -200 * 256;
                    m_AIConfig[5].fProgLimitHigh = 400 * 256;
                    m_AIConfig[5].nAvgFactor = 0;
                    m_AIConfig[5].nUnitsChar = 32;
                    m_AIConfig[5].units = "°C";
                    m_AIConfig[6].nType = 1;
                    m_AIConfig[6].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME7" );
                    m_AIConfig[6].nPrecision = 0;
                    m_AIConfig[6].nUnits = 176;
                    m_AIConfig[6].nSourceInput = 6;
                    m_AIConfig[6].nSourceCM = 0;
                    m_AIConfig[6].nRefInput = 0;
                    m_AIConfig[6].nRefCM = 0;
                    m_AIConfig[6].nControlMode = CTRLMODE.COOL;
                    m_AIConfig[6].nRefPV = 0;
                    m_AIConfig[6].nPTCStatus = CTRLTYPE.NONE;
                    m_AIConfig[6].fProgLimitLow = -200 * 256;
                    m_AIConfig[6].fProgLimitHigh = 400 * 256;
                    m_AIConfig[6].nAvgFactor = 0;
                    m_AIConfig[6].nUnitsChar = m_chTempChar;
                    m_nSignalType[0][6] = 1;
                    m_AIConfig[6].units = "°C";
                    m_AIConfig[7].nType = 1;
                    m_AIConfig[7].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME8" );
                    m_AIConfig[7].nPrecision = 0;
                    m_AIConfig[7].nUnits = 176;
                    m_AIConfig[7].nSourceInput = 3;
                    m_AIConfig[7].nSourceCM = 0;
                    m_AIConfig[7].nRefInput = 0;
                    m_AIConfig[7].nRefCM = 0;
                    m_AIConfig[7].nControlMode = CTRLMODE.HEAT;
                    m_AIConfig[7].nRefPV = 0;
                    m_AIConfig[7].nPTCStatus = CTRLTYPE.NONE;
                    m_AIConfig[7].fProgLimitLow = -200 * 256;
                    m_AIConfig[7].fProgLimitHigh = 400 * 256;
                    m_AIConfig[7].nAvgFactor = 0;
                    m_AIConfig[7].nUnitsChar = m_chTempChar;
                    m_nSignalType[0][3] = 1;
                    m_AIConfig[7].units = "°C";
                    m_AIConfig[0].info = GarsaRex.Globalization.Lang.GetString( "SE_CHAN_INFO1" );
                    m_AIConfig[1].info = GarsaRex.Globalization.Lang.GetString( "SE_CHAN_INFO2" );
                    m_AIConfig[2].info = GarsaRex.Globalization.Lang.GetString( "SE_CHAN_INFO3" );
                    m_AIConfig[3].info = GarsaRex.Globalization.Lang.GetString( "SE_CHAN_INFO4" );
                    m_AIConfig[4].info = GarsaRex.Globalization.Lang.GetString( "SE_CHAN_INFO5" );
                    m_AIConfig[5].info = GarsaRex.Globalization.Lang.GetString( "SE_CHAN_INFO6" );
                    m_AIConfig[6].info = GarsaRex.Globalization.Lang.GetString( "SE_CHAN_INFO7" );
                    m_AIConfig[7].info = GarsaRex.Globalization.Lang.GetString( "SE_CHAN_INFO8" );
                    m_AIConfig[8].info = GarsaRex.Globalization.Lang.GetString( "SE_CHAN_INFO9" );
                    m_AIConfig[9].info = GarsaRex.Globalization.Lang.GetString( "SE_CHAN_INFO10" );
                    m_AIConfig[10].info = GarsaRex.Globalization.Lang.GetString( "SE_CHAN_INFO11" );
                    m_AIConfig[11].info = GarsaRex.Globalization.Lang.GetString( "SE_CHAN_INFO12" );
                    break;

                case DISPLAY_DEFS.SCHAMBER:
                default:
                    // In this branch channel 4 takes the channel-0 style settings: HEAT_COOL, -87
                    // to 191 limits and source input 0. It therefore writes the same
                    // m_nSignalType[0][0] slot as channel 0, while channels 5 to 7 are set to type
                    // 0.
                    m_AIConfig[4].nControlMode = CTRLMODE.HEAT_COOL;
                    m_AIConfig[4].nPTCStatus = CTRLTYPE.NONE;
                    m_AIConfig[4].fProgLimitLow = -87 * 256;
                    m_AIConfig[4].fProgLimitHigh = 191 * 256;
                    m_AIConfig[4].nType = 1;
                    m_AIConfig[4].nPrecision = 0;
                    m_AIConfig[4].nUnits = 176;
                    m_AIConfig[4].nSourceInput = 0;
                    m_AIConfig[4].nSourceCM = 0;
                    m_AIConfig[4].nRefInput = 0;
                    m_AIConfig[4].nRefCM = 0;
                    m_AIConfig[4].nRefPV = 0;
                    m_AIConfig[4].nAvgFactor = 0;
                    m_AIConfig[4].nUnitsChar = m_chTempChar;
                    m_nSignalType[0][0] = 1;
                    m_AIConfig[4].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME5" );
                    m_AIConfig[4].units = "°C";
                    m_AIConfig[5].nType = 0;
                    m_AIConfig[5].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME6" );
                    m_AIConfig[5].units = "";
                    m_AIConfig[6].nType = 0;
                    m_AIConfig[6].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME7" );
                    m_AIConfig[6].units = "";
                    m_AIConfig[7].nType = 0;
                    m_AIConfig[7].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME8" );
                    m_AIConfig[7].units = "";
                    m_AIConfig[0].info = "";
                    m_AIConfig[1].info = "";
                    m_AIConfig[2].info = "";
                    m_AIConfig[3].info = "";
                    m_AIConfig[4].info = "";
                    m_AIConfig[5].info = "";
                    m_AIConfig[6].info = "";
                    m_AIConfig[7].info = "";
                    m_AIConfig[8].info = "";
                    m_AIConfig[9].info = "";
                    m_AIConfig[10].info = "";
                    m_AIConfig[11].info = "";
                    break;

                case DISPLAY_DEFS.CDS5:
                    // CDS5 narrows channel 0 to HEAT only, with no PTC status and limits of 5 *
                    // 256 = 1280 to 10 * 256 = 2560. It also makes channel 1 HEAT instead of
                    // HEAT_COOL. Channels 2 to 7 get type 0, but the baseline fields of channel 2,
                    // such as source input 1, stay as written above.
                    m_AIConfig[0].nControlMode = CTRLMODE.HEAT;
                    m_AIConfig[0].nPTCStatus = CTRLTYPE.NONE;
                    m_AIConfig[0].fProgLimitLow = 5 * 256;
                    m_AIConfig[0].fProgLimitHigh = 10 * 256;
                    m_AIConfig[0].nType = 1;
                    m_AIConfig[0].nPrecision = 0;
                    m_AIConfig[0].nUnits = 176;
                    m_AIConfig[0].nSourceInput = 0;
                    m_AIConfig[0].nSourceCM = 0;
                    m_AIConfig[0].nRefInput = 0;
                    m_AIConfig[0].nRefCM = 0;
                    m_AIConfig[0].nRefPV = 0;
                    m_AIConfig[0].nAvgFactor = 0;
                    m_AIConfig[0].nUnitsChar = m_chTempChar;
                    m_nSignalType[0][0] = 1;
                    m_AIConfig[0].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME1" );
                    m_AIConfig[0].units = "°C";
                    m_AIConfig[1].nType = 3;
                    m_AIConfig[1].nControlMode = CTRLMODE.HEAT;
                    m_AIConfig[1].fProgLimitLow = 0 * 256;
                    m_AIConfig[1].fProgLimitHigh = 100 * 256;
                    m_AIConfig[1].nPrecision = 0;
                    m_AIConfig[1].nUnits = (byte)'%';
                    m_AIConfig[1].nSourceInput = 8;
                    m_AIConfig[1].nSourceCM = 0;
                    m_AIConfig[1].nRefInput = 0;
                    m_AIConfig[1].nRefCM = 0;
                    m_AIConfig[1].nRefPV = 0;

                    m_AIConfig[1].nPTCStatus = CTRLTYPE.HUM;
                    m_AIConfig[1].nAvgFactor = 0;
                    m_AIConfig[1].nUnitsChar = 32;
                    m_nSignalLow[0][0] = 0;
                    m_nSignalHigh[0][0] = 100;
                    m_AIConfig[1].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME2" );
                    m_AIConfig[1].units = "%";
                    m_AIConfig[2].nType = 0;
                    m_AIConfig[2].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME3" );
                    m_AIConfig[2].units = "";
                    m_AIConfig[3].nType = 0;
                    m_AIConfig[3].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME4" );
                    m_AIConfig[3].units = "";
                    m_AIConfig[4].nType = 0;
                    m_AIConfig[4].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME5" );
                    m_AIConfig[4].units = "";
                    m_AIConfig[5].nType = 0;
                    m_AIConfig[5].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME6" );
                    m_AIConfig[5].units = "";
                    m_AIConfig[6].nType = 0;
                    m_AIConfig[6].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME7" );
                    m_AIConfig[6].units = "";
                    m_AIConfig[7].nType = 0;
                    m_AIConfig[7].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME8" );
                    m_AIConfig[7].units = "";
                    m_AIConfig[0].info = "";
                    m_AIConfig[1].info = "";
                    m_AIConfig[2].info = "";
                    m_AIConfig[3].info = "";
                    m_AIConfig[4].info = "";
                    m_AIConfig[5].info = "";
                    m_AIConfig[6].info = "";
                    m_AIConfig[7].info = "";
                    m_AIConfig[8].info = "";
                    m_AIConfig[9].info = "";
                    m_AIConfig[10].info = "";
                    m_AIConfig[11].info = "";
                    break;
            }

            // Channels 8 to 11 are the same for every chamber type: type 0, localized names and
            // empty units. Their nUnits and nUnitsChar are not touched here.
            m_AIConfig[8].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME9" );
            m_AIConfig[8].nType = 0;
            m_AIConfig[8].units = "";
            m_AIConfig[9].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME10" );
            m_AIConfig[9].nType = 0;
            m_AIConfig[9].units = "";
            m_AIConfig[10].nType = 0;
            m_AIConfig[10].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME11" );
            m_AIConfig[10].units = "";
            m_AIConfig[11].nType = 0;
            m_AIConfig[11].name = GarsaRex.Globalization.Lang.GetString( "SE_CHANNAME12" );
            m_AIConfig[11].units = "";
            // The monitor channels are numbered from 1: i = 12 gives the MONITOR string followed
            // by "1", and i = 47 gives it followed by "36". The loop needs m_AIConfig to hold at
            // least 48 entries.
            for( byte i = 12; i < 48; i++ )
            {
                m_AIConfig[i].nType = 0;
                m_AIConfig[i].name = GarsaRex.Globalization.Lang.GetString( "MONITOR" ) + ( i - 11 ).ToString();
                m_AIConfig[i].nUnitsChar = 32;
                m_AIConfig[i].nUnits = 32;
                m_AIConfig[i].units = "";
                m_AIConfig[i].info = "";
            }
            // Aux names run from "AUX 1" at index 0 to "AUX 16" at index 15. The enabled flag is
            // not set here; FindAuxOutputs sets it.
            for( byte i = 0; i < 16; i++ )
                m_AuxConfig[i].name = "AUX " + ( i + 1 ).ToString();
        }

        /// <summary>
        /// Resets the analog outputs. The loop uses the real array length, but the two outputs set
        /// after it are at fixed indices 0 and 1, so the array must hold at least two entries. The
        /// values written are the same for every chamber type.
        /// </summary>
        private void LoadDefaults_AO( DISPLAY_DEFS cfg )
        {
            for( int i = 0; i < m_AOutConfig.Length; i++ )
            {
                m_AOutConfig[i].averaging = 0;
                m_AOutConfig[i].channel = 0;
                m_AOutConfig[i].limitHigh = 0;
                m_AOutConfig[i].limitLow = 0;
                m_AOutConfig[i].variable = 0;
                m_AOutConfig[i].type = 0;
                // The resource key is built from the 1-based output number, so output 0 reads
                // "SE_AO_INFO1" and output 5 reads "SE_AO_INFO6".
                m_AOutConfig[i].info = GarsaRex.Globalization.Lang.GetString( String.Format( "SE_AO_INFO{0:D}", i + 1 ) );
            }
            // Output 0 takes variable 1 of channel 0 over -100 to 200, and output 1 takes variable
            // 1 of channel 1 over 0 to 100. These overwrite the zeros from the loop.
            m_AOutConfig[0].variable = 1;
            m_AOutConfig[0].channel = 0;
            m_AOutConfig[0].type = 0;
            m_AOutConfig[0].averaging = 0;
            m_AOutConfig[0].limitLow = -100;
            m_AOutConfig[0].limitHigh = 200;
            m_AOutConfig[1].variable = 1;
            m_AOutConfig[1].channel = 1;
            m_AOutConfig[1].type = 0;
            m_AOutConfig[1].averaging = 0;
            m_AOutConfig[1].limitLow = 0;
            m_AOutConfig[1].limitHigh = 100;
        }

        /// <summary>
        /// Clears every digital input and transition input type and info, using each jagged row's
        /// own length, and zeroes the transition logic. It then applies the chamber-specific types.
        /// Only SL sets any: input [0][4] gets type 8 and [0][5] gets type 1. CDS5 and unlisted
        /// values leave everything zero.
        /// </summary>
        private void LoadDefaults_DI_Type( DISPLAY_DEFS cfg )
        {
            for( int i = 0; i < m_DIConfig.Length; i++ )
                for( int j = 0; j < m_DIConfig[i].Length; j++ )
                {
                    m_DIConfig[i][j].type = 0;
                    m_DIConfig[i][j].info = "";
                }
            for( int i = 0; i < m_TransDIConfig.Length; i++ )
                for( int j = 0; j < m_TransDIConfig[i].Length; j++ )
                {
                    m_TransDIConfig[i][j].type = 0;
                    m_TransDIConfig[i][j].info = "";
                }
            for( int i = 0; i < m_DITransLogic.Length; i++ )
                m_DITransLogic[i] = 0;

            switch( cfg )
            {
                case DISPLAY_DEFS.SL: // C.ii	Thermal Shock
                    m_DIConfig[0][4].type = 8;
                    m_DIConfig[0][5].type = 1;
                    break;

                case DISPLAY_DEFS.SE: // C.i.b.	Stability Environmental Chamber
                    break;

                case DISPLAY_DEFS.SCHAMBER: // C.i.c.	Standard Environmental Chamber
                    break;
            }

            // This must run after the types are written so the demand flags match them. With these
            // defaults no input has type 10, 11 or 17, so both flags come out 0 for every chamber
            // type.
            FindDemandConfigs();
        }

        /// <summary>
        /// Counts digital inputs of type 10 or 11 for the compressor demand flag and of type 17 for
        /// the circulation demand flag. It scans a fixed 4 by 6 block: inputs at index 6 or higher
        /// in a row are never counted, even though LoadDefaults_DI_Type clears whole rows.
        /// </summary>
        public void FindDemandConfigs()
        {
            int iCpsrDemCount = 0;
            int iCircDemCount = 0;
            for( int b = 0; b < 4; b++ )
                for( int i = 0; i < 6; i++ )
                {
                    if( m_DIConfig[b][i].type == 10 || m_DIConfig[b][i].type == 11 )
                        iCpsrDemCount++;
                    if( m_DIConfig[b][i].type == 17 )
                        iCircDemCount++;
                }
            // Each count is reduced to a 0/1 byte, so any number of matches is the same as one.
            // For example, two type-10 inputs and one type-11 input give a count of 3 and a flag
            // of 1.
            m_CpsrDemandConfig = ( byte )( iCpsrDemCount > 0 ? 1 : 0 );
            m_CircDemandConfig = ( byte )( iCircDemCount > 0 ? 1 : 0 );
        }

        // an auxiliary is enabled when a digital output is its aux event (type 0x10; aux 1-8 in bits 16-23, 9-16 in bits 8-15)
        public void FindAuxOutputs()
        {
            // Each flag is cleared before the search, so an auxiliary that no output word
            // references ends up disabled. A single matching word among the 4 × 40 scanned is
            // enough to enable it.
            for( int aux = 0; aux < m_AuxConfig.Length; aux++ )
            {
                m_AuxConfig[aux].enabled = false;
                for( int cm = 0; cm < 4; cm++ )
                    for( int i = 0; i < 40; i++ )
                        if( ( ( m_nDigOutConfig[cm][i] >> 24 ) & 0x7F ) == ( uint )DO_TYPE_CODE.AUX_EVENT && ( m_nDigOutConfig[cm][i] & ( aux < 8 ? 0x10000u << aux : 0x100u << ( aux - 8 ) ) ) != 0 )
                            m_AuxConfig[aux].enabled = true;
            }
        }

        /// <summary>
        /// Clears the channel, variable, logic and limits of all 16 system events, then fills in
        /// the chamber-specific ones. SE sets events 4 and 5, SL sets events 4 to 6, and SCHAMBER
        /// sets event 4 only. CDS5 and unlisted values keep all 16 events zeroed.
        /// </summary>
        private void LoadDefaults_SE( DISPLAY_DEFS cfg )
        {
            for( int i = 0; i < 16; i++ )
            {
                m_SysEvents[i].channel = 0;
                m_SysEvents[i].variable = 0;
                m_SysEvents[i].logic = 0;
                m_SysEvents[i].lowlim = 0;
                m_SysEvents[i].highlim = 0;
            }

            switch( cfg )
            {
                case DISPLAY_DEFS.SE: // C.i.b.	Stability Environmental Chamber:
                    m_SysEvents[4].channel = 1;
                    m_SysEvents[4].variable = 2; // Process Sensor
                    m_SysEvents[4].logic = 1;
                    m_SysEvents[4].lowlim = -95;
                    m_SysEvents[4].highlim = -100;
                    m_SysEvents[5].channel = 1;
                    m_SysEvents[5].variable = 0;
                    m_SysEvents[5].logic = 1;
                    m_SysEvents[5].lowlim = 0;
                    m_SysEvents[5].highlim = -5;
                    break;

                case DISPLAY_DEFS.SL: // C.ii	Thermal Shock
                    m_SysEvents[4].channel = 1;
                    m_SysEvents[4].variable = 2; // Process Sensor
                    m_SysEvents[4].logic = 1;
                    m_SysEvents[4].lowlim = -95;
                    m_SysEvents[4].highlim = -100;
                    // Events 5 and 6 both watch channel 6 with the same low limit of 125. They
                    // differ only in the high limit: 160 for event 5, 200 for event 6.
                    m_SysEvents[5].channel = 6;
                    m_SysEvents[5].variable = 0;
                    m_SysEvents[5].logic = 1;
                    m_SysEvents[5].lowlim = 125;
                    m_SysEvents[5].highlim = 160;
                    m_SysEvents[6].channel = 6;
                    m_SysEvents[6].variable = 0;
                    m_SysEvents[6].logic = 1;
                    m_SysEvents[6].lowlim = 125;
                    m_SysEvents[6].highlim = 200;
                    break;

                case DISPLAY_DEFS.SCHAMBER: // C.i.c.	Standard Environmental Chamber
                    m_SysEvents[4].channel = 1;
                    m_SysEvents[4].variable = 0;
                    m_SysEvents[4].logic = 1;
                    m_SysEvents[4].lowlim = 0;
                    m_SysEvents[4].highlim = -5;
                    break;
            }
        }

        /// <summary>
        /// Clears the config word and info text of each PLC entry and every PLC event status flag.
        /// The result is the same for every chamber type.
        /// </summary>
        private void LoadDefaults_PLC( DISPLAY_DEFS cfg )
        {
            int i = 0;
            for( ; i < m_PLCConfig.Length; i++ )
            {
                m_PLCConfig[i].cfg = 0;
                m_PLCConfig[i].info = "";
            }
            i = 0;
            for( ; i < m_PLCEventStatus.Length; i++ )
                m_PLCEventStatus[i] = false;
        }


        /// <summary>
        /// Sets initial setpoints 4 to 7 through SetSP. Only SE gives a nonzero value, 95 for
        /// setpoint 7. CDS5 and unlisted values make no SetSP call, so those setpoints keep their
        /// previous values.
        /// </summary>
        private void LoadDefaults_IC( DISPLAY_DEFS cfg )
        {
            switch( cfg )
            {
                case DISPLAY_DEFS.SE:
                    SetSP( 4, 0 );
                    SetSP( 5, 0 );
                    SetSP( 6, 0 );
                    SetSP( 7, 95 );
                    break;
                case DISPLAY_DEFS.SL:
                    SetSP( 4, 0 );  // All aux channel levels should start low
                    SetSP( 5, 0 ); // for safety!
                    SetSP( 6, 0 );
                    SetSP( 7, 0 );
                    break;
                case DISPLAY_DEFS.SCHAMBER:
                    SetSP( 4, 0 );
                    SetSP( 5, 0 );
                    SetSP( 6, 0 );
                    SetSP( 7, 0 );
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Resets general system parameters, process alarm ranges and stop state. Only the last
        /// step depends on cfg: for CDS5 it overwrites the range of process alarm 0 after the
        /// common values are written.
        /// </summary>
        private void LoadDefaults_SYSPARAMS( DISPLAY_DEFS cfg )
        {
            m_HumRange.lowLim = 0;
            m_HumRange.highLim = 100;
            m_AuxCoolParams.coolTime = 6;
            m_AuxCoolParams.dutyCycle = 25;
            m_AuxCoolParams.rsaTime = 0;
            m_AtmPress = 760;
            m_PwrFail.recoveryTime = 0;
            m_PwrFail.recoveryMode = 0;
            m_PwrFail.pfr_enabled = 0;
            m_bASTAutoPurge = false;
            m_SeParams.coolThrotLim = -40;
            m_SeParams.machTimeOut = 120;
            m_nProgramDeviations = 0;
            m_StopCode.stopCode = STOPCODE.NONE;
            // The stop time is the local clock time when the defaults are loaded, so this field
            // differs from one load to the next.
            m_StopCode.stopTime = System.DateTime.Now;
            m_nLightAutoOff = 0;
            m_BacklightTimeout = 10;

            m_bNeedRefrigStop = true;
            m_bNeedStopConfirmation = true;

            // The ranges of alarms 0, 2 and 3 (-87 to 191) and of alarm 1 (0 to 100) match the
            // unscaled program limits of analog channels 0 and 1 in LoadDefaults_AI. Alarms 4 to 7
            // are zeroed.
            m_ProcessAlarms[0].low = -87;
            m_ProcessAlarms[0].high = 191;
            m_ProcessAlarms[1].low = 0;
            m_ProcessAlarms[1].high = 100;
            m_ProcessAlarms[2].low = -87;
            m_ProcessAlarms[2].high = 191;
            m_ProcessAlarms[3].low = -87;
            m_ProcessAlarms[3].high = 191;
            m_ProcessAlarms[4].low = 0;
            m_ProcessAlarms[4].high = 0;
            m_ProcessAlarms[5].low = 0;
            m_ProcessAlarms[5].high = 0;
            m_ProcessAlarms[6].low = 0;
            m_ProcessAlarms[6].high = 0;
            m_ProcessAlarms[7].low = 0;
            m_ProcessAlarms[7].high = 0;
            // CDS5 narrows alarm 0 to 20 to 40. This must come after the common assignments above,
            // or they would overwrite it.
            if( cfg == DISPLAY_DEFS.CDS5 )
            {
                m_ProcessAlarms[0].low = 20;
                m_ProcessAlarms[0].high = 40;
            }
        }
    }
}

/*
 * Holds one timed program step: four parameters with start, end and deviation values, override
 * flags, loop and next-step settings, sixteen auxiliary outputs, a programmed duration and a
 * running countdown. Both durations are stored as whole seconds and exposed as hour, minute and
 * second parts, which are split out when read and rebuilt when set. Write and Read serialize the
 * step field by field in one fixed order, so a field added to one must be added to the other at
 * the same place. Read either restores a saved running state or rearms the countdown and loop
 * counter from the programmed values.
 */
using System;
using System.IO;

namespace GarsaRex.Programming
{
    public class Interval
    {
        /// <summary>
        /// Written as the first Int32 of every serialized step, and Read consumes it first so the
        /// following fields line up.
        /// </summary>
        public const int INTERVAL_VERSION = 1;
        // Param Vals
        public float[] m_fInitVal = new float[4];
        public float[] m_fFinalVal = new float[4];
        public float[] m_fDeviation = new float[4];
        // the next interval can override some of the params
        public bool    m_bPTC;
        public bool    m_bHumidity;
        public bool    m_bLowHumidity;
        public bool    m_bAltitude;
        public bool    m_bPurge;
        public bool    m_bVibration;
        public bool    m_bThermotrimmer;
        public bool    m_bGSoak;
        // Interval Settings
        public int     m_nNextInterval;
        public int     m_nNumOfLoops;
        public int     m_nParamGroup;        
        // new interval settings (6/07):
        public int     m_nIndex;
        public int     m_nRefrigMode;
        /// <summary>
        /// Programmed duration in seconds, reached only through the hour, minute and second
        /// properties, each of which rebuilds it from the other two parts.
        /// </summary>
        private int TotalSeconds;
        /// <summary>
        /// Remaining seconds of the countdown, lowered by DecrementIntTime and rebuilt by the
        /// ...Left properties.
        /// </summary>
        private int TotalSecondsLeft;   
        public int     m_nLoopsLeft;
        public DateTime endIntervalTime;
        public bool[] m_bAux = new bool[16];

        /// <summary>
        /// Splits the total with integer division: 3725 s gives 1 hour, then minutes 3725/60 - 60 =
        /// 2, then seconds 3725 - 3600 - 120 = 5.
        /// </summary>
        public int m_nHours
        {
            get
            {
                return (TotalSeconds / 3600);
            }

            set
            {
                // Each setter keeps the other two parts as currently derived and replaces its own,
                // so setting hours to 2 on 3725 s gives 7200 + 120 + 5 = 7325.
                TotalSeconds = ((value * 3600) + (m_nMinutes * 60) + (m_nSeconds));
            }
        }

        public int m_nMinutes
        {
            get
            {
                return ((TotalSeconds / 60) - (m_nHours * 60));
            }

            set
            {
                TotalSeconds = ((m_nHours * 3600) + (value * 60) + (m_nSeconds));
            }
        }

        public int m_nSeconds
        {
            get
            {
                return (TotalSeconds - (m_nHours * 3600) - (m_nMinutes * 60));
            }

            set
            {
                TotalSeconds = ((m_nHours * 3600) + (m_nMinutes * 60) + value);
            }
        }

        public int m_nTotalSecondsLeft
        {
            get
            {
                return (TotalSecondsLeft);
            }
        }

        /// <summary>
        /// Counts down one second per call and returns true only when the countdown was already at
        /// zero, clamping a negative value to 0. With 1 second left, the first call drops it to 0
        /// and returns false, and the next call returns true.
        /// </summary>
        public bool DecrementIntTime()
        {
            bool retval = false;

            if (TotalSecondsLeft <= 0)
            {
                TotalSecondsLeft = 0;
                retval = true;
            }
            else
            {
                TotalSecondsLeft--;
                retval = false;
            }

            return retval;
        }

        public int m_nHoursLeft
        {
            get
            {
                return (TotalSecondsLeft / 3600);
            }

            set
            {
                TotalSecondsLeft = ((value * 3600) + 
                                    (m_nMinutesLeft * 60) + 
                                    (m_nSecondsLeft));
            }
        }

        public int m_nMinutesLeft
        {
            get
            {
                return ((TotalSecondsLeft / 60) - (m_nHoursLeft * 60));
            }

            set
            {
                TotalSecondsLeft = ((m_nHoursLeft * 3600) + 
                                    (value * 60) + 
                                    (m_nSecondsLeft));
            }
        }

        public int m_nSecondsLeft
        {
            get
            {
                return (TotalSecondsLeft - 
                        (m_nHoursLeft * 3600) - (m_nMinutesLeft * 60));
            }

            set
            {
                TotalSecondsLeft = ((m_nHoursLeft * 3600) + 
                                    (m_nMinutesLeft * 60) + (value));
            }
        }

        // constructor
        public Interval()
        {
            // clear val arrays 
            Array.Clear(m_fInitVal, 0, m_fInitVal.Length);
            Array.Clear(m_fFinalVal, 0, m_fInitVal.Length);
            Array.Clear(m_fDeviation, 0, m_fInitVal.Length);

            m_bPTC = false;
            m_bHumidity = false;
            m_bLowHumidity = false;
            m_bAltitude = false;
            m_bPurge = false;
            m_bVibration = false;
            m_bThermotrimmer = false;
            m_bGSoak = false;

            // Steps are numbered from 1, so a fresh step is step 1 and points at step 2.
            m_nIndex = 1;
            m_nNextInterval = 2; // index based on 1
            m_nNumOfLoops = 0;
            m_nParamGroup = 1;
            m_nRefrigMode = 1;

            // clear Auxiliaries
            Array.Clear(m_bAux, 0, m_bAux.Length);

            // times
            m_nHours = 0;
            m_nMinutes = 0;
            m_nSeconds = 0;

            m_nHoursLeft = 0;
            m_nMinutesLeft = 0;
            m_nSecondsLeft = 0;

            m_nLoopsLeft = 0;

        }

        /// <summary>
        /// Copies values, flags, settings and the programmed duration element by element, so the
        /// new step shares no arrays with the source.
        /// </summary>
        public Interval(Interval copy)
        {
            for(int i = 0; i < m_fInitVal.Length; i++)
            {
                m_fInitVal[i] = copy.m_fInitVal[i];
                m_fFinalVal[i] = copy.m_fFinalVal[i];
                m_fDeviation[i] = copy.m_fDeviation[i];
            }

            m_bPTC           = copy.m_bPTC;
            m_bHumidity      = copy.m_bHumidity;
            m_bLowHumidity   = copy.m_bLowHumidity;
            m_bAltitude      = copy.m_bAltitude;
            m_bPurge         = copy.m_bPurge;
            m_bVibration     = copy.m_bVibration;
            m_bThermotrimmer = copy.m_bThermotrimmer;
            m_bGSoak         = copy.m_bGSoak;
        
            m_nNextInterval = copy.m_nNextInterval;
            m_nNumOfLoops = copy.m_nNumOfLoops;
            m_nParamGroup = copy.m_nParamGroup;
            m_nIndex     = copy.m_nIndex;
            m_nRefrigMode = copy.m_nRefrigMode;
            TotalSeconds = copy.TotalSeconds;
            // TotalSecondsLeft is not copied and keeps its default of 0; instead, the source's
            // remaining seconds become an absolute end time counted from the current clock.
            DateTime end = DateTime.Now;
            endIntervalTime = end.AddSeconds(copy.TotalSecondsLeft);
            m_nLoopsLeft = copy.m_nLoopsLeft;
            
            for(int i = 0; i < m_bAux.Length; i++)
            {
                m_bAux[i] = copy.m_bAux[i];
            }
        }

        // interval parameters
        public void Write(BinaryWriter w)
        {
            // write version
            w.Write(Interval.INTERVAL_VERSION);

            // write parameters values
            for(int i = 0; i < 4; i++)
            {
                // The record holds a version Int32, twelve Singles interleaved per index, eight
                // override bytes, five Int32 settings, sixteen aux bytes and seven Int32 time and
                // loop values: 4 + 48 + 8 + 20 + 16 + 28 = 124 bytes, since BinaryWriter writes a
                // bool as one byte.
                w.Write(m_fInitVal[i]);
                w.Write(m_fFinalVal[i]);
                w.Write(m_fDeviation[i]);
            }

            // write booleans to override parameters
            w.Write(m_bPTC);
            w.Write(m_bHumidity);
            w.Write(m_bLowHumidity);
            w.Write(m_bAltitude);
            w.Write(m_bPurge);
            w.Write(m_bVibration);
            w.Write(m_bThermotrimmer);
            w.Write(m_bGSoak);

            // write other settings
            w.Write(m_nIndex);
            w.Write(m_nNextInterval);
            w.Write(m_nNumOfLoops);
            w.Write(m_nParamGroup);
            w.Write(m_nRefrigMode);

            // write auxiliaries settings
            for(int i = 0; i < 16; i++)
            {
                w.Write(m_bAux[i]);
            }

            // times
            w.Write(m_nHours);
            w.Write(m_nMinutes);
            w.Write(m_nSeconds);

            w.Write(m_nHoursLeft);
            w.Write(m_nMinutesLeft);
            w.Write(m_nSecondsLeft);

            w.Write(m_nLoopsLeft);
        }

        // interval parameters
        public void Read(BinaryReader r, bool bCurInterval)
        {
            // read version
            int version = r.ReadInt32();

            // read parameter values
            for(int i = 0; i < 4; i++)
            {
                // Fields are read in exactly the order Write produced them. If the stream is
                // truncated, BinaryReader throws EndOfStreamException part way through, and this
                // object is left partly overwritten.
                m_fInitVal[i] = r.ReadSingle();
                m_fFinalVal[i] = r.ReadSingle();
                m_fDeviation[i] = r.ReadSingle();
            }

            // read parameters override bool values
            m_bPTC = r.ReadBoolean();
            m_bHumidity = r.ReadBoolean();
            m_bLowHumidity = r.ReadBoolean();
            m_bAltitude = r.ReadBoolean();
            m_bPurge = r.ReadBoolean();
            m_bVibration = r.ReadBoolean();
            m_bThermotrimmer = r.ReadBoolean();
            m_bGSoak = r.ReadBoolean();

            // read other settings
            m_nIndex = r.ReadInt32();
            m_nNextInterval = r.ReadInt32();
            m_nNumOfLoops = r.ReadInt32();
            m_nParamGroup = r.ReadInt32();
            // An out-of-range group falls back to 1 and an out-of-range refrigeration mode falls
            // back to 2, so a damaged record still yields values in 1..4 and 0..2.
            if(m_nParamGroup < 1 || m_nParamGroup > 4)
                m_nParamGroup = 1;
            m_nRefrigMode = r.ReadInt32();
            if (m_nRefrigMode < 0 || m_nRefrigMode > 2)
                m_nRefrigMode = 2;

            // read Auxiliary settings            
            for(int i = 0; i < 16; i++)
            {
                m_bAux[i] = r.ReadBoolean();
            }
            // times
            m_nHours   = r.ReadInt32();
            m_nMinutes = r.ReadInt32();
            m_nSeconds = r.ReadInt32();
            // A negative part would be split again through truncating division into mismatched
            // parts, so all three are zeroed if any one is negative.
            if (m_nHours < 0 || m_nMinutes < 0 || m_nSeconds < 0)
                m_nHours = m_nMinutes = m_nSeconds = 0;

            m_nHoursLeft   = r.ReadInt32();
            m_nMinutesLeft = r.ReadInt32();
            m_nSecondsLeft = r.ReadInt32();

            m_nLoopsLeft = r.ReadInt32();

            // reset timing
            if (!bCurInterval)
            {
                // For a step that is not the running one, the saved countdown and loop count are
                // discarded, and the countdown restarts at the full programmed duration.
                m_nHoursLeft = m_nHours;
                m_nMinutesLeft = m_nMinutes;
                m_nSecondsLeft = m_nSeconds;
                // Loops left is one less than the programmed count: 3 loops gives 2, while counts
                // of 0 and 1 both end at 0.
                m_nLoopsLeft = m_nNumOfLoops - 1;
                if (m_nLoopsLeft == -1) m_nLoopsLeft = 0;
            }
        }
    }
}

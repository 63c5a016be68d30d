/*
 * Keeps an ordered list of intervals together with notes and four channel-active flags, and saves
 * and loads them in a binary file. A cursor node marks the selected interval; the navigation and
 * edit methods move it. Load reads a header (version, notes, four flags, count) and then each
 * interval through Interval.Read. While loading, it builds a parallel LoopInfo list that marks
 * intervals whose next-interval number points back to an earlier or the same interval. Insert and
 * delete renumber the 1-based m_nIndex values and shift m_nNextInterval references through
 * AdjustIntervals. GetNumIntervals reads only the header to get the count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GarsaRex.Globalization;

/// <summary>
/// Loop marking for one interval, built by Load: whether it jumps back (branching), whether some
/// interval jumps to it (target), and the zero-based list position of its jump destination.
/// </summary>
public class LoopInfo
{
    public LoopInfo () 
    { 
        m_bIsTargetInterval = false;
        m_bIsBranchingInterval = false;
        // -1 means the interval has no jump destination.
        m_nTargetInterval = -1;
    }

    public bool m_bIsTargetInterval;
    public bool m_bIsBranchingInterval;
    public int m_nTargetInterval;
}

namespace GarsaRex.Programming
{
    public class Profile
    {
        #region Fields and Constants
        /// <summary>
        /// Written first by Save; Load reads the version but does not act on it.
        /// </summary>
        const int PRG_FILE_VERSION = 1;
        public string m_strNotes;
        private LinkedList<Interval>     m_Intervals          = new LinkedList<Interval>();
        /// <summary>
        /// Null when nothing is selected, for example after Clear, after a failed Load, or after
        /// deleting the only interval.
        /// </summary>
        private LinkedListNode<Interval> m_CurrentInterval    = null;
        /// <summary>
        /// Clear leaves only channel 0 active.
        /// </summary>
        public  bool[]                   m_bChActive          = new bool[4];
        /// <summary>
        /// One entry per interval in file order, filled only by Load; Clear and the edit methods do
        /// not touch it.
        /// </summary>
        public List<LoopInfo>          m_LoopInfo = new List<LoopInfo>();   
        #endregion

        #region Method

        public int NumIntervals
        {
            get { return m_Intervals.Count; }
        }

        public LinkedList<Interval> Intervals
        {
            get { return m_Intervals; }
        }

        public Interval CurrentInterval
        {
            get { return (m_CurrentInterval == null) ? null : m_CurrentInterval.Value; }
        }

        public Interval PreviousInterval
        {
            // Null when nothing is selected or the selected interval is the first.
            get { return (m_CurrentInterval == null || m_CurrentInterval.Previous == null) ? null : m_CurrentInterval.Previous.Value; }
        }

        public Profile()
        {
            Clear();
        }

        public void Clear()
        {
            m_bChActive[0] = true;
            m_bChActive[1] = false;
            m_bChActive[2] = false;
            m_bChActive[3] = false;
            m_strNotes     = "";
            m_Intervals.Clear();
            m_CurrentInterval = null;
        }

        /// <summary>
        /// The read order must match Save exactly. Any exception, including an empty interval list,
        /// returns false and clears the cursor, but notes, flags and any intervals read before the
        /// failure stay changed.
        /// </summary>
        public bool Load(string strFile)
        {
            bool bRet = true;

            try
            {
                using (FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    fs.Seek(0, SeekOrigin.Begin);

                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        int nVer = br.ReadInt32();
                        m_strNotes = br.ReadString();
                        m_bChActive[0] = br.ReadBoolean();
                        m_bChActive[1] = br.ReadBoolean();
                        m_bChActive[2] = br.ReadBoolean();
                        m_bChActive[3] = br.ReadBoolean();

                        m_Intervals.Clear();
                        m_LoopInfo.Clear();
                        int num_of_intervals = br.ReadInt32();
                        for (int i = 0; i < num_of_intervals; i++)
                        {
                            Interval i1 = new Interval();
                            LoopInfo loopinfo = new LoopInfo();

                            i1.Read (br, false);

                            // m_nNextInterval is a 1-based interval number and i + 1 is this
                            // interval's own number. For example, at i = 4 (interval 5) a next
                            // value of 2 is smaller, so interval 5 branches and LoopInfo entry 1
                            // (interval 2) becomes its target.
                            if (i1.m_nNextInterval < i + 1)
                            {
                                loopinfo.m_bIsBranchingInterval = true;
                                // The target entry already exists because its position is below i;
                                // a next value of 0 or less indexes out of range, and the catch
                                // turns that into a false return.
                                m_LoopInfo[i1.m_nNextInterval - 1].m_bIsTargetInterval = true;
                                loopinfo.m_nTargetInterval = i1.m_nNextInterval - 1;
                            }
                            else if (i1.m_nNextInterval == i + 1)
                            {
                                // A next value equal to its own number means the interval jumps to
                                // itself, so it is both branching and target. Larger values keep
                                // the defaults.
                                loopinfo.m_bIsBranchingInterval = true;
                                loopinfo.m_bIsTargetInterval = true;
                                loopinfo.m_nTargetInterval = i1.m_nNextInterval - 1;
                            }

                            m_LoopInfo.Add(loopinfo);


                            m_Intervals.AddLast(i1);
                        }
                    }
                }
                // Throwing here sends an empty program down the same false-return path as I/O
                // errors.
                if (m_Intervals.Count == 0) // Sanity Check
                    throw new Exception ("Invalid Program");

                m_CurrentInterval = m_Intervals.First;
            }
            catch
            {
                m_CurrentInterval = null;
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. The layout mirrors Load. On any exception it
        /// shows a localized message with the file name and returns false.
        /// </summary>
        public bool Save(string strFile)
        {
            bool bRet = true;

            try
            {
                using (FileStream fs = new FileStream(strFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    using (BinaryWriter bw = new BinaryWriter(fs))
                    {
                        bw.Seek(0, SeekOrigin.Begin);

                        bw.Write(PRG_FILE_VERSION);
                        bw.Write(m_strNotes);
                        bw.Write(m_bChActive[0]);
                        bw.Write(m_bChActive[1]);
                        bw.Write(m_bChActive[2]);
                        bw.Write(m_bChActive[3]);

                        // The count comes before the interval records so that Load and
                        // GetNumIntervals know how many to read.
                        bw.Write(m_Intervals.Count);
                        foreach (Interval I in m_Intervals)
                            I.Write(bw);
                    }
                }
            }
            catch
            {
                MsgBox.Show(String.Format(Lang.GetString("PRG_FILE_ERROR"), strFile), "8200+");
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Reads and discards the header fields in Load's order to reach the count. It returns -1
        /// on any error, so 0 means a readable file with no intervals.
        /// </summary>
        public static int GetNumIntervals ( string strFile )
        {
            int numOfIntervals = 0;
            try
            {
                using (FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    fs.Seek(0, SeekOrigin.Begin);

                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        br.ReadInt32();
                        br.ReadString();
                        br.ReadBoolean();
                        br.ReadBoolean();
                        br.ReadBoolean();
                        br.ReadBoolean();
                        numOfIntervals = br.ReadInt32();
                    }
                }
            }
            catch
            {
                numOfIntervals = -1;
            }
            return numOfIntervals;
        }

        /// <summary>
        /// Adds a default interval at the end and selects it; no renumbering happens here.
        /// </summary>
        public void AppendInterval()
        {
            Interval i = new Interval();
            m_CurrentInterval = m_Intervals.AddLast(i);
        }

        // Inserts interval at the selected interval
        public void InsertInterval()
        {
            Interval i = new Interval();
            if (m_CurrentInterval != null)
            {
                // The new interval takes the number after the selected one, and its next number
                // starts equal to its own. AdjustIntervals then raises that next number by one.
                i.m_nIndex = m_CurrentInterval.Value.m_nIndex + 1;
                i.m_nNextInterval = m_CurrentInterval.Value.m_nIndex + 1;
                for (int j = 0; j <4; j++)
                { 
                    // Set the initial value of the new interval to the final value of the currently selected interval
                    i.m_fInitVal[j] = m_CurrentInterval.Value.m_fFinalVal[j];
                    // Set the final value of the new interval to the final value of the currently selected interval
                    i.m_fFinalVal[j] = m_CurrentInterval.Value.m_fFinalVal[j];
                }
                // The cursor moves to the new node, so Previous below is the interval that was
                // selected.
                m_CurrentInterval = m_Intervals.AddAfter(m_CurrentInterval, i);
                // Example: selected interval 3, new index 4 and next 4. The new interval gets next
                // 5, the old interval 4 becomes 5 and a next of 5 becomes 6, while interval 3's
                // next of 4 now reaches the new interval.
                AdjustIntervals(i.m_nIndex, true);

                // Copy-over current interval configuration to newly added interval
                for (int j = 0; j < 16; j++)
                    m_CurrentInterval.Value.m_bAux[j] = 
                        m_CurrentInterval.Previous.Value.m_bAux[j];
                m_CurrentInterval.Value.m_bAltitude =
                    m_CurrentInterval.Previous.Value.m_bAltitude;
                m_CurrentInterval.Value.m_bHumidity =
                    m_CurrentInterval.Previous.Value.m_bHumidity;
                m_CurrentInterval.Value.m_bLowHumidity =
                    m_CurrentInterval.Previous.Value.m_bLowHumidity;
                m_CurrentInterval.Value.m_bPTC =
                    m_CurrentInterval.Previous.Value.m_bPTC;
                m_CurrentInterval.Value.m_bPurge =
                    m_CurrentInterval.Previous.Value.m_bPurge;
                m_CurrentInterval.Value.m_bVibration =
                    m_CurrentInterval.Previous.Value.m_bVibration;
                m_CurrentInterval.Value.m_nParamGroup =
                    m_CurrentInterval.Previous.Value.m_nParamGroup;
                m_CurrentInterval.Value.m_nRefrigMode =
                    m_CurrentInterval.Previous.Value.m_nRefrigMode;
            }
            else
                m_CurrentInterval = m_Intervals.AddLast(i);
        }

        /// <summary>
        /// Removes the selected interval and selects the following one, or the previous one if it
        /// was last. The following interval's initial values are then joined to the previous
        /// interval's final values.
        /// </summary>
        public void DeleteInterval()
        {
            if (m_CurrentInterval != null)
            {
                LinkedListNode<Interval> prev = m_CurrentInterval.Previous;
                LinkedListNode<Interval> next = m_CurrentInterval.Next;
                
                m_Intervals.Remove(m_CurrentInterval);

                // The removed node still holds its value, so its number can be read after Remove.
                int nIndex = m_CurrentInterval.Value.m_nIndex;

                if (next != null)
                {
                    m_CurrentInterval = next;

                    if (prev != null)
                    {
                        next.Value.m_fInitVal[0] = prev.Value.m_fFinalVal[0];
                        next.Value.m_fInitVal[1] = prev.Value.m_fFinalVal[1];
                        next.Value.m_fInitVal[2] = prev.Value.m_fFinalVal[2];
                        next.Value.m_fInitVal[3] = prev.Value.m_fFinalVal[3];
                    }

                    // Renumbering runs only when a later interval exists; removing the last
                    // interval leaves the other numbers unchanged.
                    AdjustIntervals(nIndex, false);
                }
                else if (prev != null)
                {
                    m_CurrentInterval = prev;
                }
                else
                {
                    m_CurrentInterval = null;
                }
            }
        }

        /// <summary>
        /// Renumbers every interval 1..n in list order. Only intervals whose new number and next
        /// number are both at least index get their next reference adjusted: incremented on insert,
        /// decremented on delete. A reference to the deleted number is redirected instead.
        /// </summary>
        private void AdjustIntervals(int index, bool bInserting)
        {
            int temp = 1;
            foreach (Interval p in m_Intervals)
            {
                // The renumbering happens before the test, so the comparison uses the new number.
                p.m_nIndex = temp; temp++;
                if ((index <= p.m_nIndex) && (index <= p.m_nNextInterval))
                {
                    if ( bInserting )
                        p.m_nNextInterval++;
                    else if ( index == p.m_nNextInterval )
                    {
                        // Example: after deleting interval 3, a later interval whose next was 3
                        // now points to the interval right after itself, and its loop count is
                        // reset to 0.
                        p.m_nNextInterval = p.m_nIndex + 1;
                        p.m_nNumOfLoops = 0;
                    }
                    else
                        p.m_nNextInterval--;
                }
            }
        }
        
        /// <summary>
        /// On an empty list the cursor becomes null.
        /// </summary>
        public void GotoFirst()
        {
            m_CurrentInterval = m_Intervals.First;
        }

        public void GotoLast()
        {
            m_CurrentInterval = m_Intervals.Last;
        }

        public void GotoPrevious()
        {
            if (m_CurrentInterval != null && m_CurrentInterval.Previous != null)
                m_CurrentInterval = m_CurrentInterval.Previous;
        }

        public void GotoNext()
        {
            if (m_CurrentInterval != null && m_CurrentInterval.Next != null)
                m_CurrentInterval = m_CurrentInterval.Next;
        }

        /// <summary>
        /// Matches by m_nIndex, not by list position. If no interval carries the number, the cursor
        /// stays where it was and that interval is returned.
        /// </summary>
        public Interval GotoInterval(int index)
        {
            if (index < 1 || index > m_Intervals.Count) // Bounds Check
                return null;

            for (LinkedListNode<Interval> p = m_Intervals.First; p != null; p = p.Next)
            {
                if (p.Value.m_nIndex == index)
                {
                    m_CurrentInterval = p;
                    // Setting p to Last makes p.Next null, so the loop ends after the match.
                    p = m_Intervals.Last;
                }
            }
            return m_CurrentInterval.Value;
        }

        /// <summary>
        /// Same search as GotoInterval without moving the cursor; returns null when the number is
        /// out of range or not found.
        /// </summary>
        public Interval GetInterval( int index )
        {
            Interval interval = null;
            if (index >= 1 && index <= m_Intervals.Count) // Bounds Check
            {
                for (LinkedListNode<Interval> p = m_Intervals.First; p != null; p = p.Next)
                {
                    if (p.Value.m_nIndex == index)
                    {
                        interval = p.Value;
                        p = m_Intervals.Last;
                    }
                }
            }

            return interval;
        }

        // When changing the final value of the current interval, the initial value of the next interval within
        // the profile needs to be updated to reflect this change. 
        public void UpdateNextInitValues()
        {
            // Needs a selected interval; with the cursor null, accessing Next throws.
            if (m_CurrentInterval.Next != null)
            {
                m_CurrentInterval.Next.Value.m_fInitVal[0] = m_CurrentInterval.Value.m_fFinalVal[0];
                m_CurrentInterval.Next.Value.m_fInitVal[1] = m_CurrentInterval.Value.m_fFinalVal[1];
                m_CurrentInterval.Next.Value.m_fInitVal[2] = m_CurrentInterval.Value.m_fFinalVal[2];
                m_CurrentInterval.Next.Value.m_fInitVal[3] = m_CurrentInterval.Value.m_fFinalVal[3];
            }
        }
        #endregion
    }
}

/*
 * TBusCom is a SerialPort that talks to addressed modules over a serial bus with checksummed
 * request/reply packets, and also sends a few raw ASCII commands for a device update and a
 * processor check. QueryCM builds each packet, sends it through Send, collects any echo plus the
 * reply through ReadCM and Receive, and checks it with CheckChecksum and AllZeros. When
 * diagnostics are on, failures are pushed into the m_FailedCommand history and counted in
 * m_TbusDiagnostics. In demo mode QueryCM hands off to QueryDemoCM, which builds replies from
 * drifting in-memory values. Elapsed time is tracked separately through SetCurrentTickTime and
 * IncrementTime.
 */
using System;
using System.Text;
using System.Windows;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using GarsaRex.Progress;
using GarsaRex;

public class TBusCom : SerialPort
{
    public int MaxErrors { get { return MAX_FAILED; } }

    /// <summary>
    /// Static, so every instance shares it. When true, the bus is assumed to echo each sent packet
    /// back before the reply, so QueryCM reads sendsize extra bytes and skips them. It is cleared
    /// when a reply arrives with exactly recsize bytes and set again after a bad checksum.
    /// </summary>
    static bool m_bEcho = true;
    protected const int COMM_BUFF_SIZE = 1024;
    protected const int MAX_FAILED = 10;

    /// <summary>
    /// Presence flags read only while diagnostics are on: addresses 0–3 index m_bCM and addresses
    /// 16–19 index m_bTA.
    /// </summary>
    public bool[] m_bCM = new bool[4];
    public bool[] m_bTA = new bool[4];
    public UInt16[] m_iCMCheckSum = new UInt16[4];
    protected const int NUM_CM_COMMANDS = 52; // as in ZEUS "commands.h"
    protected const int NUM_TA_COMMANDS = 34; // as in ZEUS "commands.h"

    static int m_nLastTickTime = 0;
    protected const int MAX_RETRIES = 5;
    int m_CtrlTime;
    public int m_SecCounter;

    protected const int TBUS_BAUD_RATE = 57600;

    public bool m_bReceivedAsterisk = false;
    /// <summary>
    /// Failure history with the newest entry at index 0; SetFailedCommand shifts older entries down
    /// and drops the last one.
    /// </summary>
    public FailedCommand[] m_FailedCommand = new FailedCommand[MAX_FAILED];
    public bool m_bDoDiagnostics = false;
    public TBusDiag m_TbusDiagnostics = new TBusDiag();

    public GarsaRex.Progress.ProgressWindow m_UpdateProgress = null;
    public char[] Update3200 = { 'U', 'P', 'D', 'A', 'T', 'X' };
    public char[] Check3200Processor = { 'P', 'R', 'O', 'C' };

    /// <summary>
    /// Sends "UPDATX" up to three times. After each send it polls for a single byte up to ten
    /// times, 100 ms apart, and reports success as soon as any byte arrives. The send buffer is
    /// reused to receive.
    /// </summary>
    public bool Reset3200toUpdate()
    {
        bool bResult = false;
        for(int i=0;i<3 && !bResult;i++){
            byte[] buff = System.Text.Encoding.ASCII.GetBytes(Update3200);
            Send(buff, Update3200.Length);
            int num = 0;
            while (Receive(buff) == 0 && num < 10){
                num++;
                Thread.Sleep(100);
            }
            if(num<10)
                bResult = true;
        }
        return bResult;
    }

    /// <summary>
    /// Sends "PROC" and expects two bytes: 1,214 gives 1 and 1,244 gives 0. It retries with 10 ms
    /// pauses, stopping after 100 unrecognised attempts or 10 empty reads. Partial or unknown
    /// replies count only toward the 100, and if nothing is recognised the result defaults to 0.
    /// </summary>
    public int Get3200ProcessorType()
    {
        // 0==386
        // 1==586
        int result = -1;

        int nOK = 0;
        int numErrors = 0;
        while (result == -1 && nOK < 100 && numErrors < 10)
        {
            byte[] buff = System.Text.Encoding.ASCII.GetBytes(Check3200Processor);
            Send(buff, Check3200Processor.Length);
            byte[] read;
            int toRead = 2;
            int numRead = Receive(out read, toRead);
            if (numRead == toRead)
            {
                if (read[0] == 1 && read[1] == 214) result = 1;
                else if (read[0] == 1 && read[1] == 244) result = 0;
            }
            else if(numRead==0)
                numErrors++;

            if (result == -1)
            {
                nOK++;
                Thread.Sleep(10);
            }
        }
        if (result == -1)
            result = 0;
        return result;
    }

    Random rnd = new Random();
    protected float[] DemoTC = new float[8]{  25.00f,25.10f,25.20f,25.30f,25.40f,25.50f,25.60f,25.70f    };
    protected float[] DemoAI = new float[4]{10.6342f,  32.4499f,  -99.3432f, 104.0001f     };

    /// <summary>
    /// Returns the requested count on success, or -1 when the port is closed or Write throws, so
    /// callers compare the result with what they asked to send.
    /// </summary>
    public int Send(byte[] buff, int num)
    {
        if (IsOpen)
        {
            try
            {
                Write(buff, 0, num);
            }
            catch
            {
                num = -1;
            }

        }
        else
        {
            num = -1;
        }
        return num;
    }

    /// <summary>
    /// Reads at most one byte. A closed port, a timeout or any other exception all give 0, so 0
    /// just means nothing arrived.
    /// </summary>
    public int Receive(byte[] buff)
    {
        int n;
        if (IsOpen)
        {
            try
            {
                n = Read(buff, 0, 1);
            }
            catch (System.TimeoutException tex)
            {
                n = 0;
            }
            catch (Exception ex)
            {
                n = 0;
            }
        }
        else
        {
            return (0);
        }
        return n;
    }
    /// <summary> attempt to get as many bytes as expected into buff with multiple calls to Receive
    /// Will return between 0 and bytes_expected, retrying up to three times with a short pause
    /// </summary>
    /// <param name="buff">a buffer large enough for amount expected</param>
    /// <param name="bytes_expected">number of bytes expected</param>
    /// <returns> 
    /// Number of bytes read
    /// </returns>
    public int Receive(out byte[] buff, int bytes_expected)
    {
        int bytes_read = 0;
        // The buffer is always at least two bytes long, even when fewer are expected.
        buff = new byte[Math.Max(bytes_expected, 2)];
        if (IsOpen)
        {
            try
            {
                byte[] lbuff = new byte[1];
                int num_reads = 0;
                // Each round drains bytes one at a time until Receive returns nothing, then sleeps
                // 100 ms. For example, if one of two bytes arrives and then silence follows, three
                // rounds pass and 1 is returned after at least 300 ms of sleeping.
                while (bytes_read < bytes_expected && num_reads < 3)
                {
                    while (bytes_read < bytes_expected && Receive(lbuff) == 1)
                    {
                        buff[bytes_read] = lbuff[0];
                        ++bytes_read;
                    }
                    if (bytes_read == bytes_expected)
                        break;
                    Thread.Sleep(100);
                    ++num_reads;
                }
            }
            catch (System.TimeoutException)
            {
                bytes_read = 0;
            }
            catch (Exception)
            {
                bytes_read = 0;
            }
        }
        else
        {
            return (0);
        }
        return bytes_read;
    }

    public bool QueryCM(byte CM, byte command, byte[] sendbuff, int sendsize, byte[] recbuff,
                                                                            int recsize)
    {
        uint delay = 6000;
        if (GlobalMethods.IsDemo())
        {
            return QueryDemoCM(CM, command, sendbuff, sendsize, recbuff, recsize);
        }

        // if we are doing diagnostics then TBusDiagnostics calls have been added
        // to determine if a given CM is present and will respond.
        if (m_bDoDiagnostics)
        {
            // Only modules flagged absent are skipped; addresses outside 0–3 and 16–19 are always
            // queried.
            if (((CM >= 0) && (CM <= 3) && (m_bCM[CM] == false)) ||
                ((CM >= 16) && (CM <= 19) && (m_bTA[CM - 16] == false)))
            {
                return (false);
            }
        }

        int num = 0;
        int num_expected = 0;
        // Packet layout is address CM+80, then the command, then the caller's payload, with the
        // checksum written into the last byte by AddChecksum.
        sendbuff[0] = (byte)(CM + 80);
        sendbuff[1] = command;
        AddChecksum(sendbuff, sendsize);

        int retry = 3;
        byte[] buff = new byte[COMM_BUFF_SIZE + 10];

        do
        {
            // Empty busy-wait loop used as a short pause; its length depends on the machine
            // running it.
            for (int i = 0; i < delay; ++i) { } // wait a little
            num = Send(sendbuff, sendsize);
            num_expected = 0;
            if (num == sendsize)
            {
                // With echo on, ReadCM asks for echo plus reply; for example, sendsize 5 and
                // recsize 8 request 13 bytes, with the reply starting at buff[5]. With echo off,
                // num becomes 0 and only recsize bytes are expected.
                if (!m_bEcho)
                    num = 0;
                num_expected = ReadCM(recsize + num, buff);
            }
            if (num_expected != recsize + num && m_bDoDiagnostics)
            {
                SetFailedCommand(CM, command, num_expected);
                ++m_TbusDiagnostics.nCmndFailed;
                ++m_TbusDiagnostics.nTimeOut;
            }
            // Getting exactly recsize bytes while expecting an echo means no echo came back. It is
            // recorded with numrec -1, and echo is turned off for the next retry and for later
            // calls.
            if (num_expected == recsize && m_bEcho)
            {
                SetFailedCommand(CM, command, -1);
                m_bEcho = false;
            }
            --retry;
        } while (num_expected != recsize + num && retry > 0);

        // Copies the reply out past the echo bytes.
        if (num_expected == recsize + num)
        {
            for (int i = 0; i < recsize; ++i)
            {
                recbuff[i] = buff[i + num];
            }
            if (CheckChecksum(recbuff, recsize))
            {
                // An all-zero reply would pass the checksum, since its sum is 0, so it is rejected
                // here.
                if (AllZeros(recbuff, recsize))
                    return (false);
                // A status reply from modules 0–3 whose third byte is not 'U', or any reply whose
                // third byte is 0xFF, is counted as not OK but still returns true.
                if ((CM <= 3 && command == (byte)em_TBusCmnds.status && recbuff[2] != 'U') ||
                    (recbuff[2] == 0xFF))
                {
                    ++m_TbusDiagnostics.nNotOK;
                }
                return (true);
            }
            else
            {
                // A bad checksum is recorded as -2, the echo expectation is restored, and up to 20
                // leftover bytes are drained unless the command was go.
                SetFailedCommand(CM, command, -2);
                m_bEcho = true;
                if (command != (byte)em_TBusCmnds.go)
                    FlushInputBuffer();
                return (false);
            }
        }

        // Reached when no complete reply arrived within the three attempts.
        if (m_bDoDiagnostics)
        {
            ++m_TbusDiagnostics.nNoResponses;
            m_bReceivedAsterisk = true;
        }

        return (false);
    }

    /// <summary>
    /// Stops at the first empty read or after 20 reads.
    /// </summary>
    private void FlushInputBuffer()
    {
        int starNum_avail = 0;
        int lsofar = 0;
        byte[] lBuff = new byte[1];
        do
        {
            starNum_avail = Receive(lBuff);
            ++lsofar;
        } while (starNum_avail > 0 && lsofar < 20);
    }

    /// <summary>
    /// Writes the two's complement of the byte sum of indices 1 to sendsize-2, so bytes 1 through
    /// sendsize-1 sum to 0 modulo 256. Example: 0x10, 0x20, 0x05 sum to 0x35, the checksum is 0xCB,
    /// and 0x35+0xCB wraps to 0.
    /// </summary>
    private void AddChecksum(byte[] sendbuff, int sendsize)
    {
        // no cacl on 1st byte which may be address (respond byte for 2 byte send)
        byte sum = 0;
        for (int i = 1; i < sendsize - 1; ++i)
        {
            sum += sendbuff[i];
        }
        sum = (byte)(-sum);
        sendbuff[sendsize - 1] = sum;
    }

    /// <summary>
    /// Verifies the same rule on the reply: byte 0 is excluded, the trailing checksum byte is
    /// included, and the total must wrap to 0.
    /// </summary>
    protected bool CheckChecksum(byte[] recbuff, int recsize)
    {
        byte sum = 0;
        bool bOK = false;
        for (int i = 1; i < recsize; ++i)
        {
            sum += recbuff[i];
        }
        if (sum == 0)
            bOK = true;

        if (m_bDoDiagnostics && !bOK)
        {
            ++m_TbusDiagnostics.nCmndFailed;
            ++m_TbusDiagnostics.nBadChkSum;
        }
        return (bOK);
    }

    /// <summary>
    /// Stops at the first empty Receive, so a short reply ends after the port's read timeout. An
    /// asterisk is dropped and flagged only when it comes before any stored byte; later asterisks
    /// are kept as data.
    /// </summary>
    protected int ReadCM(int bytes_expected, byte[] buff)
    {
        int lbytes_read = 0;
        byte[] lbuff = new byte[1];
        while (lbytes_read < bytes_expected && Receive(lbuff) == 1)
        {
            if (lbytes_read == 0 && lbuff[0] == '*')
            { m_bReceivedAsterisk = true; }
            else
            {
                buff[lbytes_read] = lbuff[0];
                ++lbytes_read;
            }
        }

        return lbytes_read;
    }

    protected bool AllZeros(byte[] recbuff, int recsize)
    {
        bool bAllZeros = true;
        for (int i = 0; i < recsize; ++i)
        {
            if (recbuff[i] != 0)
            {
                bAllZeros = false;
                break;
            }
        }
        if (bAllZeros)
        {
            ++m_TbusDiagnostics.nAllZeros;
        }
        return (bAllZeros);
    }
    /// <summary>
    /// Values travel as fixed point times 256: 6400 becomes 25.0. ConvertToX256 truncates toward
    /// zero, so 25.1 becomes 6425.
    /// </summary>
    protected float ConvertFromX256(int value)
    {
        return ((float)value / 256);
    }

    protected int ConvertToX256(float value)
    {
        return ((int)(value * 256));
    }

    /// <summary>
    /// numrec holds the bytes received, -1 for a missing echo, or -2 for a bad checksum. Addresses
    /// 16 and up are stored as cm-16 with the command offset by NUM_CM_COMMANDS, so both kinds
    /// share one command numbering.
    /// </summary>
    protected void SetFailedCommand(byte cm, byte command, int numrec)
    {
        int i;
        for (i = MAX_FAILED - 1; i >= 1; i--)
        {
            m_FailedCommand[i] = m_FailedCommand[i - 1];
        }
        if (cm >= 16)
        {
            m_FailedCommand[0].cm = (uint)cm - 16;
            m_FailedCommand[0].ta = true;
            m_FailedCommand[0].command = ((uint)command + NUM_CM_COMMANDS);
        }
        else
        {
            m_FailedCommand[0].cm = cm;
            m_FailedCommand[0].ta = false;
            m_FailedCommand[0].command = command;
        }

        m_FailedCommand[0].time = DateTime.Now;
        m_FailedCommand[0].numrec = numrec;
        float tick_time;
        try
        {
            tick_time = Program.GetMainForm().m_TickLoop.m_fAllTotal;
        }
        catch
        {
            tick_time = 0;
        }
        // Turns the tick total into hours as total×32/1000/3600, so 112500 gives 1 hour. The
        // average is updated only when hours is positive, which avoids dividing by zero.
        float hours = (float)(tick_time * 32) / 1000f / 3600f;
        if (hours > 0)
            m_TbusDiagnostics.nAvgFailPerHour = (uint)(m_TbusDiagnostics.nCmndFailed / hours);
    }

    /// <summary>
    /// An out-of-range index returns an entry with cm and command set to 0xFF rather than throwing.
    /// </summary>
    public FailedCommand GetFailedCommand(uint index)
    {
        if (index < 0 || index >(MAX_FAILED - 1))
        {
            FailedCommand failedCommand;
            failedCommand.ta = false;
            failedCommand.time = DateTime.Now;
            failedCommand.cm = 0xFF;
            failedCommand.command = 0xFF;
            failedCommand.numrec = 0;
            return (failedCommand);
        }
        return (m_FailedCommand[index]);
    }

    protected void InitDiagnostics()
    {
        InitTBusDiagnostics();
    }

    /// <summary>
    /// Clears every counter and zeroes every history entry.
    /// </summary>
    public void InitTBusDiagnostics()
    {
        m_TbusDiagnostics.nTimeOut = 0;
        m_TbusDiagnostics.nCmndFailed = 0;
        m_TbusDiagnostics.nNoResponses = 0;
        m_TbusDiagnostics.nAvgFailPerHour = 0;
        m_TbusDiagnostics.nBadChkSum = 0;
        m_TbusDiagnostics.nAllZeros = 0;
        m_TbusDiagnostics.nNotOK = 0;
        for (int i = 0; i < m_FailedCommand.Length; i++)
        {
            m_FailedCommand[i].Zero();
        }
    }

    /// <summary>
    /// The first call only stores the value. Later calls add the value passed, not a difference,
    /// and a value of 0 makes the next call count as a first call again.
    /// </summary>
    public void SetCurrentTickTime(int elapsedMillis)
    {
        if (m_nLastTickTime != 0)
        {
            IncrementTime(elapsedMillis);
        }
        m_nLastTickTime = elapsedMillis;
    }

    /// <summary>
    /// At most one second is counted per call, so adding 2500 ms gives one second and carries 1500.
    /// </summary>
    public void IncrementTime(int millis)
    {
        m_CtrlTime += millis;
        if (m_CtrlTime >= 1000)
        {
            m_CtrlTime -= 1000;
            m_SecCounter++;
        }
    }

    protected void DisableDiagnostics()
    {
        m_bDoDiagnostics = false;
    }

    protected void EnableDiagnostics()
    {
        m_bDoDiagnostics = true;
    }

    /// <summary>
    /// Only address 0 is simulated. Address 16 succeeds with no data unless the chamber model is
    /// CDS5, and other addresses fail. The go command returns false, and any exception gives false.
    /// </summary>
    public bool QueryDemoCM(byte CM, byte command, byte[] sendbuff, int sendsize, byte[] recbuff, int recsize)
    {
        bool bRetVal = false;
        recbuff.Initialize();
        try
        {
            if (CM == 0)
            {
                switch (command)
                {
                    case (byte)em_TBusCmnds.go:
                        return (false);
                    case (byte)em_TBusCmnds.setSetpoint:
                        recbuff[1] = 4;
                        recbuff[2] = 0;
                        // Rebuilds a signed 16-bit setpoint from bytes 3 and 4, high byte first,
                        // with sign extension: 0xFF, 0x00 gives -256, which is -1.0.
                        int value = ((0xFF00 & (sendbuff[3] << 8)) + (0xFF & sendbuff[4]));
                        if ((value & 0x8000) != 0)
                        {
                            value |= unchecked((int)0xFFFF0000);
                        }
                        float nextsetpoint = ConvertFromX256(value);
                        // The channel chosen by sendbuff[2] first relaxes 1/200 of its distance
                        // toward 24.5, so 25.0 drops by 0.0025, then rises by setpoint/75.
                        DemoTC[(int)sendbuff[2]] -= (float)((DemoTC[(int)sendbuff[2]] - 24.5) / 200);
                        DemoTC[(int)sendbuff[2]] += (nextsetpoint / 75);
                        break;
                    case (byte)em_TBusCmnds.readTC:
                        recbuff[1] = (byte)em_TBusCmnds.readTC;
                        recbuff[2] = 0;
                        for (int i = 0; i < 8; ++i)
                        {
                            // Each channel is packed as three bytes, high byte first, from index
                            // 3: 25.0 becomes 6400, which is 0x00, 0x19, 0x00. Each reading then
                            // drifts randomly by up to ±0.05.
                            recbuff[(i * 3) + 3] = (byte)((ConvertToX256(DemoTC[i]) >> 16) & 0xFF);
                            recbuff[(i * 3) + 4] = (byte)((ConvertToX256(DemoTC[i]) >> 8) & 0xFF);
                            recbuff[(i * 3) + 5] = (byte)((ConvertToX256(DemoTC[i])) & 0xFF);
                            DemoTC[i] += (float)(rnd.NextDouble() / 10 - 0.05);
                        }
                        break;
                    case (byte)em_TBusCmnds.readAI:
                        recbuff[1] = (byte)em_TBusCmnds.readAI;
                        recbuff[2] = 0;
                        for (int i = 0; i < 4; ++i)
                        {
                            recbuff[(i * 3) + 3] = (byte)((ConvertToX256(DemoAI[i]) >> 16) & 0xFF);
                            recbuff[(i * 3) + 4] = (byte)((ConvertToX256(DemoAI[i]) >> 8) & 0xFF);
                            recbuff[(i * 3) + 5] = (byte)((ConvertToX256(DemoAI[i])) & 0xFF);
                            // Analog inputs use the same packing and drift by up to ±0.5 per read.
                            DemoAI[i] += (float)(rnd.NextDouble() - 0.5);
                        }
                        break;
                }
                bRetVal = true;
            }
            else if ((CM == 16) &&
                  (Program.GetMainForm().m_TickLoop.m_JalreRo.m_ChamberModel
                                                            != JalreRo.CHAMBER_MODEL.CDS5))
            {
                bRetVal = true;
            }
            else
            {
                bRetVal = false;
            }

        }
        catch (Exception)
        {
        }
        return (bRetVal);
    }


}

/// <summary>
/// One failure record; Zero clears the fields and stamps the current time.
/// </summary>
public struct FailedCommand
{
    public uint cm;
    public uint command;
    public bool ta;
    public DateTime time;
    public int numrec;
    public void Zero()
    {
        cm = 0;
        command = 0;
        numrec = 0;
        ta = false;
        time = DateTime.Now;
    }
}

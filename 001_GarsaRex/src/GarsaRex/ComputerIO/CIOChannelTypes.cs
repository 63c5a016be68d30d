namespace GarsaRex.ComputerIO
{
    /// <summary>
    /// Control-block kind of a channel, as the 6850 "DnCB" query reports it (compared with
    /// m_AIConfig[n].nType). OFF is 0 like an unused channel; the other numbers are not given
    /// anywhere in the source.
    /// </summary>
    internal enum CTRLCONFIG
    {
        OFF = 0,
        PTC,
        PTC_RATE,
        PID,
        TIED_CNTL,
        PID_RATE
    }
}

namespace JalreRo
{
    /// <summary>
    /// Indexes into Config.m_AIConfig used by the 6850 command set: channel n is index n-1, and
    /// the 16 virtual channels are the last 16 of the 48 entries.
    /// </summary>
    public enum INPUT
    {
        CHAN2 = 1,
        CHAN3 = 2,
        VIRTUAL = 32
    }

    /// <summary>
    /// Thermocouple signal type of a control-module input (Config.m_nSignalType); NONE is no signal.
    /// </summary>
    public enum SIGNAL
    {
        NONE = 0
    }
}

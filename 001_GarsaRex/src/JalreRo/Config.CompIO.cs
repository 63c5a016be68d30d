namespace JalreRo
{
    public partial class Config
    {
        // Computer I/O settings (serial, TCP, GPIB, RS485, SRQ); saved with the config file
        public GarsaRex.ComputerIO.CompIOCfg m_CompIO;
    }
}

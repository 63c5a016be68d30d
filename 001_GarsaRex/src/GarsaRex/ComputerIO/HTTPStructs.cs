using System.Collections;

namespace GarsaRex.ComputerIO
{
    /// <summary>
    /// An HTTP request as HTTPComm parses it.
    /// </summary>
    internal struct HTTPRequestStruct
    {
        public string Method;
        public string URL;
        public string Version;
        public Hashtable Args;
        public Hashtable Headers;
        public int BodySize;
        public byte[] BodyData;
        public bool Execute;
    }

    /// <summary>
    /// The HTTP response HTTPComm builds: a file to send (path) or a body (BodyData).
    /// </summary>
    internal struct HTTPResponseStruct
    {
        public string version;
        public int status;
        public Hashtable Headers;
        public string path;
        public byte[] BodyData;
        public int BodyIndex;
    }
}

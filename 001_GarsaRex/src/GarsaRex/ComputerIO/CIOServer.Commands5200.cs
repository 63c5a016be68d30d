/*
 * Reduces an incoming command to its uppercase letters, digits, dots and asterisks, then sends an
 * exact "DATA" to io_WebData and anything starting with "*IDN" to io_GetIdentity; any other text
 * sets a parser error and yields ILLEGAL.
 */
using System;

namespace GarsaRex.ComputerIO
{
    internal partial class CIOServer
    {
        private CIO_CMD_TYPE Process5200Command( ref string in_buf, ref string resp )
        {
            CIO_CMD_TYPE in_cmd = CIO_CMD_TYPE.ILLEGAL;
            string s = "";

            for ( int ptrBuf = 0; ptrBuf < in_buf.Length; ptrBuf++ )
            {
                // Lowercase letters and punctuation are dropped, so "*IDN?\r\n" reduces to "*IDN".
                if ( Char.IsUpper( in_buf[ptrBuf] ) || Char.IsDigit( in_buf[ptrBuf] ) || in_buf[ptrBuf] == '.' || in_buf[ptrBuf] == '*' )
                    s += in_buf[ptrBuf];
            }// for

            if ( s == "DATA" )
            {
                in_cmd = io_WebData( ref resp );
            }
            else if ( s.StartsWith( "*IDN" ) )
            {
                in_cmd = io_GetIdentity( ref resp );
            }
            else
            {
                SetError( CIO_ERROR.PARSER );
                in_cmd = CIO_CMD_TYPE.ILLEGAL;
            }

            return ( in_cmd );
        }
    }
}

/*
 * Adds address framing for a shared bus on top of the RS232 transport. Send prepends either 0xFF,
 * '#', address or just '#', address to the outgoing string and hands it to the base. Receive reads
 * single bytes until '#' is directly followed by this unit's address, then polls for further bytes
 * before letting the base read the rest. Address and PrefixProtocol are read on every call, so
 * they must be set before sending or receiving.
 */
using System;
using System.IO.Ports;


namespace GarsaRex.ComputerIO
{
    internal class RS485Comm : RS232Comm
    {
        public int effeff;

        public int Address 
        {
            get { return m_iAddress; }
            set { m_iAddress = value; }
        }

        public bool PrefixProtocol
        {
            get { return m_bPrefixProtocol; }
            set { m_bPrefixProtocol = value; }              // default should always be true
        }

        private int m_iAddress;
        private bool m_bPrefixProtocol = true;
        
        public RS485Comm( COMM_INTERFACE c_int, JalreRo.Config cfg )
            : base( c_int )
        {
        }

        public override int Send( ref string strBuf )
        {
            // Send a prefix
            string temp = "";
            
            // Prefix the info
            if( m_bPrefixProtocol )
            {
                // Example: with address 5 the message gains the prefix 0xFF, '#', 0x05.
                temp += (char)0xFF;
                temp += "#";
                temp += (char)m_iAddress;
            }
            else
            {
                temp += "#";
                temp += (char)m_iAddress;
            }

            strBuf = temp + strBuf;
   
            return base.Send( ref strBuf );
        }
        



        /// <summary>
        /// Returns 0 when no address was found, 1 with a single space when the address matched but
        /// no data followed, otherwise the base result.
        /// </summary>
        public override int Receive( ref string strBuf )
        {
            int errval = 0;

            // Get out Address
           bool found_addr = false;
           bool looking = false;
           byte[] buffb = new byte[1];
           int num_read = 0;

           // Ends when the address is found or a read yields nothing after a timeout or logged
           // exception. Example with address 5: bytes '#', '#', 5 match, since the second '#'
           // keeps looking set.
           do
           {
               try
               {
                   num_read = m_SerialPort.Read( buffb, 0, 1 );
               }
               catch( TimeoutException )
               {
                   num_read = 0;
               }
               catch( Exception e )
               {
                   GlobalMethods.LogException( e );
                   num_read = 0;
               }

               if( 1 == num_read )
               {
                   if( looking && ( m_iAddress == buffb[0] ) )
                   {
                       found_addr = true;
                   }
                   else if( 35 == buffb[0] )            // '#'
                   {
                       looking = true;
                   }
                   else
                   {
                       looking = false;
                   }
               }
           } while( false == found_addr && 0 != num_read );

           if( found_addr )
           {
               int counter2 = 0;
               int loopvalue;

               // Sets how many times BytesToRead is polled; slower rates get more polls, about
               // halving as the rate doubles.
               switch( m_SerialPort.BaudRate )
               {
                   case 1200:
                       loopvalue = 700;
                       break;

                   case 2400:
                       loopvalue = 400;
                       break;

                   case 4800:
                       loopvalue = 200;
                       break;

                   case 9600:
                       loopvalue = 100;
                       break;

                   case 19200:
                       loopvalue = 50;
                       break;

                   case 38400:
                   case 57600:
                       loopvalue = 25;
                       break;

                   default:
                       loopvalue = 100;            // for 9600 baud
                       break;
               }

               // The count is of loop passes, not time, so the real wait depends on processor
               // speed.
               while( ( 0 == m_SerialPort.BytesToRead ) && ( counter2 < loopvalue ) )
                   counter2++;

               if( counter2 >= loopvalue )
               {
                   // Returning 1 here lets callers tell an addressed but empty reply from no
                   // reply, which returns 0.
                   strBuf = " ";
                   return 1;
               }
               else
               {
                   errval = base.Receive( ref strBuf );
               }
           }
            return errval;
        }
    }
}

/*
 * Serves one HTTP client at a time through a single socket slot inherited from the TCP layer, in
 * two steps: a receive step and a send step. Receive accepts a pending connection, reads what has
 * arrived and runs ProcessRequest. ProcessRequest is a byte-by-byte state machine that fills
 * HTTPRequest, and it leaves ParserState at OK only when the request line, the headers and any
 * Content-Length body have all been parsed. Send then calls SendResponse, which sets the status
 * from ParserState and routes the request: GET serves a file under the web root, POST echoes the
 * caller's text, and any other method gets a 404 page. ParserState, HTTPRequest and HTTPResponse
 * carry each request from one step to the next, so Receive must run before Send.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GarsaRex.ComputerIO;
using System.Net.Sockets;
using System.Collections;
using System.Windows.Forms;
using System.IO;

namespace GarsaRex.ComputerIO
{
    class HTTPComm : TCPComm
    {
        /// <summary>
        /// Parser position, set to METHOD when a new request starts and read afterwards by
        /// SendResponse; only OK yields a 200 status.
        /// </summary>
        RState ParserState = RState.NONE;
        /// <summary>
        /// Filled by ProcessRequest; its Method and URL are also read by Receive and SendResponse.
        /// </summary>
        private HTTPRequestStruct HTTPRequest;
        /// <summary>
        /// Holds the outgoing status, headers, path and body, and its BodyIndex also counts request
        /// body bytes during parsing.
        /// </summary>
        private HTTPResponseStruct HTTPResponse;
        /// <summary>
        /// Maps a numeric status to the text placed after the version in the status line.
        /// </summary>
        private Hashtable respStatus;
        /// <summary>
        /// Maps a file extension, dot included, to a Content-type value; the lookup is
        /// case-sensitive, so ".HTML" gets no type header.
        /// </summary>
        private Hashtable respContent;

        /// <summary>
        /// Directory that GET URLs are resolved against; it has no getter and must be set before a
        /// GET is answered.
        /// </summary>
        private string m_strWebRoot;
        public string WebRoot
        { set { m_strWebRoot = value; } }

        public HTTPComm()
            : base()
        {
            // A null entry in slot 0, the only slot this class uses, lets Receive test it and
            // later fill it with the accepted client.
            Socket socket = null;
            m_Socket.Add(socket);
            this.Port = 80;

            InitHashtables();
        }

        private void InitHTTPRequest()
        {
            // Clears the fields that ProcessRequest appends to, so text from the previous request
            // does not carry over; Args, Headers and BodyData are replaced only when the parser
            // reaches them.
            HTTPRequest.Method = "";
            HTTPRequest.URL = "";
            HTTPRequest.Version = "";
            HTTPRequest.BodySize = 0;
            HTTPRequest.Execute = false;
        }

        public override int Send(ref string strBuf)
        {
            // The base behaviour is not used: strBuf becomes the POST reply body, errors are
            // logged, and the result is 1 whatever was sent.
            try
            {
                this.SendResponse(ref strBuf);
            }
            catch (Exception ex)
            {
                GlobalMethods.LogException(ex);
            }
            return 1;
        }

        public override int Receive(ref string strBuf)
        {
            // Returns the number of bytes read for the request, 0 when nothing was read, or -1
            // when no client is waiting or a socket error occurs; strBuf gets the POST target for
            // the caller to act on.
            try
            {
                // With no live client, only a connection already queued on the listener is
                // accepted, so this call never waits for one.
                if (m_Socket[0] == null || m_Socket[0].Connected == false)
                {
                    if (m_Listener.Pending() == false)
                    {
                        return -1;
                    }
                    m_Socket[0] = m_Listener.AcceptSocket();
                    // the request may come in just after the connection: wait for it before the
                    // check below, which closes a connection with nothing to read (one already answered)
                    m_Socket[0].Poll(1000000, SelectMode.SelectRead);
                }

                int received = 0;
                int total_received = 0;
                if (m_Socket[0].Connected)
                {
                    try
                    {
                        if (m_Socket[0].Available > 0)
                        {
                            // A fresh request always starts the parser at METHOD with the body
                            // counter at zero.
                            InitHTTPRequest();
                            HTTPResponse.BodyIndex = 0;
                            ParserState = RState.METHOD;

                            if (total_received >= (1024))
                            {
                                total_received = COMM_BUFF_SIZE;
                            }
                            int num_tries = 0;
                            // get HTTP request
                            do
                            {
                                try
                                {
                                    // Each pass appends after the bytes already read and stops
                                    // once the socket has nothing more available or after 100
                                    // reads. A request that arrives in pieces with gaps between
                                    // them can therefore be only partly read, which leaves the
                                    // parser short of OK.
                                    received = m_Socket[0].Receive(m_chRecvBuff, total_received, COMM_BUFF_SIZE - total_received, SocketFlags.None);
                                }
                                catch (ArgumentOutOfRangeException)
                                {
                                    return -1;
                                }
                                num_tries++;
                                total_received += received;
                            } while ((m_Socket[0].Available > 0) && (num_tries < 100));

                            // Parses the whole received span in a single pass.
                            ProcessRequest(total_received);
                        }
                        else
                        {
                            m_Socket[0].Shutdown(SocketShutdown.Both);
                            m_Socket[0].Close();
                        }
                    }
                    catch (SocketException)
                    {
                        m_Socket[0].Shutdown(SocketShutdown.Both);
                        m_Socket[0].Close();
                        return -1;
                    }
                }
                else
                {
                    m_Socket[0].Close();
                }

                // Example: the request line "POST /reset HTTP/1.0" leaves URL "/reset", so strBuf
                // becomes "reset"; any other method, an empty URL or nothing read yields "HTTP".
                if ((total_received > 0) && (HTTPRequest.Method == "POST")
                    && (HTTPRequest.URL.Length > 0))
                {
                    if (HTTPRequest.URL[0] == '/')
                    {
                        HTTPRequest.URL = HTTPRequest.URL.Remove(0, 1);
                    }
                    strBuf = HTTPRequest.URL;
                }
                else
                {
                    strBuf = "HTTP";
                }
                return total_received;
            }
            catch
            {
                // Any other exception is also reported as -1.
                return -1;
            }
        }


        /// <summary>
        /// Processes a received HTTP request.
        /// 
        /// Parses the method, URL, URL arguments, version, headers and body
        /// </summary>
        /// <param name="numReceived"></param>
        private void ProcessRequest(int numReceived)
        {
            // These two are reused for query arguments and for header lines, and are reset
            // whenever a new key or value starts.
            string header_val = "";
            string header_key = "";

            // Each pass looks at one byte and either appends it to the current field, skips it, or
            // moves to the next state; BODY and OK jump index to the end.
            int index = 0; // first char in receive buffer
            do
            {
                switch (ParserState)
                {
                    case RState.METHOD:
                        // The method ends at the first space byte.
                        if (m_chRecvBuff[index] != 0x20)
                        {
                            HTTPRequest.Method += (char)m_chRecvBuff[index++];
                        }
                        else
                        {
                            index++;
                            ParserState = RState.URL;
                        }
                        break;
                    case RState.URL:
                        // A '?' ends the path and starts the query arguments; Execute marks that
                        // the URL carried any.
                        if (m_chRecvBuff[index] == '?')
                        {
                            index++;
                            header_key = "";
                            HTTPRequest.Execute = true;
                            HTTPRequest.Args = new Hashtable();
                            ParserState = RState.URLPARM;
                        }
                        else if (m_chRecvBuff[index] != 0x20)
                        {
                            HTTPRequest.URL += (char)m_chRecvBuff[index++];
                        }
                        else
                        {
                            index++;
                            // The path is decoded only once it is complete, so an escaped '?' or
                            // space inside it cannot split it.
                            HTTPRequest.URL = UrlDecode(HTTPRequest.URL);
                            ParserState = RState.VERSION;
                        }
                        break;
                    case RState.URLPARM:
                        // Within a key, '=' starts the value and a space ends the target; every
                        // other byte, '&' included, becomes part of the key.
                        if (m_chRecvBuff[index] == '=')
                        {
                            index++;
                            header_val = "";
                            ParserState = RState.URLVALUE;
                        }
                        else if (m_chRecvBuff[index] == 0x20)
                        {
                            index++;
                            HTTPRequest.URL = UrlDecode(HTTPRequest.URL);
                            ParserState = RState.VERSION;
                        }
                        else
                        {
                            header_key += (char)m_chRecvBuff[index++];
                        }
                        break;
                    case RState.URLVALUE:
                        if (m_chRecvBuff[index] == '&')
                        {
                            index++;
                            header_key = UrlDecode(header_key);
                            header_val = UrlDecode(header_val);
                            // Example: "?x=1&x=2" first stores Args["x"] = "1", then at the space
                            // appends to give "1, 2"; repeated keys are joined rather than
                            // replaced.
                            HTTPRequest.Args[header_key] = ((HTTPRequest.Args[header_key] != null) ? (string)HTTPRequest.Args[header_key] + ", " + header_val : header_val);
                            header_key = "";
                            ParserState = RState.URLPARM;
                        }
                        else if (m_chRecvBuff[index] == 0x20)
                        {
                            index++;
                            header_key = UrlDecode(header_key);
                            header_val = UrlDecode(header_val);
                            HTTPRequest.Args[header_key] = ((HTTPRequest.Args[header_key] != null) ? (string)HTTPRequest.Args[header_key] + ", " + header_val : header_val);
                            HTTPRequest.URL = UrlDecode(HTTPRequest.URL);
                            ParserState = RState.VERSION;
                        }
                        else
                        {
                            header_val += (char)m_chRecvBuff[index++];
                        }
                        break;
                    case RState.VERSION:
                        // CR bytes are dropped and LF ends the version, so both CRLF and bare LF
                        // line ends work.
                        if (m_chRecvBuff[index] == 0x0D)
                        {
                            index++;
                        }
                        else if (m_chRecvBuff[index] != 0x0A)
                        {
                            HTTPRequest.Version += (char)m_chRecvBuff[index++];
                        }
                        else
                        {
                            index++;
                            header_key = "";
                            HTTPRequest.Headers = new Hashtable();
                            ParserState = RState.HEADERKEY;
                        }
                        break;
                    case RState.HEADERKEY:
                        // An LF at the start of a key line is the blank line that ends the
                        // headers.
                        if (m_chRecvBuff[index] == 0x0D)
                        {
                            index++;
                        }
                        else if (m_chRecvBuff[index] == 0x0A)
                        {
                            index++;
                            // The Hashtable matches keys case-sensitively, so only the exact
                            // spelling "Content-Length" starts body reading. Convert.ToInt32
                            // throws on a non-numeric value, and that exception reaches the outer
                            // catch in Receive.
                            if (HTTPRequest.Headers["Content-Length"] != null)
                            {
                                HTTPRequest.BodySize = Convert.ToInt32(HTTPRequest.Headers["Content-Length"]);
                                HTTPRequest.BodyData = new byte[HTTPRequest.BodySize];
                                ParserState = RState.BODY;
                            }
                            else
                            {
                                ParserState = RState.OK;
                            }
                        }
                        else if (m_chRecvBuff[index] == ':')
                        {
                            index++;
                        }
                        else if (m_chRecvBuff[index] != 0x20)
                        {
                            header_key += (char)m_chRecvBuff[index++];
                        }
                        else
                        {
                            index++;
                            header_val = "";
                            ParserState = RState.HEADERVALUE;
                        }
                        break;
                    case RState.HEADERVALUE:
                        if (m_chRecvBuff[index] == 0x0D)
                        {
                            index++;
                        }
                        else if (m_chRecvBuff[index] != 0x0A)
                        {
                            // The value keeps every byte up to the line end except CR, including
                            // later spaces.
                            header_val += (char)m_chRecvBuff[index++];
                        }
                        else
                        {
                            index++;
                            try
                            {
                                // Hashtable.Add throws on a repeated header name; parsing then
                                // stops in HEADERVALUE, so the reply is a 400.
                                HTTPRequest.Headers.Add(header_key, header_val);
                                header_key = "";
                            }
                            catch
                            {
                                return;
                            }
                            ParserState = RState.HEADERKEY;
                        }
                        break;
                    case RState.BODY:
                        // Copies at most what the declared body still lacks, but the counter grows
                        // by everything left in the buffer. Example: BodySize 10 with 14 bytes
                        // remaining copies 10 bytes and moves BodyIndex to 14, which is at least
                        // 10, so the state becomes OK.
                        Array.Copy(m_chRecvBuff, index, HTTPRequest.BodyData, HTTPResponse.BodyIndex,
                            Math.Min(numReceived - index, HTTPRequest.BodySize - HTTPResponse.BodyIndex));
                        HTTPResponse.BodyIndex += (numReceived - index);
                        index = numReceived;
                        if (HTTPRequest.BodySize <= HTTPResponse.BodyIndex)
                        {
                            ParserState = RState.OK;
                        }
                        break;
                    case RState.OK:
                        // Any bytes after a complete request are ignored.
                        index = numReceived;
                        break;
                    default:
                        index++;
                        break;
                }

            } while (index < numReceived);
        }


        /// <summary>
        /// Builds the response and sends it to the client.
        /// 
        /// Should be use after ProcessRequest() is called.
        /// </summary>
        private void SendResponse(ref string post_data)
        {
            try
            {
                // The reply always states HTTP/1.0; the status starts from the parse result and
                // may be overwritten by the method handlers below.
                HTTPResponse.version = "HTTP/1.0";
                if (ParserState != RState.OK)
                {
                    HTTPResponse.status = 400;
                }
                else
                {
                    HTTPResponse.status = 200;
                }

                // A fresh header table is built for each reply, and it must exist before the
                // handlers add to it.
                HTTPResponse.Headers = new Hashtable();
                HTTPResponse.Headers.Add("Server", "Zalverel 8200");
                HTTPResponse.Headers.Add("Date", DateTime.Now.ToString("r"));

                if (HTTPRequest.Method == "GET")
                {
                    ProcessGet();
                }
                else if(HTTPRequest.Method == "POST")
                {
                    ProcessPost(ref post_data);
                }
                else
                {
                    ProcessUnknown();
                }

                // respStatus contains every code this class sets (200, 400, 404), so the lookup
                // finds text.
                string SendToClientStr = HTTPResponse.version + " " + respStatus[HTTPResponse.status] + "\r\n";

                // Only the GET file case leaves path non-empty; ProcessPost and ProcessUnknown
                // clear it after adding their own Content-Length, so the header is never added
                // twice.
                if (HTTPResponse.path != "")
                {
                    FileInfo info = new FileInfo(HTTPResponse.path);
                    // The length is capped to match the file loop below, which sends at most 100
                    // buffers; with a 1024-byte buffer, a 300000-byte file is announced and sent
                    // as 102400 bytes.
                    Int64 len = Math.Min(info.Length, 100L * m_chSendBuff.Length);
                    HTTPResponse.Headers.Add("Content-Length", len.ToString());
                }

                foreach (DictionaryEntry item in HTTPResponse.Headers)
                {
                    SendToClientStr += (item.Key + ": " + item.Value + "\r\n");
                }
                SendToClientStr += "\r\n";

                byte[] outBuf = Encoding.ASCII.GetBytes(SendToClientStr);

                int result;

                    if (HTTPResponse.path != "")
                    {
                        #region Sending File
                        // FileShare.ReadWrite lets the file be read while another process has it
                        // open for writing.
                        using (FileStream fsRead = new FileStream(HTTPResponse.path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            int total_sent = 0;
                            while ((result = fsRead.Read(m_chSendBuff, 0, m_chSendBuff.Length)) > 0)
                            {
                                // The header block goes out just before the first chunk, so a file
                                // that fails to open sends nothing at all.
                                if (total_sent == 0)
                                {
                                    m_Socket[0].Send(outBuf, 0, outBuf.Length, SocketFlags.None);

                                    if (HTTPResponse.BodyData != null)
                                    {
                                        m_Socket[0].Send(HTTPResponse.BodyData, 0, HTTPResponse.BodyData.Length, SocketFlags.None);
                                        HTTPResponse.BodyData = null;
                                    }
                                }
                                m_Socket[0].Send(m_chSendBuff, 0, result, SocketFlags.None);
                                total_sent++;
                                if (total_sent >= 100)
                                {
                                    break; // break to prevent stream locking the program
                                }
                            }
                            // An empty file still gets its header block.
                            if (total_sent == 0)
                            {
                                m_Socket[0].Send(outBuf, 0, outBuf.Length, SocketFlags.None);
                            }
                            fsRead.Close();
                        }
                        #endregion
                    }
                    else
                    {
                        // Non-file replies send the header block, then the body built by
                        // ProcessPost or ProcessUnknown, which is cleared once sent.
                        m_Socket[0].Send(outBuf, 0, outBuf.Length, SocketFlags.None);

                        if (HTTPResponse.BodyData != null)
                        {
                            m_Socket[0].Send(HTTPResponse.BodyData, 0, HTTPResponse.BodyData.Length, SocketFlags.None);
                            HTTPResponse.BodyData = null;
                        }
                    }
                
            }
            catch(Exception) 
            {
                // client probably disconnected - doesn't matter much anyway, client will have other errors too
                ; 
            }
        }

        private void ProcessGet()
        {
            try
            {
                // Example: root "web" and URL "/img/a.png" on Windows give "web\" followed by
                // "\img\a.png", with every '/' turned into the directory separator.
                string fullname = m_strWebRoot + Path.DirectorySeparatorChar;

                // Cleared first so that a path from an earlier reply is never streamed again.
                HTTPResponse.path = "";

                // "/" maps straight to the root directory, which then needs its 8200.html.
                if (HTTPRequest.URL != "/")
                {
                    // Segments made only of dots are refused before any file-system lookup.
                    if (!StaysInWebRoot(HTTPRequest.URL))
                    {
                        this.ProcessUnknown();
                        return;
                    }
                    fullname += HTTPRequest.URL.Replace('/', Path.DirectorySeparatorChar);
                }

                // A directory is served only through a file named 8200.html appended directly to
                // its path; without that file the reply is a 404.
                if (Directory.Exists(fullname))
                {
                    if (File.Exists(fullname + "8200.html"))
                    {
                        fullname += "8200.html";
                    }
                    else
                    {
                        this.ProcessUnknown();
                        return;
                    }
                }

                if (File.Exists(fullname))
                {
                    // Unlisted extensions look up null, and then no Content-type header is sent.
                    string content_type = (string)respContent[Path.GetExtension(fullname)];
                    if (!string.IsNullOrEmpty(content_type))
                    {
                        HTTPResponse.Headers["Content-type"] = content_type;
                    }
                    HTTPResponse.path = fullname;
                }
                else
                {
                    this.ProcessUnknown();
                    return;
                }
            }
            catch
            {
                // An exception here leaves the status chosen by SendResponse and whatever path had
                // already been set.
                ;
            }
        }

        private static bool StaysInWebRoot(string url)
        {
            // Splits on both slash kinds and rejects any segment that is empty after trimming
            // trailing spaces and dots yet contains "..". Example: "/a/../b" is rejected, while
            // "/a/b..c" passes because its segment keeps letters after trimming.
            foreach (string part in url.Split('/', '\\'))
            {
                if ((part.TrimEnd(' ', '.').Length == 0) && (part.IndexOf("..") >= 0))
                {
                    return false;
                }
            }
            return true;
        }

        private void ProcessPost(ref string post_data)
        {
            // Echoes the caller's text as the body with status 200, replacing even a 400 from the
            // parser; the text is ASCII-encoded, so characters outside ASCII become '?'.
            HTTPResponse.path = "";
            HTTPResponse.status = 200;
            HTTPResponse.BodyData = Encoding.ASCII.GetBytes(post_data);
            HTTPResponse.Headers.Add("Content-Length", HTTPResponse.BodyData.Length);
        }

        private void ProcessUnknown()
        {
            // Handles unknown methods and GET targets that are missing or refused: status 404 with
            // a small fixed HTML page, whose length goes into Content-Length.
            HTTPResponse.path = "";
            HTTPResponse.status = 404;
            string body = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\n";
            body += "<HTML><HEAD>\n";
            body += "<META http-equiv=Content-Type content=\"text/html; charset=windows-1252\">\n";
            body += "</HEAD>\n";
            body += "<BODY>Quoth the server, \"404.\"</BODY></HTML>\n";
            HTTPResponse.BodyData = Encoding.ASCII.GetBytes(body);
            HTTPResponse.Headers.Add("Content-Length", HTTPResponse.BodyData.Length);
        }

        private void InitHashtables()
        {
            // Called once from the constructor to fill both lookup tables.
            respStatus = new Hashtable();
            respStatus.Add(200, "200 OK");
            respStatus.Add(201, "201 Created");
            respStatus.Add(202, "202 Accepted");
            respStatus.Add(204, "204 No Content");
            respStatus.Add(301, "301 Moved Permanently");
            respStatus.Add(302, "302 Redirection");
            respStatus.Add(304, "304 Not Modified");
            respStatus.Add(400, "400 Bad Request");
            respStatus.Add(401, "401 Unauthorized");
            respStatus.Add(403, "403 Forbidden");
            respStatus.Add(404, "404 Not Found");
            respStatus.Add(500, "500 Internal Server Error");
            respStatus.Add(501, "501 Not Implemented");
            respStatus.Add(502, "502 Bad Gateway");
            respStatus.Add(503, "503 Service Unavailable");

            respContent = new Hashtable();
            respContent.Add(".html", "text/html");
            respContent.Add(".htm", "text/html");
            respContent.Add(".jpg", "image/jpeg");
            respContent.Add(".jpeg", "image/jpeg");
            respContent.Add(".gif", "image/gif");
            respContent.Add(".png", "image/png");
        }

        /// <summary>
        /// decode a string received with a URL
        /// </summary>
        /// <param name="safeURL">the string to decode</param>		
        /// <returns>null if safeURL is null</returns>
        private static string UrlDecode(string safeURL)
        {
            if (safeURL == null)
            {
                return null;
            }

            string result = safeURL;

            // '+' becomes a space first, so an escaped "%2b" still yields a literal '+'. Only the
            // listed escapes are decoded, and "%25" comes last, so "%2520" becomes "%20" and is
            // not decoded a second time into a space.
            result = result.Replace('+', ' ');
            result = result.Replace("%20", " ");
            result = result.Replace("%21", "!");
            result = result.Replace("%22", "\"");
            result = result.Replace("%23", "#");
            result = result.Replace("%24", "$");
            result = result.Replace("%26", "&");
            result = result.Replace("%27", "\'");
            result = result.Replace("%28", "(");
            result = result.Replace("%29", ")");
            result = result.Replace("%2a", "*");
            result = result.Replace("%2b", "+");
            result = result.Replace("%2c", ",");
            result = result.Replace("%2d", "-");
            result = result.Replace("%2e", ".");
            result = result.Replace("%2f", "/");
            result = result.Replace("%2A", "*");
            result = result.Replace("%2B", "+");
            result = result.Replace("%2C", ",");
            result = result.Replace("%2D", "-");
            result = result.Replace("%2E", ".");
            result = result.Replace("%2F", "/");
            result = result.Replace("%3c", "<");
            result = result.Replace("%3d", "=");
            result = result.Replace("%3e", ">");
            result = result.Replace("%3f", "?");
            result = result.Replace("%3C", "<");
            result = result.Replace("%3D", "=");
            result = result.Replace("%3E", ">");
            result = result.Replace("%3F", "?");
            result = result.Replace("%40", "@");
            result = result.Replace("%25", "%");
            return result;
        } // UrlDecode

        /// <summary>
        /// make a string safe for transmission with a URL
        /// </summary>
        /// <param name="safeURL">the string to encode</param>		
        /// <returns>null if safeURL is null</returns>
        private static string UrlEncode(string safeURL)
        {
            if (safeURL == null)
            {
                return null;
            }

            string result = safeURL;

            result = result.Replace(' ', '+');
            result = result.Replace(" ", "%20");
            result = result.Replace("!", "%21");
            result = result.Replace("\"", "%22");
            result = result.Replace("#", "%23");
            result = result.Replace("$", "%24");
            result = result.Replace("%", "%25");
            result = result.Replace("&", "%26");
            result = result.Replace("\'", "%27");
            result = result.Replace("(", "%28");
            result = result.Replace(")", "%29");
            result = result.Replace("*", "%2a");
            result = result.Replace("+", "%2b");
            result = result.Replace(",", "%2c");
            result = result.Replace("-", "%2d");
            result = result.Replace(".", "%2e");
            result = result.Replace("/", "%2f");
            result = result.Replace("*", "%2A");
            result = result.Replace("+", "%2B");
            result = result.Replace(",", "%2C");
            result = result.Replace("-", "%2D");
            result = result.Replace(".", "%2E");
            result = result.Replace("/", "%2F");
            result = result.Replace("<", "%3c");
            result = result.Replace("=", "%3d");
            result = result.Replace(">", "%3e");
            result = result.Replace("?", "%3f");
            result = result.Replace("<", "%3C");
            result = result.Replace("=", "%3D");
            result = result.Replace(">", "%3E");
            result = result.Replace("?", "%3F");
            result = result.Replace("@", "%40");
            return result;
        } // UrlEncode
    } // class HTTPComm : TCPComm
} // namespace GarsaRex.ComputerIO

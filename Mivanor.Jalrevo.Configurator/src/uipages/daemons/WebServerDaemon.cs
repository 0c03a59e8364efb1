/*
 * Runs a minimal HTTP server on a background thread that serves static files from a "webs" folder
 * under the current directory and answers a WebSocket upgrade on one fixed URI. startServer binds
 * a TcpListener and starts WEBThreadExecutor, which accepts one connection at a time and parses it
 * with RequestDecoder. It then routes the request to the handshake in processWebSockets, to a
 * fixed 500 page for other "/api" paths, or to browseWebPage for files. After the handshake, one
 * incoming frame is read straight from the socket and unpacked with WebSocketFrame. All state is
 * static, so there is one server per process, and testWebSocket is a client that exercises the
 * WebSocket path.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Drawing.Imaging;
using System.Text;
using System.Threading;

namespace mivanor.jalrevo.uipages.daemons
{
    public class WebServerDaemon
    {
        //=========================================================================================================================================
        private static TcpListener serverListener;
        private static Thread webThread;
        private static string mainPage = "<HTML><BODY>Sample</BODY></BODY>";
        private static string noPage = "<HTML><BODY>No Page</BODY></BODY>";
        private static string errorPage = "<HTML><BODY>Error!</BODY></BODY>";
        /// <summary>
        /// Root folder for served files, or an empty string when the webs folder did not exist at
        /// start, in which case every file request gets the 404 page.
        /// </summary>
        private static string workDir;
        /// <summary>
        /// Fixed value appended to the client's Sec-WebSocket-Key before SHA-1 hashing, as the
        /// WebSocket handshake defines, to build the Sec-WebSocket-Accept reply.
        /// </summary>
        private const string HTTP_WEBSOCKET_2ndKey = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
        /// <summary>
        /// Status line and fixed headers of the 101 upgrade reply; processWebSockets appends the
        /// accept value, an optional protocol header and the blank line that ends the header block.
        /// </summary>
        private const string HTTP_HEADER_WEBSOCKET = "HTTP/1.1 101 Switching Protocols\r\nConnection: Upgrade\r\nUpgrade: websocket\r\nSec-WebSocket-Accept: ";
        private const string HTTP_HEADER_NEWLINE = "\r\n";
        /// <summary>
        /// Flat list of pairs: each even index holds an upper-case extension with its dot, and the
        /// next index holds its MIME type. browseWebPage steps by two, takes the first extension
        /// the upper-cased path ends with, and falls back to the last element when nothing matches.
        /// The ".*" entry must therefore stay last, and the array length must stay even.
        /// </summary>
        private static string[] CONTENT_TYPES = new string[] 
        {
            ".HTML", "text/html",	    // HTML documents, uncompiled HTML resources in .asp or .asax files 
            ".XHTML", "text/html",		// Also HTML documents.
            ".HTM", "text/html",		// Also HTML documents. Same as .HTML.
            ".HTX", "text/html",		// HTML extension files used in Microsoft Internet Information Server 1.0 (IIS) for L2S.
            ".HTC", "text/html",
            ".HTT", "text/html",		// Also HTML documents. Same as .HTML.
            ".JSP", "text/html",		// Java Server Pages, the intersection of HTML with JavaĪŞ
            ".CSS", "text/css",         // Cascading Style Sheet
            ".DTD", "text/xml",		    // XML Schema and document type definition files. Schemas and validation are new in the W3C XML recommendation.
            ".MML", "text/xml",
            ".MTX", "text/xml",
            ".MATH","text/xml",	        // Mathematical Markup Language files, an XML-based markup language for mathematical formulæ.
            ".RDF", "text/xml",    	    // Resource Description Format files, a Resource Description Format that allows for self documenting XML.***
            ".VML", "text/xml",		    // Vector Markup Language files, XML-based markup language for vector graphic images
            ".VXML","text/xml",	        // VoiceXML files, XML-based markup language for audio content
            ".WSDL","text/xml",	        // Web Service Description Language files, containing documents about publicly accessible methods
            ".XDR", "text/xml",		    // XML Schema, see .DTD files
            ".XML", "text/xml",		    // Also a standard XML format
            ".XQ",  "text/xml",		    // XML query files
            ".XQL", "text/xml",		    // XML query files
            ".XSD", "text/xml",		    // Another XML Schema description
            ".XSLT","text/xml",	        // Extensible Stylesheet Language Transformations
            ".SQ",  "text/xml",		    // XML query files, currently uncertain
            ".SQUERY","text/xml",       // XML query files, currently uncertain
            ".XSL", "text/xml",		    // Another stylesheet, actually, based on the XML ***

            ".JFIF","image/jpeg",		// JPEG file interchange format
            ".JPG", "application/x-jpg",		// JPEG is the most popular lossy image compression scheme for continuous tone images. Most IE/Mozilla2 browsers recognize both .jpg and .jpe extensions.
            ".JPE", "image/jpeg",		// Same as .jpg, but a different extension. Some browsers require .jpe. 
            ".JPEH","image/jpeg",
            ".PNG", "image/png",		// PNG is a popular replacement for GIF in many cases. Unisys formally announced that commercial sites did have to pay for a Unisys LZW patent license when *writing* GIF files, so many people rapidly adopted PNG as a replacement. PNGs work in all major browsers, but Microsoft Internet Explorer 4 and greater only support them partially, not with complete support for the PNG standard.
            ".GIF", "image/gif",		// The 256 color standard that launched the web. Although there is some controversy about LZW in GIF, it is in more browsers than PNG.
            ".TIF", "image/tiff",		// TIFF is also commonly used for image work, and most web users have viewers that handle TIFF images.
            ".TIFF","image/tiff",       // Same as .tif
            ".ICO", "image/x-icon",     // Web site favoriate icon.

            ".BMP", "application/x-bmp", 
            ".XLS", "application/vnd.ms-excel", // Microsoft Excel files
            ".PDF", "application/pdf", 	// Adobe Systems' Acrobat files.
            ".DOC", "application/msword", 	// Microsoft Word files. Most browsers defer to plug-in applications to view this, rather than using the application itself to display the document.
            ".PPT", "application/vnd.ms-powerpoint", 
            ".POT", "application/vnd.ms-powerpoint", 
            ".PPS", "application/vnd.ms-powerpoint", 
            ".PPA", "application/vnd.ms-powerpoint", 
            ".ODC", "text/x-ms-odc",
            ".*", "application/octet-stream"
        };
        /// <summary>
        /// 1 MB scratch buffer reused by every file transfer in browseWebPage, so files are
        /// streamed in chunks of at most this size rather than loaded whole.
        /// </summary>
        private static byte[] SBuffer = new byte[1024 * 1024];

        /// <summary>
        /// Tried in this order when the requested path ends in a folder separator; the first one
        /// that exists is served.
        /// </summary>
        private static string[] defaultFile = new string[] {
            "index.htm", "index.html", "default.htm", "default.html"
        };
        //=========================================================================================================================================
        public static bool startServer( string IP, int port )
        {
            // Any running listener is stopped first so a second call rebinds with the new address
            // and port; the old worker thread ends when its blocked AcceptSocket fails.
            if (serverListener != null)
                shutdown();

            // The served root is "webs" under the process's current directory; the separator check
            // avoids a doubled backslash when the current directory already ends in one, such as a
            // drive root.
            string workPath = Directory.GetCurrentDirectory();
            if (workPath.EndsWith("\\"))
                workPath += "webs";
            else
                workPath += "\\webs";

            // A missing folder is not an error: the server still starts and answers every file
            // request with 404.
            if (Directory.Exists(workPath))
                workDir = workPath;
            else
                workDir = "";

            // A null or empty IP listens on all local interfaces; otherwise the text must be a
            // valid address, or IPAddress.Parse throws to the caller.
            IPAddress addr = IPAddress.Any;
            if (!String.IsNullOrEmpty(IP))
                addr = IPAddress.Parse(IP);
           
            serverListener = new TcpListener( addr, port );

            // Start binds the port, so a port already in use throws here before any thread is
            // created.
            serverListener.Start();

            // One background thread handles every connection in turn; the method returns true
            // whenever it gets this far, and failures surface as exceptions instead.
            webThread = new Thread(new ThreadStart(WEBThreadExecutor));
            webThread.Start();
            return true;
        }

        /// <summary>
        /// Stopping the listener makes the worker's pending AcceptSocket throw, and the outer catch
        /// in WEBThreadExecutor turns that into the end of the thread.
        /// </summary>
        public static bool shutdown()
        {
            if (serverListener != null)
                serverListener.Stop();
            serverListener = null;
            return true;
        }

        #region working processing
        /// <summary>
        /// Serves connections one after another until accepting fails, which happens once shutdown
        /// stops the listener. Each request is read, answered and closed before the next socket is
        /// accepted, so a slow client holds up every other one until its request finishes or a
        /// timeout throws.
        /// </summary>
        private static void WEBThreadExecutor()
        {
            try
            {
                while (true)
                {
                    Socket wsoc = serverListener.AcceptSocket();
                    if (wsoc == null) break;
                    // A failure while handling one connection only closes that socket; the loop
                    // goes on to the next client.
                    try
                    {

                    wsoc.ReceiveTimeout = 1000; // one seconds, waiting for unresponding server.
                    wsoc.SendTimeout = 3000; // waiting 3 seconds, if no destination connection  ...

                    NetworkStream ns = new NetworkStream(wsoc);
                    StreamReader rd = new StreamReader(ns, Encoding.UTF8);
                    // RequestDecoder reads the request line, the headers and any body; if the
                    // client closed without sending anything, Method stays null and the connection
                    // is simply closed below.
                    RequestDecoder req = new RequestDecoder(rd);
                    // Other methods get no reply at all; the stream and socket are closed after
                    // this block.
                    if (req.Method == "GET" || req.Method == "POST")
                    {
                        StreamWriter sw = new StreamWriter(ns);

                        // The exact WebSocket URI must be tested before the "/api" prefix check
                        // below, since it also starts with "/api" and would otherwise get the 500
                        // page.
                        if (req.URI == "/apis/wsdaliv31")
                        {
                            processWebSockets(ns, rd, sw, req);
                            // After the 101 reply is flushed, the writer, reader and stream are
                            // disposed; a NetworkStream built from a socket without ownership
                            // leaves the socket open, so the frame can still be read from wsoc
                            // directly.
                            sw.Flush();
                            sw.Dispose();

                            rd.Dispose();
                            ns.Dispose();

                            // A single receive of up to 1024 bytes is taken as one whole frame;
                            // with the one-second ReceiveTimeout, a client that sends nothing in
                            // time makes Receive throw, and the catch closes the socket.
                            byte[] _strList = new byte[1024];
                            wsoc.Receive(_strList, 1024, SocketFlags.None);

                            // WebSocketFrame decodes the header fields and unmasks the payload
                            // from this raw buffer; bytes past what was received are still zero.
                            WebSocketFrame wsframe = new WebSocketFrame();
                            wsframe.buffer = _strList;
                            bool finish = wsframe.isFinalFrame();
                            bool masked = wsframe.isMasked();
                            int opcode = wsframe.Opcode();
                            int leng = wsframe.payloadLength();
                            byte[] mnks = wsframe.MaskedKeys();
                            byte[] cntx = wsframe.getContent();

                            String xx = Encoding.UTF8.GetString(cntx, 0, cntx.Length);
                        }
                        else if (req.URI.StartsWith("/api"))
                        {
                            // Any other path under "/api" gets the fixed error page;
                            // Content-Length counts characters, which equals bytes here because
                            // the page is plain ASCII.
                            sw.WriteLine("HTTP/1.1 500 Error");
                            sw.WriteLine("Server: Simple EMS Web Server/1.1.0");
                            sw.WriteLine("Content-Type: text/html");
                            sw.WriteLine("Content-Length: {0}", errorPage.Length);
                            sw.WriteLine();
                            sw.Write(errorPage);
                            sw.Flush();
                            sw.Close();
                        }
                        else if (req.URI == "/apis/wsdaliv31")
                        {
                            processWebSockets(ns, rd, sw, req);
                            sw.Flush();
                            sw.Close();
                        }
                        else
                        {
                            // Everything else is treated as a file path under workDir.
                            browseWebPage(ns, sw, req);
                        }
                    }
                    // Reached after every handled request; Shutdown ends both directions so the
                    // client sees the end of the response.
                    ns.Close();
                    wsoc.Shutdown(SocketShutdown.Both);
                    }
                    catch (Exception)
                    {
                        wsoc.Close();
                    }
                }
            }
            catch (Exception e1)
            {

            }
        }

        /// <summary>
        /// Maps the URI onto a file below workDir and streams it with a Content-Type chosen from
        /// its extension. Returns false, writing nothing, when the URI contains ".."; every other
        /// outcome, including 404, returns true. Example: URI "/img/a.png" with workDir
        /// "D:\app\webs" becomes "D:\app\webs\img\a.png", served as image/png.
        /// </summary>
        private static bool browseWebPage(NetworkStream ns, StreamWriter sw, RequestDecoder req)
        {
            string realFile = "";
            if (req.URI.IndexOf("..") >= 0)
                return false;

            // URI slashes become Windows separators; the leading separator is dropped only when
            // workDir already ends in one, so exactly one separator joins the two.
            string uri = req.URI.Replace('/', '\\');
            
            if (workDir.EndsWith("\\"))
                realFile = workDir + uri.Substring(1);
            else
                realFile = workDir + uri;

            // A path ending in a separator names a folder: "/" becomes workDir plus "\", and the
            // default names are tried in order; if none exists, the path stays a folder and fails
            // the File.Exists test below.
            if (realFile.EndsWith("\\"))
            {// search default file
                for (int i = 0; i < defaultFile.Length; i++)
                {
                    if (File.Exists(realFile + defaultFile[i]))
                    {
                        realFile += defaultFile[i];
                        break;
                    }
                }
            }

            // With an empty workDir, realFile would be a path from the drive root, so the empty
            // check forces the 404 page regardless of what exists there.
            if ( (workDir == "") || (File.Exists(realFile) == false))
            {
                sw.WriteLine("HTTP/1.1 404 Not Found");
                sw.WriteLine("Server: Simple EMS Web Server/1.1.0");
                sw.WriteLine("Content-Type: text/html");
                sw.WriteLine("Content-Length: {0}", noPage.Length);
                sw.WriteLine();
                sw.Write(noPage);
                sw.Flush();
                return true;
            }

            // Matching is case-insensitive because the path is upper-cased to match the table; for
            // example "logo.Png" matches ".PNG".
            string ssa = realFile.ToUpper();
            string ct = null;
            for (int i = 0; i < CONTENT_TYPES.Length; i+=2)
            {
                if (ssa.EndsWith(CONTENT_TYPES[i]))
                {
                    ct = CONTENT_TYPES[i + 1];
                    break;
                }
            }
            // No match falls back to the final entry, application/octet-stream.
            if (ct == null)
                ct = CONTENT_TYPES[CONTENT_TYPES.Length - 1];

            sw.WriteLine("HTTP/1.1 200 OK");
            sw.WriteLine("Server: Simple EMS Web Server/1.1.0");
            sw.WriteLine("Content-Type: " + ct);
            // Content-Length is the file's size in bytes, read before the file is opened.
            sw.WriteLine("Content-Length: {0}", new FileInfo(realFile).Length);
            sw.WriteLine();
            // The header text sits in the StreamWriter's buffer, so it must be flushed before the
            // body is written straight to the NetworkStream, or the body bytes would arrive ahead
            // of the headers.
            sw.Flush();

            FileStream fs = new FileStream(realFile, FileMode.Open, FileAccess.Read);
            try
            {
                // Copies in chunks of up to SBuffer's size until the position reaches the file
                // length; the finally block closes the file even when a send times out.
                while (fs.Position < fs.Length)
                {
                    int r = fs.Read(SBuffer, 0, SBuffer.Length);
                    ns.Write(SBuffer, 0, r);
                }
            }
            finally
            {
                fs.Close();
            }

            return true;
        }


        /// <summary>
        /// Writes the 101 Switching Protocols reply, whose accept value is Base64 of the SHA-1 hash
        /// of the trimmed key plus the fixed handshake string. Returns false and writes nothing
        /// when the request has no Sec-WebSocket-Key header; the caller then flushes an empty
        /// writer.
        /// </summary>
        private static bool processWebSockets(NetworkStream ns, StreamReader rd, StreamWriter sw, RequestDecoder req)
        {
            string key;
            if (!req.Headers.TryGetValue("Sec-WebSocket-Key", out key))
                return false;
            // Trim is needed because RequestDecoder keeps the space after the header colon in each
            // value; without it the hash would not match what the client expects.
            string inc = key.Trim() + HTTP_WEBSOCKET_2ndKey;

            byte[] sha1_coding = System.Text.Encoding.UTF8.GetBytes(inc);
            var si = System.Security.Cryptography.SHA1.Create();
            byte[] wacc = si.ComputeHash(sha1_coding);

            string base64_cd = System.Convert.ToBase64String(wacc, 0, wacc.Length);

            string sr = HTTP_HEADER_WEBSOCKET + base64_cd + HTTP_HEADER_NEWLINE;
            string proto;
            // The subprotocol is echoed only when the client's requested list contains
            // LORBETOR4TCP; otherwise the header is left out.
            if (req.Headers.TryGetValue("Sec-WebSocket-Protocol", out proto) && proto.Contains("LORBETOR4TCP"))
                sr += "Sec-WebSocket-Protocol: LORBETOR4TCP" + HTTP_HEADER_NEWLINE;
            // The extra newline ends the header block.
            sr += HTTP_HEADER_NEWLINE;
            sw.Write(sr);

            return true;
        }

        #endregion working processing

        #region client process
        /// <summary>
        /// Client used by testWebSocket, held in a static field so the connection stays referenced
        /// after the call returns.
        /// </summary>
        private static System.Net.WebSockets.ClientWebSocket client;
        /// <summary>
        /// Connects as a WebSocket client to this server's own upgrade URI, sends one UTF-8 text as
        /// a binary frame and reads one reply of up to 1024 bytes. Each asynchronous step is waited
        /// on for at most five seconds; a Wait that times out does not throw, so the next step
        /// still runs.
        /// </summary>
        public static void testWebSocket(string sip, int port)
        {
            System.Threading.Thread.Sleep(500);
            client = new System.Net.WebSockets.ClientWebSocket();

            // The path must match the one WEBThreadExecutor checks exactly, or the request is
            // served as a file or gets the /api error page.
            Uri serverSite = new Uri("ws://" + sip + ":" + port.ToString() + "/apis/wsdaliv31");
            
            var token = new System.Threading.CancellationToken();

            client.ConnectAsync(serverSite, token).Wait(5000);

            var state = client.State;
            var subPtc = client.SubProtocol;

            byte[] sendByte = System.Text.Encoding.UTF8.GetBytes("這是測試-This is test.");
            ArraySegment<byte> outSeg = new ArraySegment<byte>(sendByte);

            // endOfMessage is false, so the frame goes out without the final-frame bit; on the
            // server, isFinalFrame would report false for it.
            client.SendAsync(outSeg, System.Net.WebSockets.WebSocketMessageType.Binary, false, token).Wait(5000);

            ArraySegment<byte> inSeg = new ArraySegment<byte>(new byte[1024]);

            System.Threading.Tasks.Task<System.Net.WebSockets.WebSocketReceiveResult> receiveTask = client.ReceiveAsync(inSeg, token);
            receiveTask.Wait(5000);
            // Count is the number of bytes the receive placed in inSeg, so only that part is
            // decoded.
            int size = receiveTask.Result.Count;

            string receivedText = System.Text.Encoding.UTF8.GetString(inSeg.Array, 0, size);

            System.Threading.Thread.Sleep(5000);
        }
        #endregion

        #region subclass
        /// <summary>
        /// Parses an HTTP request from the reader in one pass: the request line, header lines up to
        /// a blank line, then a body of Content-Length bytes. Errors are swallowed, so callers must
        /// allow any field to be null; Headers is null when no request line was read.
        /// </summary>
        public class RequestDecoder
        {
            public string Method;
            public string URI;
            public string Protocol;
            public System.Collections.Generic.Dictionary<string, string> Headers;
            public string Content;

            public RequestDecoder(StreamReader rd)
            {
                try
                {
                    string cmdLine = rd.ReadLine();
                    if (cmdLine == null)
                        return;
                    // Splits on single spaces: "GET /a.html HTTP/1.1" gives Method "GET", URI
                    // "/a.html" and Protocol "HTTP/1.1"; missing parts become empty strings.
                    string[] hh = cmdLine.Split(' ');
                    Method = hh.Length < 1 ? "" : hh[0];
                    URI = hh.Length < 2 ? "" : hh[1];
                    Protocol = hh.Length < 3 ? "" : hh[2];

                    // Header names compare case-insensitively, so "content-length" and
                    // "Content-Length" find the same entry.
                    Headers = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    // An empty first line has no headers to read; Method is then "", and the
                    // caller rejects it.
                    if (String.IsNullOrEmpty(cmdLine))
                        return;

                    cmdLine = rd.ReadLine();
                    while (!String.IsNullOrEmpty(cmdLine))
                    {
                        // Splits at the first colon only, so "Host: pc:8080" gives name "Host" and
                        // value " pc:8080", leading space included; lines without a colon are
                        // skipped. A repeated header name makes Add throw, which ends parsing with
                        // Content unset.
                        int ix = cmdLine.IndexOf(":");
                        if (ix > -1)
                        {
                            string kk = cmdLine.Substring(0, ix);
                            string vv = cmdLine.Substring(ix + 1);
                            Headers.Add(kk, vv);
                        }
                        cmdLine = rd.ReadLine();
                    }

                    string cl;
                    int len;
                    // Without a positive, parsable Content-Length the body is not read, leaving
                    // Content null.
                    if (!Headers.TryGetValue("Content-Length", out cl) || !int.TryParse(cl.Trim(), out len) || len <= 0)
                        return;

                    StringBuilder sb = new StringBuilder();
                    char[] body = new char[1024];
                    int got = 0;
                    // Progress is counted in bytes while chars are read, so multi-byte UTF-8 text
                    // stops at the declared length: Content-Length 5 with "é" (two bytes) plus
                    // "abc" ends after four characters. If Read returns 0, the loop ends early
                    // with what was read.
                    while (got < len)
                    {
                        int n = rd.Read(body, 0, Math.Min(body.Length, len - got));
                        if (n <= 0) break;
                        sb.Append(body, 0, n);
                        got += Encoding.UTF8.GetByteCount(body, 0, n);
                    }
                    Content = sb.ToString();
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Reads the fields of one WebSocket frame held in buffer. Byte 0 carries the final-frame
        /// flag and the opcode, and byte 1 the mask flag and a 7-bit length. These are followed by
        /// an optional 2- or 8-byte extended length, an optional 4-byte mask key, and the payload.
        /// Each method re-reads buffer and returns a neutral value when it is too short.
        /// </summary>
        public class WebSocketFrame
        {
            public byte[] buffer;

            public bool isFinalFrame()
            {
                // A missing or empty buffer counts as a final frame.
                if (buffer == null || buffer.Length == 0) return true;
                return (buffer[0] & 0b_1000_0000) != 0;
            }

            public int Opcode()
            {
                if (buffer == null || buffer.Length == 0) return -1;
                // Low four bits of byte 0; for example 0x81 gives opcode 1 with the final-frame
                // bit set.
                return buffer[0] & 0b_0000_1111;
            }

            public bool isMasked()
            {
                if (buffer == null || buffer.Length < 2) return false;
                return (buffer[1] & 0b_1000_0000) != 0;
            }

            /// <summary>
            /// Values 0 to 125 in byte 1 are the length itself; 126 means a 16-bit big-endian
            /// length in bytes 2 and 3, and 127 a 64-bit one in bytes 2 to 9. Example: byte 1 =
            /// 0xFE (masked, 126) followed by 0x01 0x2C gives 300.
            /// </summary>
            public int payloadLength()
            {
                if (buffer == null || buffer.Length < 2) return 0;
                int lg = buffer[1] & 0b_0111_1111;
                if (lg <= 125)
                {
                    return lg;
                }
                else if (lg == 126)
                {
                    if (buffer.Length < 4) return 0;

                    lg = buffer[2] & 0xFF;
                    lg = (lg << 8) + (buffer[3] & 0xFF);
                }
                else if (lg == 127)
                {
                    if (buffer.Length < 10) return 0;
                    // Each shift drops the top byte of the int, so the result holds only bytes 6
                    // to 9 and can come out negative; getContent treats a negative length as all
                    // remaining bytes.
                    lg = buffer[2] & 0xFF;
                    lg = (lg << 8) + (buffer[3] & 0xFF);
                    lg = (lg << 8) + (buffer[4] & 0xFF);
                    lg = (lg << 8) + (buffer[5] & 0xFF);
                    lg = (lg << 8) + (buffer[6] & 0xFF);
                    lg = (lg << 8) + (buffer[7] & 0xFF);
                    lg = (lg << 8) + (buffer[8] & 0xFF);
                    lg = (lg << 8) + (buffer[9] & 0xFF);
                }
                return lg;
            }

            /// <summary>
            /// The 4-byte mask key follows the extended length: at offset 2 for short lengths, 4
            /// after a 16-bit length and 10 after a 64-bit one. An empty array means the frame is
            /// unmasked or the buffer is too short.
            /// </summary>
            public byte[] MaskedKeys()
            {
                if (!isMasked()) return new byte[0];
                if (buffer == null || buffer.Length < 2) return new byte[0];

                int lg = buffer[1] & 0b_0111_1111;
                int offset = 2;
                if (lg == 127)
                    offset += 8;
                else if (lg == 126)
                    offset += 2;

                if (buffer.Length < offset + 4) return new byte[0];

                byte[] mks = new byte[4];
                for (int i = 0; i < 4; i++)
                    mks[i] = buffer[i + offset];

                return mks;
            }

            /// <summary>
            /// The payload starts after the 2 header bytes, any extended length and, when masked,
            /// the 4 key bytes. Example: a masked 5-byte payload (byte 1 = 0x85) starts at offset
            /// 6, and each byte i is XORed with key byte i % 4.
            /// </summary>
            public byte[] getContent()
            {
                bool mk = isMasked();
                byte[] mks = mk ? MaskedKeys() : null;
                int lg = payloadLength();
                if (buffer == null || buffer.Length < 2) return new byte[0];
                if (mk && (mks == null || mks.Length < 4)) return new byte[0];

                int lgm = buffer[1] & 0b_0111_1111;
                int offset = 2 + (mk ? 4 : 0);
                if (lgm == 127)
                    offset += 8;
                else if (lgm == 126)
                    offset += 2;

                if (offset > buffer.Length) return new byte[0];
                // A negative length, or one past the end of buffer, is cut to the bytes available
                // after offset, so the copy below stays within the array.
                if (lg < 0 || lg > buffer.Length - offset)
                    lg = buffer.Length - offset;

                byte[] mms = new byte[lg];
                for (int i = 0; i < mms.Length; i++)
                    mms[i] = buffer[i + offset];
                if (mk)
                    for (int i = 0; i < mms.Length; i++)
                        mms[i] = (byte)(mms[i] ^ mks[i % 4]);

                return mms;
            }
        }
        #endregion
    }
}

/*
 * Runs one-shot network exchanges: a ping, a TCP request and reply as client, a TCP receive and
 * reply as server, a UDP receive, and a hand-built HTTP POST. The caller fills in the public
 * fields first. The address, ports, timeouts, delimiter and bSend are the inputs, and bReceive is
 * the output, so each call reads whatever the caller or an earlier call left there. Each exchange
 * returns a status string that names the last step reached, or an exception message, and the TCP
 * and UDP methods also write timestamped lines into the Log passed by reference. HttpGet chains
 * the others: it sets sAddress, bSend and iSendPort, checks reachability with PingCheck and then
 * passes the request to TCP_Client.
 */
using System;
using System.Text;
using System.Net.NetworkInformation;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Threading.Tasks;

namespace RenreTix
{
    /// <summary>
    /// listener and udp are created and owned by the caller and live across calls, while each TCP
    /// method opens and closes its own client within a single call.
    /// </summary>
    public class IsSocket
    {
        /// <summary>
        /// 接続先IPアドレス
        /// </summary>
        public string sAddress;

        /// <summary>
        /// 送信ポート
        /// </summary>
        public int iSendPort;

        /// <summary>
        /// 受信ポート
        /// </summary>
        public int iReceivePort;

        /// <summary>
        /// 接続＆送信がタイムアウトになるまでの時間(msec)
        /// </summary>
        public int iTimeOutMiriSec = 1000;

        /// <summary>
        /// 受信待ち＆次受信待ちタイムアウトになるまでの時間(msec)
        /// </summary>
        public int iWaitTimeMiriSec = 1000;

        /// <summary>
        /// 受信データのデリミタ値(0は比較なし)
        /// </summary>
        public byte bReceiveDelimiter = 0;

        /// <summary>
        /// 送信データ列
        /// </summary>
        public byte[] bSend;

        /// <summary>
        /// 受信データ列
        /// </summary>
        public byte[] bReceive;

        /// <summary>
        /// TCPサーバ受信用ポート
        /// </summary>
        public TcpListener listener;

        /// <summary>
        /// UDP送受信用ポート
        /// </summary>
        public UdpClient udp;

        /// <summary>
        /// ping応答確認
        /// </summary>
        /// <returns>通信結果</returns>
        public string PingCheck() {
            // Only the empty string is rejected here; the fixed status texts returned are what
            // callers compare against, as HttpGet does with "Ping OK".
            if( sAddress == "" ) {
                return "Ping IP None";
            }
            string sRes = "Ping Disconnect";
            // When no network interface is usable, no ping is attempted and "Ping Disconnect" is
            // returned.
            if( NetworkInterface.GetIsNetworkAvailable() ) {
                // Any reply status other than Success, including a timeout after iTimeOutMiriSec,
                // leaves this text as the result.
                sRes = "Ping TimeOut";
                Ping ping = new Ping();
                try {
                    PingReply reply = ping.Send( sAddress, iTimeOutMiriSec );
                    if( reply.Status == IPStatus.Success ) {
                        sRes = "Ping OK";
                    }
                }
                catch( PingException ex ) {
                    // The exception message replaces the status text, so a caller that compares
                    // against "Ping OK" treats it as a failure.
                    sRes = ex.Message;
                }
                catch( SocketException ex ) {
                    sRes = ex.Message;
                }
                ping.Dispose();
            }
            return sRes;
        }

        /// <summary>
        /// TCPサーバにデータ送信しその応答を受信
        /// </summary>
        /// <param name="Log">動作確認ログ</param>
        /// <returns>通信結果</returns>
        public string TCP_Client( ref string Log ) {
            string sRes = "TCP_Client Disconnect";
            // Log is overwritten here rather than appended to, so any text the caller passed in is
            // discarded.
            Log = DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPc>未接続(Disconnect)\r\n";
            TcpClient tcpClient = null;
            try {
                tcpClient = new TcpClient();
                // The connect runs as a task so that the Wait below can bound it by
                // iTimeOutMiriSec; a refused or failed connect comes out of Wait as an
                // AggregateException, and its inner message becomes the result.
                System.Threading.Tasks.Task task = tcpClient.ConnectAsync( sAddress, iSendPort );
                sRes = "TCP_Client\r\nConnect";
                Log = DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPc>接続(Connect)\r\n";
                // On a connect timeout nothing is sent and bReceive keeps its previous contents.
                if( !task.Wait( iTimeOutMiriSec ) ) {
                    tcpClient.Close();
                    sRes = "TCP_Client\r\nConnect TimeOut";
                    Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPc>タイムアウト(Connect TimeOut)\r\n";
                }
                else {
                    // The status string is updated before each step, so when an exception's message
                    // replaces it, the last step reached is what the log shows.
                    NetworkStream networkStream = tcpClient.GetStream();
                    sRes = "TCP_Client\r\nStream";
                    // bSend must be set before this method is called, and the whole array is
                    // written in one call.
                    networkStream.Write( bSend, 0, bSend.Length );
                    sRes = "TCP_Client\r\nSend";
                    Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPc>データ送信(" + bSend.Length + ")\r\n";
                    MemoryStream memoryStream = new MemoryStream();
                    // Replies are read in chunks of at most 1024 bytes and gathered in
                    // memoryStream, so a longer reply takes several passes through the loop.
                    byte[] bBuffer = new byte[1024];
                    int iRead = 0;
                    // tStart is set once and never reset, so iWaitTimeMiriSec limits the whole
                    // receive, not the gap between chunks. A reply that trickles in for longer
                    // than the limit is cut off.
                    DateTime tStart = DateTime.Now;
                    // The loop polls DataAvailable without blocking and exits in one of three
                    // ways: on a complete receive, on a zero-byte read after the limit, or once
                    // the limit passes with nothing pending.
                    while( true ) {
                        if( !networkStream.DataAvailable ) {
                            if( (DateTime.Now - tStart).TotalMilliseconds > iWaitTimeMiriSec ) {
                                sRes = "TCP_Client\r\nReceive TimeOut";
                                Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPc>タイムアウト(Receive TimeOut)\r\n";
                                break;
                            }
                        }
                        else {
                            sRes = "TCP_Client\r\nReply";
                            iRead = networkStream.Read( bBuffer, 0, bBuffer.Length );
                            Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPc>データ受信(" + iRead + ")\r\n";
                            // A zero-byte read ends the loop only after the wait limit has passed;
                            // before that it appends nothing and polling continues.
                            if( iRead == 0 && (DateTime.Now - tStart).TotalMilliseconds > iWaitTimeMiriSec ) {
                                sRes = "TCP_Client\r\nReply TimeOut";
                                Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPc>タイムアウト(Reply TimeOut)\r\n";
                                break;
                            }
                            else {
                                memoryStream.Write( bBuffer, 0, iRead );
                                if( iRead > 0 ) {
                                    if( bReceiveDelimiter != 0 ) {
                                        // Only the last byte of each read is checked. With
                                        // delimiter 0x0A and a reply arriving as 1024 bytes
                                        // followed by 6 bytes ending in 0x0A, the first chunk does
                                        // not stop the loop and the second does; a delimiter in
                                        // the middle of a chunk is not seen.
                                        if( bBuffer[iRead - 1] == bReceiveDelimiter ) {
                                            sRes = "TCP_Client\r\nReceive";
                                            Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPc>正常受信(デリミタ有)\r\n";
                                            break;
                                        }
                                    }
                                    else {
                                        // With no delimiter, the first non-empty read is taken as
                                        // the whole reply, so a reply split across reads gives
                                        // only its first part.
                                        sRes = "TCP_Client\r\nReceive";
                                        Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPc>正常受信(デリミタ無)\r\n";
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Whatever was gathered is stored even after a receive timeout, so bReceive
                    // may be empty or partial; the status tells which.
                    bReceive = memoryStream.ToArray();
                    memoryStream.Close();
                    networkStream.Close();
                    tcpClient.Close();
                    Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPc>閉じる(Close)\r\n";
                }
            }
            catch( SocketException ex ) {
                sRes = ex.Message;
            }
            catch( AggregateException ex ) {
                // This is the path for a failed connect, whose exception arrives wrapped by the
                // task Wait.
                sRes = ex.InnerException.Message;
            }
            catch( IOException ex ) {
                sRes = ex.Message;
            }
            finally {
                // A refused connect or a reset during send or receive still releases the client
                // and its stream.
                if( tcpClient != null ) {
                    tcpClient.Close();
                }
            }
            return sRes;
        }

        /// <summary>
        /// TCPクライアントからの受信、データが受信出来たら返信する
        /// </summary>
        /// <param name="Log">動作確認ログ</param>
        /// <returns>通信結果</returns>
        public string TCP_ServerReceive( ref string Log ) {
            // The caller must have created and started listener; this method makes one check for a
            // client rather than waiting for one.
            string sRes = "TCP_Server\r\nDisconnect";
            Log = DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPs>未接続(Disconnect)\r\n";
            TcpClient tcpClient = null;
            try {
                // This assignment replaces the Disconnect line just written, so the log begins
                // with the Listen step.
                Log = DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPs>接続準備(Listen)\r\n";
                // Pending does not block, so with no queued connection the call returns at once
                // with the Disconnect status; to wait for a client, call this again.
                if( !listener.Pending() ) {
                    Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPs>接続要求なし(Not Listen)\r\n";
                    return sRes;
                }
                // Accept returns without waiting here, because a connection is already queued.
                tcpClient = listener.AcceptTcpClient();
                Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPs>接続待機(Accept)\r\n";
                NetworkStream networkStream = tcpClient.GetStream();
                MemoryStream memoryStream = new MemoryStream();
                byte[] bBuffer = new byte[1024];
                int iRead = 0;
                // This uses the same receive loop and limits as TCP_Client: the wait limit counts
                // from the accept, and the delimiter is checked only at the end of each read.
                DateTime tStart = DateTime.Now;
                while( true ) {
                    if( !networkStream.DataAvailable ) {
                        if( (DateTime.Now - tStart).TotalMilliseconds > iWaitTimeMiriSec ) {
                            sRes = "TCP_Server\r\nReceive TimeOut";
                            Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPs>タイムアウト(Receive TimeOut)\r\n";
                            break;
                        }
                    }
                    else {
                        sRes = "TCP_Server\r\nReply";
                        iRead = networkStream.Read( bBuffer, 0, bBuffer.Length );
                        Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPs>データ受信(" + iRead + ")\r\n";
                        if( iRead == 0 && (DateTime.Now - tStart).TotalMilliseconds > iWaitTimeMiriSec ) {
                            sRes = "TCP_Server\r\nReply TimeOut";
                            Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPs>タイムアウト(Reply TimeOut)\r\n";
                            break;
                        }
                        else {
                            memoryStream.Write( bBuffer, 0, iRead );
                            if( iRead > 0 ) {
                                if( bReceiveDelimiter != 0 ) {
                                    if( bBuffer[iRead - 1] == bReceiveDelimiter ) {
                                        sRes = "TCP_Server\r\nReceive";
                                        Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPs>正常受信(デリミタ有)\r\n";
                                        break;
                                    }
                                }
                                else {
                                    sRes = "TCP_Server\r\nReceive";
                                    Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPs>正常受信(デリミタ無)\r\n";
                                    break;
                                }
                            }
                        }
                    }
                }
                bReceive = memoryStream.ToArray();
                // The reply in bSend is written only after a complete receive, found by matching
                // the exact status text, so a client that timed out gets no reply.
                if( sRes == "TCP_Server\r\nReceive" ) {
                    networkStream.Write( bSend, 0, bSend.Length );
                    Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPs>データ送信(" + bSend.Length + ")\r\n";
                }
                networkStream.Close();
                tcpClient.Close();
                Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "TCPs>閉じる(Close)\r\n";
            }
            catch( SocketException ex ) {
                sRes = ex.Message;
            }
            catch( IOException ex ) {
                sRes = ex.Message;
            }
            finally {
                // A reset during receive or reply still releases the accepted client and its
                // stream.
                if( tcpClient != null ) {
                    tcpClient.Close();
                }
            }
            return sRes;
        }

        /// <summary>
        /// データ受信処理
        /// </summary>
        /// <param name="Log">動作確認ログ</param>
        /// <returns>通信結果</returns>
        public string UDP_Receive( ref string Log ) {
            // Every exit path assigns sRes, either by a break after setting it or through an
            // exception handler.
            string sRes;
            try {
                // Unlike the TCP methods, this method appends to Log, so earlier text passed in is
                // kept. The wait limit counts from the start of the call across all datagrams.
                DateTime tStart = DateTime.Now;
                while( true ) {
                    // udp must be bound by the caller; if it is null, Available throws, and the
                    // handler below returns that exception's message.
                    if( udp.Available > 0 ) {
                        IPEndPoint endPoint = null;
                        // Each datagram replaces bReceive rather than adding to it, so with a
                        // delimiter set only the datagram that ends with it is kept.
                        bReceive = udp.Receive( ref endPoint );
                        // The sender's address and port overwrite sAddress and iSendPort, so after
                        // a receive these fields describe the peer that sent the datagram.
                        sAddress = endPoint.Address.ToString();
                        iSendPort = endPoint.Port;
                        Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "UDPr>データ受信(" + bReceive.Length + ")\r\n";
                        // An empty datagram that arrives before the limit is ignored, and polling
                        // continues.
                        if( bReceive.Length == 0 && (DateTime.Now - tStart).TotalMilliseconds > iWaitTimeMiriSec ) {
                            sRes = "UDP_Receive\r\nNot Available";
                            Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "UDPr>タイムアウト(Not Available)\r\n";
                            break;
                        }
                        else if( bReceive.Length != 0 ) {
                            if( bReceiveDelimiter != 0 ) {
                                if( bReceive[bReceive.Length - 1] == bReceiveDelimiter ) {
                                    sRes = "UDP_Receive\r\nOK";
                                    Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "UDPr>正常受信(デリミタ有)\r\n";
                                    break;
                                }
                            }
                            else {
                                sRes = "UDP_Receive\r\nOK";
                                Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "UDPr>正常受信(デリミタ無)\r\n";
                                break;
                            }
                        }
                    }
                    else {
                        // With nothing pending, the call ends only once iWaitTimeMiriSec has
                        // passed since it began.
                        if( (DateTime.Now - tStart).TotalMilliseconds > iWaitTimeMiriSec ) {
                            sRes = "UDP_Receive\r\nNot Available";
                            Log = Log + DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss.fff " ) + "UDPr>タイムアウト(Not Available)\r\n";
                            break;
                        }
                    }
                }
            }
            catch( NullReferenceException ex ) {
                sRes = ex.Message;
            }
            catch( SocketException ex ) {
                sRes = ex.Message;
            }
            return sRes;
        }

        /// <summary>
        /// http通信用データ要求文作成処理
        /// </summary>
        /// <param name="sName">データ名</param>
        /// <param name="sVersion">データバージョン</param>
        /// <param name="sn">固有番号</param>
        /// <param name="sUseDB">DB使用OK</param>
        /// <param name="sMaxCount">最大在庫数</param>
        /// <param name="iSend">送信フラグ</param>
        public void HttpGet(string sName, string sVersion, string sn, string sUseDB, string sMaxCount, bool iSend) {
            // Interfaces are tried in the order the system returns them; the first one that is up,
            // is not the loopback and gets a ping reply is used, and the loop then stops.
            NetworkInterface[] aNIs = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface nic in aNIs) {
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                IPInterfaceProperties prop = nic.GetIPProperties();
                UnicastIPAddressInformationCollection ipProps = prop.UnicastAddresses;
                foreach (UnicastIPAddressInformation ip in ipProps) {
                    // The first address whose family is InterNetwork (IPv4) fills the $1$
                    // placeholder in sn; IPv6 entries are skipped.
                    if (ip.Address.AddressFamily.ToString() == "InterNetwork") {
                        sn = sn.Replace("$1$", ip.Address.ToString());
                        break;
                    }
                }
                // PhysicalAddress.ToString gives the hardware address as hex digits with no
                // separators, so 00-1A-2B-3C-4D-5E becomes 001A2B3C4D5E, and that text fills both
                // $2$ and s9.
                PhysicalAddress PA = nic.GetPhysicalAddress();
                // Setting sAddress here also sets the target that PingCheck and TCP_Client read,
                // and the field keeps this host after the call returns.
                sAddress = "updates.example";
                string sRes = PingCheck();
                if (sRes == "Ping OK") {
                    sn = sn.Replace("$2$", PA.ToString());
                    sn = sn.Replace("$3$", sUseDB);
                    sn = sn.Replace("$4$", sMaxCount);
                    // Values are inserted as given, and the body ends with CRLF, which
                    // Content-Length counts: a body of 40 single-byte characters plus CRLF gives
                    // Content-Length: 42.
                    string sData = "s0=" + sName + "&s1=" + sVersion + "&s9=" + PA.ToString() + "&sn=" + sn + "&s10=0\r\n";
                    string sSend = "POST /appver.php HTTP/1.1\r" + "\n";
                    sSend += "Host: " + sAddress + "\r\n";
                    sSend += "Content-Type: application/x-www-form-urlencoded\r\n";
                    // The extra CRLF after Content-Length ends the header block, and the body
                    // follows directly.
                    sSend += "Content-Length: " + Encoding.GetEncoding(932).GetByteCount( sData ) + "\r\n\r\n";
                    sSend += sData;
                    // The request is sent in code page 932, the encoding Content-Length counts.
                    bSend = Encoding.GetEncoding(932).GetBytes( sSend );
                    iSendPort = 80;
                    // With iSend false, the request is only prepared, and bSend, sAddress and
                    // iSendPort stay set for a later TCP_Client call.
                    if (iSend)
                    {
                        string sLog = "";
                        // TCP_Client reads the sAddress, iSendPort and bSend set above and uses
                        // this instance's delimiter and wait settings; its log is kept only in the
                        // local sLog.
                        sRes = TCP_Client(ref sLog);
                        // bReceive holds the whole reply only after a complete receive; otherwise
                        // it is partial or left from an earlier exchange, and the status is kept.
                        if (sRes == "TCP_Client\r\nReceive") {
                            sRes = Encoding.Default.GetString(bReceive);
                        }
                    }
                    break;
                }
            }
            return;
        }
    };
}

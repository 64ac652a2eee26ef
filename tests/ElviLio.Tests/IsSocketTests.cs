/*
 * Tests IsSocket with real sockets on loopback. A one-shot server task answers the TCP client,
 * which either reads up to a delimiter or returns the first chunk; refused and reset connections,
 * the TCP server's receive and reply, UDP receive and ping are also covered. The last two tests
 * check the version report that HttpGet builds and the reports Form1 posts at start and after
 * opening a CSV, caught by a listener on port 80.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using RenreTix;
using Xunit;

namespace ElviLio.Tests
{
    /// <summary>IsSocket's public calls on loopback, and the version report as Form1 sends it.</summary>
    public class IsSocketTests
    {
        /// <summary>A one-shot server: reads one request, then sends the replies with a pause between.</summary>
        static Task<string> Serve(TcpListener listener, params string[] replies)
        {
            // Accepts the next connection on the listener, so one listener can serve several calls
            // in turn.
            return Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    var buffer = new byte[8192];
                    // Waiting lets the client's whole request arrive before the single read.
                    Thread.Sleep(200);
                    int n = stream.Read(buffer, 0, buffer.Length);
                    foreach (var reply in replies)
                    {
                        stream.Write(Encoding.UTF8.GetBytes(reply), 0, Encoding.UTF8.GetByteCount(reply));
                        // The pause sends each reply as a separate chunk, so the client can be
                        // seen reading more than one.
                        Thread.Sleep(100);
                    }
                    // The request is decoded with code page 932, the same encoding the tests use
                    // for HttpGet's request.
                    return Encoding.GetEncoding(932).GetString(buffer, 0, n);
                }
            });
        }

        static TcpListener Listen(int port = 0)
        {
            // Port 0 lets the system choose a free port, which Client reads back from
            // LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            return listener;
        }

        static IsSocket Client(TcpListener listener, byte delimiter)
        {
            return new IsSocket
            {
                sAddress = "127.0.0.1",
                iSendPort = ((IPEndPoint)listener.LocalEndpoint).Port,
                bReceiveDelimiter = delimiter,
                bSend = Encoding.UTF8.GetBytes("HELLO"),
            };
        }

        [Fact]
        public void TcpClientReadsUntilTheDelimiterOrTheFirstChunk()
        {
            var listener = Listen();
            var sock = Client(listener, (byte)'\n');
            var served = Serve(listener, "AB", "C\n");
            string log = "";
            // With '\n' as delimiter the client keeps reading across the two chunks until the
            // delimiter arrives.
            Assert.Equal("TCP_Client\r\nReceive", sock.TCP_Client(ref log));
            Assert.Equal("HELLO", served.Result);
            Assert.Equal("ABC\n", Encoding.UTF8.GetString(sock.bReceive));
            Assert.Contains("正常受信(デリミタ有)", log);

            // With delimiter 0 only the first chunk is returned, and the later "Z" is not read.
            sock.bReceiveDelimiter = 0;
            served = Serve(listener, "XY", "Z");
            Assert.Equal("TCP_Client\r\nReceive", sock.TCP_Client(ref log));
            Assert.Equal("XY", Encoding.UTF8.GetString(sock.bReceive));
            Assert.Contains("正常受信(デリミタ無)", log);
            listener.Stop();
        }

        [Fact]
        public void TcpClientReturnsTheFailureOfARefusedConnection()
        {
            var listener = Listen();
            var sock = Client(listener, 0);
            // Stopping the listener before the call makes the connection fail.
            listener.Stop();
            string log = "";
            string result = sock.TCP_Client(ref log);
            Assert.DoesNotContain("TCP_Client\r\n", result);
            Assert.Contains("refused", result, StringComparison.OrdinalIgnoreCase);
            // Nothing is received, so bReceive stays null.
            Assert.Null(sock.bReceive);
        }

        /// <summary>Resets the connection once the other side is busy sending.</summary>
        static void Reset(TcpClient peer)
        {
            // The pause lets the other side start its large send first.
            Thread.Sleep(300);
            // A zero linger makes Close reset the connection instead of ending it normally.
            peer.Client.LingerState = new LingerOption(true, 0);
            peer.Close();
        }

        [Fact]
        public void TcpClientAndServerReturnTheFailureOfAResetConnection()
        {
            var listener = Listen();
            var sock = Client(listener, 0);
            // 64 << 20 is 67,108,864 bytes, large enough that sending is still going on when the
            // reset arrives.
            sock.bSend = new byte[64 << 20];
            var peer = Task.Run(() => Reset(listener.AcceptTcpClient()));
            string log = "";
            string result = sock.TCP_Client(ref log);
            Assert.True(peer.Wait(5000));
            Assert.DoesNotContain("TCP_Client", result);
            // The log shows the connect step passed before the send failed.
            Assert.Contains("接続(Connect)", log);

            var server = new IsSocket { listener = listener, bReceiveDelimiter = (byte)'\n', bSend = new byte[64 << 20] };
            var client = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            client.GetStream().Write(Encoding.UTF8.GetBytes("PING\n"), 0, 5);
            // Waits up to 50 × 20 ms = 1 s for the connection to reach the listener.
            for (int i = 0; i < 50 && !listener.Pending(); i++) { Thread.Sleep(20); }
            peer = Task.Run(() => Reset(client));
            // The five bytes are received, and the reset hits while the large reply is being sent.
            result = server.TCP_ServerReceive(ref log);
            Assert.True(peer.Wait(5000));
            Assert.DoesNotContain("TCP_Server", result);
            Assert.Contains("データ受信(5)", log);
            listener.Stop();
        }

        [Fact]
        public void TcpServerRepliesOnlyAfterACompleteReceive()
        {
            var listener = Listen();
            var sock = new IsSocket { listener = listener, bReceiveDelimiter = (byte)'\n', bSend = Encoding.UTF8.GetBytes("PONG"), iWaitTimeMiriSec = 300 };
            string log = "";
            // No client is waiting, so the call returns without blocking.
            Assert.Equal("TCP_Server\r\nDisconnect", sock.TCP_ServerReceive(ref log));
            Assert.Contains("接続要求なし(Not Listen)", log);

            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            foreach (var sent in new[] { "PING\n", "PI" })
            {
                using (var client = new TcpClient("127.0.0.1", port))
                {
                    var stream = client.GetStream();
                    stream.Write(Encoding.UTF8.GetBytes(sent), 0, sent.Length);
                    for (int i = 0; i < 50 && !listener.Pending(); i++) { Thread.Sleep(20); }
                    // Gives the client's bytes time to arrive before the receive starts.
                    Thread.Sleep(100);
                    string result = sock.TCP_ServerReceive(ref log);
                    var reply = new byte[16];
                    // "PING\n" ends with the delimiter and gets "PONG"; "PI" never completes, so
                    // it times out, nothing is sent, and the read returns 0 because the connection
                    // is closed.
                    int n = stream.Read(reply, 0, reply.Length);
                    if (sent == "PING\n")
                    {
                        Assert.Equal("TCP_Server\r\nReceive", result);
                        Assert.Equal("PONG", Encoding.UTF8.GetString(reply, 0, n));
                    }
                    else
                    {
                        Assert.Equal("TCP_Server\r\nReceive TimeOut", result);
                        Assert.Equal(0, n);
                    }
                    // bReceive holds what was received in both cases, complete or not.
                    Assert.Equal(sent, Encoding.UTF8.GetString(sock.bReceive));
                }
            }
            listener.Stop();
        }

        [Fact]
        public void UdpReceiveWaitsForTheDelimiterAndAnswersTheSender()
        {
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (var sender = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                var sock = new IsSocket { udp = udp, bReceiveDelimiter = (byte)'\n', iWaitTimeMiriSec = 300 };
                string log = "";
                // Nothing has been sent yet, so the receive gives up after the 300 ms wait.
                Assert.Equal("UDP_Receive\r\nNot Available", sock.UDP_Receive(ref log));
                Assert.Contains("タイムアウト(Not Available)", log);

                var target = (IPEndPoint)udp.Client.LocalEndPoint;
                sender.Send(Encoding.UTF8.GetBytes("ab"), 2, target);
                sender.Send(Encoding.UTF8.GetBytes("cd\n"), 3, target);
                // The receive keeps reading datagrams until one holds the delimiter, and bReceive
                // holds that datagram only.
                Assert.Equal("UDP_Receive\r\nOK", sock.UDP_Receive(ref log));
                Assert.Equal("cd\n", Encoding.UTF8.GetString(sock.bReceive));
                // The sender's address and port are stored as the target for a reply.
                Assert.Equal("127.0.0.1", sock.sAddress);
                Assert.Equal(((IPEndPoint)sender.Client.LocalEndPoint).Port, sock.iSendPort);
            }
        }

        [Fact]
        public void PingAnswersForEmptyLoopbackAndUnknownAddresses()
        {
            Assert.Equal("Ping IP None", new IsSocket { sAddress = "" }.PingCheck());
            Assert.Equal("Ping OK", new IsSocket { sAddress = "127.0.0.1" }.PingCheck());
            // The .invalid name is reserved and never resolves.
            Assert.NotEqual("Ping OK", new IsSocket { sAddress = "nosuch.invalid" }.PingCheck());
        }

        [Fact]
        public void HttpGetBuildsTheVersionReport()
        {
            var sock = new IsSocket { sAddress = "127.0.0.1" };
            // The template's $1$ becomes a dotted number, $2$ the same word as s9, and $3$ and $4$
            // the DB label and the counts; false gives s10=0.
            sock.HttpGet("ElviLio", "Ver 1.01", "V_$1$_$2$_$3$_$4$", "DB=未使用", "3 / 3", false);
            Assert.Equal("updates.example", sock.sAddress);
            Assert.Equal(80, sock.iSendPort);
            string request = Encoding.GetEncoding(932).GetString(sock.bSend);
            var m = Regex.Match(request, "^POST /appver.php HTTP/1.1\r\nHost: updates.example\r\nContent-Type: application/x-www-form-urlencoded\r\n"
                + "Content-Length: (\\d+)\r\n\r\n(s0=ElviLio&s1=Ver 1.01&s9=(\\w*)&sn=V_[0-9.]+_(\\w*)_DB=未使用_3 / 3&s10=0\r\n)$");
            Assert.True(m.Success, request);
            // The word sent as s9 and the one inside sn must be the same.
            Assert.Equal(m.Groups[3].Value, m.Groups[4].Value);
            // Content-Length must equal the body's byte count in code page 932, not its character
            // count.
            Assert.Equal(Encoding.GetEncoding(932).GetByteCount(m.Groups[2].Value).ToString(), m.Groups[1].Value);
        }

        [Fact]
        public void TheFirstStartOfADayAndOpeningACsvPostTheVersionReport()
        {
            var listener = Listen(80);
            const string ok = "HTTP/1.1 200 OK\r\nContent-Length: 2\r\n\r\nOK";
            const string report = "s0=ElviLio&s1=Ver 1.01&s9=\\w+&sn=Ver 1.01_2018/03/20_[0-9.]+_\\w+_DB=未使用_{0}&s10=0\r\n$";
            using (var ui = new Driver())
            {
                // The URL setting is cleared before Form1 starts.
                Driver.Settings["URL"] = "";
                var served = Serve(listener, ok);
                var f = ui.Start();
                Assert.True(served.Wait(5000));
                Assert.StartsWith("POST /appver.php HTTP/1.1\r\n", served.Result);
                // The report at start carries the counts of the empty list, "0 / 0".
                Assert.Matches(string.Format(report, "0 / 0"), served.Result);

                served = Serve(listener, ok);
                ui.Pick(f, "openFileDialog1", Driver.Csv(Driver.Header, "2018/03/01,1000,\"現金\",\"\",\"\",\"\",\"売上高\",\"\""));
                Driver.Press(f, "FileOpen_ToolStripMenuItem_Click");
                Assert.True(served.Wait(5000));
                // Opening a one-entry file posts a second report, now with "1 / 1".
                Assert.Matches(string.Format(report, "1 / 1"), served.Result);
            }
            listener.Stop();
        }
    }
}

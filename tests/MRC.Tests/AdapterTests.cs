/*
 * Acts as the CAN gateway for each adapter class and checks their wire traffic. All tests share
 * one loopback listener on CANViewEthernet.GatewayPort, created once with the class. Each test
 * first brings up an adapter, or a socat bridge to a pseudo-terminal, so that something connects.
 * It then takes that connection with Accept and trades newline-ended text frames over it. Outgoing
 * frames are checked by reading the peer's stream. Incoming frames are checked by polling the
 * adapter's Read, or by waiting on its ECGStatus event. xUnit runs tests in one class one after
 * another, so each Accept gets the connection its own test opened.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MRC.CAN;
using Xunit;

namespace MRC.Tests
{
    /// <summary>
    /// Each adapter as frmMain uses it, against this class's own listener on 127.0.0.1 playing the
    /// gateway / stand-in network.
    /// </summary>
    public class AdapterTests
    {
        /// <summary>
        /// One listener serves every test. Each adapter's connection waits in its backlog until
        /// that test's Accept takes it.
        /// </summary>
        private static readonly TcpListener Gateway = Listen();

        private static TcpListener Listen()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, CANViewEthernet.GatewayPort);
            // Lets the port be bound again soon after an earlier run closed it, instead of failing
            // while the old socket lingers.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            return listener;
        }

        private static TcpClient Accept()
        {
            var accept = Gateway.AcceptTcpClientAsync();
            // Fails the test if no adapter has connected within 5 seconds.
            Assert.True(accept.Wait(5000));
            // Makes the later ReadLine on this peer throw after 5 seconds instead of hanging when
            // the adapter never writes.
            accept.Result.ReceiveTimeout = 5000;
            return accept.Result;
        }

        private static void Send(TcpClient Peer, string Lines)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(Lines);
            Peer.GetStream().Write(bytes, 0, bytes.Length);
        }

        private static CANMessage ReadWithin(GenericInterface Adapter)
        {
            CANMessage msg = null;
            // Polls up to 100 times at 20 ms, about 2 seconds. If nothing arrives, msg keeps
            // whatever the last failed Read set, which FilterDropsFramesAndEmptyQueueIsReported
            // shows is null.
            for (int i = 0; i < 100 && Adapter.Read(out msg) != CANResult.CAN_OK; i++)
            {
                Thread.Sleep(20);
            }
            return msg;
        }

        // A status poll (parameter 122 to node 5) goes out; node 5's reply comes back decoded.
        private static void PollAndReply(GenericInterface Adapter, TcpClient Peer)
        {
            // Extended ID 0x11000010, four data bytes 1, 80, 122, 1.
            CANMessage poll = new CANMessage(0x11000010, MsgTypes.MSGTYPE_EXTENDED, 4, new byte[] { 1, 80, 122, 1 });
            Assert.Equal(CANResult.CAN_OK, Adapter.Write(poll));
            // The expected line is "T", the 8-digit hex ID, the length 4, then the data as hex
            // pairs: 01 50 7A 01 = 1, 80, 122, 1.
            Assert.Equal("T11000010401507A01", new StreamReader(Peer.GetStream()).ReadLine());
            // ID 0x00900005 with 5 bytes 01 7A 01 00 03. This is the form CoreTests.Reply builds
            // as command << 16 | node, so it should decode to Command 144 (0x90) and Source 5,
            // with Data[4] = 3.
            Send(Peer, "T009000055017A010003\n");
            CANMessage reply = ReadWithin(Adapter);
            Assert.Equal(144, reply.Command);
            Assert.Equal(5, reply.Source);
            Assert.Equal(3, reply.Data[4]);
            Assert.Equal(CANResult.CAN_OK, Adapter.Close());
        }

        [Fact]
        public void EthernetWritesAndReads()
        {
            GenericInterface adapter = new CANViewEthernet();
            // Init comes before Accept. The TCP connection completes into the listener's backlog,
            // so the adapter can connect before the test accepts.
            Assert.Equal(CANResult.CAN_OK, adapter.Init("127.0.0.1", Baudrates.CAN_BAUD_250K));
            using (TcpClient peer = Accept())
            {
                PollAndReply(adapter, peer);
            }
        }

        [Fact]
        public void PeakWritesAndReads()
        {
            GenericInterface adapter = new PCANInterface();
            Assert.Equal(CANResult.CAN_OK, adapter.Init("USB", Baudrates.CAN_BAUD_250K));
            using (TcpClient peer = Accept())
            {
                PollAndReply(adapter, peer);
            }
        }

        [Fact]
        public void UsbWritesAndReadsThroughPty()
        {
            string link = "/tmp/mrc-test-" + Process.GetCurrentProcess().Id;
            // socat creates a pseudo-terminal, links it at this per-process path and bridges it to
            // the listener. raw,echo=0 passes bytes through unchanged and sends nothing back.
            Process socat = Process.Start("socat", "pty,link=" + link + ",raw,echo=0 tcp:127.0.0.1:" + CANViewEthernet.GatewayPort);
            try
            {
                // Accept comes first. socat opens the pty and its link before dialling, so once
                // the connection is here the path exists for the adapter's Init to open.
                using (TcpClient peer = Accept())
                {
                    GenericInterface adapter = new CANViewUSB();
                    Assert.Equal(CANResult.CAN_OK, adapter.Init(link, Baudrates.CAN_BAUD_250K));
                    PollAndReply(adapter, peer);
                }
            }
            finally
            {
                // Runs even when an assertion fails, so no socat process outlives the test.
                socat.Kill();
            }
        }

        [Fact]
        public void GatewayStatusRaisesECGStatus()
        {
            CANViewEthernet adapter = new CANViewEthernet();
            string seen = "";
            adapter.ECGStatus += (type, percent) => seen += type + "/" + percent + " ";
            adapter.Init("127.0.0.1", Baudrates.CAN_BAUD_250K);
            using (TcpClient peer = Accept())
            {
                // Two status lines. Each is "S", a two-digit type and a hex percent: 0x32 = 50 and
                // 0x64 = 100, giving "0/50 " then "1/100 ".
                Send(peer, "S0032\nS0164\n");
                // Waits until both events have arrived: the string reaches 11 characters only
                // after the second one.
                for (int i = 0; i < 100 && seen.Length < 10; i++)
                {
                    Thread.Sleep(20);
                }
                Assert.Equal("0/50 1/100 ", seen);
                adapter.Close();
            }
        }

        // Frames outside the filter are dropped; once the queue is drained Read says it is empty.
        [Fact]
        public void FilterDropsFramesAndEmptyQueueIsReported()
        {
            GenericInterface adapter = new CANViewEthernet();
            adapter.Init("127.0.0.1", Baudrates.CAN_BAUD_250K);
            // Keeps only standard frames with IDs 0x580 through 0x5FF.
            adapter.MsgFilter(0, 0x580, 0x5FF, FramesType.MSGTYPE_STANDARD);
            using (TcpClient peer = Accept())
            {
                // Three frames: an extended one (wrong type), standard 0x640 (out of range) and
                // standard 0x585 with bytes AA BB. Only the last passes the filter, so it must be
                // the first one read.
                Send(peer, "T009000055017A010003\nt6403010200\nt5852AABB\n");
                Assert.Equal(0x585u, ReadWithin(adapter).ID);
                // With the queue drained, Read reports empty and sets its out message to null.
                Assert.Equal(CANResult.CAN_ERR_QRCVEMPTY, adapter.Read(out CANMessage none));
                Assert.Null(none);
                adapter.Close();
            }
        }
    }
}

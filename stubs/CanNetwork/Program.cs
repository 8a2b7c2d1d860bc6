// Stands for the CAN network hardware: the ECG Ethernet gateway, the CAN bus and the nodes on it.
// It plays no node by itself. Adapters (CANViewEthernet, the PEAK driver stand-in, CANViewUSB
// through socat) connect on 127.0.0.1:10001 and exchange frames one per line
// ("T<8 hex id><len><data hex>", "t<3 hex id><len><data hex>"). Each frame from one connection is
// printed and sent to all the others; lines typed on standard input go to every connection.
// Port 23 is the gateway's console: it prints and echoes what it receives. The gateway upload
// (0x46, a 4-byte count, that many bytes, 0x0D) is answered on its connection with status lines
// "S<type hex2><percent hex2>": type 0 progress, 1 complete, FF failed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CanNetwork
{
    internal static class Program
    {
        private const int GatewayPort = 10001;
        private const int ConsolePort = 23;
        private static readonly List<Stream> _connections = new List<Stream>();
        private static int _lastId;

        private static void Main()
        {
            Listen(GatewayPort, Relay);
            Listen(ConsolePort, Echo);
            Console.WriteLine("CAN network on 127.0.0.1:" + GatewayPort + ", gateway console on port " + ConsolePort);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Send(line.Trim(), null);
            }
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Listen(int Port, Action<Stream, int> Serve)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
            // Lets it start again at once, with the last run's connections still in TIME_WAIT.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    int id = Interlocked.Increment(ref _lastId);
                    Console.WriteLine(id + " connected on port " + Port);
                    new Thread(() =>
                    {
                        try
                        {
                            Serve(client.GetStream(), id);
                        }
                        catch (IOException)
                        {
                        }
                        lock (_connections)
                        {
                            _connections.Remove(client.GetStream());
                        }
                        client.Close();
                        Console.WriteLine(id + " disconnected");
                    }).Start();
                }
            }).Start();
        }

        private static void Relay(Stream Connection, int Id)
        {
            lock (_connections)
            {
                _connections.Add(Connection);
            }
            BufferedStream input = new BufferedStream(Connection);
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = input.ReadByte()) >= 0)
            {
                if (b == 0x46 && line.Length == 0)
                {
                    Upload(input, Connection, Id);
                }
                else if (b != '\r' && b != '\n')
                {
                    line.Append((char)b);
                }
                else if (line.Length > 0)
                {
                    Console.WriteLine(Id + ": " + line);
                    Send(line.ToString(), Connection);
                    line.Length = 0;
                }
            }
        }

        private static void Upload(Stream Input, Stream Connection, int Id)
        {
            int count = 0;
            for (int i = 0; i < 4; i++)
            {
                count = (count << 8) | Input.ReadByte();
            }
            Console.WriteLine(Id + ": upload of " + count + " bytes");
            int shown = -1;
            for (int i = 1; i <= count; i++)
            {
                Input.ReadByte();
                int percent = (int)(i * 100L / count);
                if (percent / 10 != shown)
                {
                    shown = percent / 10;
                    Write(Connection, "S00" + percent.ToString("X2"));
                }
            }
            bool complete = Input.ReadByte() == 0x0D;
            Console.WriteLine(Id + ": upload " + (complete ? "complete" : "failed, no 0x0D after the count"));
            Write(Connection, (complete ? "S01" : "SFF") + "64");
        }

        private static void Echo(Stream Connection, int Id)
        {
            byte[] buffer = new byte[256];
            int n;
            while ((n = Connection.Read(buffer, 0, buffer.Length)) > 0)
            {
                Console.Write(Encoding.ASCII.GetString(buffer, 0, n));
                Connection.Write(buffer, 0, n);
            }
        }

        private static void Send(string Line, Stream From)
        {
            Stream[] connections;
            lock (_connections)
            {
                connections = _connections.ToArray();
            }
            foreach (Stream connection in connections)
            {
                if (connection != From)
                {
                    Write(connection, Line);
                }
            }
        }

        private static void Write(Stream Connection, string Line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(Line + "\n");
            try
            {
                lock (Connection)
                {
                    Connection.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception)
            {
                // The connection has just gone.
            }
        }
    }
}

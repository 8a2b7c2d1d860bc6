using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolbars;
using Xunit;
using static MRC.Tests.Ui;

namespace MRC.Tests
{
    /// <summary>
    /// The CAN message viewer and the ECG console, opened the way frmMain opens them.
    /// </summary>
    public class ViewerTests
    {
        // The grid's rows without the time cell (a reloaded frame gets a new time).
        static string[] Rows(frmCanMessages viewer)
        {
            UltraDataSource rows = Get<UltraDataSource>(viewer, "udsMessages");
            // Cells 1 to 13 are joined with "|" so a whole row compares as one string; the
            // StartsWith check on "00900005h|PAR_RPL|" depends on that column order.
            return rows.Rows.Cast<UltraDataRow>()
                .Select(r => string.Join("|", Enumerable.Range(1, 13).Select(c => r.GetCellValue(c).ToString()))).ToArray();
        }

        // Node 5's viewer, started and logging to this file, once it shows node 5's frames.
        static frmCanMessages LogNode5(frmMain main, TestBus bus, string log)
        {
            Call(main, "OpenWindow", "message", (byte)5);
            frmCanMessages viewer = main.MdiChildren.OfType<frmCanMessages>().Single();
            ClickTool(viewer, "Start", "tbMessages");
            // Queued before Start Logging, so the save dialog that click opens gets this path.
            AnswerFileDialog(log);
            ClickTool(viewer, "Start Logging", "tbMessages");
            // Same layout as frmMain's frames: parameter 0x7A (122), index 1, value 3, from node
            // 5; the next frame comes from node 6 and must not show in node 5's viewer.
            Receive(main, bus, "T00900005701" + "7A01" + "00000003");
            Receive(main, bus, "T00900006701" + "7A01" + "00000004");
            // Up to 100 waits of 10 ms, about one second, with the message loop pumped so queued
            // grid updates run. If no row shows by then, the viewer is still returned and the
            // caller's assertion fails.
            for (int i = 0; i < 100 && Rows(viewer).Length == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return viewer;
        }

        [Fact]
        public void MessageViewerNamesNodeFramesAndReopensItsOwnLog()
        {
            string log = Path.Combine(Path.GetTempPath(), "mrc_msglog_" + Process.GetCurrentProcess().Id + ".csv");
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            frmCanMessages viewer = LogNode5(main, bus, log);
            string[] shown = Rows(viewer);
            // A second click on Start Logging ends the logging, so the file is complete before
            // Open Log reads it.
            ClickTool(viewer, "Start Logging", "tbMessages");
            // The grid is emptied first, so any reloaded row can only come from the file.
            ClickTool(viewer, "Clear", "tbMessages");
            AnswerFileDialog(log);
            ClickTool(viewer, "Open Log", "tbMessages");
            string[] reloaded = Rows(viewer);
            main.Close();
            File.Delete(log);

            Assert.Single(shown);
            Assert.StartsWith("00900005h|PAR_RPL|", shown[0]);
            // Equal only because Rows leaves out the time cell, which a reload sets anew.
            Assert.Equal(shown, reloaded);
        }

        [Fact]
        public void MessageViewerClosedWhileLoggingKeepsItsLog()
        {
            string log = Path.Combine(Path.GetTempPath(), "mrc_closelog_" + Process.GetCurrentProcess().Id + ".csv");
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            // Closed while still logging: the file must still hold node 5's row, with its fields
            // separated by commas rather than the "|" used by Rows.
            LogNode5(main, bus, log).Close();
            string[] lines = File.ReadAllLines(log);
            main.Close();
            File.Delete(log);

            Assert.Single(lines);
            Assert.Contains("00900005h,PAR_RPL,", lines[0]);
        }

        [Fact]
        public void EcgConsoleSendsTypedLineAndShowsGatewayReply()
        {
            TcpListener gateway = new TcpListener(IPAddress.Parse("127.0.0.2"), 23);
            gateway.Start();
            // A failed connect shows a modal "Connection Failed" box: closed, so the test fails instead of hanging.
            System.Windows.Forms.Timer refused = new System.Windows.Forms.Timer { Interval = 100 };
            // Only the last open message box is closed on each tick.
            refused.Tick += (s, e) => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox"))?.Close();
            refused.Start();
            frmMain main = StartMain(null);
            try
            {
                // Typing the address, then checking Telnet, is how frmMain opens the console and
                // connects; the Single below fails if no console opened.
                UltraToolbarsManager tools = Get<UltraToolbarsManager>(main, "ultraToolbarsManager1");
                ((TextBoxTool)tools.Tools["IP Address"]).Text = "127.0.0.2";
                ((StateButtonTool)tools.Tools["Telnet"]).Checked = true;
                frmTelnet console = main.MdiChildren.OfType<frmTelnet>().Single();
                // Blocks until the console connects. The timeout makes a silent console fail the
                // test instead of hanging it.
                Socket peer = gateway.AcceptSocket();
                peer.ReceiveTimeout = 5000;
                TextBox text = Find<TextBox>(console, "txtData");
                foreach (char c in "ver\r")
                    Call(text, "OnKeyPress", new KeyPressEventArgs(c));
                byte[] got = new byte[4];
                // Receive may return fewer bytes than asked for, so the loop keeps reading until
                // all four have arrived.
                for (int n = 0; n < got.Length; )
                    n += peer.Receive(got, n, got.Length - n, SocketFlags.None);
                peer.Send(Encoding.ASCII.GetBytes("ECG 1.0\r\n"));
                // Up to 200 × 10 ms, two seconds, with the loop pumped so the asynchronous receive
                // can write into the text box.
                for (int i = 0; i < 200 && text.Text != "ECG 1.0\r\n"; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                Assert.Equal("ver\r", Encoding.ASCII.GetString(got));
                Assert.Equal("ECG 1.0\r\n", text.Text);
                peer.Close();

                // Connected again, the console talks on the new link.
                console.Connect("127.0.0.2");
                // Waits up to 1,000,000 µs, one second, for the new connection before accepting
                // it.
                Assert.True(gateway.Server.Poll(1000000, SelectMode.SelectRead));
                Socket again = gateway.AcceptSocket();
                again.ReceiveTimeout = 5000;
                Call(text, "OnKeyPress", new KeyPressEventArgs('x'));
                Assert.Equal(1, again.Receive(got));
                Assert.Equal((byte)'x', got[0]);
                // The gateway closes that link: the console's last receive ends and no other starts.
                again.Close();
                // Taken right after the link closes; after about 200 ms of pumping, the same
                // completed result shows that no new receive was begun.
                IAsyncResult last = Get<IAsyncResult>(console, "m_asynResult");
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.True(last.IsCompleted);
                Assert.Same(last, Get<IAsyncResult>(console, "m_asynResult"));
            }
            finally
            {
                // Runs on failure as well, so the listener always gives port 23 back.
                main.Close();
                refused.Dispose();
                gateway.Stop();
            }
        }
    }
}

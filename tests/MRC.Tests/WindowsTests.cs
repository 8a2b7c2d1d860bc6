/*
 * Each test builds one node window by itself and hooks its handler events with lambdas that record
 * what it would read, write or send. The test then plays the window through its controls and its
 * Update/NewMessage calls, so no frmMain or bus is involved. Params builds a small parameter list
 * from inline XML for the run-in and wizard windows. The PCG test starts socat to get a linked
 * pair of pseudo-terminals, so it needs socat on the path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using MRC.CAN;
using Xunit;
using static MRC.Tests.Ui;

namespace MRC.Tests
{
    /// <summary>
    /// The node windows frmMain opens, wired the way frmMain wires them.
    /// </summary>
    public class WindowsTests
    {
        /// <summary>
        /// Six definitions: 90 and 91 are writable configuration values, 20 is a two-index
        /// manufacturing value shown in hex, and 122 to 124 are zone words, with 124 carrying one
        /// fault flag, byte 0 bit 1.
        /// </summary>
        static ParameterList Params()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<ECC>" +
                "<P number='90' name='Speed' uom='fpm' default='100' display='dec' index_count='1' bytes='2' configuration='yes' write='yes'/>" +
                "<P number='91' name='Delay' uom='ms' default='0' display='dec' index_count='1' bytes='2' configuration='yes' write='yes'/>" +
                "<P number='20' name='Serial' display='hex' index_count='2' bytes='4' manufacturing='yes' write='yes'/>" +
                "<P number='122' name='Zone Status' index_count='4' bytes='4'/>" +
                "<P number='123' name='Zone Warnings' index_count='4' bytes='4'/>" +
                "<P number='124' name='Zone Faults' index_count='4' bytes='4'><Flags><F byte='0' bit='1' description='Motor stalled'/></Flags></P>" +
                "</ECC>");
            ParameterList list = new ParameterList();
            foreach (XmlElement e in doc.DocumentElement)
                list.Add(e, 0);
            return list;
        }

        [Fact]
        public void PollParameterReadsEnteredParameterAndListsItsValues()
        {
            List<string> reads = new List<string>();
            frmReadParameter form = new frmReadParameter(5);
            // Records node/parameter/index of each read request; returning 0 passes for a
            // successful send.
            form.ReadParameter += (mask, p, i) => { reads.Add(mask.Node + "/" + p + "/" + i); return 0; };
            form.Show();
            Find<TextBox>(form, "txtParameter").Text = "34";
            Find<TextBox>(form, "txtIndex").Text = "2";
            Find<Button>(form, "btnStart").PerformClick();
            // Only this update matches the polled node 5, parameter 34, index 2; the next two
            // differ in index or node and must not be listed.
            form.UpdateParameter(5, 34, 2, 77);
            form.UpdateParameter(5, 34, 1, 99);
            form.UpdateParameter(6, 34, 2, 99);
            // The second click must not send another read: reads ends with one entry.
            Find<Button>(form, "btnStart").PerformClick();

            Assert.Equal(new[] { "5/34/2" }, reads);
            ListView values = Find<ListView>(form, "lvValues");
            Assert.Single(values.Items);
            Assert.Equal("77", values.Items[0].SubItems[1].Text);
            form.Close();
        }

        [Fact]
        public void ReadRAMSendsDebugDataRequestAndShowsReply()
        {
            CANMessage sent = null;
            frmReadRAM form = new frmReadRAM(3);
            form.WriteMessageHandler += m => { sent = m; return CANResult.CAN_OK; };
            form.Show();
            DataGridView grid = Find<DataGridView>(form, "dgvRAM");
            // Address in hex, 2 bytes, Hex radix; Read builds the request from this row.
            grid.Rows.Add("0x1234", "2", "Hex");
            Find<Button>(form, "btnRead").PerformClick();

            // seq 1, msgDebugDataReq, address 0x00001234, 2 bytes, to node 3's mask
            Assert.Equal("T110000047013E0000123402", sent.ToString());
            // The reply's data is seq 01 then AB CD, shown as "0xABCD"; changing Radix to Dec
            // redisplays it as 0xABCD = 43981.
            form.NewMessageHandler(CANMessage.Parse("T003F0003301ABCD"));
            Assert.Equal("0xABCD", grid.Rows[0].Cells["Value"].Value);
            grid.Rows[0].Cells["Radix"].Value = "Dec";
            Assert.Equal("43981", grid.Rows[0].Cells["Value"].Value);
            form.Close();
        }

        [Fact]
        public void RunInShowsFaultFlagsAndWritesEditedManufacturingValue()
        {
            List<string> writes = new List<string>();
            frmMFGTestWindow form = new frmMFGTestWindow(2, new CANNetwork(), Params());
            form.WriteParameterHandler += (mask, p, i, v) => { writes.Add(mask.Node + "/" + p + "/" + i + "/" + v); return true; };
            form.Show();
            // Value 0x2 sets bit 1 of byte 0, so index 3 of parameter 124 lists "Motor stalled"
            // under the key "124:3".
            form.UpdateParameter(2, 124, 3, 0x2);
            // Four bytes in hex display give eight digits: 0x1234 shows as "0x00001234".
            form.UpdateParameter(2, 20, 1, 0x1234);
            DataGridView grid = Find<DataGridView>(form, "dgvParameters");
            Assert.Equal("0x00001234", grid.Rows[0].Cells["Value"].Value);
            // The edited hex 0x5678 is written as the decimal 22136.
            grid.Rows[0].Cells["Value"].Value = "0x5678";
            Find<Button>(form, "btnWrite").PerformClick();

            Assert.Equal("Motor stalled", Find<ListView>(form, "lvStatus").Items["124:3"].SubItems[2].Text);
            Assert.Equal(new[] { "2/20/1/22136" }, writes);
            form.Close();
        }

        [Fact]
        public void WizardFinishWritesOnlyChangedValue()
        {
            CANNetwork can = new CANNetwork();
            // Node 4 starts with 90 = 100 and 91 = 5. The wizard shows 90 first, Next moves to 91,
            // and only 91 changes, to 7, so only that write goes out.
            can[(byte)4].Parameter[(byte)90].Index[1].Value = 100;
            can[(byte)4].Parameter[(byte)91].Index[1].Value = 5;
            List<string> writes = new List<string>();
            frmWizard form = new frmWizard(4, Params(), can);
            form.WriteParameterHandler += (mask, p, i, v) => { writes.Add(mask.Node + "/" + p + "/" + i + "/" + v); return true; };
            form.Show();
            Assert.Equal("Current value: 100", Find<Label>(form, "lblCurrent").Text);
            Find<Button>(form, "btnNext").PerformClick();
            Find<TextBox>(form, "txtValue").Text = "7";
            Find<Button>(form, "btnFinish").PerformClick();

            Assert.Equal(new[] { "4/91/1/7" }, writes);
            form.Close();
        }

        [Fact]
        public void PCGSendsHexFileOverSerialPort()
        {
            string a = Path.Combine(Path.GetTempPath(), "pcg_a_" + Process.GetCurrentProcess().Id);
            string b = Path.Combine(Path.GetTempPath(), "pcg_b_" + Process.GetCurrentProcess().Id);
            // socat links two pseudo-terminals at paths a and b; PCG writes to a and the test
            // reads at b.
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + b) { UseShellExecute = false });
            try
            {
                // Up to 100 × 50 ms, five seconds, for socat to create both links.
                for (int i = 0; i < 100 && !(File.Exists(a) && File.Exists(b)); i++)
                    Thread.Sleep(50);
                string hex = ":0400000001020304F2\r\n:00000001FF\r\n";
                string file = Path.GetTempFileName();
                File.WriteAllText(file, hex);
                // A buffer size of 1 turns off FileStream's read-ahead, so reads return what the
                // pty has.
                FileStream reader = new FileStream(b, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);

                // Lets work that posts back through the current context reach this thread, whose
                // loop DoEvents pumps below.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                PCG form = new PCG();
                form.Show();
                Find<ComboBox>(form, "cboPort").Text = a;
                Find<TextBox>(form, "txtFile").Text = file;
                Find<Button>(form, "btnSend").PerformClick();
                Label status = Find<Label>(form, "lblStatus");
                for (int i = 0; i < 500 && status.Text != "Done"; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                Assert.Equal("Done", status.Text);
                Assert.Equal(100, Find<ProgressBar>(form, "pbSend").Value);
                byte[] got = new byte[hex.Length];
                // Read on a thread joined with a five-second limit, so a short transfer fails the
                // test instead of blocking it.
                Thread read = new Thread(() => { for (int n = 0; n < got.Length; ) n += reader.Read(got, n, got.Length - n); });
                read.Start();
                Assert.True(read.Join(5000));
                Assert.Equal(hex, Encoding.ASCII.GetString(got));
                reader.Close();
                form.Close();
                File.Delete(file);
            }
            finally
            {
                socat.Kill();
                File.Delete(a);
                File.Delete(b);
            }
        }

        [Fact]
        public void GatewaySetsTypedProfibusAddressAndRefusesOtherText()
        {
            List<string> sent = new List<string>();
            frmRMGateway form = new frmRMGateway();
            form.WriteMessageHandler += m => { sent.Add(m.ToString()); return CANResult.CAN_OK; };
            form.Show();
            TextBox address = Find<TextBox>(form, "txtProfiBusNode");
            Button set = Find<Button>(form, "btnSetAddress");
            // 300 is refused: the message box is answered OK, nothing is sent, and the button
            // keeps its caption.
            address.Text = "300";
            AnswerMessageBox("OK");
            set.PerformClick();
            Assert.Empty(sent);
            Assert.Equal("Set Profi Address", set.Text);

            address.Text = "12";
            set.PerformClick();
            form.NewMessageHandler(CANMessage.Parse("T1FFFFF208AA00000000000000"));   // gateway 0x20 answers
            form.NewMessageHandler(CANMessage.Parse("T1FFFFF2080300000000000305"));   // its address 3, cycle 5
            // The third frame carries the typed 12 as 0C beside the cycle 05 taken from the
            // gateway's reply, and the caption is back afterwards.
            Assert.Equal(new[] { "T1FFFFFFF855AA55AA55AA55AA", "T1FFFFF2080300000000000000", "T1FFFFF2088300000000000C05", "T1FFFFF2028700" }, sent);
            Assert.Equal("Set Profi Address", set.Text);
            form.Close();
        }

        [Fact]
        public void NodeSelectorSelectsNodeByNumber()
        {
            frmNodeSelector form = new frmNodeSelector();
            // Shown on no screen: picking node 30 alone makes NodeMask print as "30".
            form.SelectNode(30);
            Assert.Equal("30", form.NodeMask.ToString());
            form.Dispose();
        }
    }
}

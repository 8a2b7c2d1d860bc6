using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MRC.CAN;
using Xunit;
using static MRC.Tests.Ui;

namespace MRC.Tests
{
    /// <summary>
    /// The modal tools frmMain opens from its ribbon, played through by a timer inside their loops.
    /// </summary>
    public class ToolsTests
    {
        [Fact]
        public void ParameterToolsWriteRebootsAnsweringNodeAndReportsSilentNodeFailed()
        {
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            Get<Timer>(main, "tmrRead").Enabled = true;   // as after Connect: retries and reads run
            Receive(main, bus, "T009000055" + "015A01012C");   // node 5: parameter 90 index 1 = 300
            Receive(main, bus, "T009000065" + "015A01012C");   // node 6 likewise
            int step = 0, answered = 0;
            string[] report = null;
            Timer user = new Timer { Interval = 50 };
            user.Tick += (s, e) =>
            {
                frmNetworkConfiguration tools = Application.OpenForms.OfType<frmNetworkConfiguration>().SingleOrDefault();
                frmNodeSelector selector = Application.OpenForms.OfType<frmNodeSelector>().SingleOrDefault();
                if (tools == null)
                    return;
                ListBox messages = Find<ListBox>(tools, "lstMsg");
                if (step == 0)
                {
                    step = 1;
                    tools.BeginInvoke((Action)Find<Button>(tools, "btnSelectNodes").PerformClick);
                }
                else if (step == 1 && selector != null)
                {
                    step = 2;
                    Find<Button>(selector, "btnNone").PerformClick();
                    ListView nodes = Find<ListView>(selector, "listView1");
                    nodes.Items[4].Selected = nodes.Items[5].Selected = true;   // nodes 5 and 6
                    Find<Button>(selector, "btnOK").PerformClick();
                }
                else if (step == 2 && selector == null)
                {
                    step = 3;
                    tools.BeginInvoke((Action)Find<Button>(tools, "btnWrite").PerformClick);
                }
                else if (step == 3 && messages.Items.Count > 0 && (string)messages.Items[messages.Items.Count - 1] == "Write Process Done")
                {
                    report = messages.Items.Cast<string>().ToArray();
                    user.Dispose();
                    tools.Close();
                }
                // Node 5 answers each write frame sent to it: same seq, parameter, index and value.
                foreach (CANMessage w in bus.Sent.Where(m => m.ID == 0x11000010 && m.Data[1] == 16).Skip(answered).ToList())
                {
                    answered++;
                    Receive(main, bus, "T00900005" + (w.Len - 1) + w.Data[0].ToString("X2") + string.Concat(w.Data.Skip(2).Take(w.Len - 2).Select(b => b.ToString("X2"))));
                }
            };
            user.Start();
            ClickTool(main, "MassTools");
            main.Close();

            Assert.Equal(new[] { "Write Node:5 Parameters Completed Rebooted", "Write Node:6 Parameters Failed", "Write Process Done" }, report);
            List<string> sent = bus.SentText.ToList();
            int reboot = sent.IndexOf("T0000001040063DECC");   // node 5's reboot, ID bit (5 - 1)
            Assert.True(reboot > sent.FindIndex(t => t.StartsWith("T110000106") && t.EndsWith("105A01012C")), "node 5 rebooted after its write");
            Assert.DoesNotContain("T0000002040063DECC", sent);
        }

        [Fact]
        public void FirmwareToolsFlashesHexFileDataWithItsCrc()
        {
            string file = Path.Combine(Path.GetTempPath(), "mrc_fw_" + Process.GetCurrentProcess().Id + ".hex");
            File.WriteAllText(file, ":0808000011223344556677888C\r\n:00000001FF\r\n");
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            int step = 0;
            Timer user = new Timer { Interval = 50 };
            user.Tick += (s, e) =>
            {
                frmFlash flash = Application.OpenForms.OfType<frmFlash>().SingleOrDefault();
                if (flash == null)
                    return;
                if (step == 0)
                {
                    step = 1;
                    AnswerFileDialog(file);
                    flash.BeginInvoke((Action)Find<Button>(flash, "btnBrowse").PerformClick);
                }
                else if (step == 1 && Find<TextBox>(flash, "txtFileName").Text == file)
                {
                    step = 2;
                    flash.BeginInvoke((Action)Find<Button>(flash, "btnFlash").PerformClick);
                }
                else if (step == 2 && bus.Sent.Count >= 9)   // the first block is out: stop there
                {
                    step = 3;
                    Find<Button>(flash, "btnCancel").PerformClick();
                }
                else if (step == 3 && Find<Button>(flash, "btnClose").Enabled)   // the sending thread has ended
                {
                    user.Dispose();
                    flash.Close();
                }
            };
            user.Start();
            ClickTool(main, "Firmware Tools");
            main.Close();
            File.Delete(file);

            // Block 0x0800: program command with the CRC of the whole 64 KB image (0xFF where the file
            // has no data), worked out apart from the program by calcCRC's method: 0xF3DB; then the block's bytes.
            List<string> sent = bus.SentText.ToList();
            Assert.Equal("t7C0800FF010800FFF3DB", sent[0]);
            Assert.Equal("t7F081122334455667788", sent[1]);
            Assert.Equal(Enumerable.Repeat("t7F08FFFFFFFFFFFFFFFF", 7), sent.Skip(2).Take(7));
        }
    }
}

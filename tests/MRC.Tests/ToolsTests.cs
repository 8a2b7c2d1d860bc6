using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MRC.CAN;
using MRC.UI;
using XmlNetworkInfo;
using Xunit;
using static MRC.Tests.Ui;

namespace MRC.Tests
{
    /// <summary>
    /// The modal tools frmMain opens from its ribbon, played through by a timer inside their loops.
    /// </summary>
    public class ToolsTests
    {
        // Parameter Tools from the ribbon: the given nodes picked in its selector, then Write. On each
        // tick the write frames sent so far go to play, which may answer them; gives the report.
        static string[] WriteWithParameterTools(frmMain main, TestBus bus, int[] nodes, Action<frmNetworkConfiguration, List<CANMessage>> play)
        {
            int step = 0;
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
                    foreach (int node in nodes)
                        Find<ListView>(selector, "listView1").Items[node - 1].Selected = true;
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
                    return;
                }
                play(tools, bus.Sent.Where(m => (m.ID & 0x10000000) != 0 && m.Data[1] == 16).ToList());
            };
            user.Start();
            ClickTool(main, "MassTools");
            return report;
        }

        // The node's answer to a write frame: same seq, parameter, index and value.
        static void Answer(frmMain main, TestBus bus, int node, CANMessage w)
        {
            Receive(main, bus, "T009000" + node.ToString("X2") + (w.Len - 1) + w.Data[0].ToString("X2") + string.Concat(w.Data.Skip(2).Take(w.Len - 2).Select(b => b.ToString("X2"))));
        }

        [Fact]
        public void ParameterToolsWriteRebootsAnsweringNodesAndReportsOthersFailed()
        {
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            Get<Timer>(main, "tmrRead").Enabled = true;   // as after Connect: retries and reads run
            Receive(main, bus, "T009000055" + "015A01012C");   // node 5: parameter 90 index 1 = 300
            Receive(main, bus, "T009000065" + "015A01012C");   // node 6 likewise
            Receive(main, bus, "T009000075" + "015A01012C");   // node 7: index 1 and index 2
            Receive(main, bus, "T009000075" + "015A02012C");
            Receive(main, bus, "T009000285" + "015A01012C");   // node 40: index 1
            int answered = 0;
            // Nodes 5 and 40 answer every write, node 7 its first only, node 6 none.
            string[] report = WriteWithParameterTools(main, bus, new[] { 5, 6, 7, 40 }, (tools, writes) =>
            {
                foreach (CANMessage w in writes.Skip(answered).ToList())
                {
                    answered++;
                    if (w.ID == 0x11000010)
                        Answer(main, bus, 5, w);
                    else if (w.ID == 0x12008000)
                        Answer(main, bus, 40, w);
                    else if (w.ID == 0x11000040 && w.Data[3] == 1)
                        Answer(main, bus, 7, w);
                }
            });
            main.Close();

            Assert.Equal(new[] { "Write Node:5 Parameters Completed Rebooted", "Write Node:6 Parameters Failed", "Write Node:7 Parameters Failed",
                "Write Node:40 Parameters Completed Rebooted", "Write Process Done" }, report);
            List<string> sent = bus.SentText.ToList();
            int reboot = sent.IndexOf("T1100001040063DECC");   // node 5's reboot, to its page mask
            Assert.True(reboot > sent.FindIndex(t => t.StartsWith("T110000106") && t.EndsWith("105A01012C")), "node 5 rebooted after its write");
            Assert.Contains("T1200800040063DECC", sent);   // node 40: page 2, bit 16
            Assert.Equal(2, sent.Count(t => t.EndsWith("0063DECC")));
        }

        [Fact]
        public void ParameterToolsCancelSendsNoFurtherWrite()
        {
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            Get<Timer>(main, "tmrRead").Enabled = true;
            Receive(main, bus, "T009000055" + "015A01012C");   // node 5: parameter 90 index 1 and index 2
            Receive(main, bus, "T009000055" + "015A02012C");
            int answered = 0;
            // Cancel clicked while the first write waits for its answer.
            string[] report = WriteWithParameterTools(main, bus, new[] { 5 }, (tools, writes) =>
            {
                foreach (CANMessage w in writes.Skip(answered).ToList())
                {
                    answered++;
                    Find<Button>(tools, "btnCancel").PerformClick();
                    Answer(main, bus, 5, w);
                }
            });
            main.Close();

            Assert.Equal(new[] { "Write Node:5 Parameters Cancelled", "Write Process Done" }, report);
            Assert.Equal(1, answered);
        }

        [Fact]
        public void ConfigurationPreviewCopiesParameterToPickedNodeAndKeepsAddressingOfAddNode()
        {
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            Receive(main, bus, "T009000054" + "01140103");   // node 5: parameter 20 index 1 = 3
            Receive(main, bus, "T009000064" + "01140109");   // node 6: 9
            ClickTool(main, "Preview");
            frmPreviewConfiguration preview = main.MdiChildren.OfType<frmPreviewConfiguration>().Single();
            UltraGrid grid = Get<UltraGrid>(preview, "ultraGrid1");
            DataTable nodes = Get<CANConfiguration>(preview, "CANConfigDS").Nodes;

            // The Parameters column header picked, then Remove Node: it is no node, nothing goes.
            Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            ClickTool(main, "Remove Node");
            Assert.Equal(3, nodes.Columns.Count);

            // "20 - Config Byte" of node 5 copied to node 6, picked in the node selector.
            grid.Rows[11].Cells["Node 5"].Selected = true;
            Timer user = new Timer { Interval = 50 };
            user.Tick += (s, e) =>
            {
                frmNodeSelector selector = Application.OpenForms.OfType<frmNodeSelector>().SingleOrDefault();
                if (selector != null)
                {
                    Find<Button>(selector, "btnNone").PerformClick();
                    Find<ListView>(selector, "listView1").Items[5].Selected = true;
                    Find<Button>(selector, "btnOK").PerformClick();
                }
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox")).ToList())
                    box.Close();   // a failed copy's message
            };
            user.Start();
            ClickTool(main, "Copy");
            user.Dispose();
            CANNode node6 = Get<CANNetwork>(main, "_can")[(byte)6];
            main.Close();

            Assert.Equal("3,,,", nodes.Rows[11]["Node 6"]);
            Assert.Equal("3,,,", node6.Parameter[(byte)20].ValueString);
            // Addressing after the copy as AddNode sets it (receiving 6, failsafe 128,129), in grid and node.
            string[] addressing = { "6,,,", "128,129,0,0" };
            Assert.Equal(addressing, new[] { 9, 10 }.Select(r => nodes.Rows[r]["Node 6"]));
            Assert.Equal(addressing, new[] { 9, 10 }.Select(p => node6.Parameter[(byte)p].ValueString));
        }

        [Fact]
        public void FirmwareToolsFlashesOnlyLoadedHexFileDataWithItsCrcAndWritesChosenBaudRate()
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
                    AnswerMessageBox("OK");
                    Find<Button>(flash, "btnFlash").PerformClick();   // no file loaded yet: refused
                    if (!Find<Button>(flash, "btnClose").Enabled)   // a flash started after all: stop it
                    {
                        step = 3;
                        Find<Button>(flash, "btnCancel").PerformClick();
                        return;
                    }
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
                    Find<RadioButton>(flash, "rbConfBaud500k").Checked = true;
                    Find<Button>(flash, "btnConfWrite").PerformClick();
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
            // The board configuration after the cancelled flash (EEPROM block 0): at 0x14 the type ACC,
            // then the registers of 500 kbaud at 40 MHz: prescaler 1, 20 quanta.
            int config = sent.FindIndex(t => t.StartsWith("t7C08000002"));
            Assert.Equal("t7F08FFFFFFFF0101AF04", sent[config + 3]);
        }
    }
}

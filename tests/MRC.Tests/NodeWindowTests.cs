using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using MRC.CAN;
using Xunit;
using static MRC.Tests.Ui;

namespace MRC.Tests
{
    /// <summary>
    /// Node windows opened by frmMain.OpenWindow, as the node pane's menu opens them, on a test bus.
    /// </summary>
    public class NodeWindowTests
    {
        static T OpenWindow<T>(frmMain main, string type, byte node) where T : Form
        {
            Call(main, "OpenWindow", type, node);
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Single();
        }

        // Node 5's reply to the PC: parameter, index, 4-byte value.
        static string Reply(int parameter, int index, uint value)
        {
            return string.Format("T00900005700{0:X2}{1:X2}{2:X8}", parameter, index, value);
        }

        [Fact]
        public void DiagnosticReadSendsBoardReadsAndRepliesShowInItsFields()
        {
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            frmDiagWindow diag = OpenWindow<frmDiagWindow>(main, "diagnostic", 5);
            Find<Button>(diag, "btnRead").PerformClick();

            Assert.All(bus.Sent, m => Assert.Equal(0x11000010u, m.ID));
            Assert.Equal("121/1 123/1 123/2 123/3 123/4 122/1 122/2 122/3 122/4 124/1 124/2 124/3 124/4 32/1 34/1 34/2 34/3 34/4 35/1",
                string.Join(" ", bus.Sent.Select(m => m.Data[1] == 80 ? m.Data[2] + "/" + m.Data[3] : "?")));
            Receive(main, bus, Reply(121, 1, 0x1));
            Receive(main, bus, Reply(124, 2, 0x1));
            Receive(main, bus, Reply(34, 3, 255));
            Receive(main, bus, Reply(35, 1, 100));

            Assert.True(Find<StatusLabel>(diag, "lbl24V").On);
            Assert.False(Find<StatusLabel>(diag, "lbl48V").On);
            UltraGridRow stall = Find<UltraGrid>(diag, "ugStatus").Rows.All.Single(r => (string)r.Cells["Index 1"].Value == "Motor stall");
            Assert.Equal(Color.Red, stall.Cells["Index 2"].Appearance.BackColor);
            Assert.Equal("10", Find<Label>(diag, "lblCurrent3").Text);
            Assert.Equal("38.4 VDC", Find<Label>(diag, "lblVoltage").Text);
            main.Close();
        }

        [Fact]
        public void DiagnosticPollsAnIoBoardsStatusOneReadAtATime()
        {
            frmMain main = StartMain(new TestBus());
            // Node 80 is taken for an I/O board.
            frmDiagWindow diag = OpenWindow<frmDiagWindow>(main, "diagnostic", 80);
            // An interval that is no number leaves polling off.
            CheckBox poll = Find<CheckBox>(diag, "chkPoll");
            Find<TextBox>(diag, "txtInterval").Text = "x";
            poll.Checked = true;
            Assert.False(poll.Checked);

            // A poll tick that comes while a read waits for replies (as a Windows timer's tick does)
            // starts no read inside it. Each read asks for the status rows an I/O board shows too.
            List<string> reads = new List<string>();
            diag.ReadParameterHandler = (mask, parameter, index) =>
            {
                reads.Add(parameter + "/" + index);
                if (reads.Count == 1)
                    diag.BeginInvoke(new Action(() => Call(diag, "tmrPoll_Tick", diag, EventArgs.Empty)));
                return 0;
            };
            Call(diag, "tmrPoll_Tick", diag, EventArgs.Empty);
            Call(diag, "tmrPoll_Tick", diag, EventArgs.Empty);
            main.Close();

            string read = "121/1 123/1 123/2 123/3 123/4 122/1 122/2 122/3 122/4";
            Assert.Equal(read + " " + read, string.Join(" ", reads));
        }

        [Fact]
        public void ControlWindowLightsFlagsAndTogglesReceivedOutputs()
        {
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            frmControlWindow control = OpenWindow<frmControlWindow>(main, "control", 5);
            // Command 88 heartbeat: node 5, seq 1, control point 2, EM 7, status 0x01 0x80 (FLT, RTS).
            Receive(main, bus, "t5806050102070180");

            int cp2 = Find<Label>(control, "lblCP2").Left;
            StatusLabel[] column = All(control).OfType<StatusLabel>().Where(l => l.Left == cp2).ToArray();
            Assert.Equal(new[] { "RTS", "FLT" }, column.Where(l => l.On).Select(l => l.Text));
            Assert.Equal(Color.Lime, ((Label)column.Single(l => l.Text == "FLT")).BackColor);
            Assert.Equal("7", column.Last().Text);
            Assert.DoesNotContain(All(control).OfType<StatusLabel>(), l => l.On && l.Left != cp2);

            // Command 104 to node 5, seq 0x11, page 80, control point 1, EM 7, flags 0x019C: only
            // labels in 0xFF009C take it, so ZRL, ZRT, PES and RTS light and FLT (256) stays off.
            Receive(main, bus, "t68570511500107019C");
            int cp1 = Find<Label>(control, "lblCP1").Left;
            Assert.Equal(new[] { "ZRL", "ZRT", "PES", "RTS" },
                All(control).OfType<StatusLabel>().Where(l => l.Left == cp1 && l.On).Select(l => l.Text));

            // Output states of I/O node 30 (0x1E), seq 1: outputs 1 and 3 on. Output 2 clicked
            // under Control adds its own to them.
            Call(main, "OpenWindow", "control", (byte)30);
            frmControlWindow io = main.MdiChildren.OfType<frmControlWindow>().Single(w => w.Text.StartsWith("Node 30 "));
            Receive(main, bus, "t64041E010105");
            Find<CheckBox>(io, "chkRespond").Checked = true;
            Call(All(io).OfType<StatusLabel>().Single(l => l.Text == "Output 2"), "OnClick", EventArgs.Empty);
            main.Close();
            Assert.Equal(new[] { "t64041E010107" }, bus.SentText);
        }

        [Fact]
        public void SortSimAnswersDivertOnNodesPageAndSavesRows()
        {
            string file = Path.Combine(Path.GetTempPath(), "mrc_sort_" + Process.GetCurrentProcess().Id + ".csv");
            File.Delete(file);
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            frmSortSim sim = OpenWindow<frmSortSim>(main, "sort_sim", 30);
            Find<CheckBox>(sim, "chkSortationEnable").Checked = true;
            Find<CheckBox>(sim, "chkDest1").Checked = true;
            // Divert request from node 30 (0x1E): seq 1, product ID bytes 0x12 0x34.
            Receive(main, bus, "T0085001E3011234");

            // Node 30 is bit 30-25 of page 0x12; Data: seq, 0x07, product ID, path 33 (0x21).
            Assert.Equal(new[] { "T12000020" + "5" + "0107123421" }, bus.SentText);
            AnswerFileDialog(file);
            Find<Button>(sim, "btnSave").PerformClick();
            main.Close();

            string[] rows = File.ReadAllLines(file).Select(l => l.Substring(l.IndexOf(',') + 1)).ToArray();
            File.Delete(file);
            Assert.Equal(new[] {
                "0085001Eh,Divert Request,30->0,3,01 ,12 ,34 ",
                "12000020h,Divert Response,30->0,5,01 ,07 ,12 ,34 ,21 " }, rows);
        }

        [Fact]
        public void SortSimConfirmationNodeIsReadOnlyForConfirmations()
        {
            frmSortSim sim = new frmSortSim(30);
            sim.Show();
            // Option off and no node typed: another message passes by.
            Find<TextBox>(sim, "txtDvtCnfNode").Text = "";
            sim.NewMessageHandler(CANMessage.Parse("T009000057017A0100000003"));
            // Option on, no writer attached: a confirmation from node 4 is still logged.
            Find<TextBox>(sim, "txtDvtCnfNode").Text = "4";
            Find<CheckBox>(sim, "chkDvtConfNode").Checked = true;
            sim.NewMessageHandler(CANMessage.Parse("T008600046011234002121"));
            UltraDataSource rows = Get<UltraDataSource>(sim, "udsSort");
            sim.Close();

            Assert.Equal("Divert Confirmation", rows.Rows.Cast<UltraDataRow>().Single().GetCellValue(2));
        }
    }
}

/*
 * Drives the main window and some of its child windows as Program starts them, on the harness's
 * test bus. Frames written by the program are kept on the bus, and frames queued by a test are
 * read in. Tests cover the node pane's buttons and colours, the definitions loaded at start, the
 * user CAN message form's single and repeated sends, and the global jog confirmation. They also
 * cover a parameter set saved, reset and loaded back through toolbar tools and file dialogs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MRC.CAN;
using Xunit;
using static MRC.Tests.Ui;

// Mono's WinForms is not safe for windows made on several threads at once: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MRC.Tests
{
    /// <summary>
    /// The main window as Program starts it, and the windows it shows.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// The button is found by its text, which is the node number. Single fails the test if no
        /// button or several buttons match.
        /// </summary>
        static Button NodeButton(frmNodeStatus pane, int node)
        {
            return All(pane).OfType<Button>().Single(b => b.Text == node.ToString());
        }

        [Fact]
        public void MainWindowStartsWithNodePaneAndParameterDefinitions()
        {
            frmMain main = StartMain(null);

            frmNodeStatus pane = All(main).OfType<frmNodeStatus>().Single();
            // Only buttons labelled 1 to 96 are counted, so the pane's other buttons are left out.
            Assert.Equal(96, All(pane).OfType<Button>().Count(b => int.TryParse(b.Text, out int n) && n >= 1 && n <= 96));
            ParameterList definitions = Get<ParameterList>(main, "_ParamInfo_ecc");
            Assert.Equal("Zone Faults", definitions[124].Name);
            main.Close();
        }

        [Fact]
        public void NodeButtonTurnsRedOnFaultAndOrangeOnWarning()
        {
            CANNetwork can = new CANNetwork();
            // The pane is built on its own, with an empty ParameterList and no frmMain, so
            // UpdateNodeStatus is called directly.
            frmNodeStatus pane = new frmNodeStatus(new ParameterList(), can);
            can[(byte)3].Active = true;
            // Node 3 gets a nonzero value in parameter 124, index 2, and node 4 in parameter 123,
            // index 1. Node 5 is active with nothing set.
            can[(byte)3].Parameter[(byte)124].Index[2].Value = 4;
            can[(byte)4].Active = true;
            can[(byte)4].Parameter[(byte)123].Index[1].Value = 1;
            can[(byte)5].Active = true;

            pane.UpdateNodeStatus(can[(byte)3]);
            pane.UpdateNodeStatus(can[(byte)4]);
            pane.UpdateNodeStatus(can[(byte)5]);

            Assert.Equal(Color.Red, NodeButton(pane, 3).BackColor);
            Assert.Equal(Color.Orange, NodeButton(pane, 4).BackColor);
            Assert.Equal(Color.Green, NodeButton(pane, 5).BackColor);
        }

        [Fact]
        public void UserMessageSendsTypedHexIdUnchanged()
        {
            List<CANMessage> sent = new List<CANMessage>();
            List<int> threads = new List<int>();
            frmUserCanMessage form = new frmUserCanMessage();
            form.Show();
            form.WriteMessageHandler += m =>
            {
                sent.Add(m);
                threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId);
                return CANResult.CAN_OK;
            };
            ((RadioButton)form.Controls.Find("rbID", true)[0]).Checked = true;
            ((CheckBox)form.Controls.Find("chkExt", true)[0]).Checked = true;
            Control period = form.Controls.Find("txtPeriod", true)[0];
            Button send = (Button)form.Controls.Find("btnSend", true)[0];
            // With an empty period, each typed ID is sent once, exactly as typed.
            period.Text = "";
            foreach (string id in new[] { "00850401", "00900A0B" })
            {
                form.Controls.Find("txtID", true)[0].Text = id;
                send.PerformClick();
            }
            // A period of 0 sends once; a period of 10 ms repeats until the form is closed.
            period.Text = "0";
            send.PerformClick();
            period.Text = "10";
            send.PerformClick();
            // Waits up to about a second, pumping messages, for five sends in all. Three are
            // single sends, so at least two come from the 10 ms repeat.
            for (int i = 0; i < 100 && sent.Count < 5; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            form.Close();
            // The count is taken at close and compared again after 100 ms. Any send after closing
            // would make sent.Count larger.
            int count = sent.Count;
            System.Threading.Thread.Sleep(100);
            Application.DoEvents();

            Assert.Equal(new uint[] { 0x00850401, 0x00900A0B, 0x00900A0B }, sent.Take(3).Select(m => m.ID));
            Assert.True(count >= 5);
            Assert.Equal(count, sent.Count);
            // Each send, repeated ones too, runs on the thread of the form's fields.
            Assert.All(threads, t => Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, t));
        }

        [Fact]
        public void GlobalJogOnAsksThenSendsItsCommandToAllNodes()
        {
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            // The answer is set up before the click because the message box is modal and blocks
            // ClickTool. The first answer is No, so the only frame sent comes from the second
            // click.
            AnswerMessageBox("No");
            ClickTool(main, "Global Jog On");
            AnswerMessageBox("Yes");
            ClickTool(main, "Global Jog On");
            main.Close();

            CANMessage jog = bus.Sent.Single();
            Assert.Equal(0x280u, jog.ID);
            Assert.Equal(11, jog.Data[1]);
        }

        [Fact]
        public void SavedParameterSetComesBackAfterReset()
        {
            string file = Path.Combine(Path.GetTempPath(), "mrc_set_" + Process.GetCurrentProcess().Id + ".xml");
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            // The spaces only split the frame for reading: ID 00900005, length 7, data 01 5A 01
            // 00000123. That is parameter 90 (0x5A), index 1, value 0x123 for node 5.
            Receive(main, bus, "T00900005701 5A0100000123".Replace(" ", ""));
            AnswerFileDialog(file);
            ClickTool(main, "Save");
            ClickTool(main, "Reset");
            // Reset sets the value to 0, so a final 0x123 can only come from the loaded file.
            Assert.Equal(0u, Get<CANNetwork>(main, "_can")[(byte)5].Parameter[(byte)90].Index[1].Value);
            AnswerFileDialog(file);
            ClickTool(main, "Load");
            main.Close();
            File.Delete(file);

            // The network field is read after Close, from the window object the test still holds.
            Assert.Equal(0x123u, Get<CANNetwork>(main, "_can")[(byte)5].Parameter[(byte)90].Index[1].Value);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MRC.CAN;
using Xunit;

// Mono's WinForms is not safe for windows made on several threads at once: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MRC.Tests
{
    /// <summary>
    /// The main window as Program starts it, and the windows it shows.
    /// </summary>
    public class ProgramTests
    {
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        static Button NodeButton(frmNodeStatus pane, int node)
        {
            return All(pane).OfType<Button>().Single(b => b.Text == node.ToString());
        }

        [Fact]
        public void MainWindowStartsWithNodePaneAndParameterDefinitions()
        {
            // As from the README: started in MRC's output folder, beside Parameters.xml and MessageTypes.xml.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            frmMain main = new frmMain();
            main.Show();
            Application.DoEvents();

            frmNodeStatus pane = All(main).OfType<frmNodeStatus>().Single();
            Assert.Equal(96, All(pane).OfType<Button>().Count(b => int.TryParse(b.Text, out int n) && n >= 1 && n <= 96));
            ParameterList definitions = (ParameterList)typeof(frmMain).GetField("_ParamInfo_ecc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Assert.Equal("Zone Faults", definitions[124].Name);
            main.Close();
        }

        [Fact]
        public void NodeButtonTurnsRedOnFaultAndOrangeOnWarning()
        {
            CANNetwork can = new CANNetwork();
            frmNodeStatus pane = new frmNodeStatus(new ParameterList(), can);
            can[(byte)3].Active = true;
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
            frmUserCanMessage form = new frmUserCanMessage();
            form.Show();
            form.WriteMessageHandler += m => { sent.Add(m); return CANResult.CAN_OK; };
            ((RadioButton)form.Controls.Find("rbID", true)[0]).Checked = true;
            ((CheckBox)form.Controls.Find("chkExt", true)[0]).Checked = true;
            form.Controls.Find("txtPeriod", true)[0].Text = "";
            foreach (string id in new[] { "00850401", "00900A0B" })
            {
                form.Controls.Find("txtID", true)[0].Text = id;
                ((Button)form.Controls.Find("btnSend", true)[0]).PerformClick();
            }
            form.Close();

            Assert.Equal(new uint[] { 0x00850401, 0x00900A0B }, sent.Select(m => m.ID));
        }
    }
}

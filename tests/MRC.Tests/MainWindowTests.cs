using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MRC.CAN;
using Xunit;
using static MRC.Tests.Ui;

namespace MRC.Tests
{
    /// <summary>
    /// The parameter window and the user profiles, through the main window as the program runs them.
    /// </summary>
    public class MainWindowTests
    {
        // The left mouse button over a parameter's cell in the given column.
        static MouseEventArgs At(ParameterGrid grid, int parameter, string column)
        {
            Rectangle r = grid.GetCellDisplayRectangle(grid.Columns[column].Index, grid.Rows.GetRowWithListIndex(parameter).Index, false);
            return new MouseEventArgs(MouseButtons.Left, 1, r.X + 3, r.Y + 3, 0);
        }

        [Fact]
        public void ParameterWindowReadsShowsReplyAndWritesEditedValue()
        {
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            Call(main, "OpenWindow", "parameter", (byte)5);
            frmParameters form = main.MdiChildren.OfType<frmParameters>().Single();
            ParameterGrid grid = Find<ParameterGrid>(form, "fgParameters");

            // A double-click on "9 - Receiving Node" reads its one index from node 5.
            Call(grid, "OnMouseDoubleClick", At(grid, 9, "Parameter"));
            CANMessage read = bus.Sent.Single(m => m.Data[1] == 80);
            Assert.Equal(0x11000010u, read.ID);
            Assert.Equal(new byte[] { 9, 1 }, read.Data.Skip(2).Take(2));
            Receive(main, bus, "T009000054" + read.Data[0].ToString("X2") + "090107");
            Assert.Equal("7", grid.Rows.GetRowWithListIndex(9).Cells["Index 1"].Value);

            // A click in Index 1, 12 typed, the edit left: written at once (engineering writes on edit).
            Call(grid, "OnMouseDown", At(grid, 9, "Index 1"));
            All(grid).OfType<TextBox>().Single().Text = "12";
            grid.PerformAction(UltraGridAction.ExitEditMode);

            // Closed, the window no longer hears from the ack buffer.
            form.Close();
            Assert.DoesNotContain(Get<AckBuffer>(main, "_MsgAckBuffer").MessageSuccessHandler.GetInvocationList(), d => d.Target == form);
            main.Close();

            CANMessage write = bus.Sent.Single(m => m.Data[1] == 16);
            Assert.Equal(0x11000010u, write.ID);
            Assert.Equal(new byte[] { 9, 1, 12 }, write.Data.Skip(2).Take(write.Len - 2));
        }

        [Fact]
        public void ParameterWindowWritesTopBitOfFourByteValueAndIgnoresKeysWithoutActiveRow()
        {
            TestBus bus = new TestBus();
            frmMain main = StartMain(bus);
            Call(main, "OpenWindow", "parameter", (byte)5);
            ParameterGrid grid = Find<ParameterGrid>(main.MdiChildren.OfType<frmParameters>().Single(), "fgParameters");

            // Ctrl+H with no row active: nothing to convert.
            grid.ActiveCell = null;
            Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.H));

            // "116 - Config Mask" has 4 bytes: its top bit typed in hex is a value, not unreadable text.
            Call(grid, "OnMouseDown", At(grid, 116, "Index 1"));
            All(grid).OfType<TextBox>().Single().Text = "0x80000000";
            grid.PerformAction(UltraGridAction.ExitEditMode);
            main.Close();

            CANMessage write = bus.Sent.Single(m => m.Data[1] == 16);
            Assert.Equal(new byte[] { 116, 1, 0x80, 0, 0, 0 }, write.Data.Skip(2).Take(write.Len - 2));
        }

        [Fact]
        public void EngineeringShowsAndCustomerHidesNodeTools()
        {
            frmMain main = StartMain(null);
            ToolsCollection tools = Get<UltraToolbarsManager>(main, "ultraToolbarsManager1").Tools;
            string[] keys = { "ClearECCParameters", "Global Jog ON", "Global Jog Off", "RM Can Devices", "Baudrate", "Addressing Start", "Addressing End" };

            Call(main, "ResetUIProfile", "customer");
            Assert.All(keys, k => Assert.False(tools[k].SharedProps.Visible, k));
            ClickTool(main, "EngineeringUser");
            Assert.All(keys, k => Assert.True(tools[k].SharedProps.Visible, k));
            ClickTool(main, "Baudrate");
            Assert.False(tools["Get FRAM"].SharedProps.Visible);
            main.Close();
        }
    }
}

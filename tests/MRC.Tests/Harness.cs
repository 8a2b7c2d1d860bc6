using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using MRC.CAN;

namespace MRC.Tests
{
    /// <summary>
    /// The adapter under frmMain, played by a test: what frmMain writes is kept in Sent, and what a
    /// test puts in Incoming is what frmMain's read loop takes in.
    /// </summary>
    public class TestBus : GenericInterface
    {
        public List<CANMessage> Sent = new List<CANMessage>();
        public Queue<CANMessage> Incoming = new Queue<CANMessage>();

        public CANResult Init(string Port, Baudrates Baudrate) { return CANResult.CAN_OK; }

        public CANResult Write(CANMessage Msg)
        {
            Sent.Add(CANMessage.Parse(Msg.ToString()));
            return CANResult.CAN_OK;
        }

        public CANResult Read(out CANMessage Msg)
        {
            Msg = Incoming.Count > 0 ? Incoming.Dequeue() : null;
            return Msg != null ? CANResult.CAN_OK : CANResult.CAN_ERR_QRCVEMPTY;
        }

        public CANResult Close() { return CANResult.CAN_OK; }

        public CANResult VersionInfo(out string Info) { Info = "test bus"; return CANResult.CAN_OK; }

        public CANResult MsgFilter(uint Channel, uint FromID, uint ToID, FramesType Type) { return CANResult.CAN_OK; }

        public CANResult ResetFilter() { return CANResult.CAN_OK; }

        public IEnumerable<string> SentText { get { return Sent.Select(m => m.ToString()); } }
    }

    /// <summary>
    /// Reaching into the program as a person would through its windows: the main window started as
    /// Program starts it, with a TestBus as its adapter, its own (private) handlers called by name.
    /// </summary>
    public static class Ui
    {
        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        // Started in MRC's output folder, beside Parameters.xml and MessageTypes.xml, as the README says.
        public static frmMain StartMain(TestBus bus)
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // The program makes one main window, whose TraceLog.txt stays open: an earlier test's is let go.
            foreach (TextWriterTraceListener log in Trace.Listeners.OfType<TextWriterTraceListener>().ToList())
            {
                Trace.Listeners.Remove(log);
                log.Writer.Close();
            }
            frmMain main = new frmMain();
            main.Show();
            Application.DoEvents();
            if (bus != null)
                Set(main, "CAN_IF", bus);
            return main;
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Single(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m.Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        // A frame from the bus, taken in by frmMain's read loop (what its read timer does).
        public static void Receive(frmMain main, TestBus bus, string frame)
        {
            bus.Incoming.Enqueue(CANMessage.Parse(frame));
            Call(main, "ReadBuffer", (byte)0, (byte)0);
        }

        // A ribbon or menu tool of a window's toolbars clicked, by its key.
        public static void ClickTool(Form window, string key, string toolbars = "ultraToolbarsManager1")
        {
            Call(Get<UltraToolbarsManager>(window, toolbars).Tools[key], "Click");
        }

        // The next message box is answered with the button of this text.
        public static void AnswerMessageBox(string button)
        {
            Answer(f => f.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox"),
                box => All(box).OfType<Button>().Single(b => b.Text.Replace("&", "") == button).PerformClick());
        }

        // The next open or save file dialog is answered with this path, as if typed and confirmed.
        public static void AnswerFileDialog(string path)
        {
            Answer(f => f.GetType().FullName.StartsWith("System.Windows.Forms.CommonDialog"), dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle != ComboBoxStyle.DropDownList && c.GetType() == typeof(ComboBox)).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            });
        }

        // Once a window that isIt picks is open (a modal one runs its own loop), act on it.
        private static void Answer(Func<Form, bool> isIt, Action<Form> act)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(isIt);
                if (form == null)
                    return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }
    }
}

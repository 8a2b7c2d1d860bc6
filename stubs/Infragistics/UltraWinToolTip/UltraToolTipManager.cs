// Stands in for the Infragistics WinForms controls (commercial, not served): tooltips on demand.
// Formatted text is shown as plain text with <br/> as line breaks.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        public ToolTipTextStyle ToolTipTextStyle { get; set; }

        public string ToolTipTextFormatted { get; set; } = "";

        public string ToolTipTitle { get; set; }
    }

    public class UltraToolTipManager : Component
    {
        private readonly ToolTip _tip = new ToolTip();
        private readonly Timer _delay = new Timer();
        private readonly System.Collections.Generic.Dictionary<Control, UltraToolTipInfo> _infos = new System.Collections.Generic.Dictionary<Control, UltraToolTipInfo>();
        private Control _shownOn;
        private System.Action _pending;

        public UltraToolTipManager()
        {
            Appearance = new Appearance();
            _delay.Tick += (s, e) =>
            {
                _delay.Stop();
                _pending?.Invoke();
            };
        }

        public UltraToolTipManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Control ContainingControl { get; set; }

        public int InitialDelay { get; set; }

        public int AutoPopDelay { get; set; }

        public ToolTipTextStyle ToolTipTextStyle { get; set; }

        public ToolTipDisplayStyle DisplayStyle { get; set; }

        /// <summary>
        /// Nothing reads this Appearance, so the tip keeps the standard ToolTip look, whereas
        /// Infragistics draws the tip with it.
        /// </summary>
        public Appearance Appearance { get; private set; }

        // The tip goes when the mouse leaves the control it belongs to.
        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            if (!_infos.ContainsKey(control))
            {
                control.MouseLeave += (s, e) => HideToolTip();
            }
            _infos[control] = info;
        }

        // Shows the control's tip beside the mouse pointer.
        public void ShowToolTip(Control control)
        {
            ShowToolTip(control, Cursor.Position + new Size(0, 20));
        }

        // Shows the control's tip at a point on the screen, after InitialDelay.
        public void ShowToolTip(Control control, Point screenPoint)
        {
            UltraToolTipInfo info;
            if (!_infos.TryGetValue(control, out info))
            {
                return;
            }
            _pending = () =>
            {
                string text = FormattedText.ToPlain(info.ToolTipTextFormatted);
                if (string.IsNullOrEmpty(text) || control.IsDisposed)
                {
                    return;
                }
                _tip.IsBalloon = DisplayStyle == ToolTipDisplayStyle.BalloonTip;
                _tip.ToolTipTitle = info.ToolTipTitle ?? "";
                Point at = control.PointToClient(screenPoint);
                if (AutoPopDelay > 0)
                {
                    _tip.Show(text, control, at, AutoPopDelay);
                }
                else
                {
                    _tip.Show(text, control, at);
                }
                _shownOn = control;
            };
            _delay.Stop();
            if (InitialDelay > 0)
            {
                _delay.Interval = InitialDelay;
                _delay.Start();
            }
            else
            {
                _pending();
            }
        }

        public void HideToolTip()
        {
            _delay.Stop();
            if (_shownOn != null && !_shownOn.IsDisposed)
            {
                _tip.Hide(_shownOn);
            }
            _shownOn = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _delay.Dispose();
                _tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

// Stands in for the Infragistics WinForms controls (commercial, not served): the status bar.
using System;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Default, Spring }

    public enum PanelStyle { Default, ProgressBar, Button }

    public enum ViewStyle { Default, Office2007 }

    public class ProgressBarInfo
    {
        internal ProgressBar Bar = new ProgressBar { Dock = DockStyle.Fill };

        public int Value
        {
            get { return Bar.Value; }
            set { Bar.Value = value; }
        }
    }

    public class UltraStatusPanel : KeyedSubObjectBase
    {
        private string _text;
        private bool _visible = true;
        private PanelStyle _style;
        internal Control View = new Label { TextAlign = System.Drawing.ContentAlignment.MiddleLeft, BorderStyle = BorderStyle.Fixed3D };
        internal Action Changed;

        public UltraStatusPanel()
        {
            ProgressBarInfo = new ProgressBarInfo();
        }

        public PanelSizingMode SizingMode { get; set; }

        public ProgressBarInfo ProgressBarInfo { get; private set; }

        public PanelStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
                View = value == PanelStyle.ProgressBar ? ProgressBarInfo.Bar : value == PanelStyle.Button ? new Button() : View;
                View.Text = _text;
            }
        }

        public string Text
        {
            get { return _text; }
            set { View.Text = _text = value; Changed?.Invoke(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed?.Invoke(); }
        }
    }

    public class StatusPanelsCollection : KeyedSubObjectsCollectionBase<UltraStatusPanel>
    {
        internal Action<UltraStatusPanel> Added;

        public new void AddRange(System.Collections.Generic.IEnumerable<UltraStatusPanel> panels)
        {
            foreach (UltraStatusPanel panel in panels)
            {
                Add(panel);
                Added?.Invoke(panel);
            }
        }
    }

    // Shows its panels left to right; spring panels share the room the others leave.
    public class UltraStatusBar : Control, System.ComponentModel.ISupportInitialize
    {
        public UltraStatusBar()
        {
            Dock = DockStyle.Bottom;
            Panels = new StatusPanelsCollection();
            Panels.Added = p =>
            {
                Controls.Add(p.View);
                p.Changed = PerformLayout;
            };
        }

        public StatusPanelsCollection Panels { get; private set; }

        /// <summary>
        /// ViewStyle is stored but never read, so the panels keep plain WinForms looks, whereas
        /// Infragistics draws the bar in the chosen view style.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int springs = 0, used = 0;
            foreach (UltraStatusPanel p in Panels)
            {
                p.View.Visible = p.Visible;
                if (p.Visible && p.SizingMode == PanelSizingMode.Spring)
                {
                    springs++;
                }
                else if (p.Visible)
                {
                    used += TextRenderer.MeasureText(p.Text ?? "", Font).Width + 12;
                }
            }
            int x = 0;
            foreach (UltraStatusPanel p in Panels)
            {
                if (p.Visible)
                {
                    int width = p.SizingMode == PanelSizingMode.Spring ? Math.Max(0, (ClientSize.Width - used) / springs) : TextRenderer.MeasureText(p.Text ?? "", Font).Width + 12;
                    p.View.SetBounds(x, 1, width, ClientSize.Height - 2);
                    x += width;
                }
            }
        }
    }
}

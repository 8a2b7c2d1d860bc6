// Stands in for the Infragistics WinForms controls (commercial, not served): the dock manager.
// Docked controls sit in a pane along one edge of the host form, inside its toolbars and status bar.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom }

    public enum ChildPaneStyle { HorizontalSplit, VerticalSplit }

    public enum DragWindowStyle { Default, WindowsForm }

    public enum WindowStyle { Default }

    public class PaneSettings
    {
        public DefaultableBoolean AllowClose { get; set; }

        public DefaultableBoolean AllowDockTop { get; set; }

        public DefaultableBoolean AllowDockBottom { get; set; }

        public DefaultableBoolean AllowDockAsTab { get; set; }

        public DefaultableBoolean ShowCaption { get; set; }
    }

    // The docked area along one edge of the host.
    public class DockAreaPane
    {
        internal readonly Panel Panel = new Panel();

        public Size Size
        {
            get { return Panel.Size; }
            set { Panel.Size = value; }
        }

        public void Show()
        {
            Panel.Visible = true;
        }

        public void Close()
        {
            Panel.Visible = false;
        }
    }

    public class DockableControlPane
    {
        internal DockableControlPane(Control control, DockAreaPane area)
        {
            Control = control;
            DockAreaPane = area;
            Settings = new PaneSettings();
        }

        public Control Control { get; private set; }

        public DockAreaPane DockAreaPane { get; private set; }

        public PaneSettings Settings { get; private set; }
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        private readonly List<DockableControlPane> _panes = new List<DockableControlPane>();

        public UltraDockManager(IContainer container)
        {
            container.Add(this);
            DockAreas = new List<DockAreaPane>();
        }

        public ContainerControl HostControl { get; set; }

        public DragWindowStyle DragWindowStyle { get; set; }

        public WindowStyle WindowStyle { get; set; }

        public List<DockAreaPane> DockAreas { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // Puts the controls, split one under the other, in a new dock area at the given edge.
        public void DockControls(Control[] controls, DockedLocation location, ChildPaneStyle style)
        {
            DockAreaPane area = new DockAreaPane();
            Panel panel = area.Panel;
            panel.Dock = location == DockedLocation.DockedLeft ? DockStyle.Left : location == DockedLocation.DockedRight ? DockStyle.Right : location == DockedLocation.DockedTop ? DockStyle.Top : DockStyle.Bottom;
            for (int i = controls.Length - 1; i >= 0; i--)
            {
                controls[i].Dock = controls.Length == 1 ? DockStyle.Fill : style == ChildPaneStyle.HorizontalSplit ? DockStyle.Top : DockStyle.Left;
                panel.Controls.Add(controls[i]);
                _panes.Add(new DockableControlPane(controls[i], area));
            }
            HostControl.Controls.Add(panel);
            // Docked last, so that toolbars and status bar keep the full width; a fill control
            // (the MDI client) stays last of all.
            panel.BringToFront();
            foreach (Control c in HostControl.Controls)
            {
                if (c.Dock == DockStyle.Fill)
                {
                    c.BringToFront();
                    break;
                }
            }
            DockAreas.Add(area);
        }

        public DockableControlPane PaneFromControl(Control control)
        {
            return _panes.Find(p => p.Control == control);
        }
    }

    // Holds panes that are unpinned to an edge; no pane is unpinned here, so it stays empty.
    public class UnpinnedTabArea : Control
    {
        public UltraDockManager Owner { get; set; }
    }

    // Shows an unpinned pane as it slides out; no pane is unpinned here, so it stays empty.
    public class AutoHideControl : Control
    {
        public UltraDockManager Owner { get; set; }
    }
}

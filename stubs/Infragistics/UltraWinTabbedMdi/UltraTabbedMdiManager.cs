// Stands in for the Infragistics WinForms controls (commercial, not served): tabbed MDI.
// A tab strip above the MDI area lists the open child windows; picking a tab activates its window.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        private readonly TabControl _strip = new TabControl { Dock = DockStyle.Top, Height = 22, Visible = false };
        private bool _showing;

        public UltraTabbedMdiManager(IContainer container)
        {
            container.Add(this);
            _strip.SelectedIndexChanged += (s, e) =>
            {
                Form child = _strip.SelectedTab?.Tag as Form;
                if (!_showing && child != null && child != MdiParent.ActiveMdiChild)
                {
                    child.Activate();
                }
            };
        }

        /// <summary>
        /// AllowNestedTabGroups is stored but never read, so the strip is always one flat row of
        /// tabs, whereas Infragistics lets child windows be split into nested tab groups when it is
        /// set.
        /// </summary>
        public DefaultableBoolean AllowNestedTabGroups { get; set; }

        public Form MdiParent { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            MdiParent.Controls.Add(_strip);
            // Docked inside the toolbars; the MDI client fills what is left.
            _strip.BringToFront();
            foreach (Control c in MdiParent.Controls)
            {
                if (c is MdiClient)
                {
                    c.BringToFront();
                }
            }
            MdiParent.MdiChildActivate += (s, e) => ShowTabs();
        }

        private void ShowTabs()
        {
            _showing = true;
            _strip.TabPages.Clear();
            foreach (Form child in MdiParent.MdiChildren)
            {
                if (!child.IsDisposed && !child.Disposing)
                {
                    TabPage page = new TabPage(child.Text) { Tag = child };
                    _strip.TabPages.Add(page);
                    if (child == MdiParent.ActiveMdiChild)
                    {
                        _strip.SelectedTab = page;
                    }
                    child.FormClosed -= ChildClosed;
                    child.FormClosed += ChildClosed;
                }
            }
            _strip.Visible = _strip.TabPages.Count > 0;
            _showing = false;
        }

        private void ChildClosed(object sender, FormClosedEventArgs e)
        {
            MdiParent.BeginInvoke((MethodInvoker)ShowTabs);
        }
    }
}

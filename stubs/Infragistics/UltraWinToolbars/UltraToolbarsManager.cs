// Stands in for the Infragistics WinForms controls (commercial, not served): the toolbars manager.
// It shows its ribbon (application menu, quick access toolbar, tabs, groups, tools) built from
// standard controls in the top dock area of the form it docks within.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolbarsEventManager
    {
        public bool AllEventsEnabled { get; set; } = true;
    }

    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition _position;

        public DockedPosition DockedPosition
        {
            get { return _position; }
            set
            {
                _position = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
            }
        }

        public UltraToolbarsManager ToolbarsManager { get; set; }

        public int InitialResizeAreaExtent { get; set; }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private const int GroupHeight = 96;
        private static readonly List<UltraToolbarsManager> Managers = new List<UltraToolbarsManager>();
        private readonly ToolTip _tips = new ToolTip();
        private UltraToolbarsDockArea _area;
        private TabControl _tabs;
        private Control _qat;
        private readonly List<TabPage> _pages = new List<TabPage>();

        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
            Tools = new ToolsCollection(this);
            Ribbon = new Ribbon();
            EventManager = new ToolbarsEventManager();
            Managers.Add(this);
        }

        public event ToolClickEventHandler ToolClick;

        public ToolsCollection Tools { get; private set; }

        public Ribbon Ribbon { get; private set; }

        public ToolbarsEventManager EventManager { get; private set; }

        public ContainerControl DockWithinContainer { get; set; }

        public Type DockWithinContainerBaseType { get; set; }

        public int DesignerFlags { get; set; }

        public bool Office2007UICompatibility { get; set; }

        /// <summary>
        /// AlwaysShowMenusExpanded, ShowFullMenusDelay, ShowQuickCustomizeButton and Style are
        /// stored but never read here, so menus and toolbars look and act the same whatever they
        /// hold, whereas Infragistics changes its menus and toolbars with them.
        /// </summary>
        public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }

        public int ShowFullMenusDelay { get; set; }

        public bool ShowQuickCustomizeButton { get; set; }

        public bool ShowShortcutsInToolTips { get; set; }

        public ToolbarStyle Style { get; set; }

        // The manager of the active MDI child of the form this manager docks within.
        public UltraToolbarsManager ActiveMdiChildManager
        {
            get
            {
                Form child = (DockWithinContainer as Form)?.ActiveMdiChild;
                return child == null ? null : Managers.Find(m => m.DockWithinContainer == child);
            }
        }

        internal void OnToolClick(ToolClickEventArgs e)
        {
            ToolClick?.Invoke(this, e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (ToolBase placed in Ribbon.Placements())
            {
                ToolBase tool = Tools[placed.Key];
                if (tool != null && tool != placed)
                {
                    placed.root = tool;
                }
                placed.manager = this;
            }
            if (DockWithinContainer != null)
            {
                BuildRibbon();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Managers.Remove(this);
            if (disposing)
            {
                _tips.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            foreach (ToolBase tool in Tools)
            {
                Shortcut shortcut = tool.SharedProps.Shortcut;
                if (shortcut != Shortcut.None && (Keys)shortcut == e.KeyData && tool.SharedProps.Enabled)
                {
                    e.Handled = e.SuppressKeyPress = true;
                    if (tool is StateButtonTool state)
                    {
                        state.Checked = !state.Checked;
                    }
                    else
                    {
                        tool.Click();
                    }
                    return;
                }
            }
        }

        private void BuildRibbon()
        {
            Control host = DockWithinContainer;
            if (host is Form form)
            {
                form.KeyPreview = true;
                form.KeyDown += OnKeyDown;
            }
            foreach (Control c in host.Controls)
            {
                if (c is UltraToolbarsDockArea a && a.ToolbarsManager == this && a.DockedPosition == DockedPosition.Top)
                {
                    _area = a;
                }
            }
            if (_area == null)
            {
                _area = new UltraToolbarsDockArea { ToolbarsManager = this, DockedPosition = DockedPosition.Top };
                host.Controls.Add(_area);
            }
            _area.SuspendLayout();
            _tabs = new TabControl { Dock = DockStyle.Fill };
            _area.Controls.Add(_tabs);
            int height = GroupHeight + 36;
            ApplicationMenu menu = Ribbon.ApplicationMenu;
            if (menu.ToolAreaLeft.Tools.Count + menu.FooterToolbar.Tools.Count + Ribbon.QuickAccessToolbar.Tools.Count + Ribbon.TabItemToolbar.Tools.Count > 0)
            {
                Panel header = new Panel { Dock = DockStyle.Top, Height = 28 };
                FlowLayoutPanel left = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                FlowLayoutPanel right = new FlowLayoutPanel { Dock = DockStyle.Right, WrapContents = false, Width = 0 };
                header.Controls.Add(left);
                header.Controls.Add(right);
                if (menu.ToolAreaLeft.Tools.Count + menu.FooterToolbar.Tools.Count > 0)
                {
                    left.Controls.Add(MenuButton());
                }
                FlowLayoutPanel qat = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
                foreach (ToolBase tool in Ribbon.QuickAccessToolbar.Tools)
                {
                    qat.Controls.Add(ToolControl(tool, false, null));
                }
                left.Controls.Add(qat);
                _qat = qat;
                foreach (ToolBase tool in Ribbon.TabItemToolbar.Tools)
                {
                    Control control = ToolControl(tool, false, null);
                    right.Controls.Add(control);
                    right.Width += control.Width + control.Margin.Horizontal;
                }
                _area.Controls.Add(header);
                height += header.Height;
            }
            foreach (RibbonTab tab in Ribbon.Tabs)
            {
                TabPage page = new TabPage(tab.Caption ?? tab.Key) { Tag = tab };
                FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
                foreach (RibbonGroup group in tab.Groups)
                {
                    flow.Controls.Add(GroupBox(group));
                }
                page.Controls.Add(flow);
                _pages.Add(page);
                tab.Changed = ShowTabs;
            }
            _area.Height = height;
            _tabs.SelectedIndexChanged += (s, e) => Ribbon.SelectedTab = _tabs.SelectedTab?.Tag as RibbonTab;
            Ribbon.Changed = ShowRibbon;
            Ribbon.QuickAccessToolbar.Changed = ShowRibbon;
            ShowTabs();
            _area.ResumeLayout();
        }

        private void ShowTabs()
        {
            RibbonTab selected = Ribbon.SelectedTab;
            _tabs.TabPages.Clear();
            foreach (TabPage page in _pages)
            {
                if (((RibbonTab)page.Tag).Visible)
                {
                    _tabs.TabPages.Add(page);
                }
            }
            Ribbon.SelectedTab = selected != null && selected.Visible ? selected : _tabs.SelectedTab?.Tag as RibbonTab;
        }

        private void ShowRibbon()
        {
            _area.Visible = Ribbon.Visible;
            if (_qat != null)
            {
                _qat.Visible = Ribbon.QuickAccessToolbar.Visible;
            }
            TabPage page = _pages.Find(p => p.Tag == Ribbon.SelectedTab);
            if (page != null && _tabs.TabPages.Contains(page) && _tabs.SelectedTab != page)
            {
                _tabs.SelectedTab = page;
            }
        }

        private static bool IsLarge(ToolBase placed)
        {
            return placed.InstanceProps.PreferredSizeOnRibbon == RibbonToolSize.Large || placed.InstanceProps.MinimumSizeOnRibbon == RibbonToolSize.Large;
        }

        // A ribbon group: tools stacked in columns, large tools a column each.
        private Control GroupBox(RibbonGroup group)
        {
            GroupBox box = new GroupBox { Text = group.Caption, Height = GroupHeight, Margin = new Padding(2) };
            List<ToolBase> placed = new List<ToolBase>(group.Tools);
            Action layout = null;
            foreach (ToolBase tool in placed)
            {
                box.Controls.Add(ToolControl(tool, IsLarge(tool), () => layout()));
            }
            layout = () =>
            {
                int x = 6, y = 16, width = 0;
                bool fullColumn = false;
                for (int i = 0; i < placed.Count; i++)
                {
                    Control c = box.Controls[i];
                    if (!placed[i].SharedProps.Visible)
                    {
                        continue;
                    }
                    bool large = IsLarge(placed[i]);
                    if (width > 0 && (large || fullColumn || placed[i].InstanceProps.IsFirstInGroup || y + c.Height > GroupHeight - 4))
                    {
                        x += width + 4;
                        y = 16;
                        width = 0;
                    }
                    c.Location = new Point(x, y);
                    y += c.Height + 2;
                    width = Math.Max(width, c.Width);
                    fullColumn = large;
                }
                box.Width = Math.Max(x + width + 6, TextRenderer.MeasureText(group.Caption ?? "", box.Font).Width + 16);
                box.Visible = group.Visible;
            };
            group.Changed = layout;
            layout();
            return box;
        }

        private static Image ToolImage(ToolBase tool, bool large, bool pressed)
        {
            SharedProps shared = tool.SharedProps;
            AppearancesHolder[] order = large ? new[] { shared.AppearancesLarge, shared.AppearancesSmall } : new[] { shared.AppearancesSmall, shared.AppearancesLarge };
            foreach (AppearancesHolder holder in order)
            {
                Image image = ((pressed ? holder.PressedAppearance : null) ?? holder.Appearance)?.GetImage();
                if (image != null)
                {
                    return new Bitmap(image, large ? 32 : 16, large ? 32 : 16);
                }
            }
            return null;
        }

        private string TipText(ToolBase tool)
        {
            string text = tool.SharedProps.ToolTipText ?? FormattedText.ToPlain(tool.SharedProps.DescriptionOnMenu);
            if (ShowShortcutsInToolTips && tool.SharedProps.Shortcut != Shortcut.None)
            {
                text += " (" + TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)tool.SharedProps.Shortcut) + ")";
            }
            return text;
        }

        // One placement of a tool on the ribbon or a toolbar; it follows the tool's state.
        private Control ToolControl(ToolBase placed, bool large, Action relayout)
        {
            ToolBase tool = placed.Root;
            Control control;
            Control editor = null;
            if (tool is StateButtonTool state)
            {
                CheckBox check = new CheckBox { Appearance = System.Windows.Forms.Appearance.Button };
                check.CheckedChanged += (s, e) => state.Checked = check.Checked;
                control = check;
            }
            else if (tool is ComboBoxTool || tool is TextBoxTool)
            {
                editor = tool is ComboBoxTool ? new ComboBox() : (Control)new TextBox();
                editor.TextChanged += (s, e) =>
                {
                    if (tool is ComboBoxTool combo)
                    {
                        combo.Text = editor.Text;
                    }
                    else
                    {
                        ((TextBoxTool)tool).Text = editor.Text;
                    }
                };
                control = new Panel { Height = 24 };
                control.Controls.Add(new Label { Location = new Point(0, 4), AutoSize = true });
                control.Controls.Add(editor);
                if (tool is ComboBoxTool comboTool)
                {
                    ComboBox box = (ComboBox)editor;
                    comboTool.ValueList.ValueListItems.Changed += (s, e) =>
                    {
                        box.Items.Clear();
                        box.Items.AddRange(comboTool.ValueList.ValueListItems.ConvertAll(i => (object)i.DisplayText).ToArray());
                    };
                }
            }
            else if (tool is LabelTool)
            {
                control = new Label { TextAlign = ContentAlignment.MiddleLeft };
            }
            else
            {
                Button button = new Button();
                button.Click += (s, e) => tool.Click();
                control = button;
            }
            Action refresh = () =>
            {
                SharedProps shared = tool.SharedProps;
                string caption = shared.Caption;
                int textWidth = TextRenderer.MeasureText(caption, control.Font).Width;
                control.Visible = shared.Visible;
                control.Enabled = shared.Enabled;
                _tips.SetToolTip(control, TipText(tool));
                if (control is ButtonBase button)
                {
                    bool pressed = control is CheckBox check && (check.Checked = ((StateButtonTool)tool).Checked);
                    if (control is CheckBox)
                    {
                        control.BackColor = pressed ? Color.LightSkyBlue : SystemColors.Control;
                    }
                    button.Text = caption;
                    button.Image = ToolImage(tool, large, pressed);
                    button.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
                    button.Size = large ? new Size(Math.Max(56, textWidth + 12), 70) : new Size(textWidth + (button.Image != null ? 30 : 14), 24);
                }
                else if (control is Label label)
                {
                    label.Text = caption;
                    Appearance look = shared.AppearancesSmall.Appearance ?? shared.AppearancesLarge.Appearance;
                    label.Font = look?.FontData.Apply(label.Font) ?? label.Font;
                    label.Size = new Size(TextRenderer.MeasureText(caption, label.Font).Width + 6, 22);
                }
                else
                {
                    control.Controls[0].Text = caption;
                    int width = Math.Max(80, placed.InstanceProps.Width > 0 ? placed.InstanceProps.Width - textWidth - 8 : 120);
                    editor.SetBounds(textWidth + 8, 0, width, 22);
                    control.Width = textWidth + 8 + width;
                    string text = tool is ComboBoxTool combo ? combo.Text : ((TextBoxTool)tool).Text;
                    if (editor.Text != text)
                    {
                        editor.Text = text;
                    }
                }
            };
            if (tool is ComboBoxTool withList)
            {
                withList.ValueList.ValueListItems.Changed += (s, e) => refresh();
                ((ComboBox)editor).Items.AddRange(withList.ValueList.ValueListItems.ConvertAll(i => (object)i.DisplayText).ToArray());
            }
            tool.Changed += (s, e) =>
            {
                refresh();
                relayout?.Invoke();
            };
            refresh();
            return control;
        }

        private ToolStripMenuItem MenuItem(ToolBase placed)
        {
            ToolBase tool = placed.Root;
            ToolStripMenuItem item = new ToolStripMenuItem();
            StateButtonTool state = tool as StateButtonTool;
            if (state != null)
            {
                item.CheckOnClick = true;
                item.CheckedChanged += (s, e) => state.Checked = item.Checked;
            }
            else
            {
                item.Click += (s, e) => tool.Click();
            }
            Action refresh = () =>
            {
                item.Text = tool.SharedProps.Caption;
                item.Available = tool.SharedProps.Visible;
                item.Enabled = tool.SharedProps.Enabled;
                item.ToolTipText = TipText(tool);
                item.Checked = state != null && state.Checked;
                item.Image = ToolImage(tool, false, item.Checked);
            };
            tool.Changed += (s, e) => refresh();
            refresh();
            return item;
        }

        // The application menu: a drop-down of the menu's left area and its footer tools.
        private Control MenuButton()
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            ApplicationMenu menu = Ribbon.ApplicationMenu;
            foreach (ToolArea area in new[] { menu.ToolAreaLeft, menu.ToolAreaRight, menu.FooterToolbar })
            {
                foreach (ToolBase tool in area.Tools)
                {
                    if (strip.Items.Count > 0 && (tool.InstanceProps.IsFirstInGroup || (area != menu.ToolAreaLeft && tool == area.Tools[0])))
                    {
                        strip.Items.Add(new ToolStripSeparator());
                    }
                    strip.Items.Add(MenuItem(tool));
                }
            }
            Button button = new Button { Text = "File", Size = new Size(56, 24) };
            button.Click += (s, e) => strip.Show(button, new Point(0, button.Height));
            return button;
        }
    }
}

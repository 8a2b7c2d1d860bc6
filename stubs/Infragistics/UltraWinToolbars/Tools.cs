// Stands in for the Infragistics WinForms controls (commercial, not served): toolbar tools.
// A tool placed in a ribbon group, menu or toolbar is an instance; all its state lives in the
// tool of the same key in UltraToolbarsManager.Tools, so every placement shows one tool.
using System;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum RibbonToolSize { Default, Normal, Large }

    public enum StateButtonToolbarDisplayStyle { Default, Glyph, Always }

    public enum StateButtonMenuDisplayStyle { Default, DisplayToolImage }

    public enum ToolDisplayStyle { Default, ImageAndText }

    public enum DockedPosition { Top, Bottom, Left, Right }

    public enum ToolbarStyle { Default, Office2007 }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }

    public class AppearancesHolder
    {
        public Appearance Appearance { get; set; }

        public Appearance PressedAppearance { get; set; }
    }

    public class SharedProps
    {
        private readonly ToolBase _tool;
        private string _caption;
        private bool _visible = true;
        private bool _enabled = true;

        internal SharedProps(ToolBase tool)
        {
            _tool = tool;
            AppearancesLarge = new AppearancesHolder();
            AppearancesSmall = new AppearancesHolder();
        }

        public string Caption
        {
            get { return _caption ?? _tool.Key; }
            set { _caption = value; _tool.OnChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; _tool.OnChanged(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; _tool.OnChanged(); }
        }

        public Shortcut Shortcut { get; set; }

        public string ToolTipText { get; set; }

        public string DescriptionOnMenu { get; set; }

        public ToolDisplayStyle DisplayStyle { get; set; }

        public AppearancesHolder AppearancesLarge { get; private set; }

        public AppearancesHolder AppearancesSmall { get; private set; }
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }

        public RibbonToolSize PreferredSizeOnRibbon { get; set; }

        public RibbonToolSize MinimumSizeOnRibbon { get; set; }

        public int Width { get; set; }
    }

    public abstract class ToolBase : KeyedSubObjectBase
    {
        private readonly SharedProps _shared;
        internal ToolBase root;
        internal UltraToolbarsManager manager;

        protected ToolBase(string key)
        {
            Key = key;
            _shared = new SharedProps(this);
            InstanceProps = new InstanceProps();
        }

        // Raised on the tool in Tools when any placement is clicked.
        public event ToolClickEventHandler ToolClick;

        // Raised on the tool in Tools when its state changes, so every placement shows it.
        internal event EventHandler Changed;

        internal ToolBase Root
        {
            get { return root ?? this; }
        }

        public SharedProps SharedProps
        {
            get { return Root._shared; }
        }

        public SharedProps SharedPropsInternal
        {
            get { return SharedProps; }
        }

        public InstanceProps InstanceProps { get; private set; }

        public bool IsActiveTool { get; set; }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        // Raises ToolClick on the tool and its manager unless the manager's events are off.
        internal void Click()
        {
            ToolBase tool = Root;
            UltraToolbarsManager m = tool.manager;
            if (m == null || !m.EventManager.AllEventsEnabled)
            {
                return;
            }
            ToolClickEventArgs e = new ToolClickEventArgs(tool);
            tool.ToolClick?.Invoke(tool, e);
            m.OnToolClick(e);
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key)
        {
        }
    }

    public class StateButtonTool : ToolBase
    {
        private bool _checked;

        /// <summary>
        /// optionSetKey is ignored here, so state buttons that share an option set are not kept
        /// mutually exclusive, whereas Infragistics checks only one of them at a time.
        /// </summary>
        public StateButtonTool(string key, string optionSetKey) : base(key)
        {
        }

        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        public StateButtonToolbarDisplayStyle ToolbarDisplayStyle { get; set; }

        // Changing the state raises ToolClick, as a click does.
        public bool Checked
        {
            get { return ((StateButtonTool)Root)._checked; }
            set
            {
                StateButtonTool tool = (StateButtonTool)Root;
                if (tool._checked != value)
                {
                    tool._checked = value;
                    tool.OnChanged();
                    tool.Click();
                }
            }
        }
    }

    public class TextBoxTool : ToolBase
    {
        private string _text = "";

        public TextBoxTool(string key) : base(key)
        {
        }

        public string Text
        {
            get { return ((TextBoxTool)Root)._text; }
            set
            {
                TextBoxTool tool = (TextBoxTool)Root;
                if (tool._text != value)
                {
                    tool._text = value ?? "";
                    tool.OnChanged();
                }
            }
        }
    }

    public class ComboBoxTool : ToolBase
    {
        private string _text = "";
        private ValueList _valueList = new ValueList(0);

        public ComboBoxTool(string key) : base(key)
        {
        }

        public ValueList ValueList
        {
            get { return ((ComboBoxTool)Root)._valueList; }
            set { ((ComboBoxTool)Root)._valueList = value; }
        }

        public string Text
        {
            get { return ((ComboBoxTool)Root)._text; }
            set
            {
                ComboBoxTool tool = (ComboBoxTool)Root;
                if (tool._text != value)
                {
                    tool._text = value ?? "";
                    tool.OnChanged();
                }
            }
        }

        // The item whose text is shown, or -1.
        public int SelectedIndex
        {
            // There is no setter here, whereas in Infragistics assigning SelectedIndex selects
            // that item of the value list.
            get { return ValueList.ValueListItems.FindIndex(i => i.DisplayText == Text); }
        }
    }

    public class ToolsCollection : KeyedSubObjectsCollectionBase<ToolBase>
    {
        private readonly UltraToolbarsManager _manager;

        internal ToolsCollection(UltraToolbarsManager manager)
        {
            _manager = manager;
        }

        public new void AddRange(System.Collections.Generic.IEnumerable<ToolBase> tools)
        {
            foreach (ToolBase tool in tools)
            {
                tool.manager = _manager;
                Add(tool);
            }
        }
    }
}

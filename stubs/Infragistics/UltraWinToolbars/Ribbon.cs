// Stands in for the Infragistics WinForms controls (commercial, not served): the ribbon's object model.
using System;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    // Tools placed in one spot (group, menu area, toolbar); Tools[key] gives the placement.
    public class PlacedToolsCollection : KeyedSubObjectsCollectionBase<ToolBase>
    {
    }

    public class ToolArea
    {
        public ToolArea()
        {
            Tools = new PlacedToolsCollection();
        }

        public PlacedToolsCollection Tools { get; private set; }

        /// <summary>
        /// NonInheritedTools returns the same collection as Tools here, whereas Infragistics lists
        /// only the tools that are not inherited from a base form.
        /// </summary>
        public PlacedToolsCollection NonInheritedTools
        {
            get { return Tools; }
        }

        public int MaxWidth { get; set; }

        public int MinWidth { get; set; }
    }

    public class QuickAccessToolbar : ToolArea
    {
        private bool _visible = true;

        internal Action Changed;

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed?.Invoke(); }
        }
    }

    public class ApplicationMenu
    {
        public ApplicationMenu()
        {
            ToolAreaLeft = new ToolArea();
            ToolAreaRight = new ToolArea();
            FooterToolbar = new ToolArea();
        }

        public ToolArea ToolAreaLeft { get; private set; }

        public ToolArea ToolAreaRight { get; private set; }

        public ToolArea FooterToolbar { get; private set; }
    }

    public class RibbonGroup : KeyedSubObjectBase
    {
        private bool _visible = true;

        internal Action Changed;

        public RibbonGroup(string key)
        {
            Key = key;
            Tools = new PlacedToolsCollection();
        }

        public string Caption { get; set; }

        public PlacedToolsCollection Tools { get; private set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed?.Invoke(); }
        }
    }

    public class RibbonGroupCollection : KeyedSubObjectsCollectionBase<RibbonGroup>
    {
    }

    public class RibbonTab : KeyedSubObjectBase
    {
        private bool _visible = true;

        internal Action Changed;

        public RibbonTab(string key)
        {
            Key = key;
            Groups = new RibbonGroupCollection();
        }

        public string Caption { get; set; }

        public RibbonGroupCollection Groups { get; private set; }

        public RibbonTab AttachedParentTab { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed?.Invoke(); }
        }
    }

    public class RibbonTabCollection : KeyedSubObjectsCollectionBase<RibbonTab>
    {
    }

    public class Ribbon
    {
        private bool _visible;
        private RibbonTab _selectedTab;

        internal Action Changed;

        public Ribbon()
        {
            Tabs = new RibbonTabCollection();
            ApplicationMenu = new ApplicationMenu();
            QuickAccessToolbar = new QuickAccessToolbar();
            TabItemToolbar = new ToolArea();
        }

        public RibbonTabCollection Tabs { get; private set; }

        /// <summary>
        /// NonInheritedRibbonTabs returns the same collection as Tabs here, whereas Infragistics
        /// lists only the tabs that are not inherited from a base form.
        /// </summary>
        public RibbonTabCollection NonInheritedRibbonTabs
        {
            get { return Tabs; }
        }

        public ApplicationMenu ApplicationMenu { get; private set; }

        public QuickAccessToolbar QuickAccessToolbar { get; private set; }

        public ToolArea TabItemToolbar { get; private set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed?.Invoke(); }
        }

        public RibbonTab SelectedTab
        {
            get { return _selectedTab; }
            set { _selectedTab = value; Changed?.Invoke(); }
        }

        // Every placement of a tool, in the order they are shown.
        internal IEnumerable<ToolBase> Placements()
        {
            foreach (RibbonTab tab in Tabs)
            {
                foreach (RibbonGroup group in tab.Groups)
                {
                    foreach (ToolBase tool in group.Tools)
                    {
                        yield return tool;
                    }
                }
            }
            ToolArea[] areas = { ApplicationMenu.ToolAreaLeft, ApplicationMenu.ToolAreaRight, ApplicationMenu.FooterToolbar, QuickAccessToolbar, TabItemToolbar };
            foreach (ToolArea area in areas)
            {
                foreach (ToolBase tool in area.Tools)
                {
                    yield return tool;
                }
            }
        }
    }
}

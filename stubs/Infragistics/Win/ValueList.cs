// Stands in for the Infragistics WinForms controls (commercial, not served): value lists for drop-downs.
using System;
using System.Collections.Generic;

namespace Infragistics.Win
{
    public class ValueListItem
    {
        public ValueListItem(object dataValue)
        {
            DataValue = dataValue;
            DisplayText = Convert.ToString(dataValue);
        }

        public object DataValue { get; private set; }

        public string DisplayText { get; private set; }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    public class ValueListItemsCollection : List<ValueListItem>
    {
        internal event EventHandler Changed;

        public ValueListItem Add(object dataValue)
        {
            ValueListItem item = new ValueListItem(dataValue);
            base.Add(item);
            Changed?.Invoke(this, EventArgs.Empty);
            return item;
        }

        public new void Clear()
        {
            base.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ValueList
    {
        public ValueList(int contextId)
        {
            ValueListItems = new ValueListItemsCollection();
        }

        public ValueListItemsCollection ValueListItems { get; private set; }
    }
}

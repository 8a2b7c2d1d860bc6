// Stands in for the Infragistics WinForms controls (commercial, not served): Infragistics.Shared keyed objects.
using System;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    public class KeyedSubObjectBase
    {
        public string Key { get; set; }
    }

    // A list whose items are also found by key, ignoring case.
    public class KeyedSubObjectsCollectionBase<T> : List<T> where T : KeyedSubObjectBase
    {
        public T this[string key]
        {
            get { return Find(o => string.Equals(o.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }
    }
}

// Stands in for the Infragistics WinForms grid (commercial, not served): the screen elements the grid reports
// under the mouse, and the cell editor.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win
{
    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; private set; }
    }

    // The whole grid area; the parts below it are made on demand from the grid's current state.
    public class UIElement
    {
        private Control _control;

        internal UIElement(Control control)
        {
            _control = control;
        }

        public virtual Rectangle Rect
        {
            get { return _control.ClientRectangle; }
        }

        public Rectangle RectInsideBorders
        {
            // No border is subtracted, so this equals Rect; in Infragistics it is the area inside
            // the element's borders.
            get { return Rect; }
        }

        public virtual object GetContext()
        {
            return null;
        }

        public virtual object GetContext(Type type)
        {
            object context = GetContext();
            return type.IsInstanceOfType(context) ? context : null;
        }

        /// <summary>
        /// Only RowScrollbarUIElement is found and any other type gives null, while Infragistics
        /// searches the whole element tree.
        /// </summary>
        public UIElement GetDescendant(Type type)
        {
            UltraGrid grid = _control as UltraGrid;
            if (grid != null && type == typeof(RowScrollbarUIElement))
                return grid.RowScrollbar();
            return null;
        }

        /// <summary>
        /// This gives a cell element or else this whole-grid element; Infragistics returns the
        /// innermost element under the point, such as a header.
        /// </summary>
        public UIElement ElementFromPoint(Point point)
        {
            UltraGrid grid = _control as UltraGrid;
            UIElement cell = grid?.CellElementAt(point);
            return cell ?? this;
        }
    }

    // The editor of the cell in edit mode (a text box over the cell).
    public class EmbeddableEditorBase
    {
        private TextBox _box;

        internal EmbeddableEditorBase(TextBox box)
        {
            _box = box;
        }

        public bool SupportsSelectableText
        {
            get { return _box != null; }
        }

        public int SelectionStart { get { return _box.SelectionStart; } set { _box.SelectionStart = value; } }
        public int SelectionLength { get { return _box.SelectionLength; } set { _box.SelectionLength = value; } }
        public string SelectedText { get { return _box.SelectedText; } set { _box.SelectedText = value; } }
        public int TextLength { get { return _box.TextLength; } }
    }

    public class EditorWithMask : EmbeddableEditorBase
    {
        internal EditorWithMask(TextBox box) : base(box) { }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public class CellUIElement : UIElement
    {
        private UltraGridCell _cell;
        private Rectangle _rect;

        internal CellUIElement(UltraGrid grid, UltraGridCell cell, Rectangle rect) : base(grid)
        {
            _cell = cell;
            _rect = rect;
        }

        public override Rectangle Rect
        {
            get { return _rect; }
        }

        // A cell element's own context is its column.
        public override object GetContext()
        {
            return _cell.Column;
        }

        public override object GetContext(Type type)
        {
            if (type == typeof(UltraGridCell))
                return _cell;
            if (type == typeof(UltraGridRow))
                return _cell.Row;
            return base.GetContext(type);
        }
    }

    public class RowScrollbarUIElement : UIElement
    {
        private Rectangle _rect;

        internal RowScrollbarUIElement(UltraGrid grid, Rectangle rect) : base(grid)
        {
            _rect = rect;
        }

        public override Rectangle Rect
        {
            get { return _rect; }
        }
    }
}

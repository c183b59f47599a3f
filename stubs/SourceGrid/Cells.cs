// Stand-in for the SourceGrid grid control, which no package registry here serves: the cells that a
// grid holds, their views and the editor and controller types that FormMain names.
using System;
using System.Drawing;

namespace SourceGrid.Cells
{
    public class Cell
    {
        private object value;

        /// <summary>
        /// The stand-in shows the value's text whatever its type.
        /// </summary>
        public Cell(object value, Type type)
        {
            this.value = value;
        }

        public object Value
        {
            get { return this.value; }
            set
            {
                this.value = value;
                this.Grid?.Invalidate();
            }
        }

        /// <summary>
        /// Every cell starts with a view of its own, so View.BackColor can always be read.
        /// </summary>
        public Views.Cell View { get; set; } = new Views.Cell();

        /// <summary>
        /// Null means not editable; the stand-in edits no cell in place.
        /// </summary>
        public Editors.EditorBase Editor { get; set; }

        internal Grid Grid { get; set; }
    }



    public class ColumnHeader : Cell
    {
        public ColumnHeader(string caption) : base(caption, typeof(string))
        {
            this.View = new Views.Cell { BackColor = SystemColors.Control };
        }
    }
}

namespace SourceGrid.Cells.Views
{
    public class Cell
    {
        public Color BackColor { get; set; } = Color.White;
    }
}

namespace SourceGrid.Cells.Editors
{
    /// <summary>
    /// The type of Cell.Editor; the stand-in has no editor.
    /// </summary>
    public abstract class EditorBase
    {
    }
}

namespace SourceGrid.Cells.Controllers
{
    /// <summary>
    /// FormMain names this namespace and uses no controller; the grid handles its own clicks.
    /// </summary>
    public abstract class ControllerBase
    {
    }
}

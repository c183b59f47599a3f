// Stand-in for the SourceGrid grid control, which no package registry here serves. It holds only what
// SubsReTimer calls: a focusable control that paints a fixed header row and scrollable data rows,
// selects rows, and hands its keys and mouse clicks to the form's handlers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid
{
    public enum GridSelectionMode { Cell, Row }

    /// <summary>
    /// Kept for the designer; the stand-in draws every mode the same way.
    /// </summary>
    public enum CellOptimizeMode { ForRows }

    public class Grid : Control
    {
        private readonly List<Cells.Cell[]> cells = new List<Cells.Cell[]>();
        private readonly VScrollBar scrollBar = new VScrollBar();
        private BorderStyle borderStyle = BorderStyle.None;
        private int columnsCount;
        private int scrollRow;

        public Grid()
        {
            this.SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.BackColor = SystemColors.Window;
            this.Rows = new GridRows(this);
            this.Columns = new GridColumns(this);
            this.Selection = new Selection(this);

            this.scrollBar.Dock = DockStyle.Right;
            this.scrollBar.TabStop = false;
            this.scrollBar.ValueChanged += (sender, e) => { this.scrollRow = this.scrollBar.Value; this.Invalidate(); };
            this.Controls.Add(this.scrollBar);
        }

        /// <summary>
        /// Stored only: the stand-in never sorts, and SubsReTimer turns sorting off.
        /// </summary>
        public bool EnableSort { get; set; }

        public CellOptimizeMode OptimizeMode { get; set; }

        public GridSelectionMode SelectionMode { get; set; }

        public string ToolTipText { get; set; }

        public int FixedRows { get; set; }

        public int FixedColumns { get; set; }

        public GridRows Rows { get; private set; }

        public GridColumns Columns { get; private set; }

        public Selection Selection { get; private set; }

        /// <summary>
        /// The cell under the pointer at the last mouse press; Row is -1 below the last row.
        /// </summary>
        public Position MouseCellPosition { get; private set; }

        public BorderStyle BorderStyle
        {
            get { return this.borderStyle; }
            set { this.borderStyle = value; this.Invalidate(); }
        }

        public int RowsCount
        {
            get { return this.cells.Count; }
        }

        public int ColumnsCount
        {
            get { return this.columnsCount; }
            set { this.Redim(this.RowsCount, value); }
        }

        public Cells.Cell this[int row, int column]
        {
            get { return this.cells[row][column]; }
            set
            {
                value.Grid = this;
                this.cells[row][column] = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Y is the first scrollable row in view, counted from 0 and kept within range.
        /// </summary>
        public Point CustomScrollPosition
        {
            get { return new Point(0, this.scrollRow); }
            set
            {
                this.scrollRow = Math.Max(0, Math.Min(value.Y, this.MaxScrollRow));
                this.scrollBar.Value = this.scrollRow;
                this.Invalidate();
            }
        }

        internal int RowHeight
        {
            // In this stub every row has this one height, taken from the font; SourceGrid instead
            // gives each row its own settable Height.
            get { return this.Font.Height + 6; }
        }

        internal int VisibleRowsCapacity
        {
            get { return Math.Max(1, (this.ClientSize.Height - this.FixedRows * this.RowHeight) / this.RowHeight); }
        }

        private int MaxScrollRow
        {
            get { return Math.Max(0, this.RowsCount - this.FixedRows - this.VisibleRowsCapacity); }
        }

        /// <summary>
        /// Keeps the cells that still fit; new rows and columns start empty. Removing rows clears the
        /// selection.
        /// </summary>
        public void Redim(int rows, int columns)
        {
            this.columnsCount = columns;
            this.Columns.Resize(columns);

            if (this.cells.Count > rows)
            {
                this.cells.RemoveRange(rows, this.cells.Count - rows);
                this.Selection.ResetSelection(false);
            }

            for (int row = 0; row < this.cells.Count; row++)
            {
                Cells.Cell[] rowCells = this.cells[row];
                Array.Resize(ref rowCells, columns);
                this.cells[row] = rowCells;
            }

            while (this.cells.Count < rows)
            {
                this.cells.Add(new Cells.Cell[columns]);
            }

            this.RowsChanged();
        }

        internal void InsertRow(int index)
        {
            this.cells.Insert(index, new Cells.Cell[this.columnsCount]);
            this.RowsChanged();
        }

        private void RowsChanged()
        {
            this.scrollBar.Maximum = Math.Max(0, this.RowsCount - this.FixedRows - 1);
            this.scrollBar.LargeChange = this.VisibleRowsCapacity;
            this.scrollBar.Enabled = this.MaxScrollRow > 0;
            this.CustomScrollPosition = new Point(0, this.scrollRow);
        }

        /// <summary>
        /// The arrows, Page Up/Down, Home and End stay with the grid instead of moving the focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    return true;
            }

            return base.IsInputKey(keyData);
        }

        protected override void OnResize(EventArgs e)
        {
            this.RowsChanged();
            base.OnResize(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int row = this.RowAt(e.Y);
            this.MouseCellPosition = new Position(row);

            if (e.Button == MouseButtons.Left)
            {
                this.Focus();

                if (row >= this.FixedRows)
                {
                    this.Selection.SelectRow(row, true);
                }
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            this.CustomScrollPosition = new Point(0, this.scrollRow - e.Delta / 120 * 3);
            base.OnMouseWheel(e);
        }

        private int RowAt(int y)
        {
            int fixedHeight = this.FixedRows * this.RowHeight;
            int row = y < fixedHeight ? y / this.RowHeight : this.FixedRows + this.scrollRow + (y - fixedHeight) / this.RowHeight;

            return row < this.RowsCount ? row : -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int y = 0;

            for (int row = 0; row < this.FixedRows && row < this.RowsCount; row++, y += this.RowHeight)
            {
                this.PaintRow(e.Graphics, row, y);
            }

            for (int row = this.FixedRows + this.scrollRow; row < this.RowsCount && y < this.ClientSize.Height; row++, y += this.RowHeight)
            {
                this.PaintRow(e.Graphics, row, y);
            }

            if (this.borderStyle != BorderStyle.None)
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }

            base.OnPaint(e);
        }

        private void PaintRow(Graphics graphics, int row, int y)
        {
            bool selected = this.Selection.IsSelected(row);
            int x = 0;

            for (int column = 0; column < this.columnsCount; column++)
            {
                Cells.Cell cell = this.cells[row][column];
                Rectangle bounds = new Rectangle(x, y, this.Columns[column].Width, this.RowHeight);
                Color back = cell == null ? this.BackColor : cell.View.BackColor;

                if (selected)
                {
                    back = Color.FromArgb((back.R + SystemColors.Highlight.R) / 2, (back.G + SystemColors.Highlight.G) / 2, (back.B + SystemColors.Highlight.B) / 2);
                }

                using (Brush brush = new SolidBrush(back))
                {
                    graphics.FillRectangle(brush, bounds);
                }

                graphics.DrawRectangle(SystemPens.ControlLight, bounds);

                if (cell != null && cell.Value != null)
                {
                    TextRenderer.DrawText(graphics, cell.Value.ToString(), this.Font, bounds, this.ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                }

                x += bounds.Width;
            }
        }
    }



    /// <summary>
    /// FormMain reads nothing from a row.
    /// </summary>
    public class GridRow
    {
    }



    public class GridRows
    {
        private readonly Grid grid;

        internal GridRows(Grid grid)
        {
            this.grid = grid;
        }

        public GridRow this[int index]
        {
            // This stub returns a new empty row on every call. SourceGrid instead returns the row
            // object that the grid itself stores at that index.
            get { return new GridRow(); }
        }

        /// <summary>
        /// The first data row in view; null when the grid has no data row.
        /// </summary>
        public int? FirstVisibleScrollableRow
        {
            get { return this.grid.RowsCount > this.grid.FixedRows ? this.grid.FixedRows + this.grid.CustomScrollPosition.Y : (int?)null; }
        }

        public int? LastVisibleScrollableRow
        {
            get
            {
                int? first = this.FirstVisibleScrollableRow;
                return first == null ? null : (int?)Math.Max(first.Value, Math.Min(this.grid.RowsCount - 1, first.Value + this.grid.VisibleRowsCapacity - 1));
            }
        }

        public void Insert(int index)
        {
            this.grid.InsertRow(index);
        }
    }



    public class GridColumn
    {
        public int Width { get; set; } = 80;

        public int MinimalWidth { get; set; } = 5;

        public int MaximalWidth { get; set; } = int.MaxValue;
    }



    public class GridColumns
    {
        private readonly Grid grid;
        private readonly List<GridColumn> columns = new List<GridColumn>();

        internal GridColumns(Grid grid)
        {
            this.grid = grid;
        }

        public GridColumn this[int index]
        {
            get { return this.columns[index]; }
        }

        /// <summary>
        /// Sets the width kept within the column's minimum and maximum.
        /// </summary>
        public void SetWidth(int column, int width)
        {
            GridColumn info = this.columns[column];
            info.Width = Math.Max(info.MinimalWidth, Math.Min(width, info.MaximalWidth));
            this.grid.Invalidate();
        }

        internal void Resize(int count)
        {
            while (this.columns.Count < count)
            {
                this.columns.Add(new GridColumn());
            }

            this.columns.RemoveRange(count, this.columns.Count - count);
        }
    }
}

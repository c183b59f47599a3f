// Stand-in for the SourceGrid grid control, which no package registry here serves: the row
// selection of a grid and the ranges that it reports.
using System;
using System.Collections.Generic;

namespace SourceGrid
{
    /// <summary>
    /// A cell position; FormMain reads only its row.
    /// </summary>
    public struct Position
    {
        public Position(int row)
        {
            this.Row = row;
        }

        public int Row { get; private set; }
    }



    public class Range
    {
        public Range(int row)
        {
            this.Start = new Position(row);
        }

        public Position Start { get; private set; }
    }



    public class RangeRegion
    {
        private readonly List<Range> ranges = new List<Range>();

        internal RangeRegion(IEnumerable<int> rows)
        {
            foreach (int row in rows)
            {
                this.ranges.Add(new Range(row));
            }
        }

        public int Count
        {
            get { return this.ranges.Count; }
        }

        public Range this[int index]
        {
            get { return this.ranges[index]; }
        }

        public int[] GetRowsIndex()
        {
            return this.ranges.ConvertAll(range => range.Start.Row).ToArray();
        }
    }



    public class RangeRegionChangedEventArgs : EventArgs
    {
        public RangeRegionChangedEventArgs(RangeRegion addedRange)
        {
            this.AddedRange = addedRange;
        }

        public RangeRegion AddedRange { get; private set; }
    }



    /// <summary>
    /// Selects whole rows, in the order they were selected.
    /// </summary>
    public class Selection
    {
        private readonly Grid grid;
        private readonly List<int> rows = new List<int>();

        internal Selection(Grid grid)
        {
            this.grid = grid;
        }

        public event EventHandler<RangeRegionChangedEventArgs> SelectionChanged;

        public bool EnableMultiSelection { get; set; } = true;

        /// <summary>
        /// Clears the selection quietly; the flag is accepted and changes nothing here.
        /// </summary>
        public void ResetSelection(bool selectFocusCell)
        {
            this.rows.Clear();
            this.grid.Invalidate();
        }

        /// <summary>
        /// A row outside the data rows is ignored. Selecting a row raises SelectionChanged with it.
        /// </summary>
        public void SelectRow(int row, bool select)
        {
            if (row < this.grid.FixedRows || row >= this.grid.RowsCount)
            {
                return;
            }

            this.rows.Remove(row);

            if (select)
            {
                if (!this.EnableMultiSelection)
                {
                    this.rows.Clear();
                }

                this.rows.Add(row);
                this.SelectionChanged?.Invoke(this, new RangeRegionChangedEventArgs(new RangeRegion(new[] { row })));
            }

            this.grid.Invalidate();
        }

        public RangeRegion GetSelectionRegion()
        {
            return new RangeRegion(this.rows);
        }

        internal bool IsSelected(int row)
        {
            return this.rows.Contains(row);
        }
    }
}

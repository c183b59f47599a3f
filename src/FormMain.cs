/*
 * Shows two subtitle files side by side, with the left as the reference and the right as the one
 * being retimed, and shifts the right file's times so a chosen right line lines up with a chosen
 * left line. Each grid keeps row 0 as a header, so grid row r shows list line r - 1, and every
 * handler converts between the two this way. Selection changes feed the time, difference, overlap
 * and line-count boxes and the chart, and moving in one grid often selects the closest-starting
 * line in the other. A time shift snapshots the right list onto an undo stack, applies the offset
 * to the selected right line and all later ones, rewrites only the start-time cells and recolours
 * both grids; those colours also drive large-gap navigation. Loading a right file clears both the
 * undo and redo stacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;

using SubsReTimer.Properties;
using System.Collections;

namespace SubsReTimer
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Width set aside when the Dialog column is stretched to fill the rest of the grid, both
        /// in Load and on every resize.
        /// </summary>
        private const int SCROLL_BAR_WIDTH = 20;
        /// <summary>
        /// Milliseconds between consecutive start times above which a row is painted
        /// ROW_COLOR_LARGE_GAP, so a gap of more than 28 seconds.
        /// </summary>
        private const int LARGE_TIMING_GAP = 28000;

        private readonly Color ROW_COLOR_NORMAL = Color.White;
        private readonly Color ROW_COLOR_MISMATCH = Color.FromArgb(255, 230, 230, 230);
        /// <summary>
        /// selectNextLargeGap and selectPrevLargeGap compare cell views against this exact colour,
        /// so changing it or reusing it elsewhere changes what those searches find.
        /// </summary>
        private readonly Color ROW_COLOR_LARGE_GAP = Color.Salmon;

        /// <summary>
        /// The parsed lines behind each grid, where list index i is grid row i + 1. lineListRight
        /// is replaced by reference on load, undo and redo, and updateGrid hands the chart the
        /// current references.
        /// </summary>
        List<InfoLine> lineListLeft = new List<InfoLine>();
        List<InfoLine> lineListRight = new List<InfoLine>();

        /// <summary>
        /// Snapshots of the right list only, taken with ObjectCopier.Clone; no method here shifts
        /// the left list.
        /// </summary>
        Stack<List<InfoLine>> stackUndo = new Stack<List<InfoLine>>();
        Stack<List<InfoLine>> stackRedo = new Stack<List<InfoLine>>();

        /// <summary>
        /// Paths of the loaded files. rightFile is the target of Save Right and picks the Save As
        /// filter, and Save As repoints it to the new file.
        /// </summary>
        string leftFile = "";
        string rightFile = "";

        public FormMain()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Prepares both grids, blanks the designer placeholder texts, sizes the Dialog columns,
        /// and then loads startup.ass from the application directory into both grids, so both sides
        /// show the same file until others are opened.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            this.Text = UtilsAssembly.Title;
            this.Icon = Resources.Icon;
            initGrid(this.gridLeft);
            initGrid(this.gridRight);
            this.gridLeft.Selection.SelectionChanged += Selection_SelectionChanged_Left;
            this.gridRight.Selection.SelectionChanged += Selection_SelectionChanged_Right;

            textBoxTitleLeft.Text = "";
            textBoxTitleRight.Text = "";
            textBoxLeftDialog.Text = "";
            textBoxLeftTime.Text = "";
            textBoxRightDialog.Text = "";
            textBoxRightTime.Text = "";
            textBoxDiff.Text = "";
            textBoxAverageMismatch.Text = "";
            textBoxLineCountLeft.Text = "";
            textBoxLineCountRight.Text = "";
            textBoxSaveStatus.Text = "";

            // Column 1 takes whatever width column 0 and the scroll bar allowance leave;
            // grid_Resize repeats this calculation on every resize.
            gridLeft.Columns.SetWidth(1, gridLeft.Width - gridLeft.Columns[0].Width - SCROLL_BAR_WIDTH);
            gridRight.Columns.SetWidth(1, gridRight.Width - gridRight.Columns[0].Width - SCROLL_BAR_WIDTH);

            string startUpFile = UtilsCommon.getAppDir(true) + "startup.ass";
            loadNewSubtitleFileIntoGrid(gridLeft, startUpFile);
            loadNewSubtitleFileIntoGrid(gridRight, startUpFile);

            this.ActiveControl = this.gridLeft;
            // Clicks on the chart's drawing panel go to panelDraw_MouseDown, which handles
            // stepping and shifting.
            this.chartSubs.panelDraw.MouseDown += new MouseEventHandler(this.panelDraw_MouseDown);

            // Both Open dialogs share this filter; its first entry accepts either supported
            // extension.
            this.openFileDialog1.Filter = "Supported Subtitle Files (*.ass;*.srt)|*.ass;*.srt"
                + "|Advanced Substation Alpha (*.ass)|*.ass"
                + "|SubRip (*.srt)|*.srt";
        }



        /// <summary>
        /// Chart clicks step through the right grid: the left button selects the next row and the
        /// right button the previous one, while the middle button runs the time shift without
        /// moving. The new row is clamped to 1..RowsCount - 1 and selected, and the left grid
        /// follows to the line closest in start time.
        /// </summary>
        private void panelDraw_MouseDown(object sender, MouseEventArgs e)
        {
            int origSelectedIdx = this.getSelectedIndex(this.gridRight);
            int selectedIdx = origSelectedIdx;

            if (e.Button == MouseButtons.Left)
            {
                selectedIdx += 1;
            }

            else if (e.Button == MouseButtons.Right)
            {
                selectedIdx -= 1;
            }

            else if (e.Button == MouseButtons.Middle)
            {
                this.mergeLeftToRight();
            }

            // A re-selection happens only on a real move in a grid that has at least one line. A
            // middle click leaves selectedIdx equal to the original, so it skips this step.
            if (origSelectedIdx != selectedIdx && this.gridRight.RowsCount > 1)
            {
                selectedIdx = UtilsCommon.boundRange(selectedIdx, 1, this.gridRight.RowsCount - 1);
                this.selectRow(this.gridRight, selectedIdx);
                this.selectedClosestRowInOtherGrid(this.gridRight, selectedIdx);
            }
        }



        /// <summary>
        /// The chart reports a list index, so + 1 turns it into a grid row before that row is
        /// selected and the right grid is synced to it.
        /// </summary>
        private void chartSubs_LeftListIndexUpdated(int index)
        {
            this.selectRow(this.gridLeft, index + 1);
            this.selectedClosestRowInOtherGrid(this.gridLeft, index + 1);
        }



        /// <summary>
        /// Uses the same conversion as the left handler. Here the other grid is synced first with
        /// the unclamped row, which selectedClosestRowInOtherGrid clamps itself, and only then is
        /// the right row clamped and selected.
        /// </summary>
        private void chartSubs_RightListIndexUpdated(int index)
        {
            int selectedIdx = index + 1;
            this.selectedClosestRowInOtherGrid(this.gridRight, index + 1);
            selectedIdx = UtilsCommon.boundRange(selectedIdx, 1, this.gridRight.RowsCount - 1);
            this.selectRow(this.gridRight, selectedIdx);
        }


        // event callback!
        private void chartSubs_MiddleMouseClicked()
        {
            this.mergeLeftToRight();
        }



        /// <summary>
        /// Loads only the first dropped file, into the grid it was dropped on. For other extensions
        /// DragEnter leaves the effect unset, and WinForms then does not raise DragDrop.
        /// </summary>
        private void grid_DragDrop(object sender, DragEventArgs e)
        {
            String[] fileList = (String[])e.Data.GetData(DataFormats.FileDrop);
            string file = fileList[0];
            this.loadNewSubtitleFileIntoGrid((Grid)sender, file);
        }



        /// <summary>
        /// Accepts a drop only when the first file ends in .ass or .srt, compared without regard to
        /// case; the remaining dropped files are not checked.
        /// </summary>
        private void grid_DragEnter(object sender, DragEventArgs e)
        {
            String[] fileList = (String[])e.Data.GetData(DataFormats.FileDrop);

            if (fileList != null && fileList.Length > 0)
            {
                string ext = Path.GetExtension(fileList[0]);

                if (ext.ToLower() == ".ass" || ext.ToLower() == ".srt")
                {
                    e.Effect = DragDropEffects.All;
                }
            }
        }



        /// <summary>
        /// A right-click selects the row under the mouse and syncs the other grid to the closest
        /// line; row 0 is the header and is ignored. A middle click runs the time shift on the
        /// current selections.
        /// </summary>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            Grid grid = (Grid)sender;

            if (e.Button == MouseButtons.Right)
            {
                int selectedIndex = grid.MouseCellPosition.Row;

                if (selectedIndex > 0)
                {
                    this.selectRow(grid, selectedIndex);
                    this.selectedClosestRowInOtherGrid(grid, selectedIndex);
                }
            }

            else if (e.Button == MouseButtons.Middle)
            {
                this.mergeLeftToRight();
            }
        }



        /// <summary>
        /// A double-click jumps forward to the next row painted as a large gap.
        /// </summary>
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            Grid grid = (Grid)sender;

            selectNextLargeGap(grid);
        }



        /// <summary>
        /// Mirrors a new left selection into the boxes and the chart. Only the first added range is
        /// read, and row 0 is skipped because it is the header; the line shown is lineListLeft[row
        /// - 1].
        /// </summary>
        private void Selection_SelectionChanged_Left(object sender, RangeRegionChangedEventArgs e)
        {
            if (e.AddedRange != null && e.AddedRange.Count > 0)
            {
                int selectedIndex = e.AddedRange[0].Start.Row;

                if (selectedIndex > 0)
                {
                    this.textBoxLeftDialog.Text = this.lineListLeft[selectedIndex - 1].Text;
                    this.textBoxLeftTime.Text = this.lineListLeft[selectedIndex - 1].StartTimeText;
                    this.updateOverlapBox();
                    this.updateDiffTimeBox();
                    this.updateLineCountBox(this.lineListLeft);
                    this.chartSubs.LeftActiveIdx = selectedIndex - 1;
                }
            }
        }



        /// <summary>
        /// Right-side twin of Selection_SelectionChanged_Left, reading lineListRight and updating
        /// the right count box and RightActiveIdx.
        /// </summary>
        private void Selection_SelectionChanged_Right(object sender, RangeRegionChangedEventArgs e)
        {
            if (e.AddedRange != null && e.AddedRange.Count > 0)
            {
                int selectedIndex = e.AddedRange[0].Start.Row;

                if (selectedIndex > 0)
                {
                    this.textBoxRightDialog.Text = this.lineListRight[selectedIndex - 1].Text;
                    this.textBoxRightTime.Text = this.lineListRight[selectedIndex - 1].StartTimeText;
                    this.updateOverlapBox();
                    this.updateDiffTimeBox();
                    this.updateLineCountBox(this.lineListRight);
                    this.chartSubs.RightActiveIdx = selectedIndex - 1;
                }
            }
        }



        /// <summary>
        /// The index is a grid row. It is bounded to 1..RowsCount - 1 and applied only when it
        /// changed and the grid has lines, so keys that do not move the selection leave it alone.
        /// </summary>
        private void grid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Grid grid = (Grid)sender;
            int selectedIndex = this.getSelectedIndex(grid);
            int origSelectedIdx = selectedIndex;

            if (e.KeyCode == Keys.Up)
            {
                // Ctrl+Up and Ctrl+Down jump to a large-gap row on their own and leave
                // selectedIndex unchanged, so the final block does nothing for them.
                if (e.Control)
                {
                    this.selectPrevLargeGap(grid);
                }
                else
                {
                selectedIndex -= 1;
            }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (e.Control)
                {
                    this.selectNextLargeGap(grid);
                }
                else
                {
                selectedIndex += 1;
                }
            }
            else if (e.KeyCode == Keys.PageUp && grid.RowsCount > 1)
            {
                // PageUp and PageDown move by the visible span, so with rows 5 to 25 visible they
                // move 20 rows; the RowsCount check keeps them off an empty grid.
                selectedIndex -= grid.Rows.LastVisibleScrollableRow.Value - grid.Rows.FirstVisibleScrollableRow.Value;
            }
            else if (e.KeyCode == Keys.PageDown && grid.RowsCount > 1)
            {
                selectedIndex += grid.Rows.LastVisibleScrollableRow.Value - grid.Rows.FirstVisibleScrollableRow.Value;
            }
            else if (e.KeyCode == Keys.Home)
            {
                selectedIndex = 1;
            }
            else if (e.KeyCode == Keys.End)
            {
                selectedIndex = grid.RowsCount - 1;
            }
            else if (e.KeyCode == Keys.Left)
            {
                // Ctrl+Left and Ctrl+Right only move focus between the grids. Plain Left and Right
                // step one row like Up and Down, but also sync the other grid, passing an
                // unclamped row that selectedClosestRowInOtherGrid clamps itself.
                if (e.Control)
                {
                    this.ActiveControl = this.gridLeft;
                }

                else
                {
                    selectedIndex -= 1;
                    this.selectedClosestRowInOtherGrid(grid, selectedIndex);
                }
            }

            else if (e.KeyCode == Keys.Right)
            {
                if (e.Control)
                {
                    this.ActiveControl = this.gridRight;
                }
                else
                {
                    selectedIndex += 1;
                    this.selectedClosestRowInOtherGrid(grid, selectedIndex);
                }
            }

            else if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the time shift and leaves selectedIndex unchanged.
                mergeLeftToRight();
            }


            if (origSelectedIdx != selectedIndex && grid.RowsCount > 1)
            {
                selectedIndex = UtilsCommon.boundRange(selectedIndex, 1, grid.RowsCount - 1);
                this.selectRow(grid, selectedIndex);
            }
        }



        private void grid_Resize(object sender, EventArgs e)
        {
            Grid grid = (Grid)sender;
            grid.Columns.SetWidth(1, grid.Width - grid.Columns[0].Width - SCROLL_BAR_WIDTH);
        }



        /// <summary>
        /// Fires once, 3000 ms after a save starts the timer (the interval is set in the designer).
        /// It clears the status text and stops the timer, so it does not fire again until the next
        /// save.
        /// </summary>
        private void timerSave_Tick(object sender, EventArgs e)
        {
            this.textBoxSaveStatus.Text = "";
            this.timerSave.Stop();
        }



        /// <summary>
        /// Zoom in lowers ChartSubs.ScaleRange by 2, 10 or 9999 for the left, right or middle
        /// button; zoom out below raises it by the same steps.
        /// </summary>
        private void buttonGanttZoomIn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                chartSubs.ScaleRange -= 2;
            }

            else if (e.Button == MouseButtons.Right)
            {
                chartSubs.ScaleRange -= 10;
            }

            else if (e.Button == MouseButtons.Middle)
            {
                chartSubs.ScaleRange -= 9999;
            }
        }



        private void buttonGanttZoomOut_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                chartSubs.ScaleRange += 2;
            }

            else if (e.Button == MouseButtons.Right)
            {
                chartSubs.ScaleRange += 10;
            }

            else if (e.Button == MouseButtons.Middle)
            {
                chartSubs.ScaleRange += 9999;
            }
        }



        /// <summary>
        /// Both Open items share openFileDialog1 and change only its title before showing it.
        /// </summary>
        private void openLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Title = "Open Left";

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.loadNewSubtitleFileIntoGrid(this.gridLeft, this.openFileDialog1.FileName);
            }
        }



        private void openRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Title = "Open Right";

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.loadNewSubtitleFileIntoGrid(this.gridRight, this.openFileDialog1.FileName);
            }
        }



        private void saveRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.saveSubtitles(this.rightFile, this.lineListRight);
        }



        private void saveRightAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.Title = "Save Right";
            // The Save As filter follows the current right file: .ass in any letter case keeps the
            // ASS filter, and every other extension gets the SubRip filter.
            string ext = Path.GetExtension(this.rightFile);

            if (ext.ToLower() == ".ass")
            {
                this.saveFileDialog1.Filter = "Advanced Substation Alpha (*.ass)|*.ass";
            }

            else
            {
                this.saveFileDialog1.Filter = "SubRip (*.srt)|*.srt";
            }

            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The original right file is passed along with the new name, and saveSubtitles
                // then points rightFile at the new file, so later Ctrl+S saves go there.
                this.saveSubtitles(this.rightFile, this.saveFileDialog1.FileName, this.lineListRight);
            }
        }



        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            undoLast();
        }



        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            redoLast();
        }



        private void timeShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mergeLeftToRight();
        }



        /// <summary>
        /// Opens Help/usage.html under the application directory through Process.Start. Any
        /// exception, such as one from a missing file, becomes a single error message.
        /// </summary>
        private void usageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string helpFilePath = string.Format("{0}Help{1}usage.html", UtilsCommon.getAppDir(true), Path.DirectorySeparatorChar);
                System.Diagnostics.Process.Start(helpFilePath);
            }

            catch
            {
                UtilsMsg.showErrMsg("Help file not found.");
            }
        }



        /// <summary>
        /// Builds the About text from the assembly title, version and author.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string msgStr = string.Format("{0}\r\nVersion: {1}\r\nAuthor: {2}\r\nContact: author@mail.example", UtilsAssembly.Title, UtilsAssembly.Version, UtilsAssembly.Author);
            UtilsMsg.showInfoMsg(msgStr);
        }



        private void buttonMerge_Click(object sender, EventArgs e)
        {
            this.mergeLeftToRight();
        }


        #region FUNCTIONS

        /// <summary>
        /// Sets up a grid as a two-column list with one fixed header row, single whole-row
        /// selection and sorting off, so row order always matches list order. It also attaches the
        /// drag, mouse, resize and key handlers. These settings override the designer's EnableSort
        /// and Cell selection mode.
        /// </summary>
        private void initGrid(Grid grid)
        {
            grid.BorderStyle = BorderStyle.FixedSingle;
            grid.ColumnsCount = 2;
            grid.FixedRows = 1;
            grid.FixedColumns = 0;
            grid.SelectionMode = GridSelectionMode.Row;
            grid.EnableSort = false;
            grid.Selection.EnableMultiSelection = false;

            // Creates row 0 for the headers; addGridLine appends every later row after it.
            grid.Rows.Insert(0);

            // top row
            grid[0, 0] = new SourceGrid.Cells.ColumnHeader("Start");
            grid[0, 1] = new SourceGrid.Cells.ColumnHeader("Dialog");

            // column widths
            grid.Columns[0].Width = 70;
            grid.Columns[0].MinimalWidth = 65;
            grid.Columns[0].MaximalWidth = 80;

            grid.Columns[1].Width = 300;
            grid.Columns[1].MinimalWidth = 100;

            // allow drag drop files
            grid.AllowDrop = true;

            // events
            grid.DragEnter += new DragEventHandler(this.grid_DragEnter);
            grid.DragDrop += new DragEventHandler(this.grid_DragDrop);
            grid.MouseDown += new MouseEventHandler(this.grid_MouseDown);
            grid.Resize += new EventHandler(this.grid_Resize);
            grid.DoubleClick += new EventHandler(this.grid_DoubleClick);
            grid.PreviewKeyDown += new PreviewKeyDownEventHandler(this.grid_PreviewKeyDown);
        }



        /// <summary>
        /// Refreshes a grid from its list. With rebuild, the grid is cut back to the header row and
        /// one row is appended per line. Without it, only the Start cells of rows 1..Count are
        /// rewritten, which is enough after a shift, undo or redo because those keep the line
        /// count. The old selection is read first so it can be restored afterwards.
        /// </summary>
        private void updateGrid(Grid grid, List<InfoLine> lineList, bool rebuild)
        {
            int selectedIndex = this.getSelectedIndex(grid);
            grid.SuspendLayout();

            // clear and fill all lines
            if (rebuild)
            {
                // Redim(1, 2) keeps just the header row and both columns.
                grid.Redim(1, 2);

                foreach (InfoLine line in lineList)
                {
                    this.addGridLine(grid, line);
                }
            }

            else
            {
                for (int ix = 0; ix < lineList.Count; ix++)
                {
                    grid[ix + 1, 0].Value = lineList[ix].StartTimeText;
                }
            }

            grid.ResumeLayout();

            // The previous selection is restored when still in range, otherwise row 1 is selected
            // when there is one, since row 0 is the header.
            if (selectedIndex > 0 && selectedIndex < grid.RowsCount)
            {
                this.selectRow(grid, selectedIndex);
            }
            else if (grid.RowsCount > 1)
            {
                this.selectRow(grid, 1);
            }

            // The mismatch and count boxes depend on the new times and the restored selection, so
            // they are updated after the selection step.
            this.updateAverageMismatchBox();
            this.updateLineCountBox(lineList);

            // render gantt again
            chartSubs.LineListLeft = this.lineListLeft;
            chartSubs.LineListRight = this.lineListRight;
        }



        /// <summary>
        /// Shows "row/total" for whichever list was passed, told apart by reference. Because the
        /// header is row 0, the selected row number equals the 1-based line number, as in "12/480";
        /// with no selection it shows -1.
        /// </summary>
        private void updateLineCountBox(List<InfoLine> lineList)
        {
            if (lineList == this.lineListLeft)
            {
                int selectedIndex = this.getSelectedIndex(gridLeft);
                this.textBoxLineCountLeft.Text = string.Format("{0}/{1}", selectedIndex, lineList.Count);
            }
            else
            {
                int selectedIndex = this.getSelectedIndex(gridRight);
                this.textBoxLineCountRight.Text = string.Format("{0}/{1}", selectedIndex, lineList.Count);
            }
        }



        /// <summary>
        /// Both figures measure the right list against the left. The first averages over every
        /// right line, the second only over right lines that overlap some left line.
        /// </summary>
        private void updateAverageMismatchBox()
        {
            DateTime averageMismatch1 = this.getAverageMismatch(true, false);
            DateTime averageMismatch2 = this.getAverageMismatch(false, false);

            // Whole seconds and milliseconds, so a mismatch of 65.25 s displays as 65.250.
            string tmpStr = string.Format("{0:0}.{1:000} : {2:0}.{3:000}", (int)averageMismatch1.TimeOfDay.TotalSeconds, averageMismatch1.Millisecond, (int)averageMismatch2.TimeOfDay.TotalSeconds, averageMismatch2.Millisecond);
            this.textBoxAverageMismatch.Text = tmpStr;
        }



        /// <summary>
        /// Selects one whole row, scrolls so it sits near the middle of the view, and then tells
        /// the chart the line index. Example: with rows 1 to 21 visible, rowOffset is 10, so row 50
        /// scrolls to position 39 and row 5 clamps to 0.
        /// </summary>
        private void selectRow(Grid grid, int row)
        {
            grid.Selection.ResetSelection(true);
            grid.Selection.SelectRow(row, true);

            int rowOffset;
            int realOffset;
            int firstVisibleRow = grid.Rows.FirstVisibleScrollableRow.Value;
            int lastVisibleRow = grid.Rows.LastVisibleScrollableRow.Value;

            rowOffset = (Math.Abs(firstVisibleRow - lastVisibleRow)) / 2;

            // bound
            realOffset = Math.Max(0, row - 1 - rowOffset);

            grid.CustomScrollPosition = new Point(0, realOffset);

            // update chart selected row
            if (grid == this.gridLeft)
            {
                this.chartSubs.LeftActiveIdx = row - 1;
            }
            else
            {
                this.chartSubs.RightActiveIdx = row - 1;
            }
        }



        /// <summary>
        /// Returns the first selected row number, counting the header as row 0, or -1 when nothing
        /// is selected; callers treat anything below 1 as no line.
        /// </summary>
        private int getSelectedIndex(Grid grid)
        {
            int[] selectedIndexes = grid.Selection.GetSelectionRegion().GetRowsIndex();
            int selectedIndex = -1;

            if (selectedIndexes.Length > 0)
            {
                selectedIndex = selectedIndexes[0];
            }

            return selectedIndex;
        }



        /// <summary>
        /// Appends a row showing the start time and the unstyled text. Setting the editors to null
        /// leaves both cells with no in-place editor.
        /// </summary>
        private GridRow addGridLine(Grid grid, InfoLine line)
        {
            grid.Rows.Insert(grid.RowsCount);

            grid[grid.RowsCount - 1, 0] = new SourceGrid.Cells.Cell(line.StartTimeText, typeof(string));
            grid[grid.RowsCount - 1, 0].Editor = null;

            grid[grid.RowsCount - 1, 1] = new SourceGrid.Cells.Cell(line.UnstyledText, typeof(string));
            grid[grid.RowsCount - 1, 1].Editor = null;

            return grid.Rows[grid.RowsCount - 1];
        }



        /// <summary>
        /// selectedIndex is a grid row. It is turned into a line index clamped to the list, matched
        /// by start time in the other list, and turned back into a row with + 1. A row of 0 or
        /// below, or an other grid with no lines, changes nothing.
        /// </summary>
        private void selectedClosestRowInOtherGrid(Grid grid, int selectedIndex)
        {
            Grid otherGrid = null;
            List<InfoLine> lineList = null;
            List<InfoLine> otherLineList = null;

            if (grid == this.gridLeft)
            {
                otherGrid = this.gridRight;
                lineList = this.lineListLeft;
                otherLineList = this.lineListRight;
            }
            else
            {
                otherGrid = this.gridLeft;
                lineList = this.lineListRight;
                otherLineList = this.lineListLeft;
            }

            int boundedLeftIndex = UtilsCommon.boundRange(selectedIndex - 1, 0, lineList.Count - 1);

            if (selectedIndex > 0 && otherGrid.RowsCount > 1)
            {
                // findClosestLine returns a list index, so + 1 makes it a row; a match at index 2
                // selects row 3.
                int otherIndex = this.findClosestLine(lineList[boundedLeftIndex], otherLineList) + 1;
                this.selectRow(otherGrid, otherIndex);
            }
        }



        /// <summary>
        /// Shows how far the selected right start is from the selected left start. The sign and
        /// colour come from comparing the times: left at 0:10:05.00 and right at 0:10:02.00 gives
        /// "-" and pink, the reverse gives "+" and green, and equal times give no sign and the
        /// normal colour. Nothing changes unless both grids have a line selected.
        /// </summary>
        private void updateDiffTimeBox()
        {
            int leftIdx = this.getSelectedIndex(this.gridLeft);
            int rightIdx = this.getSelectedIndex(this.gridRight);

            if (leftIdx > 0 && rightIdx > 0)
            {
                DateTime lTime = this.lineListLeft[leftIdx - 1].StartTime;
                DateTime rTime = this.lineListRight[rightIdx - 1].StartTime;

                DateTime diffTime = UtilsSubs.getDurationTime(lTime, rTime);
                string diffTimeString = UtilsSubs.formatTime(diffTime);
                Color color = SystemColors.Control;

                if (lTime > rTime)
                {
                    diffTimeString = "-" + diffTimeString;
                    color = Color.LightPink;
                }

                else if (lTime < rTime)
                {
                    diffTimeString = "+" + diffTimeString;
                    color = Color.LightGreen;
                }

                this.textBoxDiff.Text = diffTimeString;
                this.textBoxDiff.BackColor = color;
            }
        }



        /// <summary>
        /// Takes getOverlap's result, with the right line passed first, and shows it as a
        /// percentage rounded to a whole number. Values above 0.9 are green, values above 0 are
        /// neutral, and 0 or less shows as 0% in pink; 0.95 shows "95% overlap" in green.
        /// </summary>
        private void updateOverlapBox()
        {
             int leftIdx = this.getSelectedIndex(this.gridLeft);
             int rightIdx = this.getSelectedIndex(this.gridRight);

            if (leftIdx > 0 && rightIdx > 0)
            {
                Color color = SystemColors.Control;
                double diffPercent = UtilsSubs.getOverlap(lineListRight[rightIdx - 1].StartTime, lineListRight[rightIdx - 1].EndTime, lineListLeft[leftIdx - 1].StartTime, lineListLeft[leftIdx - 1].EndTime);

                if (diffPercent > 0.9)
                {
                    color = Color.LightGreen;
                }

                else if (diffPercent > 0)
                {
                    color = SystemColors.Control;
                }

                else
                {
                    diffPercent = 0;
                    color = Color.LightPink;
                }

                this.textBoxOverlap.Text = string.Format("{0:0.}% overlap", diffPercent * 100);
                this.textBoxOverlap.BackColor = color;
            }
        }



        /// <summary>
        /// Returns the index in subs2LineInfos of the line whose start is nearest to
        /// subs1LineInfo's start. It walks forward while the distance does not grow and stops at
        /// the first line that is farther away, so the result is the true nearest only when the
        /// list is in start-time order. Example: a target of 10 s against starts 4, 8, 11, 15 gives
        /// distances 6, 2, 1, 5, stops at 15 and returns 2. Ties move on to the later line, and an
        /// empty list returns -1.
        /// </summary>
        private int findClosestLine(InfoLine subs1LineInfo, List<InfoLine> subs2LineInfos)
        {
            InfoLine closestLine = new InfoLine();
            // The starting value is far above any real distance, so the first line always becomes
            // the candidate.
            double closestLineDiff = 1000000000000000000;
            int closestLineIndex = 0;

            foreach (InfoLine subs2LineInfo in subs2LineInfos)
            {
                // to milliseconds
                double diff = UtilsSubs.getDurationTime(subs1LineInfo.StartTime, subs2LineInfo.StartTime).TimeOfDay.TotalMilliseconds;

                if (diff <= closestLineDiff)
                {
                    closestLine.Actor = subs2LineInfo.Actor;
                    closestLine.EndTime = subs2LineInfo.EndTime;
                    closestLine.StartTime = subs2LineInfo.StartTime;
                    closestLine.Text = subs2LineInfo.Text;
                    closestLineDiff = diff;
                    ++closestLineIndex;
                }

                else
                {
                    break;
                }
            }

            return closestLineIndex - 1;
        }



        /// <summary>
        /// Returns the highest getOverlap value between subs1Line and any scanned line of
        /// subs2LineList, or 0 when the list is empty or nothing beats 0. A value equal to the best
        /// so far still counts as a hit and resets the miss counter. Five lines in a row below the
        /// best end the scan, so a better overlap that comes after such a run is never seen.
        /// </summary>
        private double getBestOverlap(InfoLine subs1Line, List<InfoLine> subs2LineList)
        {
            InfoLine bestLineMatch = new InfoLine();
            double bestLineOverlap = 0;

            int numberOfExtraWrongLinesAllowed = 0;

            foreach (InfoLine subs2LineInfo in subs2LineList)
            {
                double overlap = UtilsSubs.getOverlap(subs1Line.StartTime, subs1Line.EndTime, subs2LineInfo.StartTime, subs2LineInfo.EndTime);

                if (overlap >= bestLineOverlap)
                {
                    bestLineMatch.Actor = subs2LineInfo.Actor;
                    bestLineMatch.EndTime = subs2LineInfo.EndTime;
                    bestLineMatch.StartTime = subs2LineInfo.StartTime;
                    bestLineMatch.Text = subs2LineInfo.Text;
                    bestLineOverlap = overlap;
                    numberOfExtraWrongLinesAllowed = 0;
                }

                else
                {
                    numberOfExtraWrongLinesAllowed += 1;

                    if (numberOfExtraWrongLinesAllowed == 5)
                    {
                        break;
                    }
                }
            }

            return bestLineOverlap;
        }



        /// <summary>
        /// Paints every row of a grid. A row is salmon when its start differs from the previous
        /// line's start by more than LARGE_TIMING_GAP; otherwise it is grey when both grids have
        /// lines and it overlaps no line of the other list; otherwise it is white. The first right
        /// row is measured against the first left line, while the first left row gets a zero
        /// difference and is never a gap. Example: starts at 0:05:00 and 0:05:30 differ by 30000
        /// ms, so the second row is salmon.
        /// </summary>
        private void updateGridColors(Grid grid)
        {
            DateTime lastUsedTime = new DateTime(0);

            Grid otherGrid = null;
            List<InfoLine> lineList = null;
            List<InfoLine> otherLineList = null;

            if (grid == this.gridLeft)
            {
                otherGrid = this.gridRight;
                lineList = this.lineListLeft;
                otherLineList = this.lineListRight;
            }
            else
            {
                otherGrid = this.gridLeft;
                lineList = this.lineListRight;
                otherLineList = this.lineListLeft;
            }

            int count = 1;
            bool checkMismatch = false;

            if (grid.RowsCount > 1 && otherGrid.RowsCount > 1)
            {
                checkMismatch = true;
            }

            foreach (InfoLine line in lineList)
            {
                Color rowColor = this.ROW_COLOR_NORMAL;
                DateTime diff = new DateTime();

                if (count == 1)
                {
                    if (grid == this.gridRight)
                    {
                        diff = UtilsSubs.getDurationTime(lineListLeft[0].StartTime, line.StartTime);
                    }
                }

                else
                {
                    diff = UtilsSubs.getDurationTime(lastUsedTime, line.StartTime);
                }

                if (diff.TimeOfDay.TotalMilliseconds > LARGE_TIMING_GAP)
                {
                    rowColor = ROW_COLOR_LARGE_GAP;
                }

                else if (checkMismatch)
                {
                    double overlap = getBestOverlap(line, otherLineList);

                    if (overlap <= 0)
                    {
                        rowColor = ROW_COLOR_MISMATCH;
                    }
                }

                // Creates a new view for each row, shared by both cells of that row; the large-gap
                // searches later read its BackColor back from column 0.
                SourceGrid.Cells.Views.Cell cell = new SourceGrid.Cells.Views.Cell();
                cell.BackColor = rowColor;
                grid[count, 0].View = cell;
                grid[count, 1].View = cell;

                ++count;
                // The row counter and the previous start advance together, so row count always
                // shows lineList[count - 1].
                lastUsedTime = line.StartTime;
            }

            grid.Refresh();
        }



        /// <summary>
        /// Gets a parser for the file from UtilsSubs, reading the file as UTF-8, and returns the
        /// lines it parses.
        /// </summary>
        private List<InfoLine> parseSubs(string file)
        {
            SubsParser subsParser = UtilsSubs.getSubtitleParserType(file, 0, 1, 1, Encoding.UTF8);
            List<InfoLine> newLineList = subsParser.parse();

            return newLineList;
        }



        /// <summary>
        /// Applies the offset to the start and end times of every line from start to end inclusive;
        /// mergeLeftToRight passes the last index as end.
        /// </summary>
        private void shiftTimes(List<InfoLine> lineList, int start, int end, int ms)
        {
            for (int lineNr = start; lineNr < end + 1; lineNr++)
            {
                lineList[lineNr].StartTime = UtilsSubs.shiftTiming(lineList[lineNr].StartTime, ms);
                lineList[lineNr].EndTime = UtilsSubs.shiftTiming(lineList[lineNr].EndTime, ms);
            }
        }



        /// <summary>
        /// Computes the average start-time distance between each line of one list and its
        /// closest-starting line in the other, as milliseconds added to DateTime's zero value. With
        /// includeNoOverlapLines, every line counts; otherwise lines whose best overlap is 0 or
        /// less are left out of both the sum and the count. If either list is empty, the result is
        /// the zero value.
        /// </summary>
        private DateTime getAverageMismatch(bool includeNoOverlapLines, bool left)
        {
            DateTime averageMismatch = new DateTime();
            List<InfoLine> lineList = new List<InfoLine>();
            List<InfoLine> otherLineList = new List<InfoLine>();

            if (left)
            {
                lineList = this.lineListLeft;
                otherLineList = this.lineListRight;
            }

            else
            {
                lineList = this.lineListRight;
                otherLineList = this.lineListLeft;
            }


            if (lineList.Count > 0 && otherLineList.Count > 0)
            {
                double totalDiff = 0;
                int noOverlapLinesFound = 0;

                foreach (InfoLine line in lineList)
                {
                    double overlap = getBestOverlap(line, otherLineList);

                    if (includeNoOverlapLines)
                    {
                        int otherLineIndex = this.findClosestLine(line, otherLineList);
                        totalDiff += UtilsSubs.getDurationTime(line.StartTime, otherLineList[otherLineIndex].StartTime).TimeOfDay.TotalMilliseconds;
                    }

                    else if (overlap > 0)
                    {
                        int otherLineIndex = this.findClosestLine(line, otherLineList);
                        totalDiff += UtilsSubs.getDurationTime(line.StartTime, otherLineList[otherLineIndex].StartTime).TimeOfDay.TotalMilliseconds;
                    }

                    else
                    {
                        noOverlapLinesFound += 1;
                    }
                }

                // When no line overlaps, the divisor falls back to the full count, and because the
                // sum is then 0 the result is zero rather than 0 / 0. Example: distances of 200
                // and 400 ms plus one non-overlapping line at 3000 ms give 600 / 2 = 300 ms when
                // excluding and 3600 / 3 = 1200 ms when including.
                if (noOverlapLinesFound == lineList.Count)
                {
                    noOverlapLinesFound = 0;
                }

                totalDiff /= (lineList.Count - noOverlapLinesFound);
                averageMismatch = averageMismatch.AddMilliseconds(totalDiff);
            }

            return averageMismatch;
        }



        /// <summary>
        /// Runs the time shift. It applies the difference between the selected left and right start
        /// times, signed by their order, to the selected right line and every later one, while
        /// earlier right lines and the whole left list stay as they are. It returns early when both
        /// grids are empty or either grid has no line selected. Before shifting, the right list is
        /// snapshotted for undo and the redo stack is emptied.
        /// </summary>
        private void mergeLeftToRight()
        {
            if (this.gridLeft.RowsCount <= 1 && this.gridRight.RowsCount <= 1)
            {
                return;
            }

            int leftLineIdx = this.getSelectedIndex(this.gridLeft) - 1;
            int rightLineIdx = this.getSelectedIndex(this.gridRight) - 1;

            if (leftLineIdx < 0 || rightLineIdx < 0)
            {
                return;
            }

            // save state for undo
            List<InfoLine> stateRight = ObjectCopier.Clone(this.lineListRight);
            stackUndo.Push(stateRight);
            stackRedo.Clear(); // all undoes must be finished
            updateUndoButton();

            DateTime diffDateTime = UtilsSubs.getDurationTime(this.lineListLeft[leftLineIdx].StartTime, this.lineListRight[rightLineIdx].StartTime);
            int diffMs = (int)diffDateTime.TimeOfDay.TotalMilliseconds;

            // check if left is before right or the opposite
            if (this.lineListLeft[leftLineIdx].StartTime < this.lineListRight[rightLineIdx].StartTime)
            {
                diffMs *= -1;
            }

            this.shiftTimes(this.lineListRight, rightLineIdx, this.lineListRight.Count - 1, diffMs);
            // Rebuilding is skipped because the shift keeps the line count, so the rows still
            // match the list and only the Start cells need new text.
            this.updateGrid(this.gridRight, this.lineListRight, false);

            // Both grids are recoloured because each side's mismatch colours depend on the other
            // list.
            this.updateGridColors(this.gridLeft);
            this.updateGridColors(this.gridRight);
            this.setSavedIndication(false);
        }



        /// <summary>
        /// The title gets " *" while there are unsaved shifts and returns to the plain title after
        /// a save.
        /// </summary>
        private void setSavedIndication(bool saved)
        {
            if (saved)
            {
                this.Text = UtilsAssembly.Title;
            }

            else
            {
                this.Text = UtilsAssembly.Title + " *";
            }
        }



        /// <summary>
        /// Searches the rows after the selection for the first one painted ROW_COLOR_LARGE_GAP,
        /// selects it and syncs the other grid; if there is none, nothing happens.
        /// </summary>
        private void selectNextLargeGap(Grid grid)
        {
            if (grid.RowsCount > 1)
            {
                int selectedIndex = this.getSelectedIndex(grid);

                for (int rowNr = selectedIndex + 1; rowNr < grid.RowsCount; rowNr++)
                {
                    if (grid[rowNr, 0].View.BackColor == this.ROW_COLOR_LARGE_GAP)
                    {
                        this.selectRow(grid, rowNr);
                        this.selectedClosestRowInOtherGrid(grid, rowNr);
                        break;
                    }
                }
            }
        }



        /// <summary>
        /// Backward twin of selectNextLargeGap; it stops at row 1, so the header is never checked.
        /// </summary>
        private void selectPrevLargeGap(Grid grid)
        {
            if (grid.RowsCount > 1)
            {
                int selectedIndex = this.getSelectedIndex(grid);

                for (int rowNr = selectedIndex - 1; rowNr >= 1; rowNr--)
                {
                    if (grid[rowNr, 0].View.BackColor == this.ROW_COLOR_LARGE_GAP)
                    {
                        this.selectRow(grid, rowNr);
                        this.selectedClosestRowInOtherGrid(grid, rowNr);
                        break;
                    }
                }
            }
        }



        /// <summary>
        /// Replaces the current right list with the newest undo snapshot, first pushing a copy of
        /// the current list onto the redo stack. Only the Start cells are rewritten, which works
        /// because snapshots come from shifts that keep the line count and the stacks are cleared
        /// whenever a new right file loads.
        /// </summary>
        private void undoLast()
        {
            if (stackUndo.Count > 0)
            {
                List<InfoLine> currentStateRight = ObjectCopier.Clone(this.lineListRight);
                stackRedo.Push(currentStateRight);

                this.lineListRight = stackUndo.Pop();
                this.updateGrid(this.gridRight, this.lineListRight, false);

                this.updateGridColors(this.gridLeft);
                this.updateGridColors(this.gridRight);

                this.updateUndoButton();
            }
        }



        /// <summary>
        /// Mirror of undoLast: it moves a state from the redo stack back and pushes a copy of the
        /// current list onto the undo stack.
        /// </summary>
        private void redoLast()
        {
            if (stackRedo.Count > 0)
            {
                List<InfoLine> currentStateRight = ObjectCopier.Clone(this.lineListRight);
                stackUndo.Push(currentStateRight);

                this.lineListRight = stackRedo.Pop();
                this.updateGrid(this.gridRight, this.lineListRight, false);

                this.updateGridColors(this.gridLeft);
                this.updateGridColors(this.gridRight);

                this.updateUndoButton();
            }
        }



        /// <summary>
        /// Called when a new right file is loaded, because the snapshots belong to the previous
        /// file.
        /// </summary>
        private void resetUndoStack()
        {
            stackUndo.Clear();
            stackRedo.Clear();
            updateUndoButton();
        }



        /// <summary>
        /// Enables the Undo and Redo menu items only while their stack has entries.
        /// </summary>
        private void updateUndoButton()
        {
            undoToolStripMenuItem.Enabled = stackUndo.Count > 0;
            redoToolStripMenuItem.Enabled = stackRedo.Count > 0;
        }



        /// <summary>
        /// Saves to the current right path. The status box shows the file name of the path
        /// SubsWriter returns, and timerSave clears it after about three seconds.
        /// </summary>
        private void saveSubtitles(string origFile, List<InfoLine> lineList)
        {
            string savedFile = SubsWriter.writeSubsFile(origFile, lineList);
            this.textBoxSaveStatus.Text = "Saved as " + Path.GetFileName(savedFile);
            this.timerSave.Start();
            this.setSavedIndication(true);
        }



        /// <summary>
        /// Save As writes lineList to newFile, passing origFile too, and then makes newFile the
        /// right file so later plain saves target it.
        /// </summary>
        private void saveSubtitles(string origFile, string newFile, List<InfoLine> lineList)
        {
            SubsWriter.writeSubsFile(origFile, newFile, lineList);
            this.textBoxSaveStatus.Text = "Saved as " + Path.GetFileName(newFile);
            this.timerSave.Start();
            this.setSavedIndication(true);
            this.rightFile = newFile;
        }



        /// <summary>
        /// Loads a file into one side: it parses the file, rebuilds that grid and shows the file
        /// name. Only a right load resets undo, because the snapshots hold right lists only. Rows
        /// are recoloured only when both grids have lines.
        /// </summary>
        private void loadNewSubtitleFileIntoGrid(Grid grid, string file)
        {
            if (grid == this.gridLeft)
            {
                this.leftFile = file;

                // parse new subs
                this.lineListLeft = this.parseSubs(file);

                // update/rebuild grid with new parsed subs
                this.updateGrid(this.gridLeft, this.lineListLeft, true);

                // update title box
                this.textBoxTitleLeft.Text = Path.GetFileName(file);
            }

            else
            {
                this.rightFile = file;

                // parse new subs
                this.lineListRight = this.parseSubs(file);

                // update/rebuild grid with new parsed subs
                this.updateGrid(this.gridRight, this.lineListRight, true);

                // update title box
                this.textBoxTitleRight.Text = Path.GetFileName(file);

                // reset undo list
                this.resetUndoStack();
            }

            // color grid rows depending on overlap
            if (this.gridLeft.RowsCount > 1 && this.gridRight.RowsCount > 1)
            {
                this.updateGridColors(this.gridLeft);
                this.updateGridColors(this.gridRight);
            }
        }
        #endregion FUNCTIONS
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SubsReTimer.Tests
{
    public class FormMainTests
    {
        // Left: a large gap before line 3, and line 4 overlaps no right line.
        private const string LEFT_ASS = "[Script Info]\nTitle: left\n\n[Events]\n"
            + "Format: Layer, Start, End, Style, Name, MarginL, MarginR, MarginV, Effect, Text\n"
            + "Dialogue: 0,0:00:01.00,0:00:03.00,Default,Ann,0,0,0,,One\n"
            + "Dialogue: 0,0:00:05.00,0:00:07.00,Default,,0,0,0,,Two\n"
            + "Dialogue: 0,0:00:40.00,0:00:42.00,Default,,0,0,0,,Three\n"
            + "Dialogue: 0,0:00:44.00,0:00:46.00,Default,,0,0,0,,Four\n";

        // Right: 1.5 s late, line 2 on two lines, and line 4 overlaps no left line.
        private const string RIGHT_SRT = "1\n00:00:02,500 --> 00:00:04,500\nOne\n\n"
            + "2\n00:00:06,500 --> 00:00:08,500\nTwo\nlines\n\n"
            + "3\n00:00:41,500 --> 00:00:43,500\nThree\n\n"
            + "4\n00:01:00,000 --> 00:01:02,000\nLost\n";

        /// <summary>
        /// The grid shows times as h:mm:ss.cc whatever the file format, so SRT "00:00:02,500" reads
        /// back as "0:00:02.50".
        /// </summary>
        private static readonly string[] RIGHT_STARTS = { "0:00:02.50", "0:00:06.50", "0:00:41.50", "0:01:00.00" };
        private static readonly string[] RIGHT_SHIFTED = { "0:00:02.50", "0:00:06.50", "0:00:40.00", "0:00:58.50" };

        /// <summary>
        /// The caller owns the returned Window and must dispose it.
        /// </summary>
        private static Window Open()
        {
            Window w = new Window();
            w.Drop(w.Left, w.Write("left.ass", LEFT_ASS));
            w.Drop(w.Right, w.Write("right.srt", RIGHT_SRT));
            return w;
        }

        /// <summary>
        /// Selects left and right line 3 and presses Enter on the right grid.
        /// </summary>
        private static void Shift(Window w)
        {
            w.Select(w.Left, 3);
            w.Select(w.Right, 3);
            // Enter on the right grid applies the shift from the selected right line to the
            // selected left line.
            w.Key(w.Right, Keys.Enter);
        }

        [Fact]
        public void Start_ShowsTitleIconAndStartupFileInBothGrids()
        {
            using (Window w = new Window())
            {
                Assert.Equal("SubsReTimer", w.Form.Text);
                // The centre pixel of the 32-pixel icon bitmap is expected to be white.
                Assert.Equal(Color.White.ToArgb(), w.Form.Icon.ToBitmap().GetPixel(16, 16).ToArgb());

                foreach (SourceGrid.Grid grid in new[] { w.Left, w.Right })
                {
                    Assert.Equal(new[] { "0:00:01.00", "0:00:05.00", "0:00:09.00", "0:00:13.00" }, w.Starts(grid));
                    // With nothing chosen yet, row 1, the first data row, is selected.
                    Assert.Equal(1, w.Row(grid));
                    // Column 1 holds the line text, and row 0 is the header, so [2, 1] is the
                    // second line's text.
                    Assert.Equal("Open the file timed to the video on the left, and the file to fix on the right.", grid[2, 1].Value);
                    Assert.Equal("Save Right keeps the original file as it was.", grid[4, 1].Value);
                }

                Assert.Equal("startup.ass", w.Box("textBoxTitleRight"));
                Assert.Equal("1/4", w.Box("textBoxLineCountLeft"));
                Assert.Equal("0:00:01.00", w.Box("textBoxRightTime"));
                Assert.Equal("Welcome to SubsReTimer.", w.Box("textBoxLeftDialog"));
            }
        }

        [Fact]
        public void OpenLeftAndRight_LoadTheChosenFiles_AndOpeningRightClearsUndo()
        {
            using (Window w = new Window())
            {
                // Enter here shifts the startup lines onto themselves, which is enough to record
                // an undo step.
                w.Key(w.Right, Keys.Enter);
                Assert.True(w.Enabled("undoToolStripMenuItem"));

                w.Choose("openRightToolStripMenuItem", w.Write("right.srt", RIGHT_SRT));
                w.Choose("openLeftToolStripMenuItem", w.Write("left.ass", LEFT_ASS));

                Assert.Equal(RIGHT_STARTS, w.Starts(w.Right));
                // The two SRT text lines are joined with a space in the grid.
                Assert.Equal("Two lines", w.Right[2, 1].Value);
                Assert.Equal(new[] { "0:00:01.00", "0:00:05.00", "0:00:40.00", "0:00:44.00" }, w.Starts(w.Left));
                Assert.Equal("right.srt", w.Box("textBoxTitleRight"));
                Assert.Equal("left.ass", w.Box("textBoxTitleLeft"));
                Assert.Equal("1/4", w.Box("textBoxLineCountRight"));
                // Loading a new right file drops the undo and redo history.
                Assert.False(w.Enabled("undoToolStripMenuItem"));
                Assert.False(w.Enabled("redoToolStripMenuItem"));
            }
        }

        [Fact]
        public void DragDrop_LoadsSubtitleFilesAndRefusesOthers()
        {
            using (Window w = new Window())
            {
                // The file is refused for its .txt extension, even though its content is valid
                // SRT, and the left title stays unchanged.
                Assert.Equal(DragDropEffects.None, w.Drop(w.Left, w.Write("notes.txt", RIGHT_SRT)));
                Assert.Equal("startup.ass", w.Box("textBoxTitleLeft"));

                // The extension test ignores case.
                Assert.Equal(DragDropEffects.All, w.Drop(w.Left, w.Write("RIGHT.SRT", RIGHT_SRT)));
                Assert.Equal(RIGHT_STARTS, w.Starts(w.Left));
                Assert.Equal("RIGHT.SRT", w.Box("textBoxTitleLeft"));

                // A file with no lines loads, and keys and chart clicks then select nothing.
                Assert.Equal(DragDropEffects.All, w.Drop(w.Left, w.Write("empty.srt", "")));
                // With no lines, the selected index is -1 and the count is 0.
                Assert.Equal("-1/0", w.Box("textBoxLineCountLeft"));
                // Keys, a chart click and a second empty drop on the empty grids must run without
                // throwing; only the title is checked afterwards.
                w.Key(w.Left, Keys.PageDown);
                w.Key(w.Left, Keys.End);
                w.Key(w.Right, Keys.Right);
                w.Drop(w.Right, w.Write("empty.srt", ""));
                w.Mouse(w.Get<ChartSubs>("chartSubs").panelDraw, MouseButtons.Left);
                Assert.Equal("empty.srt", w.Box("textBoxTitleRight"));
            }
        }

        [Fact]
        public void Browse_KeysAndClicksMoveTheSelection_AndFillTheBoxes()
        {
            using (Window w = new Window())
            {
                // 60 lines of 1.5 s, 2 s apart, on the left; on the right the same, 0.5 s later.
                Func<int, string> time = ms => string.Format("00:{0:00}:{1:00},{2:000}", ms / 60000, ms / 1000 % 60, ms % 1000);
                StringBuilder left = new StringBuilder(), right = new StringBuilder();

                for (int i = 0; i < 60; i++)
                {
                    // For i = 2 this writes left "00:00:04,000 --> 00:00:05,500" and right
                    // "00:00:04,500 --> 00:00:06,000".
                    left.AppendFormat("{0}\n{1} --> {2}\nL{0}\n\n", i, time(i * 2000), time(i * 2000 + 1500));
                    right.AppendFormat("{0}\n{1} --> {2}\nR{0}\n\n", i, time(i * 2000 + 500), time(i * 2000 + 2000));
                }

                w.Drop(w.Left, w.Write("left.srt", left.ToString()));
                w.Drop(w.Right, w.Write("right.srt", right.ToString()));

                // Left line 60 overlaps right line 60 only; the 59 right lines before it don't meet
                // it and count as 0, so the search for the best overlap goes on down to it.
                Assert.Equal(Color.White, w.Left[60, 0].View.BackColor);

                w.Key(w.Left, Keys.Up);
                Assert.Equal(1, w.Row(w.Left));
                w.Key(w.Left, Keys.End);
                Assert.Equal(60, w.Row(w.Left));
                w.Key(w.Left, Keys.Home);
                w.Key(w.Left, Keys.PageDown);
                // The number of rows a page moves is taken from the grid's visible range rather
                // than fixed, because it depends on the window size.
                int inView = w.Left.Rows.LastVisibleScrollableRow.Value - w.Left.Rows.FirstVisibleScrollableRow.Value;
                Assert.True(inView > 1);
                Assert.Equal(1 + inView, w.Row(w.Left));
                w.Key(w.Left, Keys.PageUp);
                w.Key(w.Left, Keys.Down);
                Assert.Equal(2, w.Row(w.Left));
                Assert.Equal("2/60", w.Box("textBoxLineCountLeft"));

                // Right: the other grid follows to its closest line.
                w.Key(w.Left, Keys.Right);
                // Right moves the left grid from row 2 to row 3, and the right grid follows to the
                // line nearest it.
                Assert.Equal(3, w.Row(w.Left));
                Assert.Equal(3, w.Row(w.Right));
                // Right row 3 starts at 4.50 s and left row 3 at 4.00 s, so the difference, right
                // minus left, is +0.50; overlapping lines turn the box green.
                Assert.Equal("+0:00:00.50", w.Box("textBoxDiff"));
                Assert.Equal(Color.LightGreen, w.Get<TextBox>("textBoxDiff").BackColor);
                Assert.Equal("50% overlap", w.Box("textBoxOverlap"));

                w.Key(w.Left, Keys.Control | Keys.Right);
                Assert.Same(w.Right, w.Form.ActiveControl);
                w.Key(w.Right, Keys.Control | Keys.Left);
                Assert.Same(w.Left, w.Form.ActiveControl);

                // A right click on row 5 selects it, and the left grid follows.
                w.Key(w.Right, Keys.Home);
                // The test takes each row to be Font.Height + 6 pixels high, with the header in
                // the first band, so this y lands 2 pixels into row 5.
                w.Mouse(w.Right, MouseButtons.Right, (w.Right.Font.Height + 6) * 5 + 2);
                Assert.Equal(5, w.Row(w.Right));
                Assert.Equal(5, w.Row(w.Left));
                Assert.Equal("R4", w.Box("textBoxRightDialog"));

                // Lines that don't meet: right line 1 starts 7.5 s before left line 5.
                w.Key(w.Right, Keys.Home);
                // Right row 1 starts at 0.50 s and left row 5 at 8.00 s: 0.50 - 8.00 = -7.50, and
                // lines that do not overlap turn the box pink.
                Assert.Equal("-0:00:07.50", w.Box("textBoxDiff"));
                Assert.Equal(Color.LightPink, w.Get<TextBox>("textBoxDiff").BackColor);
                Assert.Equal("0% overlap", w.Box("textBoxOverlap"));
            }
        }

        [Fact]
        public void RowColours_MarkGapsAndMismatches_AndJumpsFindTheGaps()
        {
            using (Window w = Open())
            {
                Color grey = Color.FromArgb(255, 230, 230, 230);
                // Row 3 is marked salmon for the gap before it, and row 4 grey because it overlaps
                // no line on the other side.
                Assert.Equal(new[] { Color.White, Color.White, Color.Salmon, grey }, Enumerable.Range(1, 4).Select(row => w.Left[row, 0].View.BackColor));
                Assert.Equal(new[] { Color.White, Color.White, Color.Salmon, grey }, Enumerable.Range(1, 4).Select(row => w.Right[row, 1].View.BackColor));
                Assert.Equal("5.125 : 1.500", w.Box("textBoxAverageMismatch"));

                // Ctrl+Down jumps down to the next marked gap, row 3, and the right grid follows.
                w.Key(w.Left, Keys.Control | Keys.Down);
                Assert.Equal(3, w.Row(w.Left));
                Assert.Equal(3, w.Row(w.Right));

                w.Key(w.Left, Keys.End);
                // Ctrl+Up searches back up from the last row and also stops at row 3.
                w.Key(w.Left, Keys.Control | Keys.Up);
                Assert.Equal(3, w.Row(w.Left));

                w.Key(w.Right, Keys.Home);
                // A double click on the right grid jumps to the same gap row.
                Window.Raise(w.Right, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(3, w.Row(w.Right));
            }
        }

        [Fact]
        public void AverageMismatch_ShowsWholeSeconds()
        {
            using (Window w = new Window())
            {
                w.Drop(w.Left, w.Write("left.srt", "1\n00:00:10,000 --> 00:00:12,000\nA\n"));
                w.Drop(w.Right, w.Write("right.srt", "1\n00:01:15,250 --> 00:01:17,000\nA\n"));

                // Right starts at 75.250 s and left at 10.000 s, so the mismatch is 65.250, shown
                // in seconds and not wrapped at 60 into minutes.
                Assert.Equal("65.250 : 0.000", w.Box("textBoxAverageMismatch"));
            }
        }

        [Fact]
        public void TimeShift_MovesTheSelectedRightLineAndLaterOnes()
        {
            using (Window w = Open())
            {
                Shift(w);

                Assert.Equal(RIGHT_SHIFTED, w.Starts(w.Right));
                Assert.Equal("0:00:00.00", w.Box("textBoxDiff"));
                // The asterisk in the title marks changes that have not been saved.
                Assert.Equal("SubsReTimer *", w.Form.Text);
            }
        }

        [Fact]
        public void UndoRedo_StepThroughShifts_EnabledOnlyWithAStep()
        {
            using (Window w = Open())
            {
                // No step has been taken yet after loading, so undo starts disabled.
                Assert.False(w.Enabled("undoToolStripMenuItem"));
                Shift(w);
                Assert.True(w.Enabled("undoToolStripMenuItem"));
                Assert.False(w.Enabled("redoToolStripMenuItem"));

                w.Click("undoToolStripMenuItem");
                Assert.Equal(RIGHT_STARTS, w.Starts(w.Right));
                Assert.False(w.Enabled("undoToolStripMenuItem"));
                Assert.True(w.Enabled("redoToolStripMenuItem"));

                w.Click("redoToolStripMenuItem");
                Assert.Equal(RIGHT_SHIFTED, w.Starts(w.Right));

                // The saved states are copies: undoing again still finds the unshifted times.
                w.Click("undoToolStripMenuItem");
                Assert.Equal(RIGHT_STARTS, w.Starts(w.Right));
            }
        }

        [Fact]
        public void SaveRight_WritesANewFileBesideTheOriginal()
        {
            using (Window w = Open())
            {
                Shift(w);
                w.Click("saveRightToolStripMenuItem");

                // The original file is left byte for byte as it was written.
                Assert.Equal(RIGHT_SRT, File.ReadAllText(Path.Combine(w.Dir, "right.srt")));
                Assert.Equal("Saved as right.retimed.srt", w.Box("textBoxSaveStatus"));
                // Saving removes the unsaved-changes asterisk.
                Assert.Equal("SubsReTimer", w.Form.Text);

                // Reloading the written file shows that it holds the shifted times.
                w.Drop(w.Right, Path.Combine(w.Dir, "right.retimed.srt"));
                Assert.Equal(RIGHT_SHIFTED, w.Starts(w.Right));
                w.Select(w.Right, 2);
                Assert.Equal("Two\nlines", w.Box("textBoxRightDialog"));

                // The message loop is pumped for 3.5 seconds so that timer events can run; after
                // that the save status is expected to be empty.
                DateTime until = DateTime.Now.AddSeconds(3.5);

                while (DateTime.Now < until)
                {
                    Application.DoEvents();
                }

                Assert.Equal("", w.Box("textBoxSaveStatus"));
            }
        }

        [Fact]
        public void SaveRightAs_WritesTheChosenFile_AndLaterSavesUseIt()
        {
            using (Window w = Open())
            {
                Shift(w);
                string chosen = Path.Combine(w.Dir, "chosen.srt");
                // Choose types this path into the save dialog and accepts it.
                w.Choose("saveRightAsToolStripMenuItem", chosen);

                Assert.Equal("SubRip (*.srt)|*.srt", w.Get<SaveFileDialog>("saveFileDialog1").Filter);
                Assert.Equal("Saved as chosen.srt", w.Box("textBoxSaveStatus"));
                // Loading the chosen file on the left shows that it holds the shifted times.
                w.Drop(w.Left, chosen);
                Assert.Equal(RIGHT_SHIFTED, w.Starts(w.Left));

                w.Click("saveRightToolStripMenuItem");
                // Later saves without a dialog are named after the chosen file, not after the
                // loaded one.
                Assert.True(File.Exists(Path.Combine(w.Dir, "chosen.retimed.srt")));
            }
        }

        [Fact]
        public void Ass_FieldsFollowTheFormatLine_AndSavingChangesOnlyTheTimes()
        {
            using (Window w = new Window())
            {
                // The header has a semicolon line, a styles section and a Comment event, all of
                // which must come back unchanged.
                string head = "[Script Info]\n; kept\nTitle: order\n\n[V4+ Styles]\nFormat: Name, Fontname\nStyle: Default,Arial\n\n[Events]\n"
                    + "Format: Layer, Name, End, Start, Style, MarginL, MarginR, MarginV, Effect, Text\n"
                    + "Comment: 0,,0:00:09.00,0:00:09.00,Default,0,0,0,,not a line\n";
                // Text is the last field, so the commas inside it stay part of the text.
                string file = w.Write("order.ass", head
                    + "Dialogue: 0,Ann,0:00:04.00,0:00:02.00,Default,0,0,0,,{\\b1}Hi,{\\b0} there, you\\Nall\n"
                    + "Dialogue: 0,Bob,0:00:08.00,0:00:06.00,Default,0,0,0,,Bye\n");
                w.Drop(w.Right, file);

                // This Format line puts End before Start, so "0:00:04.00,0:00:02.00" reads as a
                // start of 2 s.
                Assert.Equal(new[] { "0:00:02.00", "0:00:06.00" }, w.Starts(w.Right));
                // The grid drops the {\b1} style tags and turns \N into a space; the dialog box
                // shows the raw text.
                Assert.Equal("Hi, there, you all", w.Right[1, 1].Value);
                Assert.Equal("{\\b1}Hi,{\\b0} there, you\\Nall", w.Box("textBoxRightDialog"));

                // Left line 1 starts at 0:00:01.00, so the right lines move 1 s earlier.
                w.Key(w.Right, Keys.Enter);
                w.Click("saveRightToolStripMenuItem");

                // Split gives 12 pieces, the last one empty because of the final newline, so
                // Take(11) keeps every header line and the Comment line.
                Assert.Equal(head.Split('\n').Take(11).Concat(new[]
                {
                    "Dialogue: 0,Ann,0:00:03.00,0:00:01.00,Default,0,0,0,,{\\b1}Hi,{\\b0} there, you\\Nall",
                    "Dialogue: 0,Bob,0:00:07.00,0:00:05.00,Default,0,0,0,,Bye",
                }), File.ReadAllLines(Path.Combine(w.Dir, "order.retimed.ass")));
            }
        }

        [Fact]
        public void TimeShift_StopsAtZero()
        {
            using (Window w = new Window())
            {
                // The second line starts earlier than the first, yet it still counts as a later
                // row.
                w.Drop(w.Right, w.Write("right.srt", "1\n00:00:10,000 --> 00:00:12,000\nA\n\n2\n00:00:02,000 --> 00:00:04,000\nB\n"));
                w.Key(w.Right, Keys.Enter);

                Assert.Equal(new[] { "0:00:01.00", "0:00:00.00" }, w.Starts(w.Right));
            }
        }

        [Fact]
        public void Chart_ZoomsWithinBounds_AndClicksMoveOrShiftTheRightLine()
        {
            using (Window w = Open())
            {
                ChartSubs chart = w.Get<ChartSubs>("chartSubs");
                Button zoomIn = w.Get<Button>("buttonGanttZoomIn"), zoomOut = w.Get<Button>("buttonGanttZoomOut");
                // The zoom buttons react on mouse up, and the mouse button chooses the size of the
                // step.
                Action<Button, MouseButtons> zoom = (button, mouse) => Window.Raise(button, "OnMouseUp", new MouseEventArgs(mouse, 1, 1, 1, 0));

                zoom(zoomIn, MouseButtons.Left);
                Assert.Equal(8, chart.ScaleRange);
                zoom(zoomIn, MouseButtons.Right);
                Assert.Equal(1, chart.ScaleRange);
                zoom(zoomOut, MouseButtons.Right);
                Assert.Equal(11, chart.ScaleRange);
                zoom(zoomOut, MouseButtons.Middle);
                int widest = chart.ScaleRange;
                zoom(zoomOut, MouseButtons.Left);
                // Once at the widest scale, zooming out further changes nothing.
                Assert.Equal(widest, chart.ScaleRange);

                // Two left clicks at x = 5 on the chart step the right line to row 3, and the left
                // grid follows; RightActiveIdx counts from 0, so row 3 is index 2.
                w.Mouse(chart.panelDraw, MouseButtons.Left);
                w.Mouse(chart.panelDraw, MouseButtons.Left);
                Assert.Equal(3, w.Row(w.Right));
                Assert.Equal(3, w.Row(w.Left));
                Assert.Equal(2, chart.RightActiveIdx);
                // A right click steps the right line back to row 2, and the left active index
                // follows to 1.
                w.Mouse(chart.panelDraw, MouseButtons.Right);
                Assert.Equal(2, w.Row(w.Right));
                Assert.Equal(1, chart.LeftActiveIdx);

                w.Select(w.Right, 3);
                w.Select(w.Left, 3);
                // A middle click applies the same shift as Enter on the right grid.
                w.Mouse(chart.panelDraw, MouseButtons.Middle);
                Assert.Equal(RIGHT_SHIFTED, w.Starts(w.Right));
            }
        }

        [Fact]
        public void Help_UsageAboutAndExit()
        {
            using (Window w = new Window())
            {
                string help = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help");
                Assert.True(File.Exists(Path.Combine(help, "usage.html")));

                // Moving the Help folder away makes usage.html missing, so the usage item is
                // expected to report it.
                Directory.Move(help, help + ".away");

                try
                {
                    Assert.Equal("Help file not found.", w.Message("usageToolStripMenuItem"));
                }
                finally
                {
                    // The folder is restored even if the assertion fails, so that later tests
                    // still find it.
                    Directory.Move(help + ".away", help);
                }

                string about = w.Message("aboutToolStripMenuItem");
                Assert.Contains("SubsReTimer", about);
                Assert.Contains("Version: 1.0.0.0", about);
                Assert.Contains("Author: SubsReTimer developers", about);

                w.Click("exitToolStripMenuItem");
                // Exit is expected to dispose the form.
                Assert.True(w.Form.IsDisposed);
            }
        }
    }
}

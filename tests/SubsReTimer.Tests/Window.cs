using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SourceGrid;

namespace SubsReTimer.Tests
{
    /// <summary>
    /// FormMain started as Program starts it, worked through its own controls and the handlers it
    /// wires, with subtitle files in a folder of its own.
    /// </summary>
    public sealed class Window : IDisposable
    {
        private const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly FormMain Form = new FormMain();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public Window()
        {
            Directory.CreateDirectory(this.Dir);
            this.Form.Show();
            Application.DoEvents();
        }

        public Grid Left { get { return this.Get<Grid>("gridLeft"); } }

        public Grid Right { get { return this.Get<Grid>("gridRight"); } }

        public T Get<T>(string field)
        {
            return (T)typeof(FormMain).GetField(field, PRIVATE).GetValue(this.Form);
        }

        public string Box(string textBox)
        {
            return this.Get<TextBox>(textBox).Text;
        }

        public bool Enabled(string menuItem)
        {
            return this.Get<ToolStripMenuItem>(menuItem).Enabled;
        }

        public void Click(string menuItem)
        {
            this.Get<ToolStripMenuItem>(menuItem).PerformClick();
        }

        public string Write(string name, string text)
        {
            string file = Path.Combine(this.Dir, name);
            File.WriteAllText(file, text, name.EndsWith(".ass") ? Encoding.UTF8 : new UTF8Encoding(false));
            return file;
        }

        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            typeof(Control).GetMethod(onEvent, PRIVATE).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Drags the file over the grid and drops it where the grid accepts it; returns the effect.
        /// </summary>
        public DragDropEffects Drop(Grid grid, string file)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
            DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Raise(grid, "OnDragEnter", e);

            if (e.Effect != DragDropEffects.None)
            {
                Raise(grid, "OnDragDrop", e);
            }

            return e.Effect;
        }

        public void Key(Grid grid, Keys keys)
        {
            Raise(grid, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(keys));
        }

        public void Mouse(Control control, MouseButtons button, int y = 0)
        {
            Raise(control, "OnMouseDown", new MouseEventArgs(button, 1, 5, y, 0));
        }

        public void Select(Grid grid, int row)
        {
            this.Key(grid, Keys.Home);

            for (int step = 1; step < row; step++)
            {
                this.Key(grid, Keys.Down);
            }
        }

        public int Row(Grid grid)
        {
            return grid.Selection.GetSelectionRegion().GetRowsIndex()[0];
        }

        public string[] Starts(Grid grid)
        {
            return Enumerable.Range(1, grid.RowsCount - 1).Select(row => (string)grid[row, 0].Value).ToArray();
        }

        /// <summary>
        /// Runs open, which shows a modal dialog, and hands the dialog to answer once it is up. A
        /// dialog that answer fails on is closed, and the failure raised here.
        /// </summary>
        public void Modal(Action open, Action<Form> answer)
        {
            Exception failure = null;

            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != this.Form && form.Visible);

                    if (dialog != null)
                    {
                        timer.Stop();

                        try
                        {
                            answer(dialog);
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                open();
            }

            if (failure != null)
            {
                throw failure;
            }
        }

        /// <summary>
        /// Types the file's path into the file dialog that the menu item opens, and accepts it. The
        /// dialogs start in the test's folder, since Mono's would start in a Desktop folder that a
        /// new machine lacks.
        /// </summary>
        public void Choose(string menuItem, string file)
        {
            this.Get<OpenFileDialog>("openFileDialog1").InitialDirectory = this.Dir;
            this.Get<SaveFileDialog>("saveFileDialog1").InitialDirectory = this.Dir;
            this.Modal(() => this.Click(menuItem), dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
                dialog.Controls.OfType<Button>().First(button => button.Text == "Open" || button.Text == "Save").PerformClick();
            });
        }

        /// <summary>
        /// The text of the message box that the menu item shows, which is then closed.
        /// </summary>
        public string Message(string menuItem)
        {
            string text = null;

            this.Modal(() => this.Click(menuItem), box =>
            {
                text = (string)box.GetType().GetField("msgbox_text", PRIVATE).GetValue(box);
                box.Close();
            });

            return text;
        }

        public void Dispose()
        {
            this.Form.Dispose();
            Directory.Delete(this.Dir, true);
        }
    }
}

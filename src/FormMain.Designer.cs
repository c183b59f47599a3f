namespace SubsReTimer
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelDiff = new System.Windows.Forms.Panel();
            this.buttonGanttZoomOut = new System.Windows.Forms.Button();
            this.buttonGanttZoomIn = new System.Windows.Forms.Button();
            this.chartSubs = new SubsReTimer.ChartSubs();
            this.buttonMerge = new System.Windows.Forms.Button();
            this.textBoxRightTime = new System.Windows.Forms.TextBox();
            this.textBoxOverlap = new System.Windows.Forms.TextBox();
            this.textBoxDiff = new System.Windows.Forms.TextBox();
            this.textBoxLeftTime = new System.Windows.Forms.TextBox();
            this.textBoxRightDialog = new System.Windows.Forms.TextBox();
            this.textBoxLeftDialog = new System.Windows.Forms.TextBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.textBoxSaveStatus = new System.Windows.Forms.TextBox();
            this.textBoxAverageMismatch = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxTitleLeft = new System.Windows.Forms.TextBox();
            this.textBoxTitleRight = new System.Windows.Forms.TextBox();
            this.textBoxLineCountRight = new System.Windows.Forms.TextBox();
            this.textBoxLineCountLeft = new System.Windows.Forms.TextBox();
            this.labelAverageMismatch = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gridLeft = new SourceGrid.Grid();
            this.gridRight = new SourceGrid.Grid();
            this.timerSave = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.saveRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveRightAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.timeShiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panelDiff.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDiff
            // 
            this.panelDiff.Controls.Add(this.buttonGanttZoomOut);
            this.panelDiff.Controls.Add(this.buttonGanttZoomIn);
            this.panelDiff.Controls.Add(this.chartSubs);
            this.panelDiff.Controls.Add(this.buttonMerge);
            this.panelDiff.Controls.Add(this.textBoxRightTime);
            this.panelDiff.Controls.Add(this.textBoxOverlap);
            this.panelDiff.Controls.Add(this.textBoxDiff);
            this.panelDiff.Controls.Add(this.textBoxLeftTime);
            this.panelDiff.Controls.Add(this.textBoxRightDialog);
            this.panelDiff.Controls.Add(this.textBoxLeftDialog);
            this.panelDiff.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDiff.Location = new System.Drawing.Point(0, 440);
            this.panelDiff.Name = "panelDiff";
            this.panelDiff.Size = new System.Drawing.Size(775, 105);
            this.panelDiff.TabIndex = 0;
            // 
            // buttonGanttZoomOut
            // 
            this.buttonGanttZoomOut.Location = new System.Drawing.Point(2, 82);
            this.buttonGanttZoomOut.Name = "buttonGanttZoomOut";
            this.buttonGanttZoomOut.Size = new System.Drawing.Size(20, 20);
            this.buttonGanttZoomOut.TabIndex = 4;
            this.buttonGanttZoomOut.TabStop = false;
            this.buttonGanttZoomOut.Text = "-";
            this.buttonGanttZoomOut.UseVisualStyleBackColor = true;
            this.buttonGanttZoomOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonGanttZoomOut_MouseUp);
            // 
            // buttonGanttZoomIn
            // 
            this.buttonGanttZoomIn.Location = new System.Drawing.Point(2, 60);
            this.buttonGanttZoomIn.Name = "buttonGanttZoomIn";
            this.buttonGanttZoomIn.Size = new System.Drawing.Size(20, 20);
            this.buttonGanttZoomIn.TabIndex = 4;
            this.buttonGanttZoomIn.TabStop = false;
            this.buttonGanttZoomIn.Text = "+";
            this.buttonGanttZoomIn.UseVisualStyleBackColor = true;
            this.buttonGanttZoomIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonGanttZoomIn_MouseUp);
            // 
            // chartSubs
            // 
            this.chartSubs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartSubs.LeftActiveIdx = -1;
            this.chartSubs.LineListLeft = null;
            this.chartSubs.LineListRight = null;
            this.chartSubs.Location = new System.Drawing.Point(24, 38);
            this.chartSubs.Margin = new System.Windows.Forms.Padding(0);
            this.chartSubs.Name = "chartSubs";
            this.chartSubs.RightActiveIdx = -1;
            this.chartSubs.ScaleRange = 10;
            this.chartSubs.Size = new System.Drawing.Size(748, 64);
            this.chartSubs.TabIndex = 3;
            this.chartSubs.TabStop = false;
            // 
            // buttonMerge
            // 
            this.buttonMerge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMerge.Location = new System.Drawing.Point(708, 6);
            this.buttonMerge.Name = "buttonMerge";
            this.buttonMerge.Size = new System.Drawing.Size(63, 23);
            this.buttonMerge.TabIndex = 2;
            this.buttonMerge.TabStop = false;
            this.buttonMerge.Text = "&Time Shift";
            this.buttonMerge.UseVisualStyleBackColor = true;
            this.buttonMerge.Click += new System.EventHandler(this.buttonMerge_Click);
            // 
            // textBoxRightTime
            // 
            this.textBoxRightTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxRightTime.Location = new System.Drawing.Point(71, 19);
            this.textBoxRightTime.Name = "textBoxRightTime";
            this.textBoxRightTime.ReadOnly = true;
            this.textBoxRightTime.Size = new System.Drawing.Size(57, 13);
            this.textBoxRightTime.TabIndex = 1;
            this.textBoxRightTime.TabStop = false;
            this.textBoxRightTime.Text = "0:00:00.00";
            // 
            // textBoxOverlap
            // 
            this.textBoxOverlap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxOverlap.Location = new System.Drawing.Point(2, 3);
            this.textBoxOverlap.Name = "textBoxOverlap";
            this.textBoxOverlap.ReadOnly = true;
            this.textBoxOverlap.Size = new System.Drawing.Size(64, 13);
            this.textBoxOverlap.TabIndex = 1;
            this.textBoxOverlap.TabStop = false;
            this.textBoxOverlap.Text = "100% overlap";
            // 
            // textBoxDiff
            // 
            this.textBoxDiff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDiff.Location = new System.Drawing.Point(2, 19);
            this.textBoxDiff.Name = "textBoxDiff";
            this.textBoxDiff.ReadOnly = true;
            this.textBoxDiff.Size = new System.Drawing.Size(64, 13);
            this.textBoxDiff.TabIndex = 1;
            this.textBoxDiff.TabStop = false;
            this.textBoxDiff.Text = "+0:00:00.00";
            this.textBoxDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLeftTime
            // 
            this.textBoxLeftTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLeftTime.Location = new System.Drawing.Point(71, 2);
            this.textBoxLeftTime.Name = "textBoxLeftTime";
            this.textBoxLeftTime.ReadOnly = true;
            this.textBoxLeftTime.Size = new System.Drawing.Size(57, 13);
            this.textBoxLeftTime.TabIndex = 1;
            this.textBoxLeftTime.TabStop = false;
            this.textBoxLeftTime.Text = "0:00:00.00";
            // 
            // textBoxRightDialog
            // 
            this.textBoxRightDialog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRightDialog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxRightDialog.Location = new System.Drawing.Point(130, 19);
            this.textBoxRightDialog.Name = "textBoxRightDialog";
            this.textBoxRightDialog.ReadOnly = true;
            this.textBoxRightDialog.Size = new System.Drawing.Size(572, 13);
            this.textBoxRightDialog.TabIndex = 0;
            this.textBoxRightDialog.TabStop = false;
            this.textBoxRightDialog.Text = "Right Text";
            // 
            // textBoxLeftDialog
            // 
            this.textBoxLeftDialog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLeftDialog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLeftDialog.Location = new System.Drawing.Point(130, 2);
            this.textBoxLeftDialog.Name = "textBoxLeftDialog";
            this.textBoxLeftDialog.ReadOnly = true;
            this.textBoxLeftDialog.Size = new System.Drawing.Size(572, 13);
            this.textBoxLeftDialog.TabIndex = 0;
            this.textBoxLeftDialog.TabStop = false;
            this.textBoxLeftDialog.Text = "Left Text";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.textBoxSaveStatus);
            this.panelTop.Controls.Add(this.textBoxAverageMismatch);
            this.panelTop.Controls.Add(this.tableLayoutPanel2);
            this.panelTop.Controls.Add(this.labelAverageMismatch);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 24);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(775, 32);
            this.panelTop.TabIndex = 5;
            // 
            // textBoxSaveStatus
            // 
            this.textBoxSaveStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSaveStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSaveStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSaveStatus.Location = new System.Drawing.Point(217, 3);
            this.textBoxSaveStatus.Name = "textBoxSaveStatus";
            this.textBoxSaveStatus.ReadOnly = true;
            this.textBoxSaveStatus.Size = new System.Drawing.Size(554, 13);
            this.textBoxSaveStatus.TabIndex = 1;
            this.textBoxSaveStatus.TabStop = false;
            this.textBoxSaveStatus.Text = "Saved!";
            this.textBoxSaveStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxAverageMismatch
            // 
            this.textBoxAverageMismatch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxAverageMismatch.Location = new System.Drawing.Point(96, 3);
            this.textBoxAverageMismatch.Name = "textBoxAverageMismatch";
            this.textBoxAverageMismatch.ReadOnly = true;
            this.textBoxAverageMismatch.Size = new System.Drawing.Size(115, 13);
            this.textBoxAverageMismatch.TabIndex = 1;
            this.textBoxAverageMismatch.TabStop = false;
            this.textBoxAverageMismatch.Text = "0.000 : 0.000";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.textBoxTitleLeft, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxTitleRight, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxLineCountRight, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxLineCountLeft, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(768, 13);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // textBoxTitleLeft
            // 
            this.textBoxTitleLeft.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxTitleLeft.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTitleLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTitleLeft.Location = new System.Drawing.Point(0, 0);
            this.textBoxTitleLeft.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxTitleLeft.Name = "textBoxTitleLeft";
            this.textBoxTitleLeft.ReadOnly = true;
            this.textBoxTitleLeft.Size = new System.Drawing.Size(321, 13);
            this.textBoxTitleLeft.TabIndex = 1;
            this.textBoxTitleLeft.TabStop = false;
            this.textBoxTitleLeft.Text = "Left title";
            // 
            // textBoxTitleRight
            // 
            this.textBoxTitleRight.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxTitleRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTitleRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTitleRight.Location = new System.Drawing.Point(447, 0);
            this.textBoxTitleRight.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxTitleRight.Name = "textBoxTitleRight";
            this.textBoxTitleRight.ReadOnly = true;
            this.textBoxTitleRight.Size = new System.Drawing.Size(321, 13);
            this.textBoxTitleRight.TabIndex = 1;
            this.textBoxTitleRight.TabStop = false;
            this.textBoxTitleRight.Text = "Right title";
            this.textBoxTitleRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLineCountRight
            // 
            this.textBoxLineCountRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLineCountRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLineCountRight.Location = new System.Drawing.Point(392, 0);
            this.textBoxLineCountRight.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.textBoxLineCountRight.Name = "textBoxLineCountRight";
            this.textBoxLineCountRight.ReadOnly = true;
            this.textBoxLineCountRight.Size = new System.Drawing.Size(55, 13);
            this.textBoxLineCountRight.TabIndex = 1;
            this.textBoxLineCountRight.TabStop = false;
            this.textBoxLineCountRight.Text = "8888/8888";
            // 
            // textBoxLineCountLeft
            // 
            this.textBoxLineCountLeft.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxLineCountLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLineCountLeft.Location = new System.Drawing.Point(321, 0);
            this.textBoxLineCountLeft.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.textBoxLineCountLeft.Name = "textBoxLineCountLeft";
            this.textBoxLineCountLeft.ReadOnly = true;
            this.textBoxLineCountLeft.Size = new System.Drawing.Size(55, 13);
            this.textBoxLineCountLeft.TabIndex = 1;
            this.textBoxLineCountLeft.TabStop = false;
            this.textBoxLineCountLeft.Text = "8888/8888";
            this.textBoxLineCountLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelAverageMismatch
            // 
            this.labelAverageMismatch.AutoSize = true;
            this.labelAverageMismatch.Location = new System.Drawing.Point(-1, 3);
            this.labelAverageMismatch.Name = "labelAverageMismatch";
            this.labelAverageMismatch.Size = new System.Drawing.Size(98, 13);
            this.labelAverageMismatch.TabIndex = 2;
            this.labelAverageMismatch.Text = "Average Mismatch:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gridLeft, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridRight, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 56);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 384F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(775, 384);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // gridLeft
            // 
            this.gridLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLeft.EnableSort = true;
            this.gridLeft.Location = new System.Drawing.Point(3, 3);
            this.gridLeft.Name = "gridLeft";
            this.gridLeft.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridLeft.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.gridLeft.Size = new System.Drawing.Size(381, 378);
            this.gridLeft.TabIndex = 7;
            this.gridLeft.TabStop = true;
            this.gridLeft.ToolTipText = "";
            // 
            // gridRight
            // 
            this.gridRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRight.EnableSort = true;
            this.gridRight.Location = new System.Drawing.Point(390, 3);
            this.gridRight.Name = "gridRight";
            this.gridRight.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridRight.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.gridRight.Size = new System.Drawing.Size(382, 378);
            this.gridRight.TabIndex = 8;
            this.gridRight.TabStop = true;
            this.gridRight.ToolTipText = "";
            // 
            // timerSave
            // 
            this.timerSave.Interval = 3000;
            this.timerSave.Tick += new System.EventHandler(this.timerSave_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(775, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openLeftToolStripMenuItem,
            this.openRightToolStripMenuItem,
            this.toolStripMenuItem2,
            this.saveRightToolStripMenuItem,
            this.saveRightAsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openLeftToolStripMenuItem
            // 
            this.openLeftToolStripMenuItem.Name = "openLeftToolStripMenuItem";
            this.openLeftToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openLeftToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.openLeftToolStripMenuItem.Text = "Open &Left...";
            this.openLeftToolStripMenuItem.Click += new System.EventHandler(this.openLeftToolStripMenuItem_Click);
            // 
            // openRightToolStripMenuItem
            // 
            this.openRightToolStripMenuItem.Name = "openRightToolStripMenuItem";
            this.openRightToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.O)));
            this.openRightToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.openRightToolStripMenuItem.Text = "Open &Right...";
            this.openRightToolStripMenuItem.Click += new System.EventHandler(this.openRightToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(271, 6);
            // 
            // saveRightToolStripMenuItem
            // 
            this.saveRightToolStripMenuItem.Name = "saveRightToolStripMenuItem";
            this.saveRightToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveRightToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.saveRightToolStripMenuItem.Text = "&Save Right (original preserved)";
            this.saveRightToolStripMenuItem.Click += new System.EventHandler(this.saveRightToolStripMenuItem_Click);
            // 
            // saveRightAsToolStripMenuItem
            // 
            this.saveRightAsToolStripMenuItem.Name = "saveRightAsToolStripMenuItem";
            this.saveRightAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.S)));
            this.saveRightAsToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.saveRightAsToolStripMenuItem.Text = "Save Right &As...";
            this.saveRightAsToolStripMenuItem.Click += new System.EventHandler(this.saveRightAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(271, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripMenuItem3,
            this.timeShiftToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.undoToolStripMenuItem.Text = "&Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.redoToolStripMenuItem.Text = "&Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(141, 6);
            // 
            // timeShiftToolStripMenuItem
            // 
            this.timeShiftToolStripMenuItem.Name = "timeShiftToolStripMenuItem";
            this.timeShiftToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.timeShiftToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.timeShiftToolStripMenuItem.Text = "&Time Shift";
            this.timeShiftToolStripMenuItem.Click += new System.EventHandler(this.timeShiftToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usageToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // usageToolStripMenuItem
            // 
            this.usageToolStripMenuItem.Name = "usageToolStripMenuItem";
            this.usageToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.usageToolStripMenuItem.Text = "&Usage...";
            this.usageToolStripMenuItem.Click += new System.EventHandler(this.usageToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 545);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelDiff);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "Subs Matcher";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panelDiff.ResumeLayout(false);
            this.panelDiff.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelDiff;
        private System.Windows.Forms.Panel panelTop;
        private SourceGrid.Grid gridLeft;
        private SourceGrid.Grid gridRight;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox textBoxRightDialog;
        private System.Windows.Forms.TextBox textBoxLeftDialog;
        private System.Windows.Forms.TextBox textBoxRightTime;
        private System.Windows.Forms.TextBox textBoxLeftTime;
        private System.Windows.Forms.TextBox textBoxDiff;
        private System.Windows.Forms.TextBox textBoxAverageMismatch;
        private System.Windows.Forms.Label labelAverageMismatch;
        private System.Windows.Forms.TextBox textBoxTitleRight;
        private System.Windows.Forms.TextBox textBoxTitleLeft;
        private System.Windows.Forms.TextBox textBoxLineCountRight;
        private System.Windows.Forms.TextBox textBoxLineCountLeft;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button buttonMerge;
        private System.Windows.Forms.TextBox textBoxSaveStatus;
        private System.Windows.Forms.Timer timerSave;
        private ChartSubs chartSubs;
        private System.Windows.Forms.Button buttonGanttZoomOut;
        private System.Windows.Forms.Button buttonGanttZoomIn;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openLeftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openRightToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveRightToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem saveRightAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timeShiftToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.TextBox textBoxOverlap;
        private System.Windows.Forms.ToolStripMenuItem usageToolStripMenuItem;
    }
}

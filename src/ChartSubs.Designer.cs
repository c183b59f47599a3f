namespace SubsReTimer
{
    partial class ChartSubs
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelDraw = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelDraw
            // 
            this.panelDraw.BackColor = System.Drawing.Color.White;
            this.panelDraw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDraw.Location = new System.Drawing.Point(0, 0);
            this.panelDraw.Name = "panelDraw";
            this.panelDraw.Size = new System.Drawing.Size(748, 64);
            this.panelDraw.TabIndex = 0;
            this.panelDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDraw_Paint);
            // 
            // ChartSubs
            // 
            this.Controls.Add(this.panelDraw);
            this.Name = "ChartSubs";
            this.Size = new System.Drawing.Size(748, 64);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Panel panelDraw;
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SubsReTimer
{
    /// <summary>
    /// The timing chart under the grids: the lines of both files around the selected line, the left
    /// lines in the top lane and the right lines in the bottom lane. The chart handles no mouse
    /// itself; FormMain handles panelDraw's clicks.
    /// </summary>
    public partial class ChartSubs : UserControl
    {
        /// <summary>
        /// Seconds on each side of the selected line.
        /// </summary>
        private const int MIN_SCALE_RANGE = 1;
        private const int MAX_SCALE_RANGE = 300;

        private const int TIME_LINE_HEIGHT = 16;
        private const int MIN_TICK_DISTANCE = 80;

        private readonly Color COLOR_LEFT = Color.LightSteelBlue;
        private readonly Color COLOR_LEFT_ACTIVE = Color.RoyalBlue;
        private readonly Color COLOR_RIGHT = Color.PeachPuff;
        private readonly Color COLOR_RIGHT_ACTIVE = Color.OrangeRed;

        private List<InfoLine> lineListLeft;
        private List<InfoLine> lineListRight;
        private int leftActiveIdx = -1;
        private int rightActiveIdx = -1;
        private int scaleRange = 10;

        public ChartSubs()
        {
            InitializeComponent();
        }



        // Each setter repaints, also for the same list again, since a time shift changes it in place.

        public List<InfoLine> LineListLeft
        {
            get { return this.lineListLeft; }
            set { this.lineListLeft = value; this.panelDraw.Invalidate(); }
        }

        public List<InfoLine> LineListRight
        {
            get { return this.lineListRight; }
            set { this.lineListRight = value; this.panelDraw.Invalidate(); }
        }

        /// <summary>
        /// A line index; -1, or one out of range, means none selected.
        /// </summary>
        public int LeftActiveIdx
        {
            get { return this.leftActiveIdx; }
            set { this.leftActiveIdx = value; this.panelDraw.Invalidate(); }
        }

        public int RightActiveIdx
        {
            get { return this.rightActiveIdx; }
            set { this.rightActiveIdx = value; this.panelDraw.Invalidate(); }
        }

        /// <summary>
        /// The seconds shown on each side of the selected line, kept within MIN_SCALE_RANGE and
        /// MAX_SCALE_RANGE.
        /// </summary>
        public int ScaleRange
        {
            get { return this.scaleRange; }
            set { this.scaleRange = UtilsCommon.boundRange(value, MIN_SCALE_RANGE, MAX_SCALE_RANGE); this.panelDraw.Invalidate(); }
        }



        private static InfoLine getActiveLine(List<InfoLine> lineList, int activeIdx)
        {
            if (lineList != null && activeIdx >= 0 && activeIdx < lineList.Count)
            {
                return lineList[activeIdx];
            }

            return null;
        }



        /// <summary>
        /// The chart is centred on the selected right line's start, or the left one's where the
        /// right has none.
        /// </summary>
        private void panelDraw_Paint(object sender, PaintEventArgs e)
        {
            InfoLine centerLine = getActiveLine(this.lineListRight, this.rightActiveIdx) ?? getActiveLine(this.lineListLeft, this.leftActiveIdx);

            if (centerLine == null)
            {
                return;
            }

            int width = this.panelDraw.ClientSize.Width;
            int laneHeight = (this.panelDraw.ClientSize.Height - TIME_LINE_HEIGHT) / 2;
            long spanTicks = this.scaleRange * TimeSpan.TicksPerSecond;
            long firstTicks = centerLine.StartTime.Ticks - spanTicks;
            double pxPerTick = width / (2.0 * spanTicks);

            this.drawTimeLine(e.Graphics, firstTicks, pxPerTick, width);
            this.drawLane(e.Graphics, this.lineListLeft, this.leftActiveIdx, TIME_LINE_HEIGHT, laneHeight, firstTicks, pxPerTick, COLOR_LEFT, COLOR_LEFT_ACTIVE);
            this.drawLane(e.Graphics, this.lineListRight, this.rightActiveIdx, TIME_LINE_HEIGHT + laneHeight, laneHeight, firstTicks, pxPerTick, COLOR_RIGHT, COLOR_RIGHT_ACTIVE);
            e.Graphics.DrawLine(Pens.Red, width / 2, 0, width / 2, this.panelDraw.ClientSize.Height);
        }



        /// <summary>
        /// Ticks on whole seconds, at least MIN_TICK_DISTANCE pixels apart, each with its time; none
        /// before zero.
        /// </summary>
        private void drawTimeLine(Graphics graphics, long firstTicks, double pxPerTick, int width)
        {
            long stepTicks = TimeSpan.TicksPerSecond;

            while (stepTicks * pxPerTick < MIN_TICK_DISTANCE)
            {
                stepTicks *= 2;
            }

            graphics.DrawLine(Pens.Gray, 0, TIME_LINE_HEIGHT - 1, width, TIME_LINE_HEIGHT - 1);

            for (long ticks = Math.Max(0, (firstTicks + stepTicks - 1) / stepTicks * stepTicks); (ticks - firstTicks) * pxPerTick < width; ticks += stepTicks)
            {
                float x = (float)((ticks - firstTicks) * pxPerTick);
                graphics.DrawLine(Pens.Gray, x, TIME_LINE_HEIGHT - 5, x, TIME_LINE_HEIGHT - 1);
                graphics.DrawString(UtilsSubs.formatTime(new DateTime(ticks)), this.Font, Brushes.Black, x + 2, 0);
            }
        }



        /// <summary>
        /// Each line in view as a bar from its start to its end; the selected one in activeColor.
        /// </summary>
        private void drawLane(Graphics graphics, List<InfoLine> lineList, int activeIdx, int top, int height, long firstTicks, double pxPerTick, Color color, Color activeColor)
        {
            if (lineList == null)
            {
                return;
            }

            int width = this.panelDraw.ClientSize.Width;

            for (int idx = 0; idx < lineList.Count; idx++)
            {
                double x1 = (lineList[idx].StartTime.Ticks - firstTicks) * pxPerTick;
                double x2 = (lineList[idx].EndTime.Ticks - firstTicks) * pxPerTick;

                if (x2 < 0 || x1 > width)
                {
                    continue;
                }

                RectangleF bar = RectangleF.FromLTRB((float)Math.Max(-1, x1), top + 2, (float)Math.Min(width + 1, Math.Max(x1 + 1, x2)), top + height - 2);

                using (Brush brush = new SolidBrush(idx == activeIdx ? activeColor : color))
                {
                    graphics.FillRectangle(brush, bar);
                }

                graphics.DrawRectangle(Pens.DimGray, bar.X, bar.Y, bar.Width, bar.Height);
            }
        }
    }
}

using System;
using System.IO;
using System.Text;

namespace SubsReTimer
{
    public static class UtilsSubs
    {
        /// <summary>
        /// The distance between two times, always positive, counted from DateTime's zero.
        /// </summary>
        public static DateTime getDurationTime(DateTime time1, DateTime time2)
        {
            return new DateTime(Math.Abs(time1.Ticks - time2.Ticks));
        }



        /// <summary>
        /// "H:MM:SS.cc", the form of ASS times.
        /// </summary>
        public static string formatTime(DateTime time)
        {
            TimeSpan span = new TimeSpan(time.Ticks);
            return string.Format("{0}:{1:00}:{2:00}.{3:00}", (int)span.TotalHours, span.Minutes, span.Seconds, span.Milliseconds / 10);
        }



        /// <summary>
        /// The time two lines share divided by the time from the earlier start to the later end:
        /// 1 for the same timing, 0 when they don't meet, never below 0.
        /// </summary>
        public static double getOverlap(DateTime start1, DateTime end1, DateTime start2, DateTime end2)
        {
            long shared = Math.Min(end1.Ticks, end2.Ticks) - Math.Max(start1.Ticks, start2.Ticks);
            long span = Math.Max(end1.Ticks, end2.Ticks) - Math.Min(start1.Ticks, start2.Ticks);

            if (shared <= 0)
            {
                return 0;
            }

            return (double)shared / span;
        }



        /// <summary>
        /// The time moved by ms, and no earlier than zero.
        /// </summary>
        public static DateTime shiftTiming(DateTime time, int ms)
        {
            return new DateTime(Math.Max(0, time.Ticks + ms * TimeSpan.TicksPerMillisecond));
        }



        /// <summary>
        /// The parser for the file's extension, .ass or .srt compared without case. The stream,
        /// episode and subtitle number are not needed by either parser.
        /// </summary>
        public static SubsParser getSubtitleParserType(string file, int stream, int episode, int subsNum, Encoding encoding)
        {
            string ext = Path.GetExtension(file).ToLower();

            if (ext == ".ass")
            {
                return new SubsParserASS(file, encoding);
            }

            else if (ext == ".srt")
            {
                return new SubsParserSRT(file, encoding);
            }

            return null;
        }
    }
}

using System;
using System.Text.RegularExpressions;

namespace SubsReTimer
{
    /// <summary>
    /// One subtitle line. Times count from DateTime's zero, so TimeOfDay is the time in the subtitle.
    /// Serializable so that ObjectCopier can copy it for undo and redo.
    /// </summary>
    [Serializable]
    public class InfoLine
    {
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// The text as in the file, override blocks and line breaks included.
        /// </summary>
        public string Text { get; set; } = "";

        public string Actor { get; set; } = "";



        public string StartTimeText
        {
            get { return UtilsSubs.formatTime(this.StartTime); }
        }



        /// <summary>
        /// The text without ASS override blocks {...}; line breaks, \N and real ones, show as spaces.
        /// </summary>
        public string UnstyledText
        {
            get
            {
                string text = Regex.Replace(this.Text, @"\{[^}]*\}", "");
                return Regex.Replace(text, @"\\N|\r\n|\n", " ");
            }
        }
    }
}

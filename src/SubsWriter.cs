using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SubsReTimer
{
    public static class SubsWriter
    {
        /// <summary>
        /// Writes beside the original under a new name, so the original is preserved, and returns
        /// that path.
        /// </summary>
        public static string writeSubsFile(string origFile, List<InfoLine> lineList)
        {
            string newName = Path.GetFileNameWithoutExtension(origFile) + ".retimed" + Path.GetExtension(origFile);
            string newFile = Path.Combine(Path.GetDirectoryName(origFile), newName);
            writeSubsFile(origFile, newFile, lineList);

            return newFile;
        }



        /// <summary>
        /// Writes the lines in the original's format. An .ass file is copied as it is, with only the
        /// Start and End of its Dialogue lines replaced, in order, by the lines' times; any other
        /// file is written as SubRip blocks.
        /// </summary>
        public static void writeSubsFile(string origFile, string newFile, List<InfoLine> lineList)
        {
            List<string> fileLines = new List<string>();

            if (Path.GetExtension(origFile).ToLower() == ".ass")
            {
                int lineNr = 0;

                fileLines = SubsParserASS.forEachDialogue(origFile, Encoding.UTF8, (fields, format) =>
                {
                    fields[format.IndexOf("Start")] = UtilsSubs.formatTime(lineList[lineNr].StartTime);
                    fields[format.IndexOf("End")] = UtilsSubs.formatTime(lineList[lineNr].EndTime);
                    lineNr++;
                });
            }

            else
            {
                for (int lineNr = 0; lineNr < lineList.Count; lineNr++)
                {
                    fileLines.Add((lineNr + 1).ToString());
                    fileLines.Add(formatTimeSRT(lineList[lineNr].StartTime) + " --> " + formatTimeSRT(lineList[lineNr].EndTime));
                    fileLines.AddRange(lineList[lineNr].Text.Split('\n'));
                    fileLines.Add("");
                }
            }

            File.WriteAllLines(newFile, fileLines, Encoding.UTF8);
        }



        private static string formatTimeSRT(DateTime time)
        {
            TimeSpan span = new TimeSpan(time.Ticks);
            return string.Format("{0:00}:{1:00}:{2:00},{3:000}", (int)span.TotalHours, span.Minutes, span.Seconds, span.Milliseconds);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SubsReTimer
{
    /// <summary>
    /// SubRip: numbered blocks of a "HH:MM:SS,mmm --> HH:MM:SS,mmm" line and text lines, the blocks
    /// parted by blank lines.
    /// </summary>
    public class SubsParserSRT : SubsParser
    {
        private static readonly Regex TIMING = new Regex(@"(\d+):(\d+):(\d+)[,.](\d+)\s*-->\s*(\d+):(\d+):(\d+)[,.](\d+)");

        public SubsParserSRT(string file, Encoding encoding) : base(file, encoding)
        {
        }



        /// <summary>
        /// The text keeps its line breaks, as "\n".
        /// </summary>
        public override List<InfoLine> parse()
        {
            List<InfoLine> lineList = new List<InfoLine>();
            string content = File.ReadAllText(this.file, this.encoding);

            foreach (string block in Regex.Split(content, @"\r?\n\s*\r?\n"))
            {
                string[] blockLines = block.Trim().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                int timingLine = Array.FindIndex(blockLines, blockLine => TIMING.IsMatch(blockLine));

                if (timingLine >= 0)
                {
                    Match match = TIMING.Match(blockLines[timingLine]);
                    InfoLine line = new InfoLine();
                    line.StartTime = parseTime(match, 1);
                    line.EndTime = parseTime(match, 5);
                    line.Text = string.Join("\n", blockLines, timingLine + 1, blockLines.Length - timingLine - 1);
                    lineList.Add(line);
                }
            }

            return lineList;
        }



        /// <summary>
        /// Hours, minutes, seconds and milliseconds from the match's groups, from the group given on.
        /// </summary>
        private static DateTime parseTime(Match match, int group)
        {
            int ms = int.Parse(match.Groups[group + 3].Value.PadRight(3, '0').Substring(0, 3));
            TimeSpan time = new TimeSpan(0, int.Parse(match.Groups[group].Value), int.Parse(match.Groups[group + 1].Value), int.Parse(match.Groups[group + 2].Value), ms);

            return new DateTime(time.Ticks);
        }
    }
}

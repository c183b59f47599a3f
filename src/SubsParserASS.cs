using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SubsReTimer
{
    /// <summary>
    /// Advanced SubStation Alpha: the Dialogue lines of the [Events] section, with the fields in the
    /// order that the section's Format line gives.
    /// </summary>
    public class SubsParserASS : SubsParser
    {
        public SubsParserASS(string file, Encoding encoding) : base(file, encoding)
        {
        }



        /// <summary>
        /// Name is the actor, and Text the rest of the line, commas included.
        /// </summary>
        public override List<InfoLine> parse()
        {
            List<InfoLine> lineList = new List<InfoLine>();

            forEachDialogue(this.file, this.encoding, (fields, format) =>
            {
                InfoLine line = new InfoLine();
                line.StartTime = parseTime(fields[format.IndexOf("Start")]);
                line.EndTime = parseTime(fields[format.IndexOf("End")]);
                line.Actor = fields[format.IndexOf("Name")].Trim();
                line.Text = fields[format.IndexOf("Text")];
                lineList.Add(line);
            });

            return lineList;
        }



        /// <summary>
        /// Hands each Dialogue line of [Events] to handleDialogue as its fields, split as many times
        /// as the Format line names fields, with those names. Returns the file's lines, where each
        /// Dialogue line is joined again from the fields as handleDialogue leaves them.
        /// </summary>
        internal static List<string> forEachDialogue(string file, Encoding encoding, Action<string[], List<string>> handleDialogue)
        {
            List<string> fileLines = new List<string>();
            List<string> format = null;
            bool inEvents = false;

            foreach (string fileLine in File.ReadAllLines(file, encoding))
            {
                string outLine = fileLine;
                string trimmed = fileLine.Trim();

                if (trimmed.StartsWith("["))
                {
                    inEvents = trimmed.Equals("[Events]", StringComparison.OrdinalIgnoreCase);
                }

                else if (inEvents && trimmed.StartsWith("Format:"))
                {
                    format = new List<string>(Array.ConvertAll(trimmed.Substring("Format:".Length).Split(','), field => field.Trim()));
                }

                else if (inEvents && format != null && trimmed.StartsWith("Dialogue:"))
                {
                    int head = fileLine.IndexOf(':') + 1;

                    while (head < fileLine.Length && fileLine[head] == ' ')
                    {
                        head++;
                    }

                    string[] fields = fileLine.Substring(head).Split(new[] { ',' }, format.Count);
                    handleDialogue(fields, format);
                    outLine = fileLine.Substring(0, head) + string.Join(",", fields);
                }

                fileLines.Add(outLine);
            }

            return fileLines;
        }



        /// <summary>
        /// "H:MM:SS.cc", as UtilsSubs.formatTime writes it.
        /// </summary>
        private static DateTime parseTime(string text)
        {
            string[] parts = text.Trim().Split(':');
            decimal seconds = int.Parse(parts[0]) * 3600 + int.Parse(parts[1]) * 60 + decimal.Parse(parts[2], CultureInfo.InvariantCulture);

            return new DateTime((long)(seconds * TimeSpan.TicksPerSecond));
        }
    }
}

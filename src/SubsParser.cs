using System.Collections.Generic;
using System.Text;

namespace SubsReTimer
{
    /// <summary>
    /// Reads a subtitle file into its lines; UtilsSubs.getSubtitleParserType picks the kind.
    /// </summary>
    public abstract class SubsParser
    {
        protected string file;
        protected Encoding encoding;

        protected SubsParser(string file, Encoding encoding)
        {
            this.file = file;
            this.encoding = encoding;
        }



        /// <summary>
        /// The file's lines in file order. The encoding is used unless a byte order mark names another.
        /// </summary>
        public abstract List<InfoLine> parse();
    }
}

using System;
using System.IO;

namespace SubsReTimer
{
    public static class UtilsCommon
    {
        /// <summary>
        /// The program's folder, ending in a separator when trailingSeparator is true. The domain's
        /// base folder, not the assembly's, which a test runner's shadow copy moves.
        /// </summary>
        public static string getAppDir(bool trailingSeparator)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            return trailingSeparator ? dir + Path.DirectorySeparatorChar : dir;
        }



        /// <summary>
        /// value kept within min..max; min wins when max is below it.
        /// </summary>
        public static int boundRange(int value, int min, int max)
        {
            return Math.Max(min, Math.Min(value, max));
        }
    }
}

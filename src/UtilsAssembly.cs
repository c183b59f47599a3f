using System.Reflection;

namespace SubsReTimer
{
    /// <summary>
    /// The program's own attributes, set in SubsReTimer.csproj; the company serves as the author.
    /// </summary>
    public static class UtilsAssembly
    {
        private static readonly Assembly assembly = typeof(UtilsAssembly).Assembly;

        public static string Title
        {
            get { return assembly.GetCustomAttribute<AssemblyTitleAttribute>().Title; }
        }

        public static string Version
        {
            get { return assembly.GetName().Version.ToString(); }
        }

        public static string Author
        {
            get { return assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company; }
        }
    }
}

/*
 * Returns the directory holding the running program's entry executable, where today's folders are
 * placed.
 */
using System.IO;
using System.Reflection;

namespace TodayFolder.Library
{
    public static class AssemblyLibrary
    {
        public static string GetMyFolderPath()
        {
            return new FileInfo(Assembly.GetEntryAssembly().Location).DirectoryName;
        }
    }
}

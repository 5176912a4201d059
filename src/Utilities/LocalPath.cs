/*
 * Trims surrounding white space, then turns each backslash into the platform's directory
 * separator.
 */
using System.IO;

namespace zenvoVik.Utilities
{
    /// <summary>
    /// '\' 区切りで書かれたパスをこのシステムの形式に直す
    /// </summary>
    internal static class LocalPath
    {
        public static string Convert(string path)
        {
            return path.Trim().Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}

using System;
using System.IO;

namespace Tests
{
    internal static class TempFolder
    {
        /// <summary>
        /// A new empty folder under the temp path; the path ends with a separator, as the code's
        /// envApplicationData does.
        /// </summary>
        public static string Make()
        {
            string path = Path.Combine(Path.GetTempPath(), "backend-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path + Path.DirectorySeparatorChar;
        }
    }
}

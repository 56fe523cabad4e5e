/*
 * Lists the files in a directory that match a wildcard pattern and returns only their names,
 * without the directory part.
 */
using System.IO;

namespace CsDemo
{
    class Files
    {
        public static string[] getFiles(string path, string pattern)
        {
            string[] files = Directory.GetFiles(path, pattern);
            for (int i = 0; i < files.Length; ++i)
                files[i] = Path.GetFileName(files[i]);
            return files;
        }
    }
}

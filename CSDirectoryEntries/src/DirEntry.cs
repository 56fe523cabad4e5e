using System;
using System.IO;

namespace CSDirectoryEntries
{
    public interface IDirEntry
    {
      string[] getFiles(string path, string pattern);
      string[] getDirectories(string path, string pattern);
    }

    public class DirEntry : IDirEntry
    {
      public string[] getFiles(string path, string pattern)
      {
        // Without GetFullPath here, a relative path still works because Path.GetFileName strips
        // whatever prefix GetFiles returns.
        string[] files = Directory.GetFiles(path, pattern);

        // This call should not return full paths
        for (int i = 0; i < files.Length; ++i)
          files[i] = Path.GetFileName(files[i]);

        return files;
      }

      public string[] getDirectories(string path, string pattern)
      {
        // Resolving against the current directory first makes the returned entries absolute, so
        // the last segment is always the folder's own name.
        path = Path.GetFullPath(path);
        string[] dirs = Directory.GetDirectories(path, pattern);

        // This call should return relative paths.
        for (int i = 0; i < dirs.Length; ++i)
        {
          string[] levels = dirs[i].Split(new char[] { '\\', '/' });
          // Only the text after the last separator is kept, e.g. "C:\a\b" or "/a/b" gives "b".
          dirs[i] = levels[levels.Length - 1];
        }

        return dirs;
      }
    }

    public class Factory
    {
      public static IDirEntry Create()
      {
        return new DirEntry();
      }
    }
}

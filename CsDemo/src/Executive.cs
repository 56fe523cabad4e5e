/*
 * Prints a greeting and any command-line arguments, then the running executable's full path, file
 * name and directory, and lists that directory's entries with Directory.GetFileSystemEntries. It
 * then moves the current directory two levels up and lists files there twice: once with the local
 * Files helper and once with a component obtained from CSDirectoryEntries.Factory. The last
 * listing shows that component's subdirectories of the new current directory.
 */
using System;
using System.IO;
using System.Diagnostics;
using CSDirectoryEntries;

namespace CsDemo
{
    class Executive
    {
      static void Main(string[] args)
      {
        Console.Write("\n  Hello CSE681 and CSE687!\n");
        Console.Write("\n  Demonstrate use of C# packages and libraries");
        Console.Write("\n ==============================================\n");

        // With no arguments a single message is printed; otherwise each argument goes on its own
        // line.
        if(args.Length == 0)
          Console.Write("\n  You entered no arguments on the command line");
        else
        {
          Console.Write("\n  You entered the command line arguments:");
          foreach(string arg in args)
            Console.Write("\n  {0}",arg);
        }
        Console.Write("\n  The filespec of this application is:");
        Process proc = System.Diagnostics.Process.GetCurrentProcess();
        // MainModule.FileName is the full path of the executable, so the file name and directory
        // below are split from it.
        string path = proc.MainModule.FileName;
        Console.Write("\n    {0}",path);
        string filename = Path.GetFileName(path);
        Console.Write("\n  Its filename is:\n    {0}",filename);
        string dir = Path.GetDirectoryName(path);
        Console.Write("\n  Its path is:\n    {0}",dir);
        /*
         * Directory access using base functionality:
         */
        Console.Write("\n\n  The directory entries on this path are:");
        // Entries come back as full paths and include both files and subdirectories.
        string[] entries = Directory.GetFileSystemEntries(dir);
        foreach(string entry in entries)
          Console.Write("\n  {0}",entry);
        Console.Write("\n");
        // The relative path is resolved against the current working directory, not against dir, so
        // the later listings depend on where the program was started.
        Directory.SetCurrentDirectory("../../");

        /*
         * Directory access using local functionality:
         */
        dir = Directory.GetCurrentDirectory();
        Console.Write("\n  Files on path: {0} are:",dir);
        // The helper strips paths, so these lines show bare file names, unlike the full paths
        // listed from dir above.
        string[] files = Files.getFiles(dir,"*.*");
        foreach(string file in files)
          Console.Write("\n  {0}",file);

        /*
         * Directory access using DLL component:
         */
        Console.Write("\n\n  Finding Files from DirectoryEntry Component");
        Console.Write("\n ---------------------------------------------");
        // The component is used only through IDirEntry, so only getFiles and getDirectories are
        // called on it.
        IDirEntry comp = CSDirectoryEntries.Factory.Create();
        files = comp.getFiles(dir,"*.*");
        foreach(string file in files)
          Console.Write("\n  {0}",file);

        Console.Write("\n\n  Finding SubDirectories from DirectoryEntry Component");
        Console.Write("\n --------------------------------------------------------");
        // "." is the current directory set above, the same location as dir.
        string[] dirs = comp.getDirectories(".","*.*");
        foreach(string dirr in dirs)
          Console.Write("\n  {0}",dirr);
        Console.Write("\n\n");
      }
    }
}

/*
 * Builds a temporary folder tree, then checks the CsDemo program from outside by running its
 * executable and reading its standard output, and also calls the component from Factory.Create()
 * directly. Each test sets up its own tree in the constructor and removes it in Dispose. Run is
 * the one path to the program: it starts it in root/x/y and fails unless it exits with 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CSDirectoryEntries;
using Xunit;

namespace CsDemo.Tests
{
    // The program is started through its own executable, from a folder two levels below root,
    // so that "../../" is root: files a.txt and b.txt, subfolders sub and x.
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Random name per instance; xUnit builds a new instance for each test, so tests never
        /// share a tree.
        /// </summary>
        string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string exe = Path.Combine(AppContext.BaseDirectory, "CsDemo");

        public JobTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            // Creating y also creates x, so root ends up with exactly two subfolders, sub and x.
            Directory.CreateDirectory(Path.Combine(root, "x", "y"));
            File.WriteAllText(Path.Combine(root, "a.txt"), "");
            File.WriteAllText(Path.Combine(root, "b.txt"), "");
        }

        /// <summary>
        /// Recursive delete, since root still holds files and nested folders.
        /// </summary>
        public void Dispose() => Directory.Delete(root, true);

        string Run(params string[] args)
        {
            var start = new ProcessStartInfo(exe) { WorkingDirectory = Path.Combine(root, "x", "y"), RedirectStandardOutput = true };
            foreach (string arg in args)
                start.ArgumentList.Add(arg);
            using var proc = Process.Start(start);
            // Output is read to the end before waiting, because waiting first can stall once the
            // redirected pipe fills.
            string output = proc.StandardOutput.ReadToEnd();
            proc.WaitForExit();
            Assert.Equal(0, proc.ExitCode);
            return output;
        }

        [Fact]
        public void EchoesArgumentsOrSaysNoneWereGiven()
        {
            // ArgumentList passes "two two" as a single argument, so it must come back on one
            // line.
            Assert.Contains("You entered the command line arguments:\n  one\n  two two\n", Run("one", "two two"));
            Assert.Contains("You entered no arguments on the command line", Run());
        }

        [Fact]
        public void PrintsOwnPathFileNameFolderAndItsEntries()
        {
            string dir = Path.GetDirectoryName(exe);
            string output = Run();
            Assert.Contains($"filespec of this application is:\n    {exe}\n", output);
            Assert.Contains("Its filename is:\n    CsDemo\n", output);
            Assert.Contains($"Its path is:\n    {dir}\n", output);
            Assert.Contains($"\n  {Path.Combine(dir, "CSDirectoryEntries.dll")}\n", output);
        }

        [Fact]
        public void ListsFilesOfTheFolderTwoLevelsUpByBareName()
        {
            string output = Run();
            int start = output.IndexOf($"Files on path: {root} are:");
            int end = output.IndexOf("Finding Files from DirectoryEntry Component");
            Assert.True(start >= 0 && end > start, output);
            // Skip(1) drops the header line, and blank lines are removed after trimming.
            string[] names = output.Substring(start, end - start).Split('\n').Skip(1).Select(l => l.Trim()).Where(l => l != "").ToArray();
            Assert.Equal(new[] { "a.txt", "b.txt" }, names.OrderBy(n => n));
        }

        [Fact]
        public void ComponentListsFilesByBareName()
        {
            Assert.Equal(new[] { "a.txt", "b.txt" }, Factory.Create().getFiles(root, "*.*").OrderBy(n => n));
        }

        [Fact]
        public void ComponentListsSubfoldersByTheirOwnNames()
        {
            // Only direct children count, so y under x is not expected.
            Assert.Equal(new[] { "sub", "x" }, Factory.Create().getDirectories(root, "*.*").OrderBy(n => n));
        }
    }
}

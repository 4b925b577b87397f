/*
 * Tests a built reset program by seeding a fresh temporary folder with files named after full
 * Windows paths, running the program with that folder as its working directory, then checking
 * which files remain. xUnit makes a new instance for each test, so every test gets its own folder
 * from the field initializer, and Dispose removes it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace ResetToolbox.Tests
{
    /// <summary>
    /// Runs the built program in a fresh temporary folder. On Linux each of Main's Windows paths
    /// is one plain file name in the working folder.
    /// </summary>
    public class ResetToolboxTests : IDisposable
    {
        const string X64 = @"C:\Program Files\SysaVan\SysaVan Online Toolbox\";
        const string X86 = @"C:\Program Files (x86)\JC Video\SysaVan Online Toolbox\";
        const string Root = @"C:\SysaVan\SysaVan Online Toolbox\";
        const string Debug = @"E:\SysaVan\Custom Code\SysaVanOnlineToolbox\bin\Debug\";
        /// <summary>
        /// Each of the four folder prefixes is joined with these five names; for example, X86 plus
        /// "email.wxc" gives one seeded file name.
        /// </summary>
        static readonly string[] StateFiles = { "info.wxc", "data.wxc", "configuration.wxc", "Changes.data.wxc", "email.wxc" };

        readonly string folder = Directory.CreateTempSubdirectory("reset-toolbox-").FullName;

        /// <summary>
        /// The delete is recursive so it also removes the directory made by the access-denied test.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        void Create(params string[] names)
        {
            foreach (var name in names)
                File.WriteAllText(Path.Combine(folder, name), "state");
        }

        bool Exists(string name) => File.Exists(Path.Combine(folder, name));

        /// <summary>
        /// Starts "dotnet" on ResetToolbox.dll from the test output folder and waits with no
        /// timeout, so a hang in the program stalls the test.
        /// </summary>
        int RunProgram()
        {
            var start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "ResetToolbox.dll"));
            using var process = Process.Start(start)!;
            process.WaitForExit();
            return process.ExitCode;
        }

        [Fact]
        public void ClearsAllFourFoldersAndLeavesOtherFiles()
        {
            // Four prefixes times five names gives twenty file names.
            var all = new[] { X64, X86, Root, Debug }.SelectMany(dir => StateFiles.Select(file => dir + file)).ToArray();
            Create(all);
            Create("unrelated.txt");

            Assert.Equal(0, RunProgram());

            // Passing the name as the message shows which path survived.
            Assert.All(all, name => Assert.False(Exists(name), name));
            Assert.True(Exists("unrelated.txt"));
        }

        [Fact]
        public void ClearsAnInstallFolderHoldingOnlyOneFile()
        {
            // Only one of the five state files exists here, and it is still expected to be
            // removed.
            Create(X86 + "email.wxc");

            RunProgram();

            Assert.False(Exists(X86 + "email.wxc"));
        }

        [Fact]
        public void GoesOnWhenAccessToAFileIsDenied()
        {
            // Deleting a directory in place of a state file is refused as access denied.
            Create(X64 + "info.wxc", Root + "info.wxc");
            // This is a directory named like a state file.
            Directory.CreateDirectory(Path.Combine(folder, X64 + "data.wxc"));

            Assert.Equal(0, RunProgram());

            // Root comes after the refused X64 entry, yet it is still expected to be cleared.
            Assert.False(Exists(Root + "info.wxc"));
        }

        [Fact]
        public void LeavesTheDebugFolderWithoutItsConfiguration()
        {
            // Four of the five Debug files are created, and all four are expected to stay when
            // configuration.wxc is absent.
            var others = StateFiles.Where(file => file != "configuration.wxc").Select(file => Debug + file).ToArray();
            Create(others);

            RunProgram();

            Assert.All(others, name => Assert.True(Exists(name), name));
        }
    }
}

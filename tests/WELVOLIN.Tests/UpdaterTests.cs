/*
 * Runs the Updater executable end to end against the local Python update server. The test builds a
 * throwaway program folder and server folder, then starts update_server.py on the server folder.
 * It reads the URL the script prints first and writes it into updateconfig.xml. The updater then
 * runs twice, once to pull newer and new files, and once to show that an unchanged server leaves
 * local edits alone. The config can only be written after the script has printed its URL.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

namespace WELVOLIN.Tests
{
    public class UpdaterTests
    {
        // The updater exe is copied into a temporary program folder, pointed at the update-server stand-in
        // (stubs/UpdateServer) through update/updateconfig.xml, and run as the POS runs it.
        [Fact]
        public void DownloadsNewerFilesIntoProgramFolderAndLeavesUpToDateOnes()
        {
            // The GUID suffix keeps runs from sharing folders. Everything lives under root, so the
            // finally block can remove it with one call.
            string root = Path.Combine(Path.GetTempPath(), "updtest" + Guid.NewGuid().ToString("N"));
            string prog = Path.Combine(root, "prog"), srv = Path.Combine(root, "srv");
            Directory.CreateDirectory(Path.Combine(prog, "update"));
            Directory.CreateDirectory(Path.Combine(srv, "sub"));
            string binDir = AppDomain.CurrentDomain.BaseDirectory; // the build copies Updater.exe here (ProjectReference)
            // The updater runs from the program folder, so its exe, config and the assemblies it
            // loads must sit beside it. File.Copy throws if any of them is absent from the test
            // output directory.
            foreach (string f in new[] { "Updater.exe", "Updater.exe.config", "System.Resources.Extensions.dll", "System.Memory.dll",
                "System.Buffers.dll", "System.Runtime.CompilerServices.Unsafe.dll", "System.Numerics.Vectors.dll" })
                File.Copy(Path.Combine(binDir, f), Path.Combine(prog, f));
            // a.txt exists on both sides with different text, which proves an existing file is
            // overwritten. sub/b.txt exists only on the server, which proves new subfolders are
            // created.
            File.WriteAllText(Path.Combine(srv, "a.txt"), "new");
            File.WriteAllText(Path.Combine(srv, "sub", "b.txt"), "b");
            File.WriteAllText(Path.Combine(prog, "a.txt"), "old");

            string script = Path.Combine(SourceDir(), "../../stubs/UpdateServer/update_server.py");
            var server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" \"" + srv + "\" 0")
            { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // ReadLine blocks until the script writes its first line, so the config and the
                // updater never see an empty URL.
                string url = server.StandardOutput.ReadLine();
                File.WriteAllText(Path.Combine(prog, "update", "updateconfig.xml"), "<root><listpath>" + url + "</listpath></root>");

                RunUpdater(prog);
                Assert.Equal("new", File.ReadAllText(Path.Combine(prog, "a.txt")));
                Assert.Equal("b", File.ReadAllText(Path.Combine(prog, "sub", "b.txt")));
                Assert.False(Directory.Exists(Path.Combine(prog, "UpdateJCongtemp")));

                // Nothing on the server is newer than the saved list: a local change stays.
                File.WriteAllText(Path.Combine(prog, "a.txt"), "local");
                RunUpdater(prog);
                Assert.Equal("local", File.ReadAllText(Path.Combine(prog, "a.txt")));
            }
            finally
            {
                server.Kill();
                try { Directory.Delete(root, true); } catch { }
            }
        }

        private static string SourceDir([CallerFilePath] string path = "") => Path.GetDirectoryName(path);

        private static void RunUpdater(string prog)
        {
            string exe = Path.Combine(prog, "Updater.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            // Type Mono.Runtime exists only under Mono. There the exe is started through mono with
            // its quoted path first; otherwise it is started directly, and DontShowWindow is
            // passed either way.
            var p = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + "DontShowWindow")
            { UseShellExecute = false, WorkingDirectory = prog });
            // WaitForExit returns false after 60 s, so a stuck updater fails the test instead of
            // hanging it.
            Assert.True(p.WaitForExit(60000));
        }
    }
}

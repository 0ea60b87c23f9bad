/*
 * Shared plumbing for the tests: it finds the build output from the repository root, runs a helper
 * under mono and collects its output, and bounds each await so that a hung helper fails the test
 * instead of stalling it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Google.Protobuf;
using Xunit;

static class Helpers
{
    public static readonly string Root = FindRoot();

    static string FindRoot()
    {
        var dir = AppContext.BaseDirectory;
        // Walks up from the test binaries' directory, one parent at a time, until it reaches a
        // directory that holds PcShared.
        while (!Directory.Exists(Path.Combine(dir, "PcShared")))
            dir = Path.GetDirectoryName(dir);
        return dir;
    }

    public static string Exe(string part, string name) => Path.Combine(Root, part, "bin", "Debug", "net48", name);

    /// <summary>
    /// Runs a helper under mono, with PC_DATEV_SDD_FILES set where sddFiles is given, and returns
    /// its exit code and standard output.
    /// </summary>
    public static (int Code, string Output) Mono(string exe, string sddFiles, params string[] args)
    {
        var start = new ProcessStartInfo("mono") { RedirectStandardOutput = true };
        if (sddFiles != null)
            start.Environment["PC_DATEV_SDD_FILES"] = sddFiles;
        start.ArgumentList.Add(exe);
        foreach (var arg in args)
            start.ArgumentList.Add(arg);
        using var process = Process.Start(start);
        // Reads the output to its end before waiting, so a helper that fills the pipe cannot block
        // while it waits for a reader.
        var output = process.StandardOutput.ReadToEnd();
        Assert.True(process.WaitForExit(60000));
        return (process.ExitCode, output);
    }

    public static async Task<T> Within<T>(Task<T> task)
    {
        // WhenAny returns whichever task finishes first, so the assertion fails when the 30 s
        // delay wins.
        Assert.Same(task, await Task.WhenAny(task, Task.Delay(30000)));
        return await task;
    }

    public static async Task<T> Receive<T>(this Peer peer) where T : IMessage => (T)await Within(peer.Receive());

    public static string TempDir() => Directory.CreateTempSubdirectory().FullName;
}

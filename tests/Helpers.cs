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
        while (!Directory.Exists(Path.Combine(dir, "002_PcShared")))
            dir = Path.GetDirectoryName(dir);
        return dir;
    }

    public static string Exe(string part, string name) => Path.Combine(Root, part, "bin", "Debug", "net48", name);

    /// <summary>
    /// Runs a helper under mono and returns its exit code and standard output.
    /// </summary>
    public static (int Code, string Output) Mono(string exe, params string[] args)
    {
        var start = new ProcessStartInfo("mono") { RedirectStandardOutput = true };
        start.ArgumentList.Add(exe);
        foreach (var arg in args)
            start.ArgumentList.Add(arg);
        using var process = Process.Start(start);
        var output = process.StandardOutput.ReadToEnd();
        Assert.True(process.WaitForExit(60000));
        return (process.ExitCode, output);
    }

    public static async Task<T> Receive<T>(this Peer peer) where T : IMessage
    {
        var receive = peer.Receive();
        Assert.Same(receive, await Task.WhenAny(receive, Task.Delay(30000)));
        return (T)await receive;
    }
}

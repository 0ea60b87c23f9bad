/*
 * Runs velteTix under mono against an in-test Peer and drives it both ways. Lines on the helper's
 * standard input raise dial and drop notifications, and requests over the socket get answers. A
 * Bye or a closed socket must end the process with code 0. An unreachable client or wrong
 * arguments must end it with code 1.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ixrora.Proto.Datev;
using Xunit;

public class VelteTixTests
{
    static readonly string Exe = Helpers.Exe("velteTix", "velteTix.exe");

    [Fact]
    public async Task BridgesDialsDropsAndCallRequestsUntilBye()
    {
        using var peer = new Peer(Message.Descriptor);
        using var helper = peer.StartHelper("mono", Exe, "4", Path.GetTempFileName());
        // Accept returns a plain Task, and ContinueWith turns it into a Task<bool> so that Within
        // can bound it to 30 s.
        await Helpers.Within(peer.Accept().ContinueWith(t => t.IsCompletedSuccessfully));

        helper.StandardInput.WriteLine("dial 0301234567");
        var dial = (await peer.Receive<Message>()).OnDial.CallData;
        Assert.True(Guid.TryParse(dial.CallId, out _));
        Assert.NotNull(dial.Begin);
        // 1 is DIRECTION_OUTGOING in DatevInterop.CallDirection.
        Assert.Equal(1, dial.Direction);
        Assert.Equal("0301234567", dial.CalledNumber);

        helper.StandardInput.WriteLine($"drop {dial.CallId}");
        Assert.Equal(dial.CallId, (await peer.Receive<Message>()).OnDropCall.CallData.CallId);

        await peer.Send(new Message { Id = 3, NewCallRequest = new NewCallRequest { CallData = new CallData { CallId = "c1", CalledNumber = "030" } } });
        var accepted = await peer.Receive<Message>();
        Assert.Equal(3UL, accepted.Id);
        Assert.True(accepted.NewCallResponse.Success);
        Assert.Equal("030", accepted.NewCallResponse.CallData.CalledNumber);

        // The same request without a CallId, which the test expects the library to refuse.
        await peer.Send(new Message { Id = 4, NewCallRequest = new NewCallRequest { CallData = new CallData { CalledNumber = "030" } } });
        var refused = await peer.Receive<Message>();
        Assert.Equal(4UL, refused.Id);
        Assert.False(refused.NewCallResponse.Success);

        await peer.Send(new Message { Id = 5, Bye = new Bye() });
        // Receive gives null once the helper has closed the socket, which the Bye is expected to
        // bring about.
        Assert.Null(await Helpers.Within(peer.Receive()));
        Assert.True(helper.WaitForExit(30000));
        Assert.Equal(0, helper.ExitCode);
    }

    [Fact]
    public async Task EndsWhenTheClientClosesTheSocket()
    {
        using var peer = new Peer(Message.Descriptor);
        using var helper = peer.StartHelper("mono", Exe, "4", Path.GetTempFileName());
        await Helpers.Within(peer.Accept().ContinueWith(t => t.IsCompletedSuccessfully));

        Assert.True(await Helpers.Within(peer.Close().ContinueWith(t => t.IsCompletedSuccessfully)));
        // After Main returns, Mono waits for its parked thread-pool workers, parked for up to 60 s.
        Assert.True(helper.WaitForExit(90000));
        Assert.Equal(0, helper.ExitCode);
    }

    [Fact]
    public async Task ByeLetsTheAnswerUnderWayReachTheClient()
    {
        var sdd = Helpers.TempDir();
        File.WriteAllText(Path.Combine(sdd, DatevSDD.SDD.DebugInstitutionenFileName), "");
        // 100000 contacts with a phone and a mobile number each give 200000 entries, an answer of
        // several megabytes.
        File.WriteAllLines(Path.Combine(sdd, DatevSDD.SDD.DebugKontakteFileName), Enumerable.Range(0, 100000).Select(i =>
            $"{{\"adressatenId\": \"K{i}\", \"name\": \"Erika Muster {i}\", \"dataSource\": \"Kontakte\", \"phone\": \"0301{i}\", \"mobilePhone\": \"0170{i}\"}}"));
        var log = Path.GetTempFileName();
        using var peer = new Peer(Message.Descriptor);
        // Built by hand because StartHelper cannot set PC_DATEV_SDD_FILES; the arguments match
        // StartHelper's, with the url last.
        var start = new ProcessStartInfo("mono") { RedirectStandardInput = true, Environment = { ["PC_DATEV_SDD_FILES"] = sdd } };
        foreach (var arg in new[] { Exe, "4", log, peer.Url })
            start.ArgumentList.Add(arg);
        using var helper = Process.Start(start);
        await Helpers.Within(peer.Accept().ContinueWith(t => t.IsCompletedSuccessfully));

        // The bye comes while the answer, megabytes that the client has not read yet, is still being sent.
        await peer.Send(new Message { Id = 1, SddQueryAllRequest = new SddQueryAllRequest { AllContacts = true } });
        // Polls the log every 100 ms until the text after its last sddQueryAllRequest mentions
        // Awaiting Receive, giving up after 300 tries, about 30 s.
        for (var tries = 0; !File.ReadAllText(log).Split("sddQueryAllRequest").Skip(1).LastOrDefault("").Contains("Awaiting Receive"); tries++)
        {
            Assert.True(tries < 300);
            await Task.Delay(100);
        }
        await Task.Delay(2000);
        await peer.Send(new Message { Id = 2, Bye = new Bye() });

        // The whole answer, every entry of it, has to arrive before the close.
        Assert.Equal(200000, (await peer.Receive<Message>()).SddQueryAllResponse.Entries.Count);
        Assert.Null(await Helpers.Within(peer.Receive()));
        Assert.True(helper.WaitForExit(30000));
        Assert.Equal(0, helper.ExitCode);
    }

    [Fact]
    public void EndsWithExitCode1WhenTheClientCannotBeReached()
    {
        // Nothing listens on a freshly found free port, so connecting fails.
        Assert.Equal(1, Helpers.Mono(Exe, null, "4", Path.GetTempFileName(), $"ws://127.0.0.1:{Peer.FreePort()}/").Code);
    }

    [Fact]
    public void WrongArgumentsPrintTheUsage()
    {
        // Gives only two of the three required arguments.
        var (code, output) = Helpers.Mono(Exe, null, "4", "stdout");
        Assert.Equal(1, code);
        Assert.Contains("usage: valneTix.exe log_level log_file ws_url", output);
    }
}

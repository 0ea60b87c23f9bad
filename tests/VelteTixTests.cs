using System;
using System.IO;
using System.Threading.Tasks;
using Ixrora.Proto.Datev;
using Xunit;

public class VelteTixTests
{
    static readonly string Exe = Helpers.Exe("003_Ixrora", "velteTix.exe");

    [Fact]
    public async Task BridgesDialsDropsAndCallRequestsUntilBye()
    {
        using var peer = new Peer(Message.Descriptor);
        using var helper = peer.StartHelper("mono", Exe, "4", Path.GetTempFileName());
        await Helpers.Within(peer.Accept().ContinueWith(t => t.IsCompletedSuccessfully));

        helper.StandardInput.WriteLine("dial 0301234567");
        var dial = (await peer.Receive<Message>()).OnDial.CallData;
        Assert.True(Guid.TryParse(dial.CallId, out _));
        Assert.NotNull(dial.Begin);
        Assert.Equal(1, dial.Direction);
        Assert.Equal("0301234567", dial.CalledNumber);

        helper.StandardInput.WriteLine($"drop {dial.CallId}");
        Assert.Equal(dial.CallId, (await peer.Receive<Message>()).OnDropCall.CallData.CallId);

        await peer.Send(new Message { Id = 3, NewCallRequest = new NewCallRequest { CallData = new CallData { CallId = "c1", CalledNumber = "030" } } });
        var accepted = await peer.Receive<Message>();
        Assert.Equal(3UL, accepted.Id);
        Assert.True(accepted.NewCallResponse.Success);
        Assert.Equal("030", accepted.NewCallResponse.CallData.CalledNumber);

        await peer.Send(new Message { Id = 4, NewCallRequest = new NewCallRequest { CallData = new CallData { CalledNumber = "030" } } });
        var refused = await peer.Receive<Message>();
        Assert.Equal(4UL, refused.Id);
        Assert.False(refused.NewCallResponse.Success);

        await peer.Send(new Message { Id = 5, Bye = new Bye() });
        Assert.Null(await Helpers.Within(peer.Receive()));
        Assert.True(helper.WaitForExit(30000));
        Assert.Equal(0, helper.ExitCode);
    }

    [Fact]
    public void WrongArgumentsPrintTheUsage()
    {
        var (code, output) = Helpers.Mono(Exe, null, "4", "stdout");
        Assert.Equal(1, code);
        Assert.Contains("usage: valneTix.exe log_level log_file ws_url", output);
    }
}

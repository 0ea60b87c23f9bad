/*
 * Exercises the Outlook helper with no Outlook behind it: its string helpers, its answers to
 * requests that cannot succeed, and its argument check.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Ixrora.Proto.Outlook;
using PcShared;
using sellaDex;
using Xunit;

public class SellaDexTests
{
    /// <summary>
    /// Its ToString returns null, which checks that EmptyIfNull also turns a null ToString result
    /// into an empty string.
    /// </summary>
    class NullString { public override string ToString() => null; }

    [Fact]
    public void ContactFieldsAreHashedAndNeverNull()
    {
        Assert.Equal("kAFQmDzST7DWlj99KOF/cg==", "abc".ToMD5());
        Assert.Equal("", Extensions.EmptyIfNull(null));
        Assert.Equal("", Extensions.EmptyIfNull(new NullString()));
        Assert.Equal("", Extensions.EmptyIfNull(""));
        Assert.Equal("42", Extensions.EmptyIfNull(42));
    }

    [Fact]
    public async Task RequestsThatFailWithoutOutlookAnswerWithFailureAndTheirId()
    {
        var logger = new Logger { LogFilePath = Path.GetTempFileName() };
        using var peer = new Peer(Message.Descriptor);
        using var connection = new OutlookConnection(new OutlookWrapper(logger), peer.Url, logger);
        var accept = peer.Accept();
        _ = Task.Run(connection.Open);
        await accept;

        // With no Outlook behind the wrapper, each request is expected to come back with its own
        // Id and a Failure set.
        await peer.Send(new Message { Id = 7, PickFolderRequest = new PickFolderRequest() });
        var pick = await peer.Receive<Message>();
        Assert.Equal(7UL, pick.Id);
        Assert.NotNull(pick.Failure);

        // The same kind of check, sent as JSON that Peer parses against the Outlook Message
        // descriptor.
        await peer.Send("{\"id\": 8, \"fetchAllContactsRequest\": {\"folders\": [{\"displayName\": \"Contacts\"}]}}");
        var fetch = await peer.Receive<Message>();
        Assert.Equal(8UL, fetch.Id);
        Assert.NotNull(fetch.Failure);
    }

    [Fact]
    public void WrongArgumentsPrintTheUsage()
    {
        // A single argument is too few, so the helper exits with code 1 and prints its usage to
        // standard output.
        var (code, output) = Helpers.Mono(Helpers.Exe("sellaDex", "sellaDex.exe"), null, "4");
        Assert.Equal(1, code);
        Assert.Contains("usage: sellaDex.exe log_level log_file ws_url", output);
    }
}

/*
 * Tests the SDD phonebook of velteTix in two ways. The mono-run executable's dump switches get
 * debug files through PC_DATEV_SDD_FILES. An in-process DatevConnection answers SddQueryAll and
 * upload requests, fed by setting the SDD file fields directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Google.Protobuf;
using Ixrora.Proto.Datev;
using PcShared;
using velteTix;
using Xunit;

public class SddTests
{
    const string Institutionen = "{\"adressatenId\": \"I1\", \"name\": \"Finanzamt Mitte\", \"dataSource\": \"Institutionen\", \"phone\": \"030111\", \"fax\": \"030112\"}\n";
    /// <summary>
    /// K1's empty homePhone must give no entry; K2 has only a homePhone and a note.
    /// </summary>
    const string Kontakte =
        "{\"adressatenId\": \"K1\", \"name\": \"Erika Muster\", \"dataSource\": \"Kontakte\", \"phone\": \"0301\", \"mobilePhone\": \"0170\", \"homePhone\": \"\"}\n" +
        "{\"adressatenId\": \"K2\", \"name\": \"Max Probe\", \"dataSource\": \"Kontakte\", \"note\": \"Steuerberater\", \"homePhone\": \"0302\"}\n";

    static readonly string Exe = Helpers.Exe("velteTix", "velteTix.exe");

    /// <summary>
    /// Writes both debug data objects into a fresh temporary directory and returns it, ready to be
    /// passed as PC_DATEV_SDD_FILES.
    /// </summary>
    static string DebugFiles()
    {
        var dir = Helpers.TempDir();
        File.WriteAllText(Path.Combine(dir, DatevSDD.SDD.DebugInstitutionenFileName), Institutionen);
        File.WriteAllText(Path.Combine(dir, DatevSDD.SDD.DebugKontakteFileName), Kontakte);
        return dir;
    }

    [Fact]
    public void DumpSddWritesTheDebugFilesBackUnchanged()
    {
        var target = Helpers.TempDir();
        Assert.Equal(0, Helpers.Mono(Exe, DebugFiles(), "--dumpSDD", target).Code);
        Assert.Equal(Institutionen, File.ReadAllText(Path.Combine(target, DatevSDD.SDD.DebugInstitutionenFileName)));
        Assert.Equal(Kontakte, File.ReadAllText(Path.Combine(target, DatevSDD.SDD.DebugKontakteFileName)));
    }

    [Fact]
    public void DumpSddJsonLinesWritesTheContactsOfBoth()
    {
        var target = Helpers.TempDir();
        Assert.Equal(0, Helpers.Mono(Exe, DebugFiles(), "--dumpSDDJsonLines", target).Code);
        var lines = File.ReadAllLines(Path.Combine(target, DatevSDD.SDD.JsonLinesFileName));
        var entries = lines.Select(line => JsonParser.Default.Parse<SddPhonebookEntry>(line)).ToList();
        // Institutionen come before Kontakte in the phonebook lines, so I1 is first and K2 third.
        Assert.Equal(new[] { "I1", "K1", "K2" }, entries.Select(e => e.AdressatenId));
        Assert.Equal("030112", entries[0].Fax);
        Assert.Equal("Steuerberater", entries[2].Note);
    }

    /// <summary>
    /// Opens a DatevConnection against a new Peer in this process and returns its one answer.
    /// Accept starts before Open so the listener is already waiting when the connection dials in,
    /// and Open is left running on the thread pool.
    /// </summary>
    static async Task<Message> Ask(Message request)
    {
        var logger = new Logger { LogFilePath = Path.GetTempFileName() };
        using var peer = new Peer(Message.Descriptor);
        using var connection = new DatevConnection(peer.Url, logger);
        var accept = peer.Accept();
        _ = Task.Run(connection.Open);
        await accept;
        await peer.Send(request);
        return await peer.Receive<Message>();
    }

    [Fact]
    public async Task QueryAllGivesOneEntryPerNumberOfTheDataObjectsAskedFor()
    {
        var dir = DebugFiles();
        DatevSDD.SDD.INSTITUTIONEN_FILE = Path.Combine(dir, DatevSDD.SDD.DebugInstitutionenFileName);
        DatevSDD.SDD.KONTAKTE_FILE = Path.Combine(dir, DatevSDD.SDD.DebugKontakteFileName);

        // Only the institution: its phone and then its fax, in the order QueryAll checks the
        // numbers.
        var institutions = await Ask(new Message { Id = 1, SddQueryAllRequest = new SddQueryAllRequest { Institutions = true } });
        Assert.Equal(1UL, institutions.Id);
        Assert.Equal(new[] { ("030111", SddEntry.Types.Type.Phone), ("030112", SddEntry.Types.Type.Fax) },
            institutions.SddQueryAllResponse.Entries.Select(e => (e.Number, e.Type)));

        var both = await Ask(new Message { Id = 2, SddQueryAllRequest = new SddQueryAllRequest { AllContacts = true, Institutions = true } });
        // Kontakte are read before Institutionen here. K1 gives 0301 and 0170 and its empty
        // homePhone gives nothing, K2 gives 0302, and then I1 gives its phone and fax.
        Assert.Equal(new[] { "0301", "0170", "0302", "030111", "030112" }, both.SddQueryAllResponse.Entries.Select(e => e.Number));
        Assert.Equal("Steuerberater", both.SddQueryAllResponse.Entries[2].Note);
        Assert.Null(both.SddQueryAllResponse.Failure);

        DatevSDD.SDD.KONTAKTE_FILE = Path.Combine(dir, "missing.jsonl");
        // Reading the missing file throws inside QueryAll, so the answer carries a Failure and no
        // entries.
        var missing = await Ask(new Message { Id = 3, SddQueryAllRequest = new SddQueryAllRequest { AllContacts = true } });
        Assert.NotNull(missing.SddQueryAllResponse.Failure);
        Assert.Empty(missing.SddQueryAllResponse.Entries);

        DatevSDD.SDD.KONTAKTE_FILE = Path.Combine(dir, DatevSDD.SDD.DebugKontakteFileName);
        using var listener = new HttpListener();
        var port = Peer.FreePort();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        foreach (var status in new[] { 200, 500 })
        {
            // Not awaited, because the test has to play the HTTP server while the connection posts
            // to it.
            var upload = Ask(new Message { Id = 4, UploadSddPhonebookInternalRequest = new UploadSddPhonebookInternalRequest { TargetUrl = $"http://127.0.0.1:{port}/phonebook", ContentType = "application/jsonl" } });
            var context = await Helpers.Within(listener.GetContextAsync());
            Assert.Equal("application/jsonl", context.Request.ContentType);
            // The body must equal what PhonebookJsonLines gives in this process, which reads the
            // same static file fields.
            Assert.Equal(DatevSDD.SDD.PhonebookJsonLines(), new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
            context.Response.StatusCode = status;
            context.Response.Close();

            var response = (await upload).UploadSddPhonebookInternalResponse;
            Assert.Equal(status, response.HttpStatus);
            Assert.Equal(status == 200, response.Success);
            // For 500 the reason phrase that HttpListener sends becomes the error message; for 200
            // the message stays empty.
            Assert.Equal(status != 200, response.ErrorMessage.Length > 0);
        }

        // With the listener stopped the port refuses the connection, so the post throws and the
        // answer gets only an error message.
        listener.Stop();
        var unreachable = (await Ask(new Message { Id = 5, UploadSddPhonebookInternalRequest = new UploadSddPhonebookInternalRequest { TargetUrl = $"http://127.0.0.1:{port}/phonebook", ContentType = "application/jsonl" } })).UploadSddPhonebookInternalResponse;
        Assert.False(unreachable.Success);
        Assert.NotEmpty(unreachable.ErrorMessage);
    }
}

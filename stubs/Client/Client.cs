// Stand-in for the client application, which starts a helper and hosts the WebSocket it connects
// to. The real client can't be had here; this one listens on 127.0.0.1, starts the helper command
// it is given with the ws url appended, sends each JSON line typed on its standard input as a
// request, prints each message the helper sends as one JSON line, and hands any other line to the
// helper's standard input. Tests host their peer through Peer.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Google.Protobuf.Reflection;

public sealed class Peer : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    private WebSocket socket;

    public MessageDescriptor Kind { get; }
    public string Url { get; }

    /// <summary>
    /// Port 0 takes a free port.
    /// </summary>
    public Peer(MessageDescriptor kind, int port = 0)
    {
        if (port == 0)
            port = FreePort();
        Kind = kind;
        Url = $"ws://127.0.0.1:{port}/";
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
    }

    public static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    public static MessageDescriptor KindOf(string name) => name switch
    {
        "outlook" => Ixrora.Proto.Outlook.Message.Descriptor,
        "datev" => Ixrora.Proto.Datev.Message.Descriptor,
        _ => throw new ArgumentException($"unknown kind: {name}")
    };

    /// <summary>
    /// Starts the helper as the client does, with the ws url as its last argument and its standard
    /// input redirected.
    /// </summary>
    public Process StartHelper(string command, params string[] args)
    {
        var start = new ProcessStartInfo(command) { RedirectStandardInput = true };
        foreach (var arg in args)
            start.ArgumentList.Add(arg);
        start.ArgumentList.Add(Url);
        return Process.Start(start);
    }

    public async Task Accept()
    {
        var context = await listener.GetContextAsync();
        socket = (await context.AcceptWebSocketAsync(null)).WebSocket;
    }

    public Task Send(IMessage msg) =>
        socket.SendAsync(msg.ToByteArray(), WebSocketMessageType.Binary, true, CancellationToken.None);

    public Task Send(string json) => Send(JsonParser.Default.Parse(json, Kind));

    /// <summary>
    /// Closes the socket as a client going away does, and then the connection, as a server should
    /// once the close is answered.
    /// </summary>
    public async Task Close()
    {
        await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
        socket.Dispose();
    }

    /// <summary>
    /// Returns null once the helper has closed the socket; the connection is then closed too.
    /// </summary>
    public async Task<IMessage> Receive()
    {
        var buf = new byte[4096];
        using var ms = new MemoryStream();
        WebSocketReceiveResult result;
        do
        {
            result = await socket.ReceiveAsync(buf, CancellationToken.None);
            if (result.MessageType == WebSocketMessageType.Close)
            {
                await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
                socket.Dispose();
                return null;
            }
            ms.Write(buf, 0, result.Count);
        }
        while (!result.EndOfMessage);
        return Kind.Parser.ParseFrom(ms.ToArray());
    }

    public void Dispose()
    {
        socket?.Dispose();
        listener.Close();
    }
}

public static class Program
{
    public static async Task<int> Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: Client outlook|datev port helper_command [helper_args...]");
            return 1;
        }

        using var peer = new Peer(Peer.KindOf(args[0]), int.Parse(args[1]));
        using var helper = peer.StartHelper(args[2], args[3..]);

        _ = Task.Run(async () =>
        {
            await peer.Accept();
            _ = Task.Run(async () =>
            {
                IMessage msg;
                while ((msg = await peer.Receive()) != null)
                    Console.WriteLine(JsonFormatter.Default.Format(msg));
            });
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try
                {
                    if (line.TrimStart().StartsWith("{"))
                        await peer.Send(line);
                    else
                        helper.StandardInput.WriteLine(line);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
            }
        });

        await helper.WaitForExitAsync();
        return helper.ExitCode;
    }
}

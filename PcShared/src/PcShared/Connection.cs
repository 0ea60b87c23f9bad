/*
 * Runs a WebSocket client with a receive loop and a send loop that share one socket, one
 * cancellation source and a blocking queue of outgoing messages. Subclasses supply the
 * serializing, parsing, message handling, post-send hook and failure replies. Any thread can queue
 * a message through SendMessage, and the send loop takes it off and sends it as one binary frame.
 * Incoming frames are joined into a stream, parsed and handled, and a handling error can queue a
 * failure reply on the same queue. Cancelling the shared token, on a close frame, a receive error
 * or ExitDelayed, ends both loops.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

namespace PcShared
{
    public abstract class Connection<TMsgReceive, TMsgSend> : IDisposable
    {
        private Uri webSocketUri { get; set; }
        protected ClientWebSocket webSocket { get; set; }
        /// <summary>
        /// Unbounded thread-safe queue, filled by SendMessage and by failure replies, and emptied
        /// only by the send loop.
        /// </summary>
        protected BlockingCollection<TMsgSend> sendQueue { get; set; }
        /// <summary>
        /// Never replaced, so once cancelled both loops stay stopped for the life of this object.
        /// </summary>
        protected CancellationTokenSource cts { get; set; }
        protected Logger logger { get; set; }

        /// <summary>
        /// Category passed with every log line; being protected and writable, a subclass can set
        /// its own.
        /// </summary>
        protected string LOG = "Connection";

        public Connection(string uri, Logger logger)
        {
            this.logger = logger;
            // A malformed uri string throws here, before any socket exists.
            webSocketUri = new Uri(uri);
            cts = new CancellationTokenSource();
            sendQueue = new BlockingCollection<TMsgSend>();
        }

        /// <summary>
        /// Cancelling first lets both loops leave their wait. The socket calls don't take cts, since
        /// cancelling one aborts the socket, so a send under way and the close still go through.
        /// The 250 ms pause gives the close and the last log lines time to finish before the
        /// process ends with code 0.
        /// </summary>
        protected async Task ExitDelayed()
        {
            cts.Cancel();
            await webSocket.CloseAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
            await Task.Delay(250);
            Environment.Exit(0);
        }

        /// <summary>
        /// Connects only when no socket exists yet, so later calls do nothing. The returned task
        /// finishes only after both the receive and send loops have ended. A failed connect is
        /// thrown to the caller and leaves no socket behind, so Open can be called again.
        /// </summary>
        public async Task Open()
        {
            try
            {
                if (webSocket == null)
                {
                    webSocket = new ClientWebSocket();
                    logger.Log(Logger.LogLevel.Debug, LOG, $"Connecting to: {webSocketUri}");
                    await webSocket.ConnectAsync(webSocketUri, CancellationToken.None);

                    // Both loops start before either is awaited so they run at the same time; Open
                    // then waits for receive to end, then for send.
                    var receiveTask = Receive();
                    var sendTask = Send();
                    await receiveTask;
                    await sendTask;
                }
            }
            catch (System.Exception ex)
            {
                logger.Log(Logger.LogLevel.Debug, LOG, $"Failed to connect to {webSocketUri}, Exception: {ex}");
                // Dropping the failed socket lets the null check in a later Open build a new one.
                webSocket.Dispose();
                webSocket = null;
                throw;
            }
        }

        public bool IsConnecting()
        {
            return webSocket != null && webSocket.State == WebSocketState.Connecting;
        }

        public bool IsConnected()
        {
            return webSocket != null && webSocket.State == WebSocketState.Open;
        }

        public void SendMessage(TMsgSend message)
        {
            // Doesn't wait for the socket; the message is sent later by the send loop, in queue
            // order.
            sendQueue.Add(message);
        }

        private async Task Send()
        {
            logger.Log(Logger.LogLevel.Debug, LOG, "WebSocket Message Sender looping.");
            
            while (!cts.Token.IsCancellationRequested)
            {
                // Until the socket is open, polls every 50 ms without touching the queue.
                if (IsConnected())
                {
                    try
                    {
                        logger.Log(Logger.LogLevel.Debug, LOG, $"Awaiting message to send...");
                        // Take blocks the thread until a message arrives; cancellation makes it
                        // throw, the catch logs that, and the loop condition then ends the loop.
                        TMsgSend msg = sendQueue.Take(cts.Token);
                        var bytes = Serialize(msg);
                        // The end-of-message flag is true, so each queued message goes out as one
                        // complete binary message.
                        await webSocket.SendAsync(bytes, WebSocketMessageType.Binary, true, CancellationToken.None);
                        // Reached only when SendAsync completed without throwing.
                        AfterSend(msg);
                    }
                    catch (System.Exception ex)
                    {
                        // A message that fails to serialize or send is logged and not requeued;
                        // the loop goes on.
                        logger.Log(Logger.LogLevel.Debug, LOG, $"Error: {ex}");
                    }
                }
                else
                {
                    await Task.Delay(50);
                }
            }

            logger.Log(Logger.LogLevel.Debug, LOG, $"End Send");
        }

        protected abstract ArraySegment<byte> Serialize(TMsgSend msg);
        protected abstract void AfterSend(TMsgSend msg);

        private async Task Receive()
        {
            logger.Log(Logger.LogLevel.Debug, LOG, "WebSocket Message Receiver looping.");
            // This one buffer is reused for every chunk, so a 10,000-byte message arrives as 4096,
            // 4096 and 1808 bytes, all appended to the stream.
            byte[] buf = new byte[4096];
            while (!cts.Token.IsCancellationRequested)
            {
                if (IsConnected())
                {
                    try
                    {
                        using (var ms = new MemoryStream())
                        {
                            ArraySegment<byte> arrayBuf = new ArraySegment<byte>(buf);
                            WebSocketReceiveResult result = null;
                            do
                            {
                                logger.Log(Logger.LogLevel.Debug, LOG, $"Awaiting Receive...");
                                result = await webSocket.ReceiveAsync(arrayBuf, CancellationToken.None);
                                // Only result.Count bytes are copied, so stale bytes left in the
                                // buffer by an earlier, longer chunk never reach the stream.
                                ms.Write(arrayBuf.Array, arrayBuf.Offset, result.Count);
                                logger.Log(Logger.LogLevel.Debug, LOG, $"Size of Chunk message: {result.Count}");
                            }
                            while(result.EndOfMessage == false);
                            // Rewinds so Parse reads from the first byte.
                            ms.Seek(0, SeekOrigin.Begin);

                            // Only binary messages are handled. Text frames are read and then
                            // dropped; a close frame is answered and ends both loops.
                            if (result.MessageType == WebSocketMessageType.Close)
                            {
                                // Answers the peer's close handshake without waiting for a further
                                // reply.
                                await webSocket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
                                cts.Cancel();
                            }
                            if (result.MessageType == WebSocketMessageType.Binary)
                            {
                                // Starts at the default so that, when Parse throws, the failure
                                // handler receives the default value.
                                TMsgReceive msg = default(TMsgReceive);
                                try
                                {
                                    msg = Parse(ms);
                                    logger.Log(Logger.LogLevel.Debug, LOG, $"received: {msg}");
                                    await ProcessMessage(msg);
                                }
                                catch (System.Exception ex)
                                {
                                    logger.Log(Logger.LogLevel.Debug, LOG, $"Failed to handle message from belrelio Client! Error: {ex}");
                                    // A null result means nothing is sent back.
                                    TMsgSend failure = GenerateFailureMessage(msg, ex);
                                    if(failure != null)
                                    {
                                        SendMessage(failure);
                                    }
                                }
                                msg = default(TMsgReceive);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Any error outside message handling, such as a failed receive or close,
                        // cancels the token so the send loop stops as well.
                        cts.Cancel();
                        logger.Log(Logger.LogLevel.Debug, LOG, $"Error: {ex}");
                    }
                }
                else
                {
                    await Task.Delay(50);
                } 
            }
            
            logger.Log(Logger.LogLevel.Debug, LOG, $"End Read");
        }

        protected abstract TMsgReceive Parse(MemoryStream ms);
        protected abstract Task ProcessMessage(TMsgReceive msg);
        public abstract TMsgSend GenerateFailureMessage(TMsgReceive msg, System.Exception ex);

        /// <summary>
        /// Releases the socket only if Open created one, then the queue and the token source.
        /// </summary>
        public virtual void Dispose()
        {
            webSocket?.Dispose();
            sendQueue.Dispose();
            cts.Dispose();
        }
    }
}

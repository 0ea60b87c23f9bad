/*
 * Runs a helper process that connects to a WebSocket URL given on the command line and answers
 * protobuf Message requests with Outlook data obtained through OutlookWrapper. OutlookConnection
 * supplies the parse, serialize, dispatch and after-send steps to the Connection base class. Every
 * reply copies the Id of the request it answers. A fetch-all-contacts request runs on a background
 * task, and its CancellationTokenSource is kept in cancelFetchAll under cancelLock, so that an
 * abort or a newer fetch can cancel it. Program validates three arguments, configures the logger,
 * initialises the wrapper and awaits the connection until it ends.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using Google.Protobuf;

using Ixrora.Proto.Outlook; // From outlook.proto
using PcShared; // From Logger.cs and Connection.cs

using Microsoft.Office.Interop.Outlook;

namespace sellaDex
{
    public class OutlookConnection : PcShared.Connection<Ixrora.Proto.Outlook.Message, Ixrora.Proto.Outlook.Message>
    {
        private readonly OutlookWrapper _outlookWrapper;

        // This is only filled during ongoing task runs
        private CancellationTokenSource cancelFetchAll;
        /// <summary>
        /// Guards every read and write of cancelFetchAll, which is touched by the message handler,
        /// the background fetch task and that task's continuation.
        /// </summary>
        private readonly object cancelLock = new object();

        public OutlookConnection(OutlookWrapper wrapper, string uri, Logger logger ) : base(uri, logger)
        {
            _outlookWrapper = wrapper;
        }

        protected override void AfterSend(Ixrora.Proto.Outlook.Message msg)
        {
            // If a message contains a large record of any kind, invoke the GC afterwards

            if (msg.FetchAllContactsResponse != null)
            {
                GC.Collect();
            }
        }

        protected override Ixrora.Proto.Outlook.Message Parse(MemoryStream ms)
        {
            return Ixrora.Proto.Outlook.Message.Parser.ParseFrom(ms);
        }

        /// <summary>
        /// Copies only the Id, so the client can match a reply to its request; callers then fill in
        /// exactly one payload field.
        /// </summary>
        Ixrora.Proto.Outlook.Message responseMessage(Ixrora.Proto.Outlook.Message request)
        {
            return new Ixrora.Proto.Outlook.Message
            {
                Id = request.Id
            };
        }

        /// <summary>
        /// Each request field is tested independently, so a single message carrying several fields
        /// runs several handlers in this order.
        /// </summary>
        protected override async Task ProcessMessage(Ixrora.Proto.Outlook.Message msg)
        {
            if (msg.Bye != null)
            {
                logger.Log(Logger.LogLevel.Debug, LOG, "received bye from belrelio Client, shutting down");

                await ExitDelayed();
            }

            if (msg.PickFolderRequest != null)
            {
                try
                {
                    var folder = _outlookWrapper.PickFolder();

                    var response = responseMessage(msg);
                    response.PickFolderResponse = new PickFolderResponse();

                    // When nothing is picked, a PickFolderResponse with no Folder is still sent.
                    if (folder != null)
                    {
                        response.PickFolderResponse.Folder = new MapiFolder
                        {
                            DisplayName = folder.Name,
                            EntryId = folder.EntryID,
                            StoreId = folder.StoreID
                        };
                    }

                    SendMessage(response);
                }
                catch (System.Exception ex)
                {
                    ex.DieIfCOMException(LOG, logger);

                    throw; // Pass the exception back to the client
                }
            }

            // Abort only signals the token; the field is cleared later by the task's continuation.
            if (msg.AbortFetchAllRequest != null)
            {
                lock (cancelLock)
                {
                    if (cancelFetchAll != null)
                    {
                        cancelFetchAll.Cancel();
                    }
                }
            }

            // A fetch request whose Folders list is null is ignored and gets no reply.
            if (msg.FetchAllContactsRequest != null && msg.FetchAllContactsRequest.Folders != null)
            {
                lock (cancelLock)
                {
                    // Cancelling and clearing the old source lets the new task register itself;
                    // the old task's continuation then sees a different source and leaves the
                    // field alone.
                    if (cancelFetchAll != null)
                    {
                        cancelFetchAll.Cancel();
                        cancelFetchAll = null;
                    }
                }

                var taskCancel = new CancellationTokenSource();

                // If the token is cancelled before the task starts, the delegate never runs and
                // the task ends cancelled; t.Exception is null in that case, so no failure is
                // sent.
                Task.Run(() => {

                    lock (cancelLock)
                    {
                        if (cancelFetchAll != null)
                        {
                            // It is still not clear if this should be an exception. For the time being, it is judged the
                            // Server's fault if two FetchAll requests are running simultaneously
                            throw new InvalidOperationException("Another fetch all request is already running");
                        }
                        cancelFetchAll = taskCancel;
                    }

                    var runTime = new Stopwatch();
                    runTime.Start();

                    var contacts = new List<Ixrora.Proto.Outlook.Contact>();

                    logger.Log(Logger.LogLevel.Info, LOG, $"Fetching contacts from {msg.FetchAllContactsRequest.Folders.Count} folders" );

                    foreach (var configuredFolder in msg.FetchAllContactsRequest.Folders)
                    {
                        // Cancellation is checked only between folders; inside a folder,
                        // ReadContacts receives the token itself.
                        if (taskCancel.IsCancellationRequested)
                        {
                            break;
                        }

                        var storeId = configuredFolder.StoreId;

                        // An empty StoreId is replaced with the default contact folder's store,
                        // while the configured EntryId is kept.
                        if (String.IsNullOrEmpty(storeId))
                        {
                            var fallback = _outlookWrapper.DefaultContactFolder();

                            if (fallback != null)
                            {
                                storeId = fallback.StoreID;
                            }
                            else
                            {
                                logger.Log(Logger.LogLevel.Warning, LOG, $"Configured MAPI folder \"{configuredFolder.DisplayName}\" has no StoreID, and resolving the default StoreID failed");

                                // Each unresolved folder produces its own event carrying the
                                // request Id, and the loop goes on, so contacts from the other
                                // folders are still returned.
                                FetchMapiFolderFailed(configuredFolder);
                                continue;
                            }
                        }

                        var folder = _outlookWrapper.FindFolder(configuredFolder.EntryId, storeId);

                        if (folder != null)
                        {
                            contacts.AddRange(_outlookWrapper.ReadContacts(folder, taskCancel.Token));
                        }
                        else
                        {
                            logger.Log(Logger.LogLevel.Warning, LOG, $"Failed to resolve MAPI folder \"{configuredFolder.DisplayName}\"");

                            FetchMapiFolderFailed(configuredFolder);
                        }
                    }

                    // A cancelled run sends no response at all, and any contacts already collected
                    // are discarded.
                    if (!taskCancel.IsCancellationRequested)
                    {
                        // For reasons unknown to mankind and Microsoft, the Outlook COM interface returns the contacts in mysterious order most of the time. The second
                        // time a query runs, the arrangement is usually more like we know it from the Outlook UI. We therefore sort the contacts from all folders. This
                        // is a somewhat expensive operation, but it still runs ~100x faster than the page array marshalling code in the C++ Adapter. Premature optimization
                        // is the root of all evil.

                        contacts.Sort((a, b) => {
                            // String.Compare orders a null FullName before any non-null name.
                            return String.Compare(a.FullName, b.FullName);
                        });


                        runTime.Stop();

                        // Seconds are rounded to one decimal place; for example, 2.46 s is logged
                        // as 2.5s.
                        logger.Log(Logger.LogLevel.Info, LOG, $"Fetched {contacts.Count} contacts in {Math.Round(runTime.Elapsed.TotalSeconds, 1)}s" );

                        var response = responseMessage(msg);
                        response.FetchAllContactsResponse = new FetchAllContactsResponse();
                        response.FetchAllContactsResponse.Contacts.AddRange(contacts);

                        SendMessage(response);
                    }

                }, taskCancel.Token).ContinueWith(t => {

                    // t.Exception is an AggregateException; each inner exception is passed to
                    // DieIfCOMException before the failure reply is sent.
                    if (t.Exception != null)
                    {
                        logger.Log(Logger.LogLevel.Critical, LOG, $"FetchAllContacts request failed: {t.Exception}" );

                        foreach (var ex in t.Exception.InnerExceptions)
                        {
                            ex.DieIfCOMException(LOG, logger);
                        }

                        SendMessage(GenerateFailureMessage(msg, t.Exception));
                    }

                    lock (cancelLock)
                    {
                        // The field is cleared only if it still holds this task's source, because
                        // a newer fetch may already have replaced it.
                        if (cancelFetchAll == taskCancel)
                        {
                            cancelFetchAll = null;
                        }
                    }
                    taskCancel.Dispose();
                });
            }

            // This local function captures msg, so each failure event carries the Id of the fetch
            // request.
            void FetchMapiFolderFailed(MapiFolder f)
            {
                var response = responseMessage(msg);
                response.FetchMapiFolderFailedEvent = new FetchMapiFolderFailedEvent();
                response.FetchMapiFolderFailedEvent.Folder = f;

                SendMessage(response);
            }
        }

        protected override ArraySegment<byte> Serialize(Ixrora.Proto.Outlook.Message msg)
        {
            return new ArraySegment<byte>(msg.ToByteArray());
        }

        // Note that this might be called from the ReceiveTask, too, and not only from the main loop!
        public override Ixrora.Proto.Outlook.Message GenerateFailureMessage(Ixrora.Proto.Outlook.Message msg, System.Exception ex)
        {
            // msg may be null here, giving Id 0; the exception's details are not put into the
            // message.
            return new Ixrora.Proto.Outlook.Message
            {
                Id = msg?.Id ?? 0,
                Failure = new Failure()
            };
        }

        public override void Dispose()
        {
            // The base connection is disposed first, then any source still held for a fetch.
            base.Dispose();

            cancelFetchAll?.Dispose();
        }
    }

    class Program
    {
        static Logger logger = new Logger();

        static OutlookConnection connection = null;

        static async Task Main(string[] args)
        {
            // Logs the exception before the process terminates; the handler does not prevent
            // termination.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                logger.Log(Logger.LogLevel.Fatal, "OutlookAdapter", "Terminating due to unhandled Exception: " + e.ExceptionObject?.ToString());
            };

            // After this call, args is known to have exactly three entries.
            checkArgs(args);

            // Int32.Parse throws on non-numeric input; any integer is accepted by the cast, even
            // one outside the enum.
            logger.Threshold = (Logger.LogLevel) Int32.Parse(args[0]);
            // The literal stdout becomes an empty LogFilePath instead of being used as a file
            // name.
            logger.LogFilePath = (args[1] == "stdout") ? String.Empty : args[1];

            logger.Log(Logger.LogLevel.Info, "OutlookAdapter", "Starting Outlook Adapter");

            var wrapper = new sellaDex.OutlookWrapper(logger);

            // A failed Init is only logged, and the connection is still opened.
            if (! wrapper.Init())
            {
                logger.Log(Logger.LogLevel.Fatal, "OutlookAdapter", "Failed to initialize Outlook Interop");
            }

            // The server will try to re-launch the adapter if the termination is unexpected
            using (connection = new OutlookConnection(wrapper, args[2], logger))
            {
                // The using block disposes the connection once Open's task completes, after which
                // Main returns.
                await connection.Open();
            }
        }

        static void checkArgs(string[] args)
        {
            // With any argument count other than three, usage is printed and the process exits
            // with code 1.
            if (args.Length != 3)
            {
                System.Console.WriteLine("sellaDex.exe - helper process for Outlook integration");
                System.Console.WriteLine("");
                System.Console.WriteLine("usage: sellaDex.exe log_level log_file ws_url");
                System.Console.WriteLine("");
                System.Console.WriteLine("log_level   0 = Fatal, 1 = Critical, 2 = Info, 3 = Warning, 4 = Debug");
                System.Console.WriteLine("log_file    full path to the log");
                System.Console.WriteLine("ws_url      URL to the WebSocket, i.e. ws://127.0.0.1:59165/");

                Environment.Exit(1);
            }
        }
    }
}

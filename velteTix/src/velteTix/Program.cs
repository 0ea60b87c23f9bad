/*
 * Runs a helper process that either dumps SDD contact data into a directory and exits, or bridges
 * a native DATEV library to a WebSocket client. Main first applies optional SDD debug file paths
 * from the environment, then checks for the two dump switches. Otherwise it validates three
 * arguments, configures the shared logger and opens a DatevConnection. The native library is
 * initialised with two callbacks and started before the connection loop is awaited. Those
 * callbacks forward dial and drop-call events as protobuf messages through the shared static
 * connection, and the library is shut down once Open returns.
 */
using System;
using System.Net.WebSockets;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Ixrora.Proto.Datev;
using PcShared;

namespace velteTix
{
    class Program
    {
        private const string TAG = "valneTix";
        private const string INTEROP_TAG = "DatevInterop";

        static Logger logger = new Logger();
        /// <summary>
        /// Assigned when Main enters the using block and read by both native callbacks to send
        /// their messages.
        /// </summary>
        static DatevConnection connection = null;

        static async Task Main(string[] args)
        {
            // Registered before anything else, so exceptions thrown during argument handling or
            // native setup still reach the log.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => {
                logger.Log(Logger.LogLevel.Fatal, TAG, "Terminating due to unhandled Exception: " + e.ExceptionObject);
            };

            // Runs before the dump switches, so any debug file paths are already set on
            // DatevSDD.SDD when a dump starts.
            checkEnv();

            // --dumpSDDJsonLines [targetDir]
            if (args.Length == 2 && args[0] == "--dumpSDDJsonLines")
            {
                var dumpCustomerDirectory = args[1];
                if (!System.IO.Directory.Exists(dumpCustomerDirectory))
                {
                    // A Fatal entry ends the process with code 1, so no dump is attempted.
                    logger.Log(Logger.LogLevel.Fatal, TAG, $"Can't dump SDD info, target directory does not exist: {dumpCustomerDirectory}");
                }

                logger.Log(Logger.LogLevel.Info, TAG, "Dumping All Contacts as JSON Lines");
                DatevSDD.SDD.DumpJsonLines(dumpCustomerDirectory);
                return;
            }

            // --dumpSDD [targetDir]
            if (args.Length == 2 && args[0] == "--dumpSDD")
            {
                var dumpCustomerDirectory = args[1];
                if (!System.IO.Directory.Exists(dumpCustomerDirectory))
                {
                    logger.Log(Logger.LogLevel.Fatal, TAG, $"Can't dump SDD info, target directory does not exist: {dumpCustomerDirectory}");
                }

                // Unlike the JSON Lines branch, this one writes no Info entry before dumping.
                DatevSDD.SDD.DebugDump(dumpCustomerDirectory);

                return;
            }

            // Reached only when neither dump switch matched, for example "--dumpSDD" given without
            // a directory; it exits with code 1 unless exactly three arguments are present.
            checkArgs(args);

            // parse log level
            logger.Threshold = (Logger.LogLevel)Int32.Parse(args[0]);

            // parse log file path
            if (args[1] == "stdout")
            {
                // An empty path selects console output; any other value is used as the log file
                // path.
                logger.LogFilePath = string.Empty;
            }
            else
            {
                logger.LogFilePath = args[1];
            }

            logger.Log(Logger.LogLevel.Info, TAG, $"bridge process started");

            // On the success path the connection is disposed after DatevShutdown, and on either
            // failure path it is disposed right after the Critical entry.
            using (connection = new DatevConnection(args[2], logger))
            {
                // init datev interop
                if(DatevInterop.DatevIntResultToBool(
                    DatevInterop.DatevInit(Marshal.GetFunctionPointerForDelegate(onDialCallback), Marshal.GetFunctionPointerForDelegate(onDropCallCallback), DatevInterop.LogLevel.LEVEL_TRACE)))
                {
                    // Start is attempted only after init succeeded; DatevIntResultToBool turns
                    // each native result code into the branch condition.
                    if(DatevInterop.DatevIntResultToBool(DatevInterop.DatevStart()))
                    {
                        logger.Log(Logger.LogLevel.Info, INTEROP_TAG, "DATEV integration sucessfully started");

                        // Main waits here until the WebSocket session ends, and the native
                        // callbacks fire during this time.
                        await connection.Open();

                        // finalize after the connection loop ends
                        DatevInterop.DatevShutdown();
                        return;
                    } else
                    {
                        logger.Log(Logger.LogLevel.Critical, INTEROP_TAG, "failed to start datev library");
                        return;
                    }
                } else
                {
                    logger.Log(Logger.LogLevel.Critical, INTEROP_TAG, "failed to initialize datev library");
                    return;
                }
            }

        }

        /// <summary>
        /// Held in a static readonly field so the delegate stays referenced for as long as native
        /// code holds the function pointer made from it. It fills in the struct passed by reference
        /// with a new GUID call ID, the local begin time and an outgoing direction, then sends it.
        /// </summary>
        private static readonly DatevInterop.CallDataCallback onDialCallback = (ref DatevInterop.CallData callData) =>
        {
            logger.Log(Logger.LogLevel.Debug, INTEROP_TAG, "recieved onDial from DATEV");

            var callId = System.Guid.NewGuid().ToString();
            // The GUID string is copied into COM task memory, and the struct keeps a pointer to
            // that copy.
            callData.CallID = Marshal.StringToCoTaskMemAuto(callId);
            callData.Begin = DateTime.Now;
            callData.Direction = DatevInterop.CallDirection.DIRECTION_OUTGOING;

            // send to belrelio client
            var message = new Message();
            message.OnDial = new OnDial();
            message.OnDial.CallData = DatevInterop.CallDataToProto(callData);
            connection.SendMessage(message);
        };

        /// <summary>
        /// Forwards the call data as received, without assigning an ID, time or direction.
        /// </summary>
        private static readonly DatevInterop.CallDataCallback onDropCallCallback = (ref DatevInterop.CallData callData) =>
        {
            logger.Log(Logger.LogLevel.Info, INTEROP_TAG, "recieved onDropCall from DATEV");
            var message = new Message();
            message.OnDropCall = new OnDropCall();
            message.OnDropCall.CallData = DatevInterop.CallDataToProto(callData);
            connection.SendMessage(message);
        };

        static void checkArgs(string[] args)
        {
            if (args.Length != 3)
            {
                Console.WriteLine("valneTix.exe - 32-bit helper process for DATEV integration");
                Console.WriteLine("");
                Console.WriteLine("usage: valneTix.exe log_level log_file ws_url");
                Console.WriteLine("");
                Console.WriteLine("log_level   0 = Fatal, 1 = Critical, 2 = Info, 3 = Warning, 4 = Debug");
                Console.WriteLine("log_file    full path to the log");
                Console.WriteLine("ws_url      URL to the WebSocket, i.e. ws://127.0.0.1:59165/");
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Debugging applies only when PC_DATEV_SDD_FILES names an existing directory; otherwise
        /// the SDD file fields are left untouched.
        /// </summary>
        static void checkEnv()
        {
            var sddDebugPath = System.Environment.GetEnvironmentVariable("PC_DATEV_SDD_FILES");
            if (string.IsNullOrEmpty(sddDebugPath) || !System.IO.Directory.Exists(sddDebugPath))
            {
                return;
            }

            var institutionenFile = System.IO.Path.Combine(sddDebugPath, DatevSDD.SDD.DebugInstitutionenFileName);
            if (!System.IO.File.Exists(institutionenFile))
            {
                logger.Log(Logger.LogLevel.Critical, INTEROP_TAG, $"Will not load Institutionen from file, file doesn't exist: {institutionenFile}");
            }

            var kontakteFile = System.IO.Path.Combine(sddDebugPath, DatevSDD.SDD.DebugKontakteFileName);
            if (!System.IO.File.Exists(kontakteFile))
            {
                logger.Log(Logger.LogLevel.Critical, INTEROP_TAG, $"Will not load Kontakte from file, file doesn't exist: {kontakteFile}");
            }

            // Both paths are assigned even when a file check above failed; that case is logged
            // only as Critical.
            logger.Log(Logger.LogLevel.Info, INTEROP_TAG, $"SDD Debugging enabled, loading files: {institutionenFile}, {kontakteFile}");

            DatevSDD.SDD.INSTITUTIONEN_FILE = institutionenFile;
            DatevSDD.SDD.KONTAKTE_FILE = kontakteFile;
        }
    }
}

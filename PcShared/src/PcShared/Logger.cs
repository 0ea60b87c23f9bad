/*
 * Writes log entries that pass a level threshold, either to standard output as base64-encoded
 * LogMessage protobufs or as plain-text lines appended to a file. A Fatal entry is written first
 * and then ends the process with code 1.
 */
using System;
using System.Security.Cryptography;
using System.Threading;
using System.IO;

using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;

using Ixrora.Proto.Adapter;

namespace PcShared
{
    static class Extensions
    {
        /// <summary>
        /// Maps by name because the numbers differ: Logger's Fatal is 0 while the protobuf Fatal is
        /// 4. Debug and any unmatched value become protobuf Debug.
        /// </summary>
        public static LogMessage.Types.LogLevel toProtoLogLevel(this Logger.LogLevel lvl)
        {
            switch(lvl)
            {
                case Logger.LogLevel.Info:     return LogMessage.Types.LogLevel.Info;
                case Logger.LogLevel.Warning:  return LogMessage.Types.LogLevel.Warning;
                case Logger.LogLevel.Critical: return LogMessage.Types.LogLevel.Critical;
                case Logger.LogLevel.Fatal:    return LogMessage.Types.LogLevel.Fatal;
            }

            return LogMessage.Types.LogLevel.Debug;
        }
    }

    public class Logger
    {
        /// <summary>
        /// Lower numbers are more severe; Log drops any level numerically above Threshold.
        /// </summary>
        public enum LogLevel
        {
            Fatal,      // 0
            Critical,   // 1
            Info,       // 2
            Warning,    // 3
            Debug,      // 4 ...
        }

        /// <summary>
        /// Static, so every Logger instance shares it and entries from different threads never
        /// interleave.
        /// </summary>
        private static readonly object writeLock = new object();

        public LogLevel Threshold { get; set; }
        public string LogFilePath = "";

        public Logger()
        {
            Threshold = LogLevel.Info;
        }

        public void Log(LogLevel logLevel, string category, string message)
        {
            // With the default Threshold Info (2), Fatal, Critical and Info pass, while Warning
            // (3) and Debug (4) are dropped.
            if (logLevel > Threshold)
                return;

			lock (writeLock)
			{
                DateTime now = DateTime.UtcNow;

				if (LogFilePath == String.Empty)
				{
                    LogMessage logMsg = new LogMessage()
                    {
                        ThreadId = Thread.CurrentThread.ManagedThreadId.ToString(),
                        Level = logLevel.toProtoLogLevel(),
                        Message = message,
                        Category = category,
                        Time = Timestamp.FromDateTime(now),
                    };

					// Base64 keeps each binary entry on a single text line.
					Console.WriteLine(Convert.ToBase64String(logMsg.ToByteArray()));
				}
				else
				{
					File.AppendAllText(LogFilePath, $"[{now.ToString("yyyy-MM-dd HH:mm:ss:fff")}] [T{Thread.CurrentThread.ManagedThreadId}] [{logLevel}] [{category}] {message}{Environment.NewLine}");
				}
			}

			// Runs after the lock is released, so the entry is already written before exit.
			if (logLevel == LogLevel.Fatal)
				Environment.Exit(1);
        }
    }
    
}

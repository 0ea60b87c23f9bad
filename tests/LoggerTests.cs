/*
 * Checks both outputs of Logger: the log file, which the threshold filters, and standard output,
 * where each entry goes as one Base64 line of a LogMessage.
 */
using System;
using System.IO;
using Ixrora.Proto.Adapter;
using PcShared;
using Xunit;

public class LoggerTests
{
    [Fact]
    public void WritesLinesToTheFileAndLeavesOutEntriesAboveTheThreshold()
    {
        var logger = new Logger { LogFilePath = Path.GetTempFileName(), Threshold = Logger.LogLevel.Info };
        logger.Log(Logger.LogLevel.Info, "cat", "kept");
        // At an Info threshold the test expects a Warning entry to be left out, so Warning ranks
        // above Info here.
        logger.Log(Logger.LogLevel.Warning, "cat", "dropped");

        var text = File.ReadAllText(logger.LogFilePath);
        Assert.Contains("[Info] [cat] kept", text);
        Assert.DoesNotContain("dropped", text);
    }

    [Fact]
    public void WritesOneBase64LogMessageALineToStdout()
    {
        var logger = new Logger { LogFilePath = "", Threshold = Logger.LogLevel.Debug };
        var output = new StringWriter();
        var stdout = Console.Out;
        Console.SetOut(output);
        try
        {
            logger.Log(Logger.LogLevel.Warning, "cat", "hello");
        }
        finally
        {
            // Restored in finally, so a failing Log call cannot leave later tests writing into the
            // StringWriter.
            Console.SetOut(stdout);
        }

        var msg = LogMessage.Parser.ParseFrom(Convert.FromBase64String(output.ToString().Trim()));
        Assert.Equal(LogMessage.Types.LogLevel.Warning, msg.Level);
        Assert.Equal("cat", msg.Category);
        Assert.Equal("hello", msg.Message);
        Assert.NotNull(msg.Time);
    }
}

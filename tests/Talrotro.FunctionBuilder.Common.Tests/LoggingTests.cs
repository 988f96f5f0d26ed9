/*
 * Checks that FbLogger sends events to a target handed to its constructor, using a MemoryTarget to
 * read them back. It also checks that the parameterless constructor writes to FunctionBuilder.log
 * under Talrotro\Log in the temp folder.
 */
namespace Talrotro.FunctionBuilder.Common.Tests
{
    using System.IO;
    using System.Linq;
    using NLog;
    using NLog.Targets;
    using Talrotro.FunctionBuilder.Common.Logging;
    using Xunit;

    public class LoggingTests
    {
        [Fact]
        public void FbLogger_WritesToTargetHandedIn()
        {
            var target = new MemoryTarget { Layout = "${logger}|${level}|${message}" };
            var fbLogger = new FbLogger(target);

            // GetLogger(this) names the logger after the type's short name, "LoggingTests". The
            // current-class logger's name is checked only by the suffix of its line.
            fbLogger.GetLogger(this).Info("one");
            fbLogger.GetLogger("Named").Trace("two");
            fbLogger.GetCurrentClassLogger().Warn("three");

            Assert.Equal(new[] { "LoggingTests|Info|one", "Named|Trace|two" }, target.Logs.Take(2));
            Assert.EndsWith("|Warn|three", target.Logs[2]);
        }

        [Fact]
        public void FbLogger_DefaultsToFileUnderTemp()
        {
            string logFile = Path.Combine(Path.GetTempPath(), "Talrotro", "Log", "FunctionBuilder.log");
            File.Delete(logFile);

            new FbLogger().GetLogger("Default", typeof(Logger)).Error("to the file");
            // Flushing writes out buffered events, so the file holds the line before it is read.
            LogManager.Flush();

            Assert.Contains("|ERROR|Default|to the file|", File.ReadAllText(logFile));
        }
    }
}

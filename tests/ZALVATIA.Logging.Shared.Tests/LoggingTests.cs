/*
 * Tests CommonLoggerExtension by sending a real Serilog pipeline into an in-memory sink and
 * reading the properties of each captured event. Each test class instance builds its own sink and
 * logger in the constructor, and xUnit creates one instance per test, so Assert.Single sees only
 * that test's events. The ZALVATIALog tests cover a plain caller, an async caller, a caller with
 * context, and a MoveNext whose type name can't be parsed, which must log an error instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Serilog.Extensions.Logging;
using Xunit;
using ZALVATIA.Logging.Shared.Serilog.Seq;
using static ZALVATIA.Logging.Shared.CommonLoggerExtension;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace ZALVATIA.Logging.Shared.Tests
{
    /// <summary>
    /// Keeps every event that reaches it, so a test can read its properties.
    /// </summary>
    public class CapturingSink : ILogEventSink
    {
        public List<LogEvent> Events { get; } = new List<LogEvent>();

        public void Emit(LogEvent logEvent) => Events.Add(logEvent);
    }

    /// <summary>
    /// A method named MoveNext in a type whose name holds no '>', which the extension cannot parse.
    /// </summary>
    public class NotAStateMachine
    {
        public ILogger MoveNext(ILogger logger) => logger.ZALVATIALog();
    }

    public class LoggingTests
    {
        private readonly CapturingSink _sink = new CapturingSink();
        private readonly ILogger _logger;

        public LoggingTests()
        {
            // FromLogContext is required because ZALVATIALog's properties reach events through the
            // log context; without it Method and MethodsContext would be missing.
            var serilog = new LoggerConfiguration()
                .Enrich.FromLogContext()
                .WriteTo.Sink(_sink)
                .CreateLogger();
            _logger = new SerilogLoggerFactory(serilog).CreateLogger("tests");
        }

        /// <summary>
        /// Gives the property's string value, or null when the property is absent or isn't a scalar
        /// string.
        /// </summary>
        private string Property(LogEvent logEvent, string name)
        {
            return logEvent.Properties.TryGetValue(name, out var value)
                ? (value as ScalarValue)?.Value as string
                : null;
        }

        [Fact]
        public void GetAnsiSequences_MapsEveryMemberAndReturnsANewDictionaryEachCall()
        {
            var members = Enum.GetValues(typeof(eAnsiSequences)).Cast<eAnsiSequences>().ToList();
            var enabled = GetAnsiSequences();
            var disabled = GetAnsiSequences(false);

            Assert.Equal(members.Count, enabled.Count);
            Assert.Equal(members.Count, disabled.Count);
            foreach (var member in members)
            {
                Assert.Equal("\u001b[" + (int)member + "m", enabled[member]);
                Assert.Equal(string.Empty, disabled[member]);
            }

            // Changing one entry and removing another in this result must not affect the next
            // call, which shows that each call builds a fresh dictionary.
            enabled[eAnsiSequences.Red] = "changed";
            enabled.Remove(eAnsiSequences.Reset);
            var next = GetAnsiSequences();
            Assert.Equal(ANSI_RED, next[eAnsiSequences.Red]);
            Assert.Equal(ANSI_RESET, next[eAnsiSequences.Reset]);
        }

        [Fact]
        public void ZALVATIALog_FromPlainMethod_ReturnsSameLoggerAndPushesMethod()
        {
            var returned = _logger.ZALVATIALog();
            returned.LogInformation("plain");

            Assert.Same(_logger, returned);
            var logEvent = Assert.Single(_sink.Events);
            Assert.Equal(nameof(ZALVATIALog_FromPlainMethod_ReturnsSameLoggerAndPushesMethod), Property(logEvent, "Method"));
        }

        [Fact]
        public async Task ZALVATIALog_FromAsyncMethod_PushesTheAsyncMethodsName()
        {
            // After the yield the logging call runs inside the state machine's MoveNext, so the
            // test checks that the name reported is the async method's own name rather than
            // MoveNext.
            await Task.Yield();
            _logger.ZALVATIALog().LogInformation("async");

            var logEvent = Assert.Single(_sink.Events);
            Assert.Equal(nameof(ZALVATIALog_FromAsyncMethod_PushesTheAsyncMethodsName), Property(logEvent, "Method"));
        }

        [Fact]
        public void ZALVATIALog_WithContext_PushesMethodAndMethodsContext()
        {
            _logger.ZALVATIALog("loading orders").LogInformation("with context");

            var logEvent = Assert.Single(_sink.Events);
            Assert.Equal(nameof(ZALVATIALog_WithContext_PushesMethodAndMethodsContext), Property(logEvent, "Method"));
            Assert.Equal("loading orders", Property(logEvent, "MethodsContext"));
        }

        [Fact]
        public void ZALVATIALog_WhenTheNameCannotBeParsed_LogsTheErrorAndReturnsTheLogger()
        {
            var returned = new NotAStateMachine().MoveNext(_logger);

            // The failure must not throw: the same logger comes back, and the error is reported as
            // one Error event carrying the ArgumentOutOfRangeException.
            Assert.Same(_logger, returned);
            var logEvent = Assert.Single(_sink.Events);
            Assert.Equal(LogEventLevel.Error, logEvent.Level);
            Assert.IsType<ArgumentOutOfRangeException>(logEvent.Exception);
        }
    }
}

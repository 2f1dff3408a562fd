/*
 * Sets up a Serilog console logger, wraps it as a Microsoft.Extensions.Logging logger, and logs
 * one message from a plain method and one from an async method through ZALVATIALog. It then prints
 * a payload's fields in colour. The console template reads Method and MethodsContext from the log
 * context, so each line can show the calling method and, for the async call, its context text.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Extensions.Logging;
using ZALVATIA.Logging.Shared;
using ZALVATIA.Logging.Shared.Serilog.Seq;
using static ZALVATIA.Logging.Shared.CommonLoggerExtension;
using ILogger = Microsoft.Extensions.Logging.ILogger;

public static class Program
{
    public static async Task Main()
    {
        // Method and MethodsContext reach the sink only through Enrich.FromLogContext().
        using var serilog = new LoggerConfiguration()
            .Enrich.FromLogContext()
            .WriteTo.Console(outputTemplate: "[{Level:u3}] {Method} {MethodsContext}: {Message:lj}{NewLine}{Exception}")
            .CreateLogger();
        var logger = new SerilogLoggerFactory(serilog).CreateLogger("example");

        PlaceOrder(logger);
        await LoadOrdersAsync(logger);

        ILogPayload payload = new LogPayload { Level = "Information", Source = "example", Message = "payload filled" };
        // When output is redirected this passes false, which gives empty strings for every colour,
        // so redirected text carries no escape codes.
        var ansi = GetAnsiSequences(!Console.IsOutputRedirected);
        Console.WriteLine($"{ansi[eAnsiSequences.Cyan]}{payload.Level} {ansi[eAnsiSequences.Yellow]}{payload.Source}: "
            + $"{payload.Message}{ansi[eAnsiSequences.Reset]}");
    }

    private static void PlaceOrder(ILogger logger)
    {
        logger.ZALVATIALog().LogInformation("Order placed");
    }

    private static async Task LoadOrdersAsync(ILogger logger)
    {
        // Yielding makes the rest of the method run inside the async state machine's MoveNext, the
        // case where ZALVATIALog must still report LoadOrdersAsync.
        await Task.Yield();
        logger.ZALVATIALog("some context").LogInformation("Orders loaded");
    }
}

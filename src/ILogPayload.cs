/*
 * Contract for a log entry's level, message and source, all settable strings.
 */
namespace ZALVATIA.Logging.Shared
{
    public interface ILogPayload
    {
        string Level { get; set; }
        string Message { get; set; }
        string Source { get; set; }

    }
}

/*
 * Plain ILogPayload implementation whose properties stay null until assigned.
 */
namespace ZALVATIA.Logging.Shared
{
    public class LogPayload : ILogPayload
    {
        public string Level { get; set; }
        public string Source { get; set; }
        public string Message { get; set; }
    }
}

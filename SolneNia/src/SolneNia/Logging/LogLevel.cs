/*
 * Log levels in declared order: Debug, Trace, Info, Error, Fatal.
 */
namespace SolneNia.Logging
{
    public enum LogLevel
    {
        Debug,
        Trace,
        Info,
        Error,
        Fatal
    }
}

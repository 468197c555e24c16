namespace SolneNia.Logging
{
    /// <summary>
    /// Represents log levels, or debug levels.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Marks the information as debug.
        /// </summary>
        Debug,

        /// <summary>
        /// Marks the information as a trace.
        /// </summary>
        Trace,

        /// <summary>
        /// Simply marks the information as, well... informational?
        /// </summary>
        Info,

        /// <summary>
        /// Represents an error that has occured but is not fatal.
        /// Using this log level also indicates that an exception has occured
        /// and has been handled by the handler.
        /// </summary>
        Error,

        /// <summary>
        /// Represents an error that has occured and is absolutely fatal.
        /// Using this log level also indicates that an exception has occured
        /// but was not handled by the handler and was detected by the
        /// application core.
        /// </summary>
        Fatal
    }
}

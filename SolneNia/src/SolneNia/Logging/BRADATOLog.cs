/*
 * A process-wide logger that writes lines through Serilog to a daily text file, prefixing each
 * message with the time, a version string, the level and the calling class, method and line. The
 * static Instance starts with a Serilog logger that has no sinks, so messages are dropped until
 * InitLogPath builds the file logger. InitLogPath also removes old dated log files. Both Log
 * overloads wrap any failure in BRADATOLogException, and the exception overload first masks the
 * user name in paths through HideUserFolder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using System.Diagnostics;

namespace SolneNia.Logging
{
    public class BRADATOLog
    {
        public static BRADATOLog Instance;
        static BRADATOLog()
        {
            Instance = new BRADATOLog();
        }
        private string log_name;
        private Logger logger;
        private string version;
        /// <summary>
        /// Printed after "v" on every line; a null value leaves "[v]".
        /// </summary>
        public string Version { get { return version; } set { version = value; } }
        public void InitLogPath(string StudioLogsFolder)
        {
            // Set log file name and path
            if (!Directory.Exists(StudioLogsFolder))
            {
                var info = new DirectoryInfo(StudioLogsFolder);
                info.Create();
            }
            // Month and day are not zero-padded, so the fifth of March gives "Log_<year>-3-5.txt";
            // the name is fixed at this call and does not roll over while the process runs.
            log_name = string.Format("Log_{0}.txt", DateTime.Now.ToString("yyyy-M-d"));
            var filepath = Path.Combine(StudioLogsFolder, log_name);
            // build logger
            logger = new LoggerConfiguration().WriteTo.File(filepath,
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}"
                    ).CreateLogger();
            // Delete log files older than seven days
            var oldFiles = (from f in Directory.EnumerateFiles(StudioLogsFolder).ToArray() select f).ToArray();
            foreach (var file in oldFiles)
            {
                if (Path.GetFileName(file) == log_name) continue;
                var filename = Path.GetFileNameWithoutExtension(file);
                // Only names with exactly one underscore are considered, and the suffix is parsed
                // with the current culture; unparsable suffixes are kept.
                var arr = filename.Split('_');
                if (arr.Length != 2) continue;
                if (DateTime.TryParse(arr[1], out var fileDate))
                {
                    if (fileDate < DateTime.Now)
                    {
                        // fileDate is midnight of its day, so with InitLogPath at 10:00 a file
                        // dated eight days back spans 8 days 10 hours (Days 8) and is deleted,
                        // while one seven days back (Days 7) is kept.
                        if (DateTime.Now.Subtract(fileDate).Days > 7)
                        {
                            try
                            {
                                File.Delete(file);
                            }
                            catch (Exception ex)
                            {
                                // One failed deletion stops the loop and throws, but the file
                                // logger is already in place.
                                throw new BRADATOLogException("Failed to delete old log files.", ex);
                            }
                        }
                    }
                }
            }
        }
        private BRADATOLog()
        {
            // Start the logger
            logger = new LoggerConfiguration().CreateLogger();
        }
        /// <summary>
        /// Level 2 skips this method and the Log overload, landing on Log's caller; the line number
        /// is 0 when no debug symbols are available.
        /// </summary>
        private string calling_name(int level = 2)
        {
            // level is the number of stack frames to skip; the result is classname.funcname:line
            StackFrame frame = new StackFrame(level, true);
            MethodBase mB = frame.GetMethod();
            string callingClassName = mB.DeclaringType.Name;
            string callingFunctionName = mB.Name;
            int callingLineNumber = frame.GetFileLineNumber();
            return $"{callingClassName}.{callingFunctionName}:{callingLineNumber}";
        }
        /// <summary>
        /// The configurations set no minimum level, so Serilog's default Information filters out
        /// events mapped to Debug and Verbose.
        /// </summary>
        private LogEventLevel bradatoToSerilog(LogLevel bradato)
        {
            switch (bradato)
            {
                case LogLevel.Debug:
                    return LogEventLevel.Debug;
                case LogLevel.Error:
                    return LogEventLevel.Error;
                case LogLevel.Fatal:
                    return LogEventLevel.Fatal;
                case LogLevel.Info:
                    return LogEventLevel.Information;
                case LogLevel.Trace:
                    return LogEventLevel.Verbose;
                default:
                    return LogEventLevel.Verbose;
            }

        }
        public void Log(LogLevel level, string text)
        {
            try
            {
                // Placeholders are ordered time, version, level, caller, text; "hh" is a 12-hour
                // clock with no AM/PM marker.
                var logText = string.Format("[{3}] [v{4}] {0} [{1}] {2}", level, calling_name(), text, DateTime.Now.ToString("hh:mm:ss"), version);
                logger.Write(bradatoToSerilog(level), logText);
            }
            catch (Exception ex)
            {
                // Any failure reaches the caller as BRADATOLogException with the original as inner
                // exception.
                throw new BRADATOLogException("Failed to write to log file.", ex);
            }
        }
        public static string HideUserFolder(string filename)
        {
            try
            {
                if (string.IsNullOrEmpty(filename)) return filename;
                // Every occurrence of the user name in the profile path becomes "[UserName]", and
                // that masked path replaces the real one in filename.
                var profile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile).Replace(Environment.UserName, "[UserName]");
                var appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                return filename.Replace(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), profile).Replace(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        appdata.Replace(Environment.UserName, "[UserName]"));
            }
            catch (Exception ex)
            {
                BRADATOLog.Instance.Log(ex);
                // On failure the input is returned unchanged.
                return filename;
            }
        }
        public void Log(Exception ex)
        {
            try
            {
                string text = HideUserFolder(ex.ToString());
                // Frame 3 skips one frame more than the text overload, so the reported location is
                // the method that called the one invoking Log(Exception).
                var logText = string.Format("[{3}] [v{4}] {0} [{1}]\r\n {2}", LogLevel.Error, calling_name(3), text, DateTime.Now.ToString("hh:mm:ss"), version);
                // Passing ex as well makes the template's {Exception} append Serilog's own
                // rendering of it after the masked text.
                logger.Write(bradatoToSerilog(LogLevel.Error), ex, logText);
            }
            catch (Exception ex1)
            {
                throw new BRADATOLogException("Failed to write to log file.", ex1);
            }
        }


    }
}

using System;
using System.Collections;
using System.Linq;

namespace TorsaNix.Utils
{
    /// <summary>
    /// The application's log. Messages below LogLevel are dropped; a Func&lt;string&gt; message is
    /// built only when it is written.
    /// </summary>
    public static class GalterixLogger
    {
        public enum Severity
        {
            Debug,
            Info,
            Warning,
            Error
        }

        public static Severity LogLevel = Severity.Info;

#if DEBUG
        public static bool IsDebugBuild = true;
#else
        public static bool IsDebugBuild = false;
#endif

        public static void Log(Severity severity, string module, string message, Hashtable tags = null)
        {
            if (severity < LogLevel)
            {
                return;
            }

            string tagsText = tags == null ? "" : " {" + string.Join(", ", tags.Keys.Cast<object>().Select(key => $"{key}: {tags[key]}")) + "}";
            Console.Error.WriteLine($"[{severity}] {module}: {message}{tagsText}");
        }

        public static void Log(Severity severity, string module, Func<string> message)
        {
            if (severity >= LogLevel)
            {
                Log(severity, module, message());
            }
        }

        public static void Debug(string module, string message, Hashtable tags = null) { Log(Severity.Debug, module, message, tags); }
        public static void Debug(string module, Func<string> message) { Log(Severity.Debug, module, message); }
        public static void Info(string module, string message, Hashtable tags = null) { Log(Severity.Info, module, message, tags); }
        public static void Info(string module, Func<string> message) { Log(Severity.Info, module, message); }
        public static void Warning(string module, string message, Hashtable tags = null) { Log(Severity.Warning, module, message, tags); }
        public static void Warning(string module, Func<string> message) { Log(Severity.Warning, module, message); }
        public static void Error(string module, string message, Hashtable tags = null) { Log(Severity.Error, module, message, tags); }
        public static void Error(string module, Func<string> message) { Log(Severity.Error, module, message); }

        public static void LogException(Exception exception, string module)
        {
            Log(Severity.Error, module, exception.ToString());
        }
    }

    /// <summary>
    /// Checks a condition the code expects to hold, logs the message at the given severity when it
    /// does not, and returns the condition so callers can branch on it.
    /// </summary>
    public static class GalterixTester
    {
        public static bool Test(bool condition, GalterixLogger.Severity severity, string module, string message, int id = 0)
        {
            return Test(condition, severity, module, () => message, id);
        }

        public static bool Test(bool condition, GalterixLogger.Severity severity, string module, Func<string> message, int id = 0)
        {
            if (!condition)
            {
                GalterixLogger.Log(severity, module, () => id == 0 ? message() : $"#{id} {message()}");
            }
            return condition;
        }

        public static void ReportError(string module, string message)
        {
            GalterixLogger.Error(module, message);
        }

        public static void ReportWarning(string module, string message)
        {
            GalterixLogger.Warning(module, message);
        }
    }
}

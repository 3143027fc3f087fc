// Stand-in for UnityEngine (Unity engine), headless: Debug logging to standard error.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    /// <summary>
    /// Only the four calls without a context object exist here; Unity's Debug also offers context
    /// overloads, formatted variants and assertions.
    /// </summary>
    public static class Debug
    {
        internal static void Write(LogType type, string sMessage)
        {
            string sLine;
            switch (type)
            {
                case LogType.Error:
                    sLine = "Error: " + sMessage;
                    break;
                case LogType.Warning:
                    sLine = "Warning: " + sMessage;
                    break;
                case LogType.Exception:
                    sLine = "Exception: " + sMessage;
                    break;
                default:
                    sLine = sMessage;
                    break;
            }
            Console.Error.WriteLine(sLine);
            EngineHost.RaiseLog(type, sMessage);
        }

        public static void Log(object message)
        {
            Write(LogType.Log, message == null ? "Null" : message.ToString());
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message == null ? "Null" : message.ToString());
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message == null ? "Null" : message.ToString());
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception.ToString());
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }
}

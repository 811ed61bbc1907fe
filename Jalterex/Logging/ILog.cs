using System;

namespace Jalterex.Logging
{
    /// <summary>
    /// Logger handed out by <see cref="LogManager"/>; the members mirror those of log4net.ILog.
    /// </summary>
    public interface ILog
    {
        bool IsDebugEnabled { get; }

        bool IsInfoEnabled { get; }

        bool IsErrorEnabled { get; }

        void Debug(object message);

        void DebugFormat(string format, params object[] args);

        void Info(object message);

        void InfoFormat(string format, params object[] args);

        void Warn(object message);

        void Error(object message, Exception exception);

        void ErrorFormat(string format, params object[] args);
    }
}

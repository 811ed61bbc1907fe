/*
 * Adapts a log4net logger to the library's own ILog interface. Each property and method hands its
 * arguments straight to the wrapped logger and returns its answer, adding no filtering, formatting
 * or state of its own.
 */
using System;

namespace Jalterex.Logging
{
    /// <summary>
    /// Forwards each <see cref="ILog"/> call to the wrapped log4net logger.
    /// </summary>
    internal sealed class LoggerWrapper : ILog
    {
        private readonly log4net.ILog _log;

        /// <summary>
        /// The logger is stored as given, with no null check; a null log only fails when a member
        /// is first called.
        /// </summary>
        internal LoggerWrapper(log4net.ILog log)
        {
            _log = log;
        }

        public bool IsDebugEnabled { get { return _log.IsDebugEnabled; } }

        public bool IsInfoEnabled { get { return _log.IsInfoEnabled; } }

        public bool IsErrorEnabled { get { return _log.IsErrorEnabled; } }

        public void Debug(object message) { _log.Debug(message); }

        /// <summary>
        /// The args array is passed on as the params array itself, so log4net gets the same
        /// arguments, not one nested array.
        /// </summary>
        public void DebugFormat(string format, params object[] args) { _log.DebugFormat(format, args); }

        public void Info(object message) { _log.Info(message); }

        public void InfoFormat(string format, params object[] args) { _log.InfoFormat(format, args); }

        public void Warn(object message) { _log.Warn(message); }

        public void Error(object message, Exception exception) { _log.Error(message, exception); }

        public void ErrorFormat(string format, params object[] args) { _log.ErrorFormat(format, args); }
    }
}

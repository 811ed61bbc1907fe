namespace Jalterex.Logging
{
    /// <summary>
    /// Log manager
    /// </summary>
    public sealed class LogManager
    {
        /// <summary>
        /// Looked up in the application base directory.
        /// </summary>
        private const string LOG_CONFIG_FILE = "log4net.config.xml";

        /// <summary>
        /// Private constructor
        /// </summary>
        private LogManager()
        {
        }

        /// <summary>
        /// Returns the named logger if it exists.
        /// <para>If the named logger exists (in the default hierarchy) then it returns a reference to the logger, otherwise it returns <c>null</c>.</para>
        /// </summary>
        /// <param name="name">The fully qualified logger name to look for.</param>
        /// <returns>The logger found, or <c>null</c> if the logger doesn't exist.</returns>
        public static ILog Exists(string name)
        {
            ILog result = null;
            log4net.ILog instance = log4net.LogManager.Exists(name);
            // Returns null rather than an empty wrapper when the logger does not exist.
            if (instance != null) result = new LoggerWrapper(instance);
            return result;
        }

        /// <summary>
        /// Returns all the currently defined loggers.
        /// </summary>
        /// <returns>An array of all the currently defined loggers.</returns>
        /// <remarks>This method can return both <see cref="log4net.Repository.Hierarchy.Logger"/> and <see cref="log4net.Repository.Hierarchy.ProvisionNode"/> instances.</remarks>
        public static ILog[] GetCurrentLoggers()
        {
            log4net.ILog[] loggers = log4net.LogManager.GetCurrentLoggers();
            ILog[] result = null;
            // Callers always get an array, empty rather than null.
            if (loggers == null)
            {
                result = new ILog[0];
            }
            else
            {
                result = new ILog[loggers.Length];
                for (int x = 0; x < loggers.Length; x++)
                {
                    // Each call creates new wrapper objects, so the wrappers returned by separate
                    // calls are never the same instances.
                    result[x] = new LoggerWrapper(loggers[x]);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a logger that wraps the <see cref="log4net.Repository.Hierarchy.RootLogger"/>.
        /// </summary>
        /// <returns>A wrapper for the root logger.</returns>
        public static ILog GetLogger()
        {
            return new LoggerWrapper(log4net.LogManager.GetLogger(string.Empty));
        }

        /// <summary>
        /// Returns a new wrapper around the <see cref="log4net.Repository.Hierarchy.Logger"/> with the specified name.
        /// </summary>
        /// <param name="name">The name of the logger to retrieve.</param>
        /// <returns>A wrapper for the logger with the specified name.</returns>
        public static ILog GetLogger(string name)
        {
            return new LoggerWrapper(log4net.LogManager.GetLogger(name));
        }

        /// <summary>
        /// Return a new wrapper around the <see cref="log4net.ILog"/> for the specified type.
        /// <para>Provided as a convenience, calls LogManager.GetLogger(type.FullName)</para>
        /// </summary>
        /// <param name="type">The type of the log to use.</param>
        /// <returns>The logger for the specified type.</returns>
        public static ILog GetLogger(System.Type type)
        {
            // log4net names the logger after type.FullName.
            return new LoggerWrapper(log4net.LogManager.GetLogger(type));
        }

        /// <summary>
        /// Shuts down the log4net system.
        /// <para>You don't need to call this. All log4net events that were logged via OutputDebugString (including errors) are already output.</para>
        /// </summary>
        public static void Shutdown()
        {
            // After shutdown, loggers no longer write to appenders.
            log4net.LogManager.Shutdown();
        }

        /// <summary>
        /// Resets all values contained in this repository instance to their defaults.
        /// <para>Resets all values contained in the repository instance to their defaults. This removes all appenders from all loggers, sets the level of all non-root loggers to <c>null</c>, 
        /// sets their additivity flag to <c>true</c> and sets the level of the root logger to <see cref="log4net.Repository.Hierarchy.Logger.DEBUG"/>. Moreover, message disabling is set its default “off” value.</para>
        /// </summary>
        public static void ResetConfiguration()
        {
            log4net.LogManager.ResetConfiguration();
        }

        /// <summary>
        /// Initializes log manager:<br/>
        /// Reads log4net xml configuration file and initializes log manager
        /// </summary>
        public static void Configure()
        {
            //Configure logging
            string file = System.AppDomain.CurrentDomain.BaseDirectory + LOG_CONFIG_FILE;

            // BaseDirectory normally ends with a separator, so plain concatenation forms the path.
            if (System.IO.File.Exists(file))
            {
                // ConfigureAndWatch reloads the configuration when the file changes.
                log4net.Config.XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(file));
            }
            else
            {
                // Without the file, log4net reads its section from the application configuration
                // file.
                log4net.Config.XmlConfigurator.Configure();
            }
        }
    }
}

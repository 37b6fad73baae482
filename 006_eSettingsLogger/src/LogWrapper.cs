/*
 * Puts a switch in front of one shared log4net logger. IsLogEnabled checks once whether a config
 * file for the given source exists in the application's base directory and caches the result. It
 * then sets the flag that every Debug, Info and Error wrapper reads before passing the message on.
 * Until IsLogEnabled has returned true, every wrapper silently drops its message.
 */
using System;
using System.IO;
using System.Diagnostics;

using log4net;
using log4net.Config;

namespace eSettings.Logger
{
    public class LogWrapper
    {
        public static bool ENABLE_SERVICE_LOG = false;                              // enable or disable log
        public static bool ENALBE_UI_LOG = false;

        public enum LOGSTATE { ENABLE, DISABLE, UNKNOWN }     // log state

        public enum LOGSRC { SERVICE, UILAUNCHER }            // log source

        /// <summary>
        /// Stays UNKNOWN until the first IsLogEnabled call, then holds ENABLE or DISABLE for the
        /// rest of the process, whatever source later calls pass.
        /// </summary>
        private static LOGSTATE logState = LOGSTATE.UNKNOWN;            // log state
        private static ILog logger = null;                              // logger

        /// <summary>
        /// Flag read by each wrapper; it starts false, so nothing is logged before IsLogEnabled is
        /// called.
        /// </summary>
        private static bool enableLog = false;

        public static ILog Logger
        {
            get
            {
                // Looked up by name on first access and reused afterwards.
                if (logger == null)
                {
                    logger = log4net.LogManager.GetLogger("eSettingsV3Logger");
                }
                return logger;
            }
        }

        public static bool IsLogEnabled(LogWrapper.LOGSRC src)
        {
            // Only SERVICE selects the service config; any other value selects the launcher
            // config.
            var configName = (src == LOGSRC.SERVICE) ? "ETService.exe.config" : "eSettings.Launcher.exe.config";

            if (logState == LogWrapper.LOGSTATE.UNKNOWN)
            {
                // Only the file's presence is checked, not its content. The path is plain
                // concatenation, so it relies on BaseDirectory ending in a separator, e.g.
                // "C:\app\" plus the name.
                logState = (File.Exists(string.Format("{0}{1}", AppDomain.CurrentDomain.BaseDirectory, configName)))
                    ? LOGSTATE.ENABLE : LOGSTATE.DISABLE;
            }

            // Derived from the cached state, so a later call with another source gets the same
            // answer as the first call.
            enableLog = (logState == LOGSTATE.ENABLE) ? true : false;

            return enableLog;
        }

        /// <summary>
        /// Not gated by enableLog and independent of the shared Logger instance.
        /// </summary>
        public static ILog GetLogger(string loggerName)
        {
            return log4net.LogManager.GetLogger(loggerName);
        }

        public static void DebugFormat(string msg)
        {
            if (enableLog)
            {
                // The empty argument array sends msg through the format overload, so braces in msg
                // are read as format items.
                Logger.DebugFormat(msg, new object[] { });
            }
        }

        public static void DebugFormat(string msg, object obj)
        {
            if (enableLog)
            {
                Logger.DebugFormat(msg, obj);
            }
        }

        public static void DebugFormat(string msg, object obj1, object obj2)
        {
            if (enableLog)
            {
                Logger.DebugFormat(msg, obj1, obj2);
            }
        }

        public static void DebugFormat(string msg, object obj1, object obj2, object obj3)
        {
            if (enableLog)
            {
                Logger.DebugFormat(msg, obj1, obj2, obj3);
            }
        }

        public static void InfoFormat(string msg)
        {
            if (enableLog)
            {
                Logger.InfoFormat(msg, new object[] { });
            }
        }

        public static void InfoFormat(string msg, object obj)
        {
            if (enableLog)
            {
                Logger.InfoFormat(msg, obj);
            }
        }

        public static void InfoFormat(string msg, object obj1, object obj2)
        {
            if (enableLog)
            {
                Logger.InfoFormat(msg, obj1, obj2);
            }
        }

        public static void ErrorFormat(string msg)
        {
            if (enableLog)
            {
                Logger.ErrorFormat(msg, new object[] { });
            }
        }

        public static void ErrorFormat(string msg, object obj)
        {
            if (enableLog)
            {
                Logger.ErrorFormat(msg, obj);
            }
        }

        public static void ErrorFormat(string msg, object obj1, object obj2)
        {
            if (enableLog)
            {
                Logger.ErrorFormat(msg, obj1, obj2);
            }
        }

        /// <summary>
        /// Unlike the Format variants, msg is passed through as plain text.
        /// </summary>
        public static void Debug(string msg)
        {
            if (enableLog)
            {
                Logger.Debug(msg);
            }
        }

        public static void Info(string msg)
        {
            if (enableLog)
            {
                Logger.Info(msg);
            }
        }

        public static void Error(string msg)
        {
            if (enableLog)
            {
                Logger.Error(msg);
            }
        }
    }
}

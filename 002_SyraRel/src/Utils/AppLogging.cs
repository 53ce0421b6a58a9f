/*
 * Keeps one process-wide logger factory that writes to rolling files under the application's
 * logs/integracao folder and re-broadcasts every written line through LogWritten. Configure swaps
 * the factory under a lock. Loggers handed out by CreateLogger look the factory up on every call,
 * so they keep working across reconfiguration. They also keep working after Shutdown, because the
 * next log call rebuilds the factory from the saved level.
 */
using System;
using System.IO;
using Microsoft.Extensions.Logging;

namespace SyraRel.Utils
{
#nullable enable
    internal static class AppLogging
    {
        private static readonly object SyncRoot = new();
        private static ILoggerFactory? _loggerFactory;
        public static event Action<string>? LogWritten;
        public static void Configure(string? configuredLevel)
        {
            lock (SyncRoot)
            {
                var loggingLevel = ParseLogLevel(configuredLevel);
                // The old factory is disposed before the new one is built, which closes its file
                // writer so only one provider holds a log file open.
                _loggerFactory?.Dispose();
                _loggerFactory = LoggerFactory.Create(builder =>
                {
                    builder.ClearProviders();
                    builder.SetMinimumLevel(loggingLevel);
                    builder.AddProvider(new RollingFileLoggerProvider(
                        GetLogDirectory(),
                        maxFileSizeBytes: 50 * 1024 * 1024,
                        maxLogFiles: 20,
                        logCallback: PublishLogLine));
                });
                // The level is written back in normalised form, so an unknown setting such as
                // "verbose" is stored as Debug, and later lazy configuration reads that same
                // value.
                Properties.Settings.Default.NivelLog = loggingLevel.ToString();
            }
            // This runs after the lock is released. The log call goes back through CurrentLogger,
            // which now finds the new factory.
            CreateLogger("Configuracao").LogDebug("Configuracao de log inicializada. Nivel: {Nivel}", Properties.Settings.Default.NivelLog);
        }
        public static ILogger CreateLogger<T>()
        {
            return CreateLogger(typeof(T).FullName);
        }
        public static ILogger CreateLogger(string categoryName)
        {
            // Loggers are made once per object, often before Configure runs again; this one asks
            // the factory in force at each call, so a new level reaches every logger.
            return new CurrentFactoryLogger(categoryName);
        }
        private static ILogger CurrentLogger(string categoryName)
        {
            lock (SyncRoot)
            {
                if (_loggerFactory is null)
                {
                    // Lazy first-time setup. Configure takes the same lock again, which works
                    // because lock is re-entrant on the same thread.
                    Configure(Properties.Settings.Default.NivelLog);
                }

                return _loggerFactory!.CreateLogger(categoryName);
            }
        }
        public static LogLevel ParseLogLevel(string? configuredLevel)
        {
            // Matching is case-insensitive: "warning" gives Warning, while null, empty or unknown
            // text gives Debug.
            return Enum.TryParse<LogLevel>(configuredLevel, ignoreCase: true, out var loggingLevel)
                ? loggingLevel
                : LogLevel.Debug;
        }
        public static string NormalizeLogLevel(string? configuredLevel)
        {
            return ParseLogLevel(configuredLevel).ToString();
        }
        public static void Shutdown()
        {
            lock (SyncRoot)
            {
                _loggerFactory?.Dispose();
                // Clearing the field makes the next CurrentLogger call configure a fresh factory
                // from the saved level.
                _loggerFactory = null;
            }
        }
        private static string GetLogDirectory()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "integracao");
        }
        private static void PublishLogLine(string line)
        {
            // Runs on the thread that wrote the line, after the provider has finished the file
            // write and released its lock.
            LogWritten?.Invoke(line);
        }
        /// <summary>
        /// Thin forwarding logger that holds only a category name. Each call takes the lock and
        /// creates a logger from the current factory, so no inner logger instance is ever cached.
        /// </summary>
        private sealed class CurrentFactoryLogger : ILogger
        {
            private readonly string _categoryName;
            public CurrentFactoryLogger(string categoryName)
            {
                _categoryName = categoryName;
            }
            public IDisposable? BeginScope<TState>(TState state) where TState : notnull
            {
                return CurrentLogger(_categoryName).BeginScope(state);
            }
            public bool IsEnabled(LogLevel logLevel)
            {
                return CurrentLogger(_categoryName).IsEnabled(logLevel);
            }
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
            {
                CurrentLogger(_categoryName).Log(logLevel, eventId, state, exception, formatter);
            }
        }
    }
}

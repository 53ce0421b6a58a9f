/*
 * Writes log lines to per-minute files named with a yyyyMMddHHmm stamp plus a three-digit
 * sequence, starting the next sequence file when the current one reaches the size limit. Once at
 * construction and again after each write, it counts the .log files, zips the oldest excess ones
 * into an integracao-*.zip archive and then deletes them. All file access goes through one lock,
 * so loggers for every category share a single open writer.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace SyraRel.Utils
{
#nullable enable
    internal sealed class RollingFileLoggerProvider : ILoggerProvider
    {
        private readonly string _logDirectory;
        private readonly long _maxFileSizeBytes;
        private readonly int _maxLogFiles;
        private readonly Action<string>? _logCallback;
        private readonly object _syncRoot = new();
        private string? _currentFilePath;
        private FileStream? _currentStream;
        private StreamWriter? _currentWriter;
        public RollingFileLoggerProvider(string logDirectory, long maxFileSizeBytes, int maxLogFiles, Action<string>? logCallback)
        {
            _logDirectory = logDirectory;
            _maxFileSizeBytes = maxFileSizeBytes;
            _maxLogFiles = maxLogFiles;
            _logCallback = logCallback;

            // The folder must exist before the archive scan and before the first file is opened.
            Directory.CreateDirectory(_logDirectory);
            CompactOldLogsIfNeeded();
        }
        public ILogger CreateLogger(string categoryName)
        {
            return new RollingFileLogger(this, categoryName);
        }
        public void Dispose()
        {
            lock (_syncRoot)
            {
                CloseCurrentWriter();
            }
        }
        private void WriteLog(string categoryName, LogLevel logLevel, string message, Exception? exception)
        {
            var formattedMessage = NormalizeMessage(message, exception);
            // Timestamps use local time with milliseconds, followed by the upper-cased level in
            // brackets, the category in brackets, and then the message.
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{logLevel.ToString().ToUpperInvariant()}] [{categoryName}] {formattedMessage}{Environment.NewLine}";

            lock (_syncRoot)
            {
                var filePath = GetWritableLogFilePath();
                EnsureWriter(filePath);
                // The writer already auto-flushes; the explicit Flush keeps each line on disk
                // before the archive scan and the callback run.
                _currentWriter!.Write(line);
                _currentWriter.Flush();
                CompactOldLogsIfNeeded();
            }

            // Raised after the lock is released, so subscribers do not hold up other threads that
            // are writing log lines.
            _logCallback?.Invoke(line);
        }
        private string NormalizeMessage(string? message, Exception? exception)
        {
            // Trailing newlines are trimmed because the line format adds its own
            // Environment.NewLine.
            var normalizedMessage = (message ?? string.Empty).TrimEnd('\r', '\n');
            if (exception is null)
            {
                return normalizedMessage;
            }

            if (string.IsNullOrWhiteSpace(normalizedMessage))
            {
                // An exception logged with no message text is written as its full ToString, stack
                // trace included.
                return exception.ToString();
            }

            return $"{normalizedMessage} | Exception: {exception}";
        }
        private string GetWritableLogFilePath()
        {
            var minuteStamp = DateTime.Now.ToString("yyyyMMddHHmm");
            // Fast path: keep the open file if it still exists, belongs to the current minute and
            // is under the limit. Size is checked before writing, so a file can exceed the limit
            // by its last line.
            if (!string.IsNullOrEmpty(_currentFilePath) &&
                File.Exists(_currentFilePath) &&
                Path.GetFileNameWithoutExtension(_currentFilePath).StartsWith(minuteStamp + "-", StringComparison.OrdinalIgnoreCase) &&
                new FileInfo(_currentFilePath).Length < _maxFileSizeBytes)
            {
                return _currentFilePath!;
            }

            var pattern = minuteStamp + "-*.log";
            // Ordinal sorting puts the highest sequence last because sequences up to 999 are
            // zero-padded, so -002 sorts after -001.
            var filesInMinute = Directory.GetFiles(_logDirectory, pattern).OrderBy(path => path, StringComparer.OrdinalIgnoreCase).ToList();
            if (filesInMinute.Count > 0)
            {
                var lastFile = filesInMinute[filesInMinute.Count - 1];
                if (new FileInfo(lastFile).Length < _maxFileSizeBytes)
                {
                    return lastFile;
                }
            }

            // Example: if the last file this minute is stamp-002.log and it is at the limit,
            // lastParts[1] is "002" and the new file is stamp-003.log. With no files yet in this
            // minute, the first file is stamp-001.log.
            var sequence = 1;
            if (filesInMinute.Count > 0)
            {
                var lastFileName = Path.GetFileNameWithoutExtension(filesInMinute[filesInMinute.Count - 1]);
                var lastParts = lastFileName.Split('-');
                if (lastParts.Length > 1 && int.TryParse(lastParts[1], out var lastSequence))
                {
                    sequence = lastSequence + 1;
                }
            }

            // EnsureWriter records the new path once it has opened the file.
            return Path.Combine(_logDirectory, $"{minuteStamp}-{sequence:000}.log");
        }
        private void EnsureWriter(string filePath)
        {
            // The file is reopened only when the path changes, so repeated writes to the same file
            // reuse one stream.
            if (_currentWriter is not null && string.Equals(_currentFilePath, filePath, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            CloseCurrentWriter();
            _currentFilePath = filePath;
            // Append keeps earlier lines when a file from this minute is reopened, and
            // FileShare.ReadWrite lets other processes open the file while it is being written.
            _currentStream = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            _currentWriter = new StreamWriter(_currentStream) { AutoFlush = true };
        }
        private void CloseCurrentWriter()
        {
            _currentWriter?.Dispose();
            _currentWriter = null;
            _currentStream?.Dispose();
            _currentStream = null;
        }
        private void CompactOldLogsIfNeeded()
        {
            // Files are ordered oldest first by creation time. The *.log pattern leaves out the
            // zip archives this method creates.
            var files = Directory.GetFiles(_logDirectory, "*.log")
                .OrderBy(path => File.GetCreationTimeUtc(path))
                .ToList();
            // Example: 23 log files with a limit of 20 gives 3 to archive, which are the three
            // oldest.
            var excedentes = files.Count - _maxLogFiles;
            if (excedentes <= 0)
            {
                return;
            }

            var filesToArchive = files.Take(excedentes).ToList();
            if (!string.IsNullOrEmpty(_currentFilePath))
            {
                // The open file is never archived, so a pass can archive fewer files than the
                // excess and leave more files than the limit.
                filesToArchive = filesToArchive.Where(path => !string.Equals(path, _currentFilePath, StringComparison.OrdinalIgnoreCase)).ToList();
            }

            if (filesToArchive.Count == 0)
            {
                return;
            }

            // CreateNew requires a new file and throws if an archive with the same
            // second-resolution stamp already exists.
            var zipPath = Path.Combine(_logDirectory, $"integracao-{DateTime.Now:yyyyMMddHHmmss}.zip");
            using (var fileStream = new FileStream(zipPath, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None))
            using (var archive = new ZipArchive(fileStream, ZipArchiveMode.Create))
            {
                foreach (var oldFile in filesToArchive)
                {
                    archive.CreateEntryFromFile(oldFile, Path.GetFileName(oldFile), CompressionLevel.Optimal);
                }
            }

            // Files are deleted only after the archive has been closed and written in full.
            foreach (var oldFile in filesToArchive)
            {
                File.Delete(oldFile);
            }
        }
        private sealed class RollingFileLogger : ILogger
        {
            private readonly RollingFileLoggerProvider _provider;
            private readonly string _categoryName;
            public RollingFileLogger(RollingFileLoggerProvider provider, string categoryName)
            {
                _provider = provider;
                _categoryName = categoryName;
            }
            public IDisposable BeginScope<TState>(TState state) where TState : notnull
            {
                // Scopes are accepted but not recorded, and this shared no-op instance is returned
                // for every call.
                return NullScope.Instance;
            }
            public bool IsEnabled(LogLevel logLevel)
            {
                // Every level except None passes here; the minimum level is enforced by the
                // factory's SetMinimumLevel filter before calls reach this logger.
                return logLevel != LogLevel.None;
            }
            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
            {
                if (!IsEnabled(logLevel) || formatter is null)
                {
                    return;
                }

                // Both the formatted text and the exception are passed on, so NormalizeMessage can
                // append the exception or substitute it for empty text.
                _provider.WriteLog(_categoryName, logLevel, formatter(state, exception), exception);
            }
            private sealed class NullScope : IDisposable
            {
                public static readonly NullScope Instance = new();
                public void Dispose()
                {
                }
            }
        }
    }
}

/*
 * Checks AppLogging's level parsing, its global level switch and its LogWritten feed. It also
 * checks RollingFileLoggerProvider's size-based rollover and zip archiving. LogWritten is static,
 * so the subscription is removed in finally; a handler left attached would keep collecting lines
 * from other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Microsoft.Extensions.Logging;
using SyraRel.Utils;
using Xunit;

namespace SyraRel.Tests
{
    public class LogTests
    {
        [Fact]
        public void LevelNamesParseIgnoringCaseAndUnknownOnesFallBackToDebug()
        {
            Assert.Equal(LogLevel.Warning, AppLogging.ParseLogLevel("warning"));
            Assert.Equal("Debug", AppLogging.NormalizeLogLevel("nivel"));
        }

        [Fact]
        public void LevelChosenLaterLimitsLoggersMadeBefore()
        {
            var linhas = new List<string>();
            // The logger is created before Configure runs, so the chosen level must apply when a
            // line is written, not when the logger is made.
            var logger = AppLogging.CreateLogger("Teste");
            AppLogging.LogWritten += linhas.Add;
            try
            {
                AppLogging.Configure("Warning");
                logger.LogDebug("depuracao");
                logger.LogWarning("aviso");
                AppLogging.Configure("Debug");
                logger.LogDebug("depois");
            }
            finally
            {
                AppLogging.LogWritten -= linhas.Add;
            }

            Assert.DoesNotContain(linhas, l => l.Contains("depuracao"));
            // Pins the line format: the level upper-cased in brackets, then the category in
            // brackets, then the message.
            Assert.Contains(linhas, l => l.Contains("[WARNING] [Teste] aviso"));
            Assert.Contains(linhas, l => l.Contains("depois"));
        }

        [Fact]
        public void FullFilesRollOverAndTheOldestAreZipped()
        {
            var pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var publicadas = new List<string>();
            // Each line exceeds 100 characters against a 300-byte cap, so five writes force
            // rollovers. With maxLogFiles 2, two .log files remain and the older content ends up
            // in a single zip.
            using (var provider = new RollingFileLoggerProvider(pasta, maxFileSizeBytes: 300, maxLogFiles: 2, logCallback: publicadas.Add))
            {
                var logger = provider.CreateLogger("Teste");
                for (var i = 0; i < 5; i++)
                    logger.LogInformation("linha {Numero} " + new string('x', 100), i);
            }

            // The callback receives every written line, one per log call.
            Assert.Equal(5, publicadas.Count);
            Assert.Equal(2, Directory.GetFiles(pasta, "*.log").Length);
            var zip = Assert.Single(Directory.GetFiles(pasta, "*.zip"));
            string texto;
            using (var arquivo = ZipFile.OpenRead(zip))
                texto = string.Concat(arquivo.Entries.Select(e => new StreamReader(e.Open()).ReadToEnd()))
                    + string.Concat(Directory.GetFiles(pasta, "*.log").Select(File.ReadAllText));
            Assert.All(Enumerable.Range(0, 5), i => Assert.Contains($"linha {i} x", texto));
        }
    }
}

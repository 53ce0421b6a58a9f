/*
 * Runs MyService's Start and Stop with the current folder and Console.Out redirected, then checks
 * log.txt and the console output. Start is expected to append a start line each time. It should
 * log an error when the folder holds no window executable, and leave a process already running
 * under the SyraRel name untouched. Each test restores the folder and console in finally, so a
 * failure does not affect later tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using SrvcSyncMobile;
using Xunit;

namespace SyraRel.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void StartAppendsStartLineAndLogsLaunchErrorWhenWindowExeIsMissing()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var previous = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                new MyService().Start();
                // Two starts in the same folder must append two start lines, not overwrite the
                // file.
                new MyService().Start();
            }
            finally
            {
                Environment.CurrentDirectory = previous;
            }

            var log = File.ReadAllText(Path.Combine(folder, "log.txt"));
            // Splitting on the marker yields one more part than there are occurrences, hence the
            // minus one.
            Assert.Equal(2, log.Split(new[] { "Start SyncMobileTELDEVIA - " }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Erro - ", log);
        }

        [Fact]
        public void StopReportsThatNoProcessWasRunning()
        {
            var output = new StringWriter();
            var previous = Console.Out;
            Console.SetOut(output);
            try
            {
                new MyService().Stop();
            }
            finally
            {
                Console.SetOut(previous);
            }

            Assert.Contains("SyncMobileTELDEVIA não estava em execução!", output.ToString());
        }

        [Fact]
        public void StartLeavesARunningSyncWindowAloneAndStopEndsIt()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // A copy of /bin/sleep named SyraRel gives a long-lived process with the expected
            // name; this needs a Unix-like host.
            File.Copy("/bin/sleep", Path.Combine(folder, "SyraRel"));
            var window = Process.Start(Path.Combine(folder, "SyraRel"), "60");
            var previous = Environment.CurrentDirectory;
            var previousOut = Console.Out;
            var output = new StringWriter();
            Environment.CurrentDirectory = folder;
            Console.SetOut(output);
            try
            {
                new MyService().Start();
                new MyService().Stop();
            }
            finally
            {
                Environment.CurrentDirectory = previous;
                Console.SetOut(previousOut);
                // If Stop did not end the process, it is killed after five seconds so the test
                // leaves nothing running.
                if (!window.WaitForExit(5000)) window.Kill();
            }

            Assert.DoesNotContain("Erro - ", File.ReadAllText(Path.Combine(folder, "log.txt")));
            Assert.Contains("SyncMobile TELDEVIA encerrado!", output.ToString());
        }
    }
}

/*
 * Runs RunGyrometerTest.exe under mono in a child process, with GYROMETER_READING pointing the
 * child at a temporary file, and checks only what it prints and its exit code. Writing that file
 * while the child runs moves the device.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace GyrometerTest.Tests
{
    /// <summary>
    /// Runs the example as a user does, each attempt in its own process: the static TestPassed
    /// outlives a run.
    /// </summary>
    public class HostTests : IDisposable
    {
        private readonly string readingFile = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(readingFile);
        }

        private Process Start(string arguments)
        {
            // Retries=0 comes before the caller's arguments, so the first failed attempt already
            // exceeds the retries (attempt 1 > 0) and the host exits with 1.
            ProcessStartInfo start = new ProcessStartInfo("mono", "RunGyrometerTest.exe Retries=0 " + arguments);
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["GYROMETER_READING"] = readingFile;
            return Process.Start(start);
        }

        [Fact]
        public void MovingPastEachConfiguredThresholdBothWaysPasses()
        {
            // 60 passes X only because XThreshold is configured to 50 (the default is 70).
            string[] moves = { "-60 0 0", "60 0 0", "0 -80 0", "0 80 0", "0 0 -80", "0 0 80" };
            File.WriteAllText(readingFile, "0 0 0");
            Process host = Start("XThreshold=50 TimeOut=20");
            // While the host is still running after each 300 ms wait, the next move is written,
            // cycling through all six directions.
            for (int i = 0; !host.WaitForExit(300); i++)
                File.WriteAllText(readingFile, moves[i % moves.Length]);

            // Removing "\r" lets the check hold whether the host ends lines with CRLF or LF.
            Assert.Equal("Progress: 95%\nPASSED\n", host.StandardOutput.ReadToEnd().Replace("\r", ""));
            Assert.Equal(0, host.ExitCode);
        }

        [Fact]
        public void TimeOutFailsWith995231()
        {
            File.WriteAllText(readingFile, "70 -70 70");
            Process host = Start("TimeOut=1");
            // Output is read to its end before waiting, so the child cannot block on a full output
            // pipe.
            string output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();

            Assert.Contains("FAILED 995231: ", output);
            Assert.Contains("longer than 1 seconds", output);
            Assert.Equal(1, host.ExitCode);
        }
    }
}

/*
 * ExampleRun runs the logging example once in a prepared folder. Through IClassFixture, xUnit
 * builds that run once and shares it with every test in LoggingTests. The tests then only read
 * what the run left: the daily log, the custom, device and modem logs, the archive folder and the
 * captured console output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace IxviVex.Tests
{
    /// <summary>
    /// One run of the logging library's example program (whose entry assembly names the product),
    /// in a folder that already holds earlier days' logs and stray files.
    /// </summary>
    public sealed class ExampleRun
    {
        public string Product { get; }
        public string Console { get; }

        public ExampleRun()
        {
            string folder = Configurator.NewFolder();
            // The tests expect the library to write under this literal Windows-style name,
            // relative to the working directory. On Unix the backslash is no separator, so the
            // whole name is one folder.
            Product = Path.Combine(folder, "E:\\Grup ArGe", "IxviVex Logging Example");
            Directory.CreateDirectory(Path.Combine(Product, "Logs", "Archive"));
            // Each file holds its own name, so a test can tell which file ended up where.
            // Archive/2020_01_02.log already exists, so moving the daily file of that name is
            // expected to fail. The .txt names sort before and after the dated logs.
            foreach (string name in new[] { "a-stray.txt", "2020_01_01.log", "2020_01_02.log", "Archive/2020_01_02.log", "2020_01_03.log", "z-stray.txt" })
            {
                File.WriteAllText(Path.Combine(Product, "Logs", name), name);
            }
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Configurator.Root, "IxviVex.Logging", "example", "bin", "Debug", "net48", "LoggingExample.exe") + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (var process = Process.Start(start))
            {
                // Output is read to its end before waiting, so a full pipe cannot block the
                // example while the test waits for it to exit.
                Console = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        public string Read(string path) => File.ReadAllText(Path.Combine(Product, path));

        /// <summary>
        /// Daily-log names use underscores, for example 2024_03_05.log, and a run that crosses
        /// midnight would look for the wrong day's file.
        /// </summary>
        public string Daily => Read(Path.Combine("Logs", DateTime.Now.ToString("yyyy_MM_dd") + ".log"));
    }

    public class LoggingTests : IClassFixture<ExampleRun>
    {
        private readonly ExampleRun _run;
        /// <summary>
        /// Device and modem log names use the date without separators, for example
        /// modem-1_20240305.log.
        /// </summary>
        private readonly string _today = DateTime.Now.ToString("yyyyMMdd");

        public LoggingTests(ExampleRun run)
        {
            _run = run;
        }

        [Fact]
        public void DailyLogHasItsHeaderOnceAndEachEntry()
        {
            // Many entries are written, but the header must appear only once.
            Assert.Single(Regex.Matches(_run.Daily, "Log file for IxviVex Logging Example"));
            Assert.Matches(@"\[\d\d:\d\d:\d\d\.\d{3}\] Plain entry", _run.Daily);
            Assert.Contains("] Entry from a StringBuilder", _run.Daily);
            // The text shows the STD type prefix and the device and modem ids appended after the
            // message.
            Assert.Contains("] STD: Entry with ids Device: device-1 Modem: modem-1 [", _run.Daily);
            Assert.Contains("] System.InvalidOperationException -> Example exception", _run.Daily);
            // Only the entry logged with true is expected on the console.
            Assert.Contains("] Entry echoed on the console", _run.Console);
        }

        [Fact]
        public void TypedEntryIsSeparatedFromItsType()
        {
            Assert.Contains("] Error: disk full", _run.Daily);
        }

        [Fact]
        public void CustomLogKeepsItsEntryAndTheDailyLogTheNext()
        {
            string custom = _run.Read(Path.Combine("Custom", "Example", DateTime.Now.ToString("yyyy_MM_dd") + ".log"));
            Assert.Contains("] Custom entry", custom);
            // The custom log must not receive the properties dump that follows it, and the daily
            // log must not receive the custom entry.
            Assert.DoesNotContain("Properties of", custom);
            Assert.DoesNotContain("] Custom entry", _run.Daily);
            Assert.Contains("Properties of StringBuilder", _run.Daily);
        }

        [Fact]
        public void EarlierDaysAreArchivedPastStrayFiles()
        {
            // Both files that had no namesake in Archive were moved, and the existing archived
            // file kept its own contents.
            Assert.Equal("2020_01_01.log", _run.Read("Logs/Archive/2020_01_01.log"));
            Assert.Equal("2020_01_03.log", _run.Read("Logs/Archive/2020_01_03.log"));
            Assert.Equal("Archive/2020_01_02.log", _run.Read("Logs/Archive/2020_01_02.log"));
            // The clashing daily file stays in Logs, and the stray text file is left untouched.
            Assert.Equal("2020_01_02.log", _run.Read("Logs/2020_01_02.log"));
            Assert.Equal("a-stray.txt", _run.Read("Logs/a-stray.txt"));
            // The failed move and the stray file are expected to appear in the daily log as
            // exceptions.
            Assert.Contains("System.IO.IOException", _run.Daily);
            Assert.Contains("System.FormatException", _run.Daily);
        }

        [Fact]
        public void PropertiesLeaveIndexedOnesOut()
        {
            // Carriage returns are removed so that the check holds for either line ending.
            // Capacity 64 comes from the constructor argument, and Length 7 is the length of
            // "Example".
            Assert.Contains("Properties of StringBuilder\nCapacity: 64\n", _run.Daily.Replace("\r", ""));
            Assert.Contains("\nLength: 7\n", _run.Daily.Replace("\r", ""));
        }

        [Fact]
        public void AppEntryAndExitAreLoggedAndEchoed()
        {
            // There are two entry lines, one for each LogAppEntry call, the second with the name
            // and the version.
            Assert.Contains("] Application started.", _run.Daily);
            Assert.Contains("] Application started: IxviVex Logging Example 1.0", _run.Daily);
            Assert.Contains("] Application exited.", _run.Daily);
            Assert.Contains("] Application exited.", _run.Console);
        }

        [Fact]
        public void DeviceAndModemLogsKeepANewDevicesFirstEntry()
        {
            // Device logs start each line with a bare time, without the square brackets that the
            // daily log uses.
            Assert.Matches(@"^\d\d:\d\d:\d\d Frame sent to device", _run.Read($"Modem/device-1/device-1_{_today}.log"));
            string modem = _run.Read($"Modem/modem-1/modem-1_{_today}.log");
            // The anchored pattern proves that a new modem's first entry is the file's first line,
            // followed by the async and sync entries in order.
            Assert.Matches(@"^\d\d:\d\d:\d\d Modem entry\n.* Modem entry, async\n.* Modem entry, sync\n", modem.Replace("\r", ""));
            Assert.Contains(" System.TimeoutException -> Modem did not answer", modem);
            Assert.DoesNotContain("|X", modem);
        }
    }
}

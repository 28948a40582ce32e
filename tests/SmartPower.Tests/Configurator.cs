using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxviVex.Tests
{
    /// <summary>
    /// One run of the configurator, started through tests/UiDriver in a folder of its own (the
    /// working directory, HOME and so the saved settings and the logs), and driven line by line.
    /// </summary>
    public sealed class Configurator : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static readonly string DriverExe = Path.Combine(Root, "tests", "UiDriver", "bin", "Debug", "net48", "UiDriver.exe");

        private readonly Process _process;
        private readonly BlockingCollection<string> _answers = new BlockingCollection<string>();
        private readonly System.Text.StringBuilder _errors = new System.Text.StringBuilder();

        public string Folder { get; }
        public List<string> Dialogs { get; } = new List<string>();

        /// <param name="lan">Options for stubs/lan.sh, which then runs the configurator in the
        /// project's own LAN; null runs it on this machine's network.</param>
        public Configurator(string folder = null, IDictionary<string, string> environment = null, string workingDirectory = null, string lan = null)
        {
            Folder = folder ?? NewFolder();
            var start = lan == null
                ? new ProcessStartInfo("mono", "\"" + DriverExe + "\"")
                : new ProcessStartInfo("bash", $"\"{Path.Combine(Root, "stubs", "lan.sh")}\" {lan} mono \"{DriverExe}\"");
            start.WorkingDirectory = workingDirectory ?? Folder;
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.EnvironmentVariables["HOME"] = Folder;
            start.EnvironmentVariables["WMI_STANDIN_DIR"] = Path.Combine(Folder, "wmi");
            start.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Root, "stubs", "modemlines", "modemlines.so");
            foreach (var pair in environment ?? new Dictionary<string, string>())
            {
                start.EnvironmentVariables[pair.Key] = pair.Value;
            }
            _process = Process.Start(start);
            _process.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null) _answers.CompleteAdding();
                else if (e.Data.StartsWith("@@ ")) _answers.Add(e.Data.Substring(3));
            };
            _process.ErrorDataReceived += (s, e) => { lock (_errors) _errors.AppendLine(e.Data); };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            Assert.Equal("ready", Next());
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "smartpower-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Puts a command of the given name first in PATH that only appends its arguments to
        /// &lt;folder&gt;/&lt;name&gt;.args; returns the environment that does so.
        /// </summary>
        public static Dictionary<string, string> RecordingCommand(string folder, string name)
        {
            string bin = Path.Combine(folder, "bin");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, name), $"#!/bin/sh\necho \"$@\" >> \"{folder}/{name}.args\"\n");
            Process.Start("chmod", "+x \"" + Path.Combine(bin, name) + "\"").WaitForExit();
            return new Dictionary<string, string> { ["PATH"] = bin + ":" + Environment.GetEnvironmentVariable("PATH") };
        }

        private static string FindRoot()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "IxviVex.slnx")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return folder;
        }

        private string Next()
        {
            if (!_answers.TryTake(out string answer, TimeSpan.FromSeconds(90)))
            {
                lock (_errors) throw new TimeoutException("the configurator did not answer: " + _errors);
            }
            return answer;
        }

        /// <summary>Sends one command; returns its value, after "ok ", and keeps its message boxes.</summary>
        public string Do(string command)
        {
            _process.StandardInput.WriteLine(command);
            string answer;
            while ((answer = Next()).StartsWith("dialog "))
            {
                Dialogs.Add(answer.Substring(7).Replace("\\n", "\n"));
            }
            if (!answer.StartsWith("ok ")) throw new InvalidOperationException(command + ": " + answer);
            return answer.Substring(3).Replace("\\n", "\n");
        }

        public string Get(string path) => Do("get " + path);

        public void Click(string button) => Do("call " + button + " PerformClick");

        public string Log => Get("_txtLogWindow.Text");

        /// <summary>Today's daily log of this run, empty while there is none.</summary>
        public string DailyLog
        {
            get
            {
                string file = Path.Combine(Folder, "E:\\Grup ArGe", "SmartPower Device Configurator", "Logs", DateTime.Now.ToString("yyyy_MM_dd") + ".log");
                return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
            }
        }

        /// <summary>Closes the window as a user does and waits for the program to end.</summary>
        public void Close()
        {
            if (_process.HasExited) return;
            _process.StandardInput.WriteLine("quit");
            Assert.True(_process.WaitForExit(30000), "the configurator did not exit: " + string.Join("|", _answers) + _errors);
        }

        public void Dispose()
        {
            try { Close(); }
            catch { if (!_process.HasExited) _process.Kill(); }
        }
    }
}

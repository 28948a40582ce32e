/*
 * Writes timestamped text log entries under a root folder on the first of drives E, D or C where a
 * per-product Logs directory can be created. Daily entries go through a Trace listener that each
 * write opens on today's yyyy_MM_dd.log and closes again, all under one shared lock; other
 * overloads write to a caller-named subfolder or echo to the console. An hourly timer, started by
 * the static constructor after a first pass, moves older daily files into Logs\Archive and deletes
 * over-long names. Per-device communication lines are appended directly with a StreamWriter to
 * Modem\<id> folders, which are pruned during the hour after midnight.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Timers;
using System.IO;
using System.Deployment.Application;

namespace IxviVex.Logging
{
	public static class Logger
	{
		//Log format to text file
		private static TextWriterTraceListener _listener;
		/// <summary>
		/// MinValue never equals DateTime.Today, so the first OpenLogFile call always builds the
		/// path.
		/// </summary>
		private static DateTime _logFileDate = DateTime.MinValue;
		public static string LogFilePath { get; private set; }
		/// <summary>
		/// Cleared whenever a new day's path is built; it then decides whether the two header lines
		/// are considered.
		/// </summary>
		private static bool _logFileExists = true;
		private static readonly object LockObject = new object();

		public static string RootFolder { get; }
		public static string AssemblyProduct
		{
			get
			{
				// Read from the entry assembly on every access, not cached. When the attribute is
				// absent this is empty, and Path.Combine then puts Logs directly under RootFolder.
				object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				if (attributes.Length != 0)
				{
					return ((AssemblyProductAttribute)attributes[0]).Product;
				}
				return string.Empty;
			}
		}

		private static readonly string NewLine = Environment.NewLine;
		static Logger()
		{
			// Drives are tried in the order E, D, C, and the first where the Logs folder can be
			// created wins. If all three fail, RootFolder is left on the C path.
			foreach (char driveLetter in new char[] { 'E', 'D', 'C' })
			{
				RootFolder = driveLetter.ToString() + ":\\Grup ArGe";
				try
				{
					Directory.CreateDirectory(Path.Combine(RootFolder, AssemblyProduct, "Logs"));
					break;
				}
				catch
				{
					
				}
			}

			// Static field initializers run before this constructor body, so the timer declared
			// further down already exists here. The first check runs at type load, then once per
			// timer period.
			CheckLogFiles();
			_checkLogFilesTimer.Elapsed += _checkLogFilesTimer_Elapsed;
			_checkLogFilesTimer.Start();
		}

		private static void _checkLogFilesTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			CheckLogFiles();
		}

		/// <summary>
		/// 1000 * 60 * 60 ms is one hour.
		/// </summary>
		private static Timer _checkLogFilesTimer = new Timer(1000 * 60 * 60);
		public static void CheckLogFiles()
		{
			try
			{
				string logDirectory = Path.Combine(RootFolder, AssemblyProduct, "Logs");
				foreach (string filePath in Directory.EnumerateFiles(logDirectory).ToList())
				{
					string[] pathParts = filePath.Split(Path.DirectorySeparatorChar);
					string fileName = pathParts[pathParts.Length - 1];
					// A daily name in the form yyyy_MM_dd.log is 14 characters, so anything over
					// 25 is deleted outright instead of archived.
					if (fileName.Length > 25)
					{
						File.Delete(filePath);
					}
					else
					{
						if (!Directory.Exists(Path.Combine(logDirectory, @"Archive")))
							Directory.CreateDirectory(Path.Combine(logDirectory, @"Archive"));

						// Names are parsed as year_month_day. A name that does not split into
						// three numbers throws; the error is logged and the scan goes on.
						try
						{
							// For yyyy_MM_dd.log the split gives year, month, day and "log", and
							// only the first three are read. Today's file stays in place.
							string[] items = fileName.Trim('_').Split('_', '.');
							if (DateTime.Now.Date != new DateTime(int.Parse(items[0]), int.Parse(items[1]), int.Parse(items[2])))
							{
								List<string> archivePathParts = pathParts.ToList();
								// This replaces the file name with "Archive" and appends the name
								// again, so Logs\x.log becomes Logs\Archive\x.log. File.Move throws if
								// the target already exists, and that file is left where it is.
								archivePathParts[archivePathParts.Count - 1] = "Archive";
								archivePathParts.Add(fileName);
								File.Move(filePath, string.Join(Path.DirectorySeparatorChar.ToString(), archivePathParts));
							}
						}
						catch (Exception ex)
						{
							Log(ex);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log(ex);
			}
		}

		private static void OpenLogFile()
		{
			// The path is rebuilt only when the date changes, so a process running past midnight
			// moves to a new file on its next write.
			if (_logFileDate != DateTime.Today)
			{
				string logDirectory = Path.Combine(RootFolder, AssemblyProduct, "Logs");
				if (!Directory.Exists(logDirectory))
				{
					Directory.CreateDirectory(logDirectory);
				}
				LogFilePath = Path.Combine(logDirectory, string.Format("{0:yyyy_MM_dd}.log", DateTime.Now));
				_logFileExists = false;
				_logFileDate = DateTime.Today;
			}
			// A fresh listener is added on every call and removed by CloseLogFile, so the file is
			// not held open between entries. Trace.WriteLine also reaches any other registered
			// Trace listeners.
			_listener = new TextWriterTraceListener(LogFilePath);
			Trace.Listeners.Add(_listener);
			Trace.AutoFlush = true;
			// The header goes only into a file not yet on disk, so a restart on the same day
			// appends without a second header. The caller already holds LockObject, and Monitor
			// locks are re-entrant.
			if (!_logFileExists)
			{
				if (!File.Exists(LogFilePath))
				{
					lock (LockObject)
					{
						Trace.WriteLine("Log file for " + AssemblyProduct);
						Trace.WriteLine("Created on " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + ".");
					}
				}
				_logFileExists = true;
			}
		}

		private static void CloseLogFile()
		{
			try
			{
				_listener.Close();
				Trace.Listeners.Remove(_listener);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Unlike the daily overload, this one computes its path on every call, and leaves
		/// LogFilePath to the daily log.
		/// </summary>
		private static void OpenLogFile(string folderName, string fileName)
		{
			// fileName names a directory here, so entries land in
			// Product\folderName\fileName\yyyy_MM_dd.log.
			var logDirectory = Path.Combine(RootFolder, AssemblyProduct, folderName, fileName);

			if (!Directory.Exists(logDirectory)) {
				Directory.CreateDirectory(logDirectory);
			}
			var logFilePath = Path.Combine(logDirectory, String.Format("{0:yyyy_MM_dd}.log", DateTime.Now));
			// Cleared just before the check, so the header here depends only on whether the file
			// exists.
			_logFileExists = false;

			_listener = new TextWriterTraceListener(logFilePath);
			Trace.Listeners.Add(_listener);
			Trace.AutoFlush = true;
			if (!_logFileExists)
			{
				if (!File.Exists(logFilePath))
				{
					lock (LockObject)
					{
						Trace.WriteLine("Log file for " + AssemblyProduct);
						Trace.WriteLine("Created on " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + ".");
					}
				}
				_logFileExists = true;
			}
		}

		public static void Log(string message, string deviceId, string modemId)
		{
			StringBuilder sb = new StringBuilder(100);
			sb.AppendFormat("STD: {0}", message);
			if (!string.IsNullOrWhiteSpace(deviceId))
			{
				sb.AppendFormat(" Device: {0}", deviceId);
			}
			if (!string.IsNullOrWhiteSpace(modemId))
			{
				sb.AppendFormat(" Modem: {0}", modemId);
			}

			// Frame 1 is the method that called this overload. Its line number reads 0 when no
			// symbol file is available. For example, Log("up", "7", null) gives "STD: up Device: 7
			// [Caller,42]".
			StackFrame sf = new StackFrame(1, true);
			sb.AppendFormat(" [{0},{1}]", sf.GetMethod().Name, sf.GetFileLineNumber());

			Log(sb.ToString());
			sb.Clear();
		}

		public static void Log(string message)
		{
			WriteTraceMessage(message);
		}

		/// <summary>
		/// Routes to the folder-based file, and lets any write error reach the caller.
		/// </summary>
		public static void Log(string message, string folderName, string fileName, bool x)
		{
			WriteTraceMessage(message, folderName, fileName);
		}

		public static void Log(string message, bool console)
		{
			WriteTraceMessage(message, console);
		}
		public static void Log(string message, LogMessageType type)
		{
			WriteTraceMessage(type.ToString() + ": " + message);
		}

		public static void Log(StringBuilder sb)
		{
			WriteTraceMessage(sb.ToString());
		}
		public static void Log(StringBuilder sb, bool console)
		{
			WriteTraceMessage(sb.ToString(),console);
		}

		public static void Log(Exception ex)
		{
			// Only the top-level exception is written; inner exceptions are not included.
			WriteTraceMessage(ex.GetType().ToString() + " -> " + ex.Message + NewLine + ex.StackTrace);
		}
		public static void Log(Exception ex, bool console)
		{
			WriteTraceMessage(ex.GetType().ToString() + " -> " + ex.Message + NewLine + ex.StackTrace, console);
		}

		private static void WriteTraceMessage(string logMessage)
		{
			// One lock spans open, write and close, so concurrent callers cannot interleave
			// listeners. A failure is printed to the console, and the listener is still closed.
			lock (LockObject) { 
			try
			{
				OpenLogFile();
				StringBuilder sb = new StringBuilder();
				sb.AppendFormat("[{0:HH:mm:ss.fff}] {1}", DateTime.Now, logMessage);
				Trace.WriteLine(sb.ToString());
			}
			catch (Exception e)
			{
				Console.WriteLine(e.ToString());
			}
			finally
			{
				CloseLogFile();
			}
			}
		}
		private static void WriteTraceMessage(string logMessage, string folderName, string fileName)
		{
			lock (LockObject) {
				// There is no catch here, so an exception reaches the caller after the listener is
				// closed.
				try {
					OpenLogFile(folderName, fileName);
					StringBuilder sb = new StringBuilder();
					sb.AppendFormat("[{0:HH:mm:ss.fff}] {1}", DateTime.Now, logMessage);
					Trace.WriteLine(sb.ToString());
				} finally {
					CloseLogFile();
				}
			}
		}
	private static void WriteTraceMessage(string logMessage, bool writeToConsole)
		{
			lock (LockObject)
			{
				try
				{
					OpenLogFile();
					StringBuilder sb = new StringBuilder();
					sb.AppendFormat("[{0:HH:mm:ss.fff}] {1}", DateTime.Now, logMessage);
					Trace.WriteLine(sb.ToString());
				}
				catch
				{
				}
				finally
				{
					CloseLogFile();
				}
			}
			// The console copy is built outside the lock with its own timestamp, so it can differ
			// from the file line by a few milliseconds. Errors while writing the file are dropped
			// silently.
			if (writeToConsole)
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendFormat("[{0:HH:mm:ss.fff}] {1}", DateTime.Now, logMessage);
				Console.WriteLine(sb.ToString());
			}
		}

		/// <summary>
		/// A null obj throws NullReferenceException and nothing is written. Each property becomes a
		/// "Name: value" line under a "Properties of Type" header, and all of them go into the
		/// daily file as one entry.
		/// </summary>
		public static void LogPropertiesOf(object obj)
		{
			// This lists public instance properties only, indexed properties left out. A getter
			// that throws makes this method throw.
			PropertyInfo[] properties = obj.GetType().GetProperties();
			StringBuilder logMsg = new StringBuilder();
			logMsg.AppendFormat("Properties of {0}", obj.GetType().Name);
			logMsg.AppendLine();

			foreach (PropertyInfo property in properties.Where(p => p.GetIndexParameters().Length == 0))
			{
				// Get the property name.
				string name = property.Name;
				// Get the property value.
				object value = property.GetValue(obj, null);
				// Write the output.
				logMsg.AppendFormat("{0}: {1}", name, value);
				logMsg.AppendLine();
			}
			WriteTraceMessage(logMsg.ToString());
		}

		public static void LogAppEntry()
		{
			StringBuilder logMsg = new StringBuilder();
			logMsg.AppendLine("Application started.");
			logMsg.AppendLine("---------------------------------------");
			// Version details are added only for ClickOnce network deployments; otherwise the
			// entry is just the two header lines. The entry is also echoed to the console.
			if (ApplicationDeployment.IsNetworkDeployed)
			{
				ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;
				logMsg.AppendFormat("Application Version: {0}", ad.CurrentVersion);
				logMsg.AppendLine();
				logMsg.AppendFormat("Application Name   : {0}", ad.UpdatedApplicationFullName);
				logMsg.AppendLine();
			}
			WriteTraceMessage(logMsg.ToString(), true);
		}

		public static void LogAppEntry(string productName, string productVersion)
		{
			// Unlike the parameterless overload, this writes a single line to the daily file only,
			// with no console echo.
			WriteTraceMessage(string.Format("Application started: {0} {1}", productName, productVersion));
		}

		public static void LogAppExit()
		{
			StringBuilder logMsg = new StringBuilder();
			logMsg.AppendLine("Application exited.");
			logMsg.AppendLine("---------------------------------------");
			WriteTraceMessage(logMsg.ToString(), true);
		}

		public static void LogDeviceComm(string message, string commDeviceId)
        {
			StringBuilder sb = new StringBuilder();
			try
			{
				string filePath;
				sb.Clear().Append(DateTime.Now.ToString("HH:mm:ss ")).Append(message);

				// A null commDeviceId throws in Path.Combine here, and the outer catch logs that
				// to the daily file.
				string logDirectory = Path.Combine(RootFolder, AssemblyProduct, "Modem", commDeviceId);
				var timeNow = DateTime.Now;
				try
				{ 
					// This gives "_yyyyMMdd.log", so device M1 writes to Modem\M1\M1_yyyyMMdd.log.
					var datestr = string.Format("_{0:D4}{1:D2}{2:D2}.log", timeNow.Year, timeNow.Month, timeNow.Day);
					filePath = Path.Combine(logDirectory, commDeviceId + datestr);
				} 
				catch
				{
					filePath = Path.Combine(Path.Combine(RootFolder, AssemblyProduct, "Modem"), "Undefined.log");
				}
				// The "HH:mm:ss " prefix makes the builder at least nine characters long, so index
				// Length-2 exists. A message ending in "|X", such as "fault|X", has those two
				// characters dropped.
				if (sb[sb.Length - 2] == '|')
					sb.Length -= 2;

				// If directory or file not exists then create it.
				Directory.CreateDirectory(logDirectory);
				try
				{
					// The file is opened in append mode and disposed after each line, so it is
					// created if missing and not held between calls.
					using (var sw = new StreamWriter(filePath,true))
					{
						sw.WriteLine(sb);
						sw.Close();
					}
				} 
				catch (Exception ex)
                {
					// The folder is created above; a write that still fails is logged.
					Log(ex);
				}

				// Pruning runs only in hour 0. The names share the id prefix, so sorting puts the
				// earliest date first. Each call deletes one file while 15 or more remain, so
				// repeated calls trim the folder to 14.
				if (timeNow.Hour < 1)
				{
					List<string> files = Directory.EnumerateFiles(logDirectory).ToList();
					//Files are not sorted, so the oldest file is not always the first one.
					//Keep at most 15 files.
					if (files.Count >= 15)
					{
						files.Sort();
						File.Delete(files[0]);
					}
				}
			}
			catch (Exception ex)
			{
				Log(ex);
			}
        }
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using System.Threading;

namespace IxviVex.Logging
{
	/// <summary>
	/// Per-device log under Modem\&lt;deviceId&gt;. A file name cache is shared across devices but
	/// rewritten on every call.
	/// </summary>
	public class ModemLogger
	{
        private static readonly string LogDirectory = Path.Combine(Logger.RootFolder, Logger.AssemblyProduct, "Modem");
		private static string _fileName = string.Format("_{0:D4}{1:D2}{2:D2}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
		private static readonly object LockObject = new object();

		public static void Log(string commDeviceId, string message)
		{
			LogSync(commDeviceId, message);
		}

		/// <summary>
		/// This runs synchronously and returns a completed task, so it can block the caller for up
		/// to about 5.5 s during retries.
		/// </summary>
		public static async Task LogAsync(string commDeviceId, string message)
		{
			LogSync(commDeviceId, message);
		}
		public static void LogSync(string commDeviceId, string message)
		{
			// A null device id is ignored. Empty or invalid path characters fail later and end up
			// in Logger.Log.
			if (commDeviceId == null) { return; }

			StringBuilder sb = new StringBuilder(500);
			var timeNow = DateTime.Now;
			try
			{
				sb.Clear().Append(timeNow.ToString("HH:mm:ss ")).Append(message);
				string filePath;

				string logDirectory = Path.Combine(LogDirectory, commDeviceId);

				try
				{
					_fileName = string.Format("_{0:D4}{1:D2}{2:D2}.log", timeNow.Year, timeNow.Month, timeNow.Day);
					filePath = Path.Combine(logDirectory, commDeviceId + _fileName);
				} 
				catch
					{
					filePath = Path.Combine(LogDirectory, "Undefined.log");
				}

				// Check if message is only an exception end part
				if (sb[sb.Length - 2] == '|')
					sb.Length -= 2;

				// If directory or file not exists then create it.
				Directory.CreateDirectory(logDirectory);
				int tries = 0;
				// Sharing conflicts are retried every 500 ms, 11 retries in total, before the
				// entry is dropped. A directory still missing drops the entry after it is created.
				while ( true)
				{
					try
					{
						using (var sw = new StreamWriter(filePath, true))
						{
							sw.WriteLine(sb);
							sw.Close();
						}
						break;
					}
					catch (DirectoryNotFoundException)
					{
						Directory.CreateDirectory(logDirectory);
						break;
					}
					catch (IOException)
					{
						if (tries > 10)
						{
							Logger.Log($"WaitForFile {filePath} giving up after 10 tries");
						}
						else
						{
							tries++;
							Thread.Sleep(500);
							continue;
						}
						break;
					}
					catch (Exception ex)
					{
						Logger.Log(ex.ToString());
						break;
					}
					
				}
				// At most one file is removed per call while the hour is 0, so about 15 daily
				// files are kept per device.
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
			catch (FormatException)
			{
			}
			catch (Exception e)
			{
				Logger.Log(e);
			}
		}

		public static void Log(string commDeviceId, Exception ex)
		{
			StringBuilder sb = new StringBuilder(500);
            // The trailing "|X" is stripped again in LogSync, leaving the message ending in the
            // stack trace's newline.
            sb.Append(ex.GetType()).Append(" -> ").AppendLine(ex.Message).AppendLine(ex.StackTrace).Append('|').Append('X');
			Log(commDeviceId, sb.ToString());
		}

		private static bool WaitForFile(string fullPath, string commDeviceId)
		{
			int numTries = 0;
			while (true)
			{
				++numTries;
				try
				{
					// Attempt to open the file exclusively.
					using (var fs = new FileStream(fullPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None, 100))
					{
						fs.ReadByte();

						// If we got this far the file is ready
						break;
					}
				}
				catch (DirectoryNotFoundException )
				{
                    Directory.CreateDirectory(Path.Combine(LogDirectory, commDeviceId));
                }
				catch (FileNotFoundException)
				{
					// A missing file counts as available.
					return true;
				}
				catch (Exception ex)
				{
					if (numTries > 10)
					{
						Logger.Log($"WaitForFile {fullPath} giving up after 10 tries {ex.ToString()}");
						return false;
					}
					// Wait for the file to be available.
					Thread.Sleep(500);
				}
			}

			return true;
		}
	}
}

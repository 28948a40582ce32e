/*
 * Runs the logging library's calls once each, in a fixed order that LoggingTests depends on. It
 * logs the application entry first, then daily-log entries of each kind, then device and modem
 * entries, then the file check, and it logs the exit last. The async modem call is awaited before
 * the sync one, so the modem log keeps all three entries in call order.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using IxviVex.Logging;

namespace IxviVex.Logging.Example
{
    /// <summary>
    /// Calls each public job of the logging library once.
    /// </summary>
    static class Program
    {
        static async Task Main()
        {
            Logger.LogAppEntry();
            Logger.LogAppEntry("IxviVex Logging Example", "1.0");

            Logger.Log("Plain entry");
            Logger.Log("disk full", LogMessageType.Error);
            Logger.Log(new StringBuilder("Entry from a StringBuilder"));
            Logger.Log("Entry echoed on the console", true);
            Logger.Log("Entry with ids", "device-1", "modem-1");
            Logger.Log(new InvalidOperationException("Example exception"));
            Logger.Log("Custom entry", "Custom", "Example", true);
            // Capacity 64 and length 7 are the values PropertiesLeaveIndexedOnesOut looks for.
            Logger.LogPropertiesOf(new StringBuilder("Example", 64));

            Logger.LogDeviceComm("Frame sent to device", "device-1");
            ModemLogger.Log("modem-1", "Modem entry");
            await ModemLogger.LogAsync("modem-1", "Modem entry, async");
            ModemLogger.LogSync("modem-1", "Modem entry, sync");
            ModemLogger.Log("modem-1", new TimeoutException("Modem did not answer"));

            Logger.CheckLogFiles();
            Logger.LogAppExit();
            Console.WriteLine("Logs written under " + Logger.LogFilePath);
        }
    }
}

/*
 * Talks to a device over a serial port using short ASCII commands in square brackets, such as
 * "[3]" or "[1,name]". Each operation builds a command string and hands it to SendMessageToDevice.
 * That method opens the shared static port, writes the command, reads back one bracketed reply and
 * closes the port again. Callers choose the port with SetPort and may change BaudRate before any
 * command, since both are read from static state at the next send. GetDeviceId and
 * GetNetworkSettings parse the reply, while the other operations return the raw reply text for the
 * caller to compare with the status strings.
 */
namespace IxviVex.SmartPower.DeviceConfigurator
{
    using System;
    using System.Management;            // USB Aygıt görebilmek için (gerekli library)
    using System.Net;
    using System.IO.Ports;              // Serial Port çalışmak için gerekli library
    using System.Text;
    using IxviVex.Logging;

    public class DeviceConfigHelper
    {
        /// <summary>
        /// One port object is shared by all calls, and it is opened and closed by
        /// SendMessageToDevice around each exchange rather than held open.
        /// </summary>
        private static SerialPort _serialPort;

        public static SerialPort SerialPort
        {
            get { return DeviceConfigHelper._serialPort; }
            set { DeviceConfigHelper._serialPort = value; }
        }
        /// <summary>
        /// Copied onto the port at the start of every send, so a change takes effect on the next
        /// command.
        /// </summary>
        public static Int32 BaudRate { get; set; }

        //[0]
        private static string _readDeviceIdMessage = "[0]";
        //[1,device id]
        private static string _setDeviceIdMessage = "1";
        //[2]
        private static string _eraseEEPROMCommand = "[2]";
        //[3]
        private static string _deviceInfoCommand = "[3]";
        //[4]
        private static string _deviceResetCommand = "[4]";
        //[5]
        private static string _readNetworkSettingsCommand = "[5]";
        //[6,1,192.168.1.222,255.255.255.0,192.168.1.1,8.8.8.8,8.8.4.4]
        private static string _setNetworkSettingsCommand = "6";
        //[7]
        private static string _testConnectionCommand = "[7]";
        //[8]
        private static string _testStatusCommand = "[8]";
        //[9,{1 or 0},{1 or 0}]
        private static string _ioStatusCommand = "9";
        //[A]
        private static string _autoIdCommand = "[A]";

        /// <summary>
        /// These texts are compared with the whole returned frame, brackets included. That works
        /// because SendMessageToDevice returns everything from '[' through ']'.
        /// </summary>
        public static string NotSupportedMessage = "[NOT_SUPPORTED]";
        public static string ErrorMessage = "[ERROR]";
        public static string SuccessMessage = "[OK]";

        /// <summary>
        /// Read timeouts are in milliseconds. Only EraseEeprom sets the long one, and every send
        /// puts the normal one back in its finally block.
        /// </summary>
        private static int _readTimeoutNormal = 3000;
        private static int _readTimeoutLong = 6000;
        private static string _lastPort;

        /// <summary>
        /// Sets defaults of 9600 baud and a three-second read and write timeout before any command
        /// can run.
        /// </summary>
        static DeviceConfigHelper()
        {
            _serialPort = new SerialPort();
            BaudRate = 9600;
            _serialPort.WriteTimeout = 3000;
            _serialPort.ReadTimeout = _readTimeoutNormal;
        }

        public static String GetDeviceId()
        {
            string response = SendMessageToDevice(_readDeviceIdMessage);
            if (response == ErrorMessage)
            {
                throw new Exception(response);
            }
            // The value lies between the first comma and the first ']'. For a reply "[0,dev42]",
            // index1 is 3 and index2 is 8, giving "dev42". With no comma, index1 becomes 0 and the
            // text starts at '['.
            int index1 = response.IndexOf(',') + 1;
            int index2 = response.IndexOf(']');
            return response.Substring(index1, index2 - index1);
        }
        internal static string SetDeviceId(string deviceId)
        {
            //1,testdevice
            //1 = setDeviceId
            return SendMessageToDevice(String.Format("[{0},{1}]", _setDeviceIdMessage, deviceId));
        }
        private static string SendMessageToDevice(string message)
        {
            string response = null;
            var receivedBuffer = new byte[100];
            try
            {
                _serialPort.BaudRate = BaudRate;
                // The port is opened per call. Open throws if the port is already open or the name
                // is unusable, and the catch below logs and rethrows that exception.
                _serialPort.Open();
                // Bytes left from an earlier exchange are dropped so that the reply read below
                // belongs to this command.
                _serialPort.DiscardOutBuffer();
                _serialPort.DiscardInBuffer();
                var myBytes = Encoding.ASCII.GetBytes(message);
                _serialPort.Write(myBytes, 0, myBytes.Length);

                byte receivedByte;
                int index = 0;
                // Bytes before the opening bracket are skipped. If no byte arrives within
                // ReadTimeout, ReadByte throws a TimeoutException.
                do
                {
                    receivedByte = Convert.ToByte(_serialPort.ReadByte());
                }
                while (receivedByte != Convert.ToByte('['));
                receivedBuffer[index] = receivedByte;
                ++index;
                // Stores bytes up to and including the closing bracket, so a reply of [OK] yields
                // the string "[OK]".
                do
                {
                    receivedByte = Convert.ToByte(_serialPort.ReadByte());
                    receivedBuffer[index] = receivedByte;
                    ++index;
                }
                while (receivedByte != Convert.ToByte(']'));
                response = Encoding.ASCII.GetString(receivedBuffer, 0, index);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw ex;
            }
            finally
            {
                // Cleanup errors are swallowed so they cannot replace the reply or the original
                // exception. The timeout reset here is what undoes EraseEeprom's longer timeout.
                try
                {
                    if (_serialPort.IsOpen)
                    {
                        _serialPort.DiscardOutBuffer();
                        _serialPort.DiscardInBuffer();
                        _serialPort.Close();
                    }
                    _serialPort.ReadTimeout = _readTimeoutNormal;
                }
                catch { }
            }

            return response;
        }

        internal static void SetPort(string portName)
        {
            try
            {
                // SerialPort does not accept a new PortName while open, so the port is closed
                // first.
                if (_serialPort.IsOpen)
                {
                    _serialPort.Close();
                }

                _serialPort.PortName = portName;
                _lastPort = portName;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw ex;
            }
            
        }
        internal static string EraseEeprom()
        {
            // Set before the send because the send restores the normal timeout afterwards, so the
            // longer wait applies only to this one exchange.
            _serialPort.ReadTimeout = _readTimeoutLong;
            string message = SendMessageToDevice(_eraseEEPROMCommand);
            return message;
        }
        internal static string GetDeviceInfo()
        {
            string message = SendMessageToDevice(_deviceInfoCommand);
            return message;
        }
        internal static string ResetDevice()
        {
            string message = SendMessageToDevice(_deviceResetCommand);
            return message;
        }
        internal static NetworkSettings GetNetworkSettings()
        {
            NetworkSettings networkSettings = new NetworkSettings();
            string message = SendMessageToDevice(_readNetworkSettingsCommand);
            // A device without network support answers "[NOT_SUPPORTED]", and a failing one
            // "[ERROR]"; either is raised as an exception carrying that text.
            if (message == NotSupportedMessage || message == ErrorMessage)
            {
                throw new Exception(message);
            }
            string[] parts = message.Split(new char[] { ',', ']' });

            // Any flag other than "0" or "1" is rejected before the addresses are read.
            if (parts[1] == "0")
            {
                networkSettings.IsStaticIPEnabled = false;
            }
            else if (parts[1] == "1")
            {
                networkSettings.IsStaticIPEnabled = true;
            }
            else
            {
                throw new Exception("Geçersiz Değer!");
            }
            try
            {
                // If there are fewer than seven parts, indexing throws. If the text is not an
                // address, IPAddress.Parse throws. Either exception is passed on to the caller.
                networkSettings.DeviceIP = IPAddress.Parse(parts[2]);
                networkSettings.Mask = IPAddress.Parse(parts[3]);
                networkSettings.Gateway = IPAddress.Parse(parts[4]);
                networkSettings.PrimaryDNS = IPAddress.Parse(parts[5]);
                networkSettings.SecondaryDNS = IPAddress.Parse(parts[6]);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return networkSettings;
        }
        internal static string SetNetworkSettings(bool staticIpEnabled, string ip, string mask, string gateway, string primaryDns, string secondaryDns)
        {
            //[6,1,192.168.1.222,255.255.255.0,192.168.1.1,8.8.8.8,8.8.4.4]
            string val;
            // The boolean is sent as the digit "1" or "0", the same flag that GetNetworkSettings
            // reads back in parts[1].
            if (staticIpEnabled)
            {
                val = "1";
            }
            else
            {
                val = "0";
            }
            // The address strings go on the wire exactly as given, with no format check here.
            return SendMessageToDevice(String.Format("[{0},{1},{2},{3},{4},{5},{6}]", _setNetworkSettingsCommand, val, ip, mask, gateway, primaryDns, secondaryDns));
        }
        internal static string SendTestConnectionCommand()
        {
            return SendMessageToDevice(_testConnectionCommand);
        }
        internal static string SetNetworkSettings(NetworkSettings settings)
        {
            //6,1,10.0.0.243,255.255.255.0,10.0.0.1,8.8.8.8,8.8.4.4]
            string val;
            if (settings.IsStaticIPEnabled)
            {
                val = "1";
            }
            else
            {
                val = "0";
            }
            // Each IPAddress is written through String.Format, so an IPv4 value appears in the
            // same dotted text that the string overload sends.
            return SendMessageToDevice(String.Format("[{0},{1},{2},{3},{4},{5},{6}]",
                _setNetworkSettingsCommand,
                val,//1
                settings.DeviceIP,
                settings.Mask,
                settings.Gateway,
                settings.PrimaryDNS,
                settings.SecondaryDNS));
        }
        internal static string GetTestStatus()
        {
            return SendMessageToDevice(_testStatusCommand);
        }
        internal static string IOStatus(int relay1, int relay2)
        {
            // For example, IOStatus(1, 0) sends "[9,1,0]". The integers are inserted as given,
            // with no range check.
            return SendMessageToDevice(String.Format("[{0},{1},{2}]", _ioStatusCommand, relay1, relay2));
        }
        internal static string AutoIdMessage()
        {
            return SendMessageToDevice(_autoIdCommand);
        }
    }
}

/*
 * Stores per-user window and port settings through ApplicationSettingsBase. Each property reads
 * and writes the base indexer under its own name, and its attribute gives the value used until one
 * is saved.
 */
namespace IxviVex.SmartPower.DeviceConfigurator.Properties
{
    using System.Configuration;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The window's place, size and state and the selected serial port, kept per user by Save().
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that its members can be used from several threads,
        /// and Default hands every caller this one shared object.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("40, 40")]
        public Point Location
        {
            // The key must match the property name, because the base throws for a name it has no
            // setting for.
            get { return (Point)this["Location"]; }
            set { this["Location"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("840, 791")]
        public Size Size
        {
            get { return (Size)this["Size"]; }
            set { this["Size"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Normal")]
        public FormWindowState WindowState
        {
            get { return (FormWindowState)this["WindowState"]; }
            set { this["WindowState"] = value; }
        }

        /// <summary>
        /// An empty string means that no port has been saved yet.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SerialPort
        {
            get { return (string)this["SerialPort"]; }
            set { this["SerialPort"] = value; }
        }
    }
}

// Stand-in for WMI's System.Management, with only the members that MainForm.DetectSerialPort
// calls. There is no WMI here: each instance of a class is a file of "Name=Value" lines in
// <WMI_STANDIN_DIR>/<scope>/<class>/ (default /tmp/wmi-standin), which whoever provides the
// instance (the device stand-in) writes and removes. Only "SELECT * FROM <class>" is understood.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public object this[string propertyName]
        {
            // A property missing from the file throws KeyNotFoundException here, unlike WMI, which
            // throws ManagementException.
            get { return _properties[propertyName]; }
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementObject>
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator<ManagementObject> GetEnumerator()
        {
            return _objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string _scope;
        private readonly string _queryString;

        public ManagementObjectSearcher(string scope, string queryString)
        {
            _scope = scope;
            _queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            var match = Regex.Match(_queryString, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                // WMI would run other WQL, such as a query with a WHERE clause, but here any such
                // query throws.
                throw new NotSupportedException("Query not supported by the WMI stand-in: " + _queryString);
            }

            string root = Environment.GetEnvironmentVariable("WMI_STANDIN_DIR");
            string classDirectory = Path.Combine(string.IsNullOrEmpty(root) ? "/tmp/wmi-standin" : root,
                _scope.Replace('\\', '/'), match.Groups[1].Value);
            var objects = new List<ManagementObject>();
            if (Directory.Exists(classDirectory))
            {
                foreach (string file in Directory.GetFiles(classDirectory).OrderBy(f => f, StringComparer.Ordinal))
                {
                    var properties = new Dictionary<string, object>();
                    foreach (string line in File.ReadAllLines(file))
                    {
                        int separator = line.IndexOf('=');
                        if (separator > 0)
                        {
                            // Every value stays a string here, whereas WMI returns typed values
                            // such as numbers.
                            properties[line.Substring(0, separator)] = line.Substring(separator + 1);
                        }
                    }
                    objects.Add(new ManagementObject(properties));
                }
            }
            return new ManagementObjectCollection(objects);
        }
    }
}

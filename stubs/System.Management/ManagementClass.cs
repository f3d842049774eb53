// Stand-in for the System.Management (WMI) classes that Splice Data Explorer 2 calls, for Mono,
// whose own System.Management throws NotImplementedException. Only Win32_SerialPort is served:
// one instance per serial port of this machine (SerialPort.GetPortNames()), Caption and DeviceID
// both being the port's name. The program builds against this where the OS is not Windows.
using System.Collections.Generic;
using System.IO.Ports;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public IEnumerable<ManagementObject> GetInstances()
        {
            if (path != "Win32_SerialPort")
            {
                yield break;
            }
            foreach (string name in SerialPort.GetPortNames())
            {
                yield return new ManagementObject(name);
            }
        }
    }

    public class ManagementObject
    {
        private readonly string portName;

        internal ManagementObject(string portName)
        {
            this.portName = portName;
        }

        public object GetPropertyValue(string propertyName)
        {
            if (propertyName == "Caption" || propertyName == "DeviceID")
            {
                return portName;
            }
            throw new ArgumentException("Not found", propertyName);
        }
    }
}

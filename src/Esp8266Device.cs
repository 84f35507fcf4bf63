using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;

namespace belsaLin.Updater.Slave
{
    public class Esp8266Device
    {
        public string Name { get; }
        /// <summary>
        /// The number at the end of the port's name: "COM3" gives 3, "/dev/ttyUSB0" gives 0.
        /// </summary>
        public int Port { get; }

        public Esp8266Device(string name)
        {
            Name = name;
            Port = int.Parse(Regex.Match(name, @"\d+$").Value);
        }

        public static Esp8266Device[] ListDevices()
        {
            return SerialPort.GetPortNames().Where(name => Regex.IsMatch(name, @"\d+$")).Select(name => new Esp8266Device(name)).ToArray();
        }

        public override string ToString()
        {
            return Name;
        }

        // Devices on the same port are equal, so a fresh list finds the old selection.
        public override bool Equals(object obj)
        {
            Esp8266Device other = obj as Esp8266Device;
            return other != null && other.Port == Port;
        }

        public override int GetHashCode()
        {
            return Port;
        }
    }
}

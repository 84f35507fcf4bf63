using System;
using System.Windows.Forms;

namespace belsaLin.Updater.Slave
{
    /// <summary>
    /// Este utilitário é baseado no avrdude
    /// como invocar -v -v -v -v
    /// avrdude -C tools\avrdude\avrdude.conf -v -patmega328p -carduino
    /// -P COM3 -b115200
    /// -Uflash:w:"firmware.ino.hex":i
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // ArduinoUpdater is the main window; the message loop runs until it closes.
            Application.Run(new ArduinoUpdater());
        }
    }

    public class Programmer
    {
        public string Name { get; }
        public string Arg { get; }
        public string Baud { get; }
        public string Extra { get; }
        public Programmer(string name, string arg, string baud, string extra)
        {
            Name = name;
            Arg = arg;
            Baud = baud;
            Extra = extra;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Each read builds a new instance; Arg names the programmer type and Baud is the line
        /// speed as text.
        /// </summary>
        public static Programmer ArduinoISP { get { return new Programmer("Arduino ISP", "stk500v1", "19200", ""); } }
        /// <summary>
        /// Extra holds arguments added for this programmer; "-D" here skips the chip erase.
        /// </summary>
        public static Programmer ArduinoUART { get { return new Programmer("Arduino UART", "arduino", "115200","-D"); } }

        public static Programmer[] ListAll
        {
            get
            {
                // The order here sets the order in which the programmers are listed.
                return new[] { ArduinoISP, ArduinoUART };
            }
        }
    }
}

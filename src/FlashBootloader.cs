/*
 * Writes a bootloader hex file to an ATmega328P through avrdude with the arduino programmer at
 * 19200 baud, and writes the lock byte in the same run. FlashAsync builds the command line and
 * echoes it through OnProcessOutput. It then starts the process with both streams read
 * asynchronously; if starting throws, the message is reported and OnProcessExited gets -1.
 */
using System.Diagnostics;
using System.Threading;

namespace belsaLin.Updater.Slave
{
    public sealed class FlashBootloader : AvrDude
    {
        public string BootloaderHex { get; set; }
        public FlashBootloader()
        {
            // The default path is resolved against the current working directory, not the
            // executable's folder.
            BootloaderHex = System.IO.Path.Combine(System.Environment.CurrentDirectory, "tools", "bootloaders", "optiboot_atmega328-Mini.hex");
            FlashBootloader.waitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
        }
        static EventWaitHandle waitHandle;

        protected override void FlashAsync()
        {
            process.StartInfo = new ProcessStartInfo(AvrDudeExe);
            process.StartInfo.Arguments = string.Format(" -C\"{0}\" -v -patmega328p -carduino -P{1} -b19200 -Uflash:w:\"{2}\":i -Ulock:w:0x0F:m",
                AvrDudeConfig, Port,BootloaderHex);
            OnProcessOutput(process.StartInfo.FileName + " " + process.StartInfo.Arguments);
            Debug.WriteLine(process.StartInfo.Arguments);
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            try
            {
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
            }
            catch (System.Exception ex)
            {
                OnProcessOutput(ex.Message);
                OnProcessExited(-1);
            }
        }
    }
}

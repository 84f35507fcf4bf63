/*
 * Reads the flash memory of an ATmega328P through avrdude at 19200 baud and writes it to the
 * DumpFlash path. FlashAsync echoes and logs the command line, then starts the process with
 * redirected output read asynchronously. A start failure is reported as a message followed by exit
 * code -1.
 */
using System.Diagnostics;

namespace belsaLin.Updater.Slave
{
    public sealed class FlashRead : AvrDude
    {
        public string DumpFlash { get; set; }

        public FlashRead(string executable,string config)
        {

        }
        protected override void FlashAsync()
        {
            process.StartInfo = new ProcessStartInfo(AvrDudeExe);
            // The trailing :r selects avrdude's raw binary format for the dump file.
            process.StartInfo.Arguments = string.Format(" -C\"{0}\" -v -patmega328p -carduino -P{1} -b19200 -Uflash:r:\"{2}\":r",
                AvrDudeConfig, Port, DumpFlash);
            OnProcessOutput(process.StartInfo.FileName + " " + process.StartInfo.Arguments);
            Debug.WriteLine(process.StartInfo.Arguments);
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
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

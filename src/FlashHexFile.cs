/*
 * Uploads a hex file to an ATmega328P through avrdude over the arduino bootloader at 115200 baud,
 * with verification skipped by -V.
 */
using System.Diagnostics;

namespace belsaLin.Updater.Slave
{
    public sealed class FlashHexFile : AvrDude
    {
        public string HexFile { get; set; }
        public bool EraseMemory = false;
        protected override void FlashAsync()
        {
            process.StartInfo = new ProcessStartInfo(AvrDudeExe);
            // When EraseMemory is false, -D turns off avrdude's automatic chip erase; when it is
            // true the slot is left empty and avrdude erases before writing.
            process.StartInfo.Arguments = string.Format(" -C\"{0}\" -v -V -patmega328p -carduino -P{1} -b115200 {2} -Uflash:w:\"{3}\":i",
                AvrDudeConfig, Port, EraseMemory ? "":"-D", HexFile);
            OnProcessOutput(process.StartInfo.FileName + " " + process.StartInfo.Arguments);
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
                // Unlike the sibling classes, a start failure is sent to the error-output path,
                // followed by exit code -1.
                OnProcessOutputError(ex.Message);
                OnProcessExited(-1);
            }
        }
    }
}

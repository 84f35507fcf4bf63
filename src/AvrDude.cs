using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace belsaLin.Updater.Slave
{
    /// <summary>
    /// Base of the avrdude jobs: each subclass builds its command line in FlashAsync, and Flash
    /// starts it. The events may arrive off the UI thread; ProcessExited comes after the last line.
    /// </summary>
    public abstract class AvrDude
    {
        public delegate void StatusReport(string message);
        public delegate void ExitReport(int exitcode);
        public event StatusReport ProcessOutput;
        public event StatusReport ProcessOutputError;
        public event ExitReport ProcessExited;

        protected Process process;
        public string AvrDudeExe { get; set; }
        public string AvrDudeConfig { get; set; }
        public string Port { get; set; }

        protected AvrDude()
        {
            // avrdude ships beside the program, in tools\avrdude.
            AvrDudeExe = Path.Combine(Application.StartupPath, "tools", "avrdude", "avrdude.exe");
            AvrDudeConfig = Path.Combine(Application.StartupPath, "tools", "avrdude", "avrdude.conf");
        }

        public void Flash()
        {
            Process started = process = new Process();
            started.EnableRaisingEvents = true;
            started.OutputDataReceived += (s, e) => { if (e.Data != null) OnProcessOutput(e.Data); };
            started.ErrorDataReceived += (s, e) => { if (e.Data != null) OnProcessOutputError(e.Data); };
            // WaitForExit lets the last output lines through before the exit is reported.
            started.Exited += (s, e) => { started.WaitForExit(); OnProcessExited(started.ExitCode); };
            FlashAsync();
        }

        protected abstract void FlashAsync();

        protected void OnProcessOutput(string message)
        {
            ProcessOutput?.Invoke(message);
        }

        protected void OnProcessOutputError(string message)
        {
            ProcessOutputError?.Invoke(message);
        }

        protected void OnProcessExited(int exitcode)
        {
            ProcessExited?.Invoke(exitcode);
        }
    }
}

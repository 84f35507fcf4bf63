/*
 * Starts esptool to write one binary at address 0x00000 over a given serial port at 115200 baud,
 * using the nodemcu reset mode. FlashProgram returns as soon as the process has started. The
 * command line is echoed through OnEspToolOutput, followed by every stdout and stderr line, and
 * OnEspToolExited then receives the exit code. If the start fails, the exception message and -1
 * are reported on the caller's thread before FlashProgram returns.
 */
using System.Diagnostics;

namespace belsaLin.Updater.Slave
{
    /// <summary>
    /// Runs esptool 0.4.12; its output and exit code come back through the events, off the UI
    /// thread, the exit after the last line.
    /// </summary>
    public class EspTool
    {
        public delegate void StatusReport(string message);
        public delegate void ExitReport(int exitcode);
        public event StatusReport OnEspToolOutput;
        public event ExitReport OnEspToolExited;
        readonly string exePath;

        public EspTool(string exePath)
        {
            this.exePath = exePath;
        }

        public void FlashProgram(string port, string binFile)
        {
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo(exePath);
            // The file path is quoted so that a path containing spaces stays one argument.
            process.StartInfo.Arguments = string.Format("-vv -cd nodemcu -cb 115200 -cp {0} -ca 0x00000 -cf \"{1}\"", port, binFile);
            OnEspToolOutput?.Invoke(process.StartInfo.FileName + " " + process.StartInfo.Arguments);
            // Redirecting the streams requires UseShellExecute to be false.
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            // Without this, Exited is never raised.
            process.EnableRaisingEvents = true;
            process.OutputDataReceived += (s, e) => { if (e.Data != null) OnEspToolOutput?.Invoke(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) OnEspToolOutput?.Invoke(e.Data); };
            // WaitForExit with no timeout also waits for both asynchronous readers to reach end of
            // stream.
            process.Exited += (s, e) => { process.WaitForExit(); OnEspToolExited?.Invoke(process.ExitCode); };
            try
            {
                process.Start();
                // The asynchronous reads can only begin after Start has succeeded.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
            }
            catch (System.Exception ex)
            {
                // Callers must subscribe before calling FlashProgram, or this failure report goes
                // unseen.
                OnEspToolOutput?.Invoke(ex.Message);
                OnEspToolExited?.Invoke(-1);
            }
        }
    }
}

/*
 * Lets the user pick an ESP8266 device and a firmware file, then flashes it by running an EspTool
 * process and shows the tool's output and the result. The device list fills the combo box, and its
 * selection sets the esp8266 field that the GO handler reads. The BIN dialog sets lblBinFile.Text,
 * which is passed as the firmware path. Each flash creates a new EspTool whose output and exit
 * events update the log and status panel through Invoke.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace belsaLin.Updater.Slave
{
    internal partial class EspUpdater : UserControl
    {
        Esp8266Device esp8266;
        EspTool espTool;
        string EspToolExePath;

        internal EspUpdater()
        {
            InitializeComponent();
            ListEspDevices();
            if (cmbDevices.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, so the first device becomes
                // esp8266 before any click.
                cmbDevices.SelectedIndex = 0;
            }
            //ESP TOOL
            EspToolExePath = System.IO.Path.Combine(Application.StartupPath, "esptool", "0.4.12", "esptool.exe");
        }

        private void btnListEspDevices(object sender, EventArgs e)
        {
            ListEspDevices();
        }

        private void ListEspDevices()
        {
            cmbDevices.Items.Clear();
            Esp8266Device[] devices = Esp8266Device.ListDevices();
            cmbDevices.Items.AddRange(devices);
            // Array.IndexOf reselects the previous choice after a refresh if the same device is
            // still listed; if nothing was chosen or the device is gone, nothing is reselected.
            if (Array.IndexOf(devices, esp8266) != -1)
            {
                cmbDevices.SelectedIndex = Array.IndexOf(devices, esp8266);
            }
        }
        private void cmbDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            esp8266 = (Esp8266Device)cmbDevices.SelectedItem;
        }
        private void btnFlashEsp(object sender, EventArgs e)
        {
            // With no device picked there is no port to flash, so nothing starts.
            if (esp8266 == null)
            {
                return;
            }
            lblStatus.Text = "UPDATING - THIS MAY TAKE A LONG TIME ... PLEASE WAIT";
            StatusEspUpload.BackColor = Color.LightGray;
            espTool = new EspTool(EspToolExePath);
            espTool.OnEspToolOutput += new EspTool.StatusReport(EspTool_OnEspToolOutput);
            espTool.OnEspToolExited += new EspTool.ExitReport(EspTool_OnEspToolExited);
            // Port is formatted as a COM name, so Port 3 gives "COM3"; the path is whatever text
            // the label holds at that moment.
            espTool.FlashProgram(string.Format("COM{0}", esp8266.Port), lblBinFile.Text);
            Cursor = Cursors.WaitCursor;
        }
        //events
        private void EspTool_OnEspToolExited(int exitcode)
        {
            // Invoke runs the update on the control's thread, so the event may be raised from
            // another thread. Exit code 0 turns the panel green, and any other value turns it red.
            Invoke((Action)(() =>
            {
                if (exitcode == 0)
                {
                    StatusEspUpload.BackColor = Color.Green;
                    lblStatus.Text = "UPDATE FINISHED SUCCESSFULLY";
                }
                else
                {
                    StatusEspUpload.BackColor = Color.Red;
                    lblStatus.Text = "UPDATE FAILED";
                }
                Cursor = Cursors.Default;
            }));
        }
        private void EspTool_OnEspToolOutput(string message)
        {
            Invoke((Action)(() =>
            {
                //ESP
                textBox.SelectionColor = System.Drawing.Color.Black;
                textBox.AppendText(message + "\r\n");
            }));
        }

        private void btnLoadBinFile(object sender, EventArgs e)
        {
            using (OpenFileDialog ld = new OpenFileDialog())
            {
                if (ld.ShowDialog() == DialogResult.OK)
                {
                    lblBinFile.Text = ld.FileName;
                }
            }
        }
        private void textBox_TextChanged(object sender, System.EventArgs e)
        {
            // Moving the caret to the end and scrolling keeps the newest output line visible.
            textBox.SelectionStart = textBox.Text.Length;
            textBox.ScrollToCaret();
        }
    }
}

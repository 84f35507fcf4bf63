/*
 * Runs avrdude jobs from the AVR tab of a form that also hosts the ESP8266 panel. The constructor
 * fills the port, programmer and fuse lists. Each button builds one AvrDude subclass from the
 * current control values and passes it to Run, which sets the port, subscribes to the job's events
 * and starts it. Output and exit reports arrive off the UI thread, so both handlers go through
 * Invoke to append log lines and to colour the status square.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace belsaLin.Updater.Slave
{
    public partial class ArduinoUpdater : Form
    {
        public ArduinoUpdater()
        {
            InitializeComponent();
            ListPorts();
            // Setting SelectedIndex to 0 on an empty list throws, so the first port is chosen only
            // when at least one was found.
            if (cmbPort.Items.Count > 0)
            {
                cmbPort.SelectedIndex = 0;
            }
            cmbProgrammer.Items.AddRange(Programmer.ListAll);
            // Unlike the port list, this is not guarded, so Programmer.ListAll must hold at least
            // one entry.
            cmbProgrammer.SelectedIndex = 0;
            cmbFuses.Items.AddRange(FuseSettingsItem.ListAll);
            cmbFuses.SelectedIndex = 0;
        }

        private void btnListPorts(object sender, EventArgs e)
        {
            ListPorts();
        }

        private void ListPorts()
        {
            // Clearing first keeps a second listing from adding every name twice.
            cmbPort.Items.Clear();
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
        }

        private void btnLoadHexFile(object sender, EventArgs e)
        {
            using (OpenFileDialog ld = new OpenFileDialog())
            {
                if (ld.ShowDialog() == DialogResult.OK)
                {
                    lblHexFile.Text = ld.FileName;
                }
            }
        }

        private void btnFlashHex(object sender, EventArgs e)
        {
            // The label's text serves as the stored path of the chosen file.
            Run(new FlashHexFile() { HexFile = lblHexFile.Text, EraseMemory = chkErase.Checked });
        }

        private void btnFlashBootloader(object sender, EventArgs e)
        {
            Run(new FlashBootloader());
        }

        private void btnFlashFuses(object sender, EventArgs e)
        {
            FuseSettingsItem item = (FuseSettingsItem)cmbFuses.SelectedItem;
            Run(new FlashFuseSettings() { FuseE = item.FuseE, FuseL = item.FuseL, FuseH = item.FuseH });
        }

        private void btnReadFlash(object sender, EventArgs e)
        {
            using (SaveFileDialog sd = new SaveFileDialog())
            {
                if (sd.ShowDialog() == DialogResult.OK)
                {
                    // FlashRead ignores its arguments and keeps the base class's avrdude.
                    Run(new FlashRead(null, null) { DumpFlash = sd.FileName });
                }
            }
        }

        private void Run(AvrDude avrDude)
        {
            lblStatus.Text = "UPDATING - THIS MAY TAKE A LONG TIME ... PLEASE WAIT";
            StatusUpload.BackColor = Color.LightGray;
            Cursor = Cursors.WaitCursor;
            // Text is read rather than SelectedItem, and cmbPort accepts typing, so a port name
            // entered by hand is used as well.
            avrDude.Port = cmbPort.Text;
            // All three handlers are attached before Flash starts the process, so no early line or
            // quick exit is missed.
            avrDude.ProcessOutput += new AvrDude.StatusReport(AvrDude_Output);
            avrDude.ProcessOutputError += new AvrDude.StatusReport(AvrDude_Output);
            avrDude.ProcessExited += new AvrDude.ExitReport(AvrDude_Exited);
            avrDude.Flash();
        }

        //events
        private void AvrDude_Exited(int exitcode)
        {
            // Invoke blocks the reporting thread until the UI thread has run the update.
            Invoke((Action)(() =>
            {
                // Only exit code 0 counts as success; any other code, including -1, turns the
                // square red.
                if (exitcode == 0)
                {
                    StatusUpload.BackColor = Color.Green;
                    lblStatus.Text = "UPDATE FINISHED SUCCESSFULLY";
                }
                else
                {
                    StatusUpload.BackColor = Color.Red;
                    lblStatus.Text = "UPDATE FAILED";
                }
                Cursor = Cursors.Default;
            }));
        }

        private void AvrDude_Output(string message)
        {
            Invoke((Action)(() =>
            {
                textBox.AppendText(message + "\r\n");
                // The caret is moved to the end so that ScrollToCaret brings the newest line into
                // view.
                textBox.SelectionStart = textBox.Text.Length;
                textBox.ScrollToCaret();
            }));
        }
    }
}

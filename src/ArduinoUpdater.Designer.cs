namespace belsaLin.Updater.Slave
{
    partial class ArduinoUpdater
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabAvr = new System.Windows.Forms.TabPage();
            this.tabEsp = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbProgrammer = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.lblHexFile = new System.Windows.Forms.Label();
            this.chkErase = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.cmbFuses = new System.Windows.Forms.ComboBox();
            this.button6 = new System.Windows.Forms.Button();
            this.StatusUpload = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.textBox = new System.Windows.Forms.RichTextBox();
            this.espUpdater = new belsaLin.Updater.Slave.EspUpdater();
            this.tabControl.SuspendLayout();
            this.tabAvr.SuspendLayout();
            this.tabEsp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Text = "PORT";
            // 
            // cmbPort
            // 
            this.cmbPort.Location = new System.Drawing.Point(90, 4);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(200, 21);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(296, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 23);
            this.button1.Text = "LIST PORTS";
            this.button1.Click += new System.EventHandler(btnListPorts);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 36);
            this.label2.Name = "label2";
            this.label2.Text = "PROGRAMMER";
            // 
            // cmbProgrammer
            // 
            this.cmbProgrammer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProgrammer.Location = new System.Drawing.Point(90, 32);
            this.cmbProgrammer.Name = "cmbProgrammer";
            this.cmbProgrammer.Size = new System.Drawing.Size(200, 21);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(3, 59);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(81, 23);
            this.button2.Text = "HEX";
            this.button2.Click += new System.EventHandler(btnLoadHexFile);
            // 
            // lblHexFile
            // 
            this.lblHexFile.AutoSize = true;
            this.lblHexFile.Location = new System.Drawing.Point(90, 64);
            this.lblHexFile.Name = "lblHexFile";
            this.lblHexFile.Text = "HEX FILE";
            // 
            // chkErase
            // 
            this.chkErase.AutoSize = true;
            this.chkErase.Location = new System.Drawing.Point(90, 90);
            this.chkErase.Name = "chkErase";
            this.chkErase.Text = "ERASE";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(3, 87);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(81, 23);
            this.button3.Text = "UPLOAD";
            this.button3.Click += new System.EventHandler(btnFlashHex);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(3, 115);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(81, 23);
            this.button4.Text = "BOOTLOADER";
            this.button4.Click += new System.EventHandler(btnFlashBootloader);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(3, 143);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(81, 23);
            this.button5.Text = "FUSES";
            this.button5.Click += new System.EventHandler(btnFlashFuses);
            // 
            // cmbFuses
            // 
            this.cmbFuses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFuses.Location = new System.Drawing.Point(90, 144);
            this.cmbFuses.Name = "cmbFuses";
            this.cmbFuses.Size = new System.Drawing.Size(298, 21);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(3, 171);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(81, 23);
            this.button6.Text = "READ";
            this.button6.Click += new System.EventHandler(btnReadFlash);
            // 
            // StatusUpload
            // 
            this.StatusUpload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StatusUpload.Location = new System.Drawing.Point(3, 199);
            this.StatusUpload.Name = "StatusUpload";
            this.StatusUpload.Size = new System.Drawing.Size(23, 23);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(35, 204);
            this.lblStatus.Name = "lblStatus";
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label1, this.cmbPort, this.button1, this.label2, this.cmbProgrammer, this.button2, this.lblHexFile,
                this.chkErase, this.button3, this.button4, this.button5, this.cmbFuses, this.button6, this.StatusUpload, this.lblStatus});
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(474, 228);
            // 
            // textBox
            // 
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Name = "textBox";
            this.textBox.Text = "";
            // 
            // espUpdater
            // 
            this.espUpdater.Dock = System.Windows.Forms.DockStyle.Fill;
            this.espUpdater.Name = "espUpdater";
            // 
            // tabAvr
            // 
            this.tabAvr.Controls.Add(this.textBox);
            this.tabAvr.Controls.Add(this.panel1);
            this.tabAvr.Name = "tabAvr";
            this.tabAvr.Text = "ATMEGA328P";
            // 
            // tabEsp
            // 
            this.tabEsp.Controls.Add(this.espUpdater);
            this.tabEsp.Name = "tabEsp";
            this.tabEsp.Text = "ESP8266";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabAvr);
            this.tabControl.Controls.Add(this.tabEsp);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            // 
            // ArduinoUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 480);
            this.Controls.Add(this.tabControl);
            this.Name = "ArduinoUpdater";
            this.Text = "UPDATER";
            this.tabControl.ResumeLayout(false);
            this.tabAvr.ResumeLayout(false);
            this.tabEsp.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabAvr;
        private System.Windows.Forms.TabPage tabEsp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbProgrammer;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label lblHexFile;
        private System.Windows.Forms.CheckBox chkErase;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ComboBox cmbFuses;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Panel StatusUpload;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.RichTextBox textBox;
        private EspUpdater espUpdater;
    }
}

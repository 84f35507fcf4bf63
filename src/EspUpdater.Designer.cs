namespace belsaLin.Updater.Slave
{
    partial class EspUpdater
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button4 = new System.Windows.Forms.Button();
            this.lblBinFile = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbDevices = new System.Windows.Forms.ComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.StatusEspUpload = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.textBox = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(3, 3);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(92, 23);
            this.button4.TabIndex = 33;
            this.button4.Text = "LIST DEVICES";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(btnListEspDevices);
            // 
            // lblBinFile
            // 
            this.lblBinFile.AutoSize = true;
            this.lblBinFile.Location = new System.Drawing.Point(56, 36);
            this.lblBinFile.Name = "lblBinFile";
            this.lblBinFile.Size = new System.Drawing.Size(50, 13);
            this.lblBinFile.TabIndex = 32;
            this.lblBinFile.Text = "BIN FILE";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(3, 31);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(47, 23);
            this.button5.TabIndex = 31;
            this.button5.Text = "BIN";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(btnLoadBinFile);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(109, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 28;
            this.label4.Text = "PORT";
            // 
            // cmbDevices
            // 
            this.cmbDevices.FormattingEnabled = true;
            this.cmbDevices.Location = new System.Drawing.Point(152, 4);
            this.cmbDevices.Name = "cmbDevices";
            this.cmbDevices.Size = new System.Drawing.Size(314, 21);
            this.cmbDevices.TabIndex = 27;
            this.cmbDevices.SelectedIndexChanged += new System.EventHandler(cmbDevices_SelectedIndexChanged);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(3, 59);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(65, 23);
            this.button3.TabIndex = 29;
            this.button3.Text = "GO";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(btnFlashEsp);
            // 
            // StatusEspUpload
            // 
            this.StatusEspUpload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StatusEspUpload.Location = new System.Drawing.Point(74, 59);
            this.StatusEspUpload.Name = "StatusEspUpload";
            this.StatusEspUpload.Size = new System.Drawing.Size(23, 23);
            this.StatusEspUpload.TabIndex = 30;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.StatusEspUpload);
            this.panel1.Controls.Add(this.lblBinFile);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.cmbDevices);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(474, 90);
            this.panel1.TabIndex = 34;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(109, 64);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 34;
            // 
            // textBox
            // 
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Location = new System.Drawing.Point(0, 90);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(474, 1);
            this.textBox.TabIndex = 35;
            this.textBox.Text = "";
            this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // EspUpdater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.panel1);
            this.Name = "EspUpdater";
            this.Size = new System.Drawing.Size(474, 91);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label lblBinFile;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbDevices;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel StatusEspUpload;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RichTextBox textBox;
        private System.Windows.Forms.Label lblStatus;
    }
}

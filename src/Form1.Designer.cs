namespace PriteFen
{
    partial class Form1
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
            this.buttonVibrationOn = new System.Windows.Forms.Button();
            this.buttonVibrationOff = new System.Windows.Forms.Button();
            this.buttonReadIO = new System.Windows.Forms.Button();
            this.labelRegister = new System.Windows.Forms.Label();
            this.textBoxRegister = new System.Windows.Forms.TextBox();
            this.labelLength = new System.Windows.Forms.Label();
            this.textBoxLength = new System.Windows.Forms.TextBox();
            this.buttonRead = new System.Windows.Forms.Button();
            this.labelData = new System.Windows.Forms.Label();
            this.textBoxData = new System.Windows.Forms.TextBox();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonReadDAC = new System.Windows.Forms.Button();
            this.buttonUpgrade = new System.Windows.Forms.Button();
            this.labelDebugMode = new System.Windows.Forms.Label();
            this.textBoxDebugMode = new System.Windows.Forms.TextBox();
            this.buttonRawData = new System.Windows.Forms.Button();
            this.buttonLogData = new System.Windows.Forms.Button();
            this.textBoxOutput = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // buttonVibrationOn
            // 
            this.buttonVibrationOn.Location = new System.Drawing.Point(12, 12);
            this.buttonVibrationOn.Name = "buttonVibrationOn";
            this.buttonVibrationOn.Size = new System.Drawing.Size(110, 25);
            this.buttonVibrationOn.TabIndex = 0;
            this.buttonVibrationOn.Text = "Vibration on";
            this.buttonVibrationOn.UseVisualStyleBackColor = true;
            this.buttonVibrationOn.Click += new System.EventHandler(this.buttonVibrationOn_Click);
            // 
            // buttonVibrationOff
            // 
            this.buttonVibrationOff.Location = new System.Drawing.Point(128, 12);
            this.buttonVibrationOff.Name = "buttonVibrationOff";
            this.buttonVibrationOff.Size = new System.Drawing.Size(110, 25);
            this.buttonVibrationOff.TabIndex = 1;
            this.buttonVibrationOff.Text = "Vibration off";
            this.buttonVibrationOff.UseVisualStyleBackColor = true;
            this.buttonVibrationOff.Click += new System.EventHandler(this.buttonVibrationOff_Click);
            // 
            // buttonReadIO
            // 
            this.buttonReadIO.Location = new System.Drawing.Point(244, 12);
            this.buttonReadIO.Name = "buttonReadIO";
            this.buttonReadIO.Size = new System.Drawing.Size(110, 25);
            this.buttonReadIO.TabIndex = 2;
            this.buttonReadIO.Text = "Read IO";
            this.buttonReadIO.UseVisualStyleBackColor = true;
            this.buttonReadIO.Click += new System.EventHandler(this.buttonReadIO_Click);
            // 
            // labelRegister
            // 
            this.labelRegister.AutoSize = true;
            this.labelRegister.Location = new System.Drawing.Point(12, 51);
            this.labelRegister.Name = "labelRegister";
            this.labelRegister.TabIndex = 3;
            this.labelRegister.Text = "Register";
            // 
            // textBoxRegister
            // 
            this.textBoxRegister.Location = new System.Drawing.Point(90, 48);
            this.textBoxRegister.MaxLength = 2;
            this.textBoxRegister.Name = "textBoxRegister";
            this.textBoxRegister.Size = new System.Drawing.Size(40, 20);
            this.textBoxRegister.TabIndex = 4;
            // 
            // labelLength
            // 
            this.labelLength.AutoSize = true;
            this.labelLength.Location = new System.Drawing.Point(136, 51);
            this.labelLength.Name = "labelLength";
            this.labelLength.TabIndex = 5;
            this.labelLength.Text = "Length";
            // 
            // textBoxLength
            // 
            this.textBoxLength.Location = new System.Drawing.Point(198, 48);
            this.textBoxLength.Name = "textBoxLength";
            this.textBoxLength.Size = new System.Drawing.Size(40, 20);
            this.textBoxLength.TabIndex = 6;
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(244, 46);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(110, 25);
            this.buttonRead.TabIndex = 7;
            this.buttonRead.Text = "Read";
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // labelData
            // 
            this.labelData.AutoSize = true;
            this.labelData.Location = new System.Drawing.Point(12, 83);
            this.labelData.Name = "labelData";
            this.labelData.TabIndex = 8;
            this.labelData.Text = "Data";
            // 
            // textBoxData
            // 
            this.textBoxData.Location = new System.Drawing.Point(90, 80);
            this.textBoxData.MaxLength = 762;
            this.textBoxData.Name = "textBoxData";
            this.textBoxData.Size = new System.Drawing.Size(148, 20);
            this.textBoxData.TabIndex = 9;
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(244, 78);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(110, 25);
            this.buttonWrite.TabIndex = 10;
            this.buttonWrite.Text = "Write";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonReadDAC
            // 
            this.buttonReadDAC.Location = new System.Drawing.Point(12, 112);
            this.buttonReadDAC.Name = "buttonReadDAC";
            this.buttonReadDAC.Size = new System.Drawing.Size(110, 25);
            this.buttonReadDAC.TabIndex = 11;
            this.buttonReadDAC.Text = "Read DAC";
            this.buttonReadDAC.UseVisualStyleBackColor = true;
            this.buttonReadDAC.Click += new System.EventHandler(this.buttonReadDAC_Click);
            // 
            // buttonUpgrade
            // 
            this.buttonUpgrade.Location = new System.Drawing.Point(128, 112);
            this.buttonUpgrade.Name = "buttonUpgrade";
            this.buttonUpgrade.Size = new System.Drawing.Size(110, 25);
            this.buttonUpgrade.TabIndex = 12;
            this.buttonUpgrade.Text = "Upgrade firmware";
            this.buttonUpgrade.UseVisualStyleBackColor = true;
            this.buttonUpgrade.Click += new System.EventHandler(this.buttonUpgrade_Click);
            // 
            // labelDebugMode
            // 
            this.labelDebugMode.AutoSize = true;
            this.labelDebugMode.Location = new System.Drawing.Point(12, 151);
            this.labelDebugMode.Name = "labelDebugMode";
            this.labelDebugMode.TabIndex = 13;
            this.labelDebugMode.Text = "Debug mode";
            // 
            // textBoxDebugMode
            // 
            this.textBoxDebugMode.Location = new System.Drawing.Point(90, 148);
            this.textBoxDebugMode.MaxLength = 2;
            this.textBoxDebugMode.Name = "textBoxDebugMode";
            this.textBoxDebugMode.Size = new System.Drawing.Size(40, 20);
            this.textBoxDebugMode.TabIndex = 14;
            // 
            // buttonRawData
            // 
            this.buttonRawData.Location = new System.Drawing.Point(136, 146);
            this.buttonRawData.Name = "buttonRawData";
            this.buttonRawData.Size = new System.Drawing.Size(102, 25);
            this.buttonRawData.TabIndex = 15;
            this.buttonRawData.Text = "Raw data";
            this.buttonRawData.UseVisualStyleBackColor = true;
            this.buttonRawData.Click += new System.EventHandler(this.buttonRawData_Click);
            // 
            // buttonLogData
            // 
            this.buttonLogData.Location = new System.Drawing.Point(244, 146);
            this.buttonLogData.Name = "buttonLogData";
            this.buttonLogData.Size = new System.Drawing.Size(110, 25);
            this.buttonLogData.TabIndex = 16;
            this.buttonLogData.Text = "Log data";
            this.buttonLogData.UseVisualStyleBackColor = true;
            this.buttonLogData.Click += new System.EventHandler(this.buttonLogData_Click);
            // 
            // textBoxOutput
            // 
            this.textBoxOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOutput.Location = new System.Drawing.Point(12, 180);
            this.textBoxOutput.Multiline = true;
            this.textBoxOutput.Name = "textBoxOutput";
            this.textBoxOutput.ReadOnly = true;
            this.textBoxOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxOutput.Size = new System.Drawing.Size(460, 230);
            this.textBoxOutput.TabIndex = 17;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Firmware (*.bin)|*.bin";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 422);
            this.Controls.Add(this.textBoxOutput);
            this.Controls.Add(this.buttonLogData);
            this.Controls.Add(this.buttonRawData);
            this.Controls.Add(this.textBoxDebugMode);
            this.Controls.Add(this.labelDebugMode);
            this.Controls.Add(this.buttonUpgrade);
            this.Controls.Add(this.buttonReadDAC);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.textBoxData);
            this.Controls.Add(this.labelData);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.textBoxLength);
            this.Controls.Add(this.labelLength);
            this.Controls.Add(this.textBoxRegister);
            this.Controls.Add(this.labelRegister);
            this.Controls.Add(this.buttonReadIO);
            this.Controls.Add(this.buttonVibrationOff);
            this.Controls.Add(this.buttonVibrationOn);
            this.Name = "Form1";
            this.Text = "PriteFen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonVibrationOn;
        private System.Windows.Forms.Button buttonVibrationOff;
        private System.Windows.Forms.Button buttonReadIO;
        private System.Windows.Forms.Label labelRegister;
        private System.Windows.Forms.TextBox textBoxRegister;
        private System.Windows.Forms.Label labelLength;
        private System.Windows.Forms.TextBox textBoxLength;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Label labelData;
        private System.Windows.Forms.TextBox textBoxData;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonReadDAC;
        private System.Windows.Forms.Button buttonUpgrade;
        private System.Windows.Forms.Label labelDebugMode;
        private System.Windows.Forms.TextBox textBoxDebugMode;
        private System.Windows.Forms.Button buttonRawData;
        private System.Windows.Forms.Button buttonLogData;
        private System.Windows.Forms.TextBox textBoxOutput;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}

/*
 * Connects the window's buttons to a chip and a GPIO board: each handler checks its fields, calls
 * the static IOoperation or WriteReadDataByIIC methods and appends a line to the output box
 * through Report. Raw and log captures share the capture field. RunCapture repeats the read on the
 * UI thread until that field no longer holds it, which a second click or closing the form brings
 * about.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PriteFen
{
    public partial class Form1 : Form
    {
        // The read that the running capture repeats; null when no capture runs.
        private Func<bool> capture;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Report(IOoperation.IOInit() ? "GPIO board 1 found." : "GPIO board 1 not found.");
        }

        /// <summary>
        /// Clearing capture ends any running capture loop on its next check, before the GPIO board
        /// is closed.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            capture = null;
            IOoperation.IOClose();
        }

        private void buttonVibrationOn_Click(object sender, EventArgs e)
        {
            IOoperation.VBRTON();
            Report("Vibration on.");
        }

        private void buttonVibrationOff_Click(object sender, EventArgs e)
        {
            IOoperation.VBRTOFF();
            Report("Vibration off.");
        }

        private void buttonReadIO_Click(object sender, EventArgs e)
        {
            IOoperation.ReadPins();
            Report("IO3 = " + IOoperation.PinValue_IO3 + ", IO5 = " + IOoperation.PinValue_IO5);
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            byte register;
            uint length;
            // The register must be exactly two hex digits; HexByte reports the problem itself.
            if (!HexByte(textBoxRegister, "Register", out register))
                return;
            // ReadRegister reads into a buffer of 256 bytes.
            if (!StringTool.IsInteger(textBoxLength.Text) || !uint.TryParse(textBoxLength.Text, out length) || length > 256)
            {
                Report("Length: enter a whole number from 1 to 256.");
                return;
            }
            // Take keeps only the requested bytes of the returned buffer; with length 2 and
            // register 20 holding 0A 1B this prints Register 20: 0A 1B.
            byte[] data = WriteReadDataByIIC.ReadRegister(register, length).Take((int)length).ToArray();
            Report("Register " + textBoxRegister.Text + ": " + string.Join(" ", MyConvertor.tenToHex(data)));
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            byte register;
            if (!HexByte(textBoxRegister, "Register", out register))
                return;
            // IsHex accepts separated pairs such as 0A 1B but rejects 0A1B, and strToHexByte turns
            // each pair into one byte.
            if (textBoxData.Text.Length == 0 || !StringTool.IsHex(textBoxData.Text))
            {
                Report("Data: enter hex pairs, such as 0A 1B.");
                return;
            }
            byte[] data = StringTool.strToHexByte(textBoxData.Text);
            WriteReadDataByIIC.WriteRegister(register, (uint)data.Length, data);
            Report("Wrote " + string.Join(" ", MyConvertor.tenToHex(data)) + " to register " + textBoxRegister.Text + ".");
        }

        private void buttonReadDAC_Click(object sender, EventArgs e)
        {
            if (!WriteReadDataByIIC.ReadDataDACVal())
            {
                Report("DAC read failed.");
                return;
            }
            // ReadDataDACVal set these static values on success; they are printed only then.
            Report("PGA " + WriteReadDataByIIC.PGA + ", channels " + WriteReadDataByIIC.CHANNELNUM
                + ", DAC " + string.Join(" ", WriteReadDataByIIC.DAC));
        }

        private void buttonRawData_Click(object sender, EventArgs e)
        {
            RunCapture(buttonRawData, "Raw", WriteReadDataByIIC.ReadRawdata, WriteReadDataByIIC.RAWDATA);
        }

        private void buttonLogData_Click(object sender, EventArgs e)
        {
            byte mode = 0;
            // The mode is parsed only when starting, so a click that stops a running capture is
            // never blocked by a bad field.
            if (capture == null && !HexByte(textBoxDebugMode, "Debug mode", out mode))
                return;
            RunCapture(buttonLogData, "Log", () => WriteReadDataByIIC.ReadLogData(mode), WriteReadDataByIIC.LOGDATA);
        }

        // Starts a capture, or stops the one that runs. While it runs, Delay keeps the window usable.
        private void RunCapture(Button button, string name, Func<bool> read, List<List<int>> data)
        {
            // A click during a capture re-enters this method from inside Delay; clearing the field
            // ends the first call's loop.
            if (capture != null)
            {
                capture = null;
                return;
            }
            capture = read;
            string text = button.Text;
            button.Text = "Stop";
            // Both capture buttons are disabled so a second capture can't start, then the pressed
            // one is enabled again to act as Stop.
            buttonRawData.Enabled = buttonLogData.Enabled = false;
            button.Enabled = true;
            while (capture == read)
            {
                // Prints the newest sample of each channel, so four channels give a line like Raw:
                // 12 -3 40 7.
                Report(read() ? name + ": " + string.Join(" ", data.Select(channel => channel.Last()))
                    : name + " data read failed its CRC check.");
                MyDelay.Delay(200);
            }
            button.Text = text;
            buttonRawData.Enabled = buttonLogData.Enabled = true;
        }

        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            bool passed = WriteReadDataByIIC.UpgradeFW(File.ReadAllBytes(openFileDialog1.FileName));
            Report(passed ? "Firmware written; the read-back check passed." : "Firmware read-back check failed.");
            // UpgradeEnd runs whether or not the check passed.
            WriteReadDataByIIC.UpgradeEnd();
        }

        // A field of one hex byte, such as 3F; when it is not, the message names the field.
        private bool HexByte(TextBox box, string name, out byte value)
        {
            value = 0;
            if (box.Text.Length != 2 || !StringTool.IsHex(box.Text))
            {
                Report(name + ": enter one hex byte, such as 3F.");
                return false;
            }
            // Two hex digits give one byte, so 3F yields 0x3F.
            value = StringTool.strToHexByte(box.Text)[0];
            return true;
        }

        private void Report(string text)
        {
            textBoxOutput.AppendText(text + Environment.NewLine);
        }
    }
}

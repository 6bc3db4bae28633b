/*
 * Opens the real main window and presses its buttons, checking each click's text in the output
 * box: board detection on load, a refused write, a write read back, a DAC read and a timed raw
 * capture.
 */
using System;
using System.Windows.Forms;
using PriteFen;
using Xunit;

// Needs a screen: under Xvfb where there is none.
public class Form1Tests
{
    [Fact]
    public void MainWindowDrivesTheChip()
    {
        using (var form = new Form1())
        {
            Control output = form.Controls["textBoxOutput"];
            Func<string, string> press = name =>
            {
                output.Text = "";
                ((Button)form.Controls[name]).PerformClick();
                return output.Text;
            };
            form.Show();
            Assert.Contains("GPIO board 1 found.", output.Text);

            form.Controls["textBoxData"].Text = "0A 1B";
            Assert.StartsWith("Register:", press("buttonWrite"));
            form.Controls["textBoxRegister"].Text = "20";
            press("buttonWrite");
            form.Controls["textBoxLength"].Text = "2";
            Assert.StartsWith("Register 20: 0A 1B", press("buttonRead"));

            Assert.Contains("channels 4", press("buttonReadDAC"));
            // The capture loop runs inside the click, so a timer clicks again after 700 ms to stop
            // it; at 200 ms per read at least two lines are expected.
            var stop = new Timer { Interval = 700 };
            stop.Tick += (sender, e) => { stop.Stop(); ((Button)form.Controls["buttonRawData"]).PerformClick(); };
            stop.Start();
            Assert.Matches("^(Raw: -?[0-9]+ -?[0-9]+ -?[0-9]+ -?[0-9]+\\s+){2,}$", press("buttonRawData"));
            form.Close();
        }
    }
}

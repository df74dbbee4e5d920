/*
 * Runs each serial job against the bench driver through the controller: current and voltage
 * reading and auto-program, runtime and EM time, and the super-user pages for SNID, OTP, NTC, EM
 * controller, EEPROM probe and firmware update. A program test types values, confirms a success
 * message, clears or re-reads, and reads the values back from the driver. SuperUser answers the
 * password dialog through OnDialog and then clicks the menu. Confirm waits for part of a message
 * box text and lists every message seen when it fails. Range checks are tested by typing values
 * outside a limit and waiting for the refusal message.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NUnit.Framework;

namespace SydaLia.Tests
{
    [TestFixture]
    public class SerialJobTests : Harness
    {
        private void SuperUser(string password = "valnera")
        {
            // Every modal dialog opened afterwards is answered with this password, until a test
            // replaces OnDialog.
            OnDialog = f => Answer(f, "textBoxPassword", password, "buttonOK");
            Click("superUserToolStripMenuItem");
        }

        private void Confirm(string message)
        {
            Assert.IsTrue(WaitMessage(message), string.Join(" / ", Messages.ToArray()));
        }

        [Test]
        public void CurrentPageReadsAndAutoProgramsEachDriver()
        {
            Connect();
            Click("Bu_Read_Cu");
            // The driver starts at 700; the later read of 600 proves that auto-program wrote the
            // typed value.
            Assert.IsTrue(WaitFor(() => Text("Input_Current_Cu") == "700"));
            Type("Input_Current_Cu", "600");
            Click("Bu_Auto_Cu");
            // The button shows "Stop Auto" while auto mode runs; a second click restores "Auto
            // Program".
            Assert.AreEqual("Stop Auto", Text("Bu_Auto_Cu"));
            Assert.IsTrue(WaitFor(() => Status == "Program current OK(1)"));
            Attach(false);
            // Detaching the driver makes the loop report that no driver is connected. Reattaching
            // programs the next one, and the count rises to 2.
            Assert.IsTrue(WaitFor(() => Status.StartsWith("No DUT connected!")));
            Attach(true);
            Assert.IsTrue(WaitFor(() => Status == "Program current OK(2)"));
            Click("Bu_Auto_Cu");
            Assert.AreEqual("Auto Program", Text("Bu_Auto_Cu"));
            Click("Bu_Read_Cu");
            Assert.IsTrue(WaitFor(() => Text("Input_Current_Cu") == "600"));
        }

        [Test]
        public void AutoProgramRefusesTextAndStopsOnAnotherPage()
        {
            Connect();
            Type("Input_Current_Cu", "abc");
            Click("Bu_Auto_Cu");
            // Text that is not a number is refused before auto mode starts.
            Confirm("please input correct current!");
            Type("Input_Current_Cu", "600");
            Click("Bu_Auto_Cu");
            Assert.IsTrue(WaitFor(() => Status == "Program current OK(1)"));
            // Switching to another page is enough to stop auto mode, which restores the button
            // text and leaves comok at 100.
            Get<TabControl>("tabControlMain").SelectedIndex = 2;
            Assert.AreEqual("Auto Program", Text("Bu_Auto_Cu"));
            Assert.AreEqual(100, Get<int>("comok"));
        }

        [Test]
        public void VoltagePageReadsAndAutoPrograms()
        {
            Connect();
            Click("Bu_Read_Vo");
            // The voltage page follows the current page's pattern: the driver starts at 48 and
            // reads back 30 after programming.
            Assert.IsTrue(WaitFor(() => Text("Input_Voltage_Vo") == "48"));
            Type("Input_Voltage_Vo", "30");
            Click("Bu_Auto_Vo");
            Assert.IsTrue(WaitFor(() => Status == "Program voltage OK(1)"));
            Click("Bu_Auto_Vo");
            Click("Bu_Read_Vo");
            Assert.IsTrue(WaitFor(() => Text("Input_Voltage_Vo") == "30"));
        }

        [Test]
        public void RuntimeShowsWorkAndOutputTimeAndZones()
        {
            Connect();
            Click("Bu_ReadTime_Rt");
            Assert.IsTrue(WaitFor(() => Status == "Read RunTime OK!"));
            // the longest zone holds 20000000 s: hours, in tenths
            Assert.AreEqual("5583.3", Text("Runtime_Rt"));
            // 20000000 / 3600 = 5555.56, which shows as 5555.6 in tenths.
            Assert.AreEqual("5555.6", Text("Runtime_Ot"));
            Assert.AreEqual("hours", Text("Time_Unit"));
            Assert.AreEqual("hours", Text("Time_Unit2"));
            // 45 °C × 9/5 + 32 = 113 °F.
            Assert.AreEqual("DUT Current Temperature: 45C / 113F", Text("labelCurrentTemp"));
            DataPointCollection zones = Get<Chart>("chart1").Series["Series1"].Points;
            // The five zones are labelled from below 40 ℃ to above 100 ℃; the second holds
            // 5555.556 hours.
            Assert.AreEqual(5, zones.Count);
            Assert.AreEqual("<40\u2103", zones[0].AxisLabel);
            Assert.AreEqual("40-59\u2103", zones[1].AxisLabel);
            Assert.AreEqual(">100\u2103", zones[4].AxisLabel);
            Assert.AreEqual(20000000 / 3600.0, zones[1].YValues[0], 0.001);
            // The same read also shows OK on the f2 form.
            Assert.AreEqual("OK", ((Control)Private(Get<Form>("f2"), "labelOkErr")).Text);
            Assert.AreEqual(1, Get<int>("TempDataOk"), "the page paints the histogram");
            // its bar for the longest zone, drawn on the page: the second fifth across, 5555.6 of 10000 hours high
            Get<Form>("f2").Hide();
            TabPage page = Get<TabPage>("Runtime_Total");
            // Refresh repaints the page, and that paint sets the frame cR read next.
            page.Refresh();
            Rectangle chart = Get<Rectangle>("cR"); // the frame the page painted
            // The x point, 3/10 across, is the middle of the second fifth (0.2 to 0.4). The y
            // point, a quarter up from the bottom, lies inside a bar 5555.6 / 10000 = 0.56 of the
            // height.
            Point bar = page.PointToScreen(new Point(chart.Left + chart.Width * 3 / 10, chart.Bottom - chart.Height / 4));
            using (Bitmap screen = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(screen))
            {
                Assert.IsTrue(WaitFor(() =>
                {
                    g.CopyFromScreen(bar, Point.Empty, new Size(1, 1));
                    // ARGB values are compared because Color equality also compares how the colour
                    // was created, not just its channels. Polling for up to 3 s allows for the
                    // paint to arrive late.
                    return screen.GetPixel(0, 0).ToArgb() == Color.FromArgb(51, 204, 0).ToArgb();
                }, 3000), "bar colour " + screen.GetPixel(0, 0));
            }

            Click("readRuntimeInfoToolStripMenuItem");
            FormRTInfo info = Get<FormRTInfo>("FORM_RTINFO");
            // The runtime info window, opened from the menu, shows the same total and the same
            // five zones.
            Assert.IsTrue(WaitFor(() => info.labelRT.Text == "DUT Total Runtime: 5583.3 hours."));
            Assert.AreEqual(5, info.chartRT.Series["Series1"].Points.Count);
        }

        [Test]
        public void EmTimeInMinutesAndCycles()
        {
            Connect();
            Click("Bu_GETEM_Time");
            // The cycles box fills last, so once it has text both boxes can be checked.
            Assert.IsTrue(WaitFor(() => Text("textBoxEMCycles") != ""));
            Assert.AreEqual("90", Text("textBoxEMTime"));
            Assert.AreEqual("7", Text("textBoxEMCycles"));
        }

        [Test]
        public void SuperUserNeedsThePasswordAndLeavesOnASecondClick()
        {
            TabControl tabs = Get<TabControl>("tabControlMain");
            OnDialog = f =>
            {
                // The first attempt types a wrong password; once that message has been seen, the
                // dialog is cancelled, so super-user mode is never entered.
                if (!Messages.Contains("The password is wrong!")) { Answer(f, "textBoxPassword", "wrong", "buttonOK"); }
                else { Answer(f, "", "", "buttonCancel"); }
            };
            Click("superUserToolStripMenuItem");
            // Without super-user mode there are four pages and the probe panel is hidden.
            Assert.AreEqual(4, tabs.TabPages.Count);
            Assert.IsFalse(Get<Panel>("panelDataProbe").Visible);

            SuperUser();
            // Super-user mode adds two pages, enables firmware update and marks the title; a
            // second click removes all three.
            Assert.AreEqual(6, tabs.TabPages.Count);
            Assert.IsTrue(Get<ToolStripItem>("firmwareUpdateToolStripMenuItem").Enabled);
            Assert.AreEqual("Valnera Setting Tool -- [Super User]", main.Text);
            Click("superUserToolStripMenuItem");
            Assert.AreEqual(4, tabs.TabPages.Count);
            Assert.IsFalse(Get<ToolStripItem>("firmwareUpdateToolStripMenuItem").Enabled);
            Assert.AreEqual("Valnera Setting Tool", main.Text);
        }

        [Test]
        public void WriteSnidWritesTheSnidTheCurveAndZeroCurrent()
        {
            Connect();
            SuperUser();
            Type("textBoxSNwrt", "1234");
            Click("buttonWriteSNID");
            // An SNID of four characters is refused.
            Confirm("SNID data length overceeds or too short!");
            Type("textBoxSNwrt", "SN-NEW-0042");
            // With this box checked, the write also sets zero current, as the read-back of "0"
            // below shows.
            Get<CheckBox>("checkBoxCC").Checked = true;
            Click("buttonWriteSNID");
            Confirm("Program SNID and Default Zero Current success!");
            // The SNID box is enabled again after the write.
            Assert.IsTrue(Get<Control>("textBoxSNwrt").Enabled, "the next SNID can be scanned");
            ReadDut();
            Assert.AreEqual("SN-NEW-0042", Text("textBoxLbSNID"));
            Assert.AreEqual("0", Text("Current_Ad"));
            Type("textBoxEEP", "40B0");
            Click("buttonProbeRead");
            Assert.IsTrue(WaitFor(() => Get<Button>("buttonProbeRead").Enabled));
            // The probe at 40B0 must begin with these words after the write.
            StringAssert.StartsWith(":0106  0D15  1D25", Text("richTextBoxProbe"));
        }

        [Test]
        public void OtpReadProgramAndLimits()
        {
            Connect();
            SuperUser();
            Click("buttonOTPRead");
            Confirm("Read thermal protection OTP data success!");
            // OTP reads three values; the chart gets four points, with the second at x 90 and the
            // third at y 50.
            Assert.AreEqual(new[] { "110", "90", "50" }, new[] { Text("textBoxOTP1"), Text("textBoxOTP2"), Text("textBoxOTP3") });
            DataPointCollection otp = Get<Chart>("chartOTP").Series["Series1"].Points;
            Assert.AreEqual(4, otp.Count);
            Assert.AreEqual(90, otp[1].XValue);
            Assert.AreEqual(50, otp[2].YValues[0]);

            Type("textBoxOTP1", "150");
            Type("textBoxOTP2", "90");
            Type("textBoxOTP3", "50");
            Click("buttonOTPProg");
            // 150 in the first box is refused.
            Confirm("can not exceed 150");
            Type("textBoxOTP1", "90");
            Type("textBoxOTP2", "90");
            Type("textBoxOTP3", "50");
            Click("buttonOTPProg");
            // A first and second value of 90 and 90 is refused with this message.
            Confirm("Low Limit can not be larger than High Limit");

            Type("textBoxOTP1", "120");
            Type("textBoxOTP2", "100");
            Type("textBoxOTP3", "60");
            Click("buttonOTPProg");
            Confirm("Program thermal protection OTP data success!");
            // The first box is cleared so that the 120 checked below can only come from the
            // read-back.
            Type("textBoxOTP1", "");
            Messages.Clear();
            Click("buttonOTPRead");
            Confirm("Read thermal protection OTP data success!");
            Assert.AreEqual(new[] { "120", "100", "60" }, new[] { Text("textBoxOTP1"), Text("textBoxOTP2"), Text("textBoxOTP3") });
        }

        [Test]
        public void NtcReadProgramAndLimits()
        {
            Connect();
            SuperUser();
            Click("buttonNTCRead");
            Confirm("Read External NTC Thermal Protection OTP data success!");
            // NTC values show one decimal, and the chart gets 14 points.
            Assert.AreEqual(new[] { "10.0", "5.0", "40" }, new[] { Text("textBoxNTC1"), Text("textBoxNTC2"), Text("textBoxNTC3") });
            Assert.AreEqual(14, Get<Chart>("chartNTC").Series["Series1"].Points.Count);

            Type("textBoxNTC1", "10");
            Type("textBoxNTC2", "9");
            Type("textBoxNTC3", "40");
            Click("buttonNTCProg");
            // 10 and 9 differ by 1, which is under the required 2 and is refused; 20.0 and 8.5
            // differ by 11.5 and are accepted.
            Confirm("larger than Low Limit value over 2k Ohm");

            Type("textBoxNTC1", "20.0");
            Type("textBoxNTC2", "8.5");
            Type("textBoxNTC3", "30");
            Click("buttonNTCProg");
            Confirm("Program External NTC Thermal Protection data success!");
            Messages.Clear();
            Click("buttonNTCRead");
            Confirm("Read External NTC Thermal Protection OTP data success!");
            Assert.AreEqual(new[] { "20.0", "8.5", "30" }, new[] { Text("textBoxNTC1"), Text("textBoxNTC2"), Text("textBoxNTC3") });
        }

        [Test]
        public void EmControllerReadProgramAndLimit()
        {
            Connect();
            SuperUser();
            Click("buttonEMRead");
            Confirm("Read Emergency Controller data success!");
            // The program button becomes visible only after a read.
            Assert.IsTrue(Get<Button>("buttonEMProg").Visible);
            Assert.AreEqual(1, Get<ComboBox>("comboBoxEMSelfD").SelectedIndex);
            Assert.AreEqual("5", Text("textBoxEMPower"));

            Get<ComboBox>("comboBoxEMSelfD").SelectedIndex = 0;
            Type("textBoxEMPower", "101");
            Click("buttonEMProg");
            // 101 W is over the 100 W limit and is refused.
            Confirm("can not exceed 100W");

            Get<ComboBox>("comboBoxEMSelfD").SelectedIndex = 0;
            Type("textBoxEMPower", "20");
            Click("buttonEMProg");
            Confirm("Program EM Power and Self-Diagnose data success!");
            Messages.Clear();
            Click("buttonEMRead");
            Confirm("Read Emergency Controller data success!");
            // The read-back returns both the self-diagnose choice and the power written.
            Assert.AreEqual(0, Get<ComboBox>("comboBoxEMSelfD").SelectedIndex);
            Assert.AreEqual("20", Text("textBoxEMPower"));
        }

        [Test]
        public void EepromProbeShowsTheSnidBytes()
        {
            Connect();
            SuperUser();
            Type("textBoxEEP", "40G0");
            Click("buttonProbeRead");
            // G is not a hex digit, so the address is refused before anything is sent.
            Confirm("Input EEPROM address invalid, please check and input again!");
            Type("textBoxEEP", "40D0");
            Click("buttonProbeRead");
            Assert.IsTrue(WaitFor(() => Get<Button>("buttonProbeRead").Enabled));
            string[] lines = Text("richTextBoxProbe").Split('\n');
            // Splitting the probe text on newlines gives seven pieces.
            Assert.AreEqual(7, lines.Length, "48 words, eight to a line");
            StringAssert.StartsWith(":534E  4944  3230  3236  3132  3030  3031  2020", lines[0]);
        }

        [Test]
        public void FirmwareUpdateClosesThePortAndTheWindow()
        {
            Connect();
            SuperUser();
            bool shown = false;
            OnDialog = f =>
            {
                // Only the FormUpdate dialog is answered with OK; any other dialog is left alone.
                if (f is FormUpdate) { shown = true; Answer(f, "", "", "buttonOK"); }
            };
            Click("firmwareUpdateToolStripMenuItem");
            Assert.IsTrue(shown);
            Confirm("The Program will be automatically closed after entering upgrading mode!");
            // Entering upgrade mode leaves Main either disposed or hidden.
            Assert.IsTrue(main.IsDisposed || !main.Visible);
        }

        [Test]
        public void JobsWithoutTheControllerSaySo()
        {
            // Without Connect, a job is refused with this message instead of being sent.
            Click("Bu_ReadTime_Rt");
            Confirm("Please connect the setting controller first!");
        }
    }
}

/*
 * Drives the advanced-setting page against the bench driver: it reads the driver, programs it and
 * reads it back, and runs auto-program while the driver is detached and attached again. Each test
 * first waits in Connect for the controller. The last test feeds replies straight into Main. It
 * writes a 16-byte frame into the private receive buffer, sets its length and mode, and invokes
 * the private timer1_Tick as the timer would.
 */
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace SydaLia.Tests
{
    [TestFixture]
    public class AdvancedSettingTests : Harness
    {
        [Test]
        public void ConnectFindsTheController()
        {
            Connect();
            Assert.IsTrue(Get<Button>("buttonMRD").Enabled);
            Assert.IsTrue(Get<Button>("Bu_Program_Ad").Enabled);
            Assert.IsTrue(Get<Button>("buttonAutoProg").Enabled);
        }

        [Test]
        public void ReadDutShowsTypeSnidAndParameters()
        {
            Connect();
            ReadDut();
            // The status and every field below come from the one menu read started by buttonMRD.
            Assert.AreEqual("Read menu 88 bytes and 8 params success!", Status);
            Assert.AreEqual("VLN-P50W-311C-48V-DMX512", Text("textBoxLbDUTTYPE"));
            Assert.AreEqual("SNID2026120001", Text("textBoxLbSNID"));
            Assert.AreEqual("700", Text("Current_Ad"));
            Assert.AreEqual("48", Text("Voltage_Ad"));
            // the menu's third parameter (0x11) is one the code skips: the ones after it are read all the same
            Assert.AreEqual("5", Text("Percent_Ad"));
            Assert.AreEqual(1, Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex);
            Assert.AreEqual("17", Text("DmxAddress_Ad"));
            Assert.IsTrue(Get<RadioButton>("Terminal_No").Checked);
            Assert.AreEqual("12", Text("DALIAdd_Ad"));
            // A successful read enables each of these five setting groups.
            foreach (string group in new[] { "groupBoxCurrent", "groupBoxVoltage", "groupBoxDIM", "groupBoxDALI", "groupBoxDMX" })
            {
                Assert.IsTrue(Get<Control>(group).Enabled, group);
            }
        }

        [Test]
        public void ReadWithTheDriverDetachedEndsInAnError()
        {
            Connect();
            // Attach(false) creates the flag file named by TPSB_DETACH_FILE, so the next read gets
            // no answer.
            Attach(false);
            Click("buttonMRD");
            Assert.IsTrue(WaitMessage("the DUT driver did not answer"));
            // Both buttons are enabled again after the failed read.
            Assert.IsTrue(Get<Button>("buttonMRD").Enabled);
            Assert.IsTrue(Get<Button>("Bu_Program_Ad").Enabled);
        }

        [Test]
        public void ProgramWritesTheParameters()
        {
            Connect();
            ReadDut();
            Type("Current_Ad", "900");
            Type("DmxAddress_Ad", "100");
            Click("Bu_Program_Ad");
            Assert.IsTrue(WaitMessage("Program all 6 setting parameters success!"));
            // The box is cleared so that the 900 checked below can only come from the read-back,
            // not from text left over.
            Type("Current_Ad", "");
            ReadDut();
            Assert.AreEqual("900", Text("Current_Ad"));
            Assert.AreEqual("100", Text("DmxAddress_Ad"));
        }

        [Test]
        public void ProgramRefusesACurrentOutsideTheMenuRange()
        {
            Connect();
            ReadDut();
            Type("Current_Ad", "2000");
            Click("Bu_Program_Ad");
            Assert.IsTrue(WaitMessage("CURRENT data value exceeds the limits"));
            // Reading back 700 shows the refused 2000 never reached the driver.
            ReadDut();
            Assert.AreEqual("700", Text("Current_Ad"));
        }

        [Test]
        public void AutoProgramProgramsEachDriverPutOnTheBench()
        {
            Connect();
            ReadDut();
            Type("Current_Ad", "800");
            Click("buttonAutoProg");
            // The count in brackets rises with each driver programmed. Detaching shows "No DUT
            // connected!", and reattaching programs driver (2).
            Assert.IsTrue(WaitFor(() => Status == "Program all parameters OK(1)"));
            Attach(false);
            Assert.IsTrue(WaitFor(() => Status.StartsWith("No DUT connected!")));
            Attach(true);
            Assert.IsTrue(WaitFor(() => Status == "Program all parameters OK(2)"));
            Click("buttonAutoProg");
            Assert.AreEqual("Auto Program", Text("buttonAutoProg"));
            // Stopping restores the button text and leaves comok at 100, the same value the reply
            // test checks after its refused reply.
            Assert.AreEqual(100, Get<int>("comok"));
        }

        // a reply is handed on only with a good CRC, and a handler takes it only for the address it asked
        private void Reply(int address, bool goodCrc)
        {
            byte[] rev = Get<byte[]>("rev");
            byte[] frame = { 0x7E, 3, 0, 7, 0, 0, 0, 0, 1, 0x83, 0, (byte)address, 0x02, 0xBC, 0, 0 };
            MethodInfo crc = typeof(Main).GetMethod("GetCrc16", BindingFlags.NonPublic | BindingFlags.Instance);
            // The CRC is taken over the six frame bytes at indices 8 to 13, computed by Main's own
            // private GetCrc16.
            ushort code = (ushort)crc.Invoke(main, new object[] { new byte[] { 1, 0x83, 0, (byte)address, 0x02, 0xBC }, 6 });
            // Only the low CRC byte is complemented for a bad reply; the high byte stays correct.
            frame[14] = (byte)(goodCrc ? code : ~code);
            frame[15] = (byte)(code >> 8);
            frame.CopyTo(rev, 0);
            // 16 marks the whole frame as received.
            Set("revptr", 16);
            Set("mode", 1);
            typeof(Main).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, null });
        }

        private void Set(string name, object value)
        {
            typeof(Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, value);
        }

        private void StartCurrentRead()
        {
            Connect();
            Click("Bu_Read_Cu");
            Set("mode", 1); // the read is sent; its reply is the one below
        }

        [Test]
        public void ReplyWithAWrongCrcIsRetriedAndOneForAnotherAddressIsRefused()
        {
            StartCurrentRead();
            // Because the CRC is wrong, the box stays empty, ErrorCount becomes 1, and the retry
            // later fills in 700.
            Reply(7, false);
            Assert.AreEqual("", Text("Input_Current_Cu"));
            Assert.AreEqual(1, Get<int>("ErrorCount"));
            Assert.IsTrue(WaitFor(() => Text("Input_Current_Cu") == "700"), "the retry reads the driver");

            StartCurrentRead();
            // Address 8 differs from the 7 that the first half's reply used with the same read.
            Reply(8, true);
            Assert.IsTrue(WaitMessage("communication data verify error"));
            Assert.AreEqual(100, Get<int>("comok"));
        }
    }
}

/*
 * Exercises printing and the help menu. CloseDialogs answers the print and page-setup dialogs and
 * records their type and title, so tests can compare the exact sequence of dialogs. Printing goes
 * to a PDF printer. Printed gathers every PDF written in CUPS_PDF_DIR since the test began, turns
 * each into pdftotext word boxes, and the tests search those for the printed words and their
 * heights. Ini reads back what the program saved to printer.ini. The remaining tests check the
 * enable-print rules, the web and manual items, and About, the browsers and Exit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NUnit.Framework;

namespace SydaLia.Tests
{
    [TestFixture]
    public class PrintHelpTests : Harness
    {
        private List<string> dialogs = new List<string>();
        /// <summary>
        /// Printed ignores PDFs older than this, so files from earlier tests are not counted.
        /// </summary>
        private DateTime started;

        [SetUp]
        public void Begin()
        {
            dialogs.Clear();
            started = DateTime.Now;
        }

        // Mono's print and page setup dialogs are answered with OK, the print preview closed
        private void CloseDialogs(Form f)
        {
            dialogs.Add(f.GetType().Name + ":" + f.Text);
            // A dialog with an accept button is confirmed; one without, such as the preview, is
            // closed.
            if (f.AcceptButton != null) { ((Button)f.AcceptButton).PerformClick(); }
            else { f.Close(); }
        }

        private string Ini(string section, string key)
        {
            // AppLocalPath is a fresh temporary directory for each test, so every value read here
            // was written during this test.
            return new IniFile(GlobalVar.AppLocalPath + "\\printer.ini").IniReadString(section, key);
        }

        // each PDF cups-pdf wrote since the test started, as pdftotext's words with their boxes
        private List<string> Printed()
        {
            List<string> pdfs = new List<string>();
            foreach (string pdf in Directory.GetFiles(Environment.GetEnvironmentVariable("CUPS_PDF_DIR"), "*.pdf"))
            {
                if (File.GetLastWriteTime(pdf) < started) { continue; }
                ProcessStartInfo psi = new ProcessStartInfo("pdftotext", "-bbox \"" + pdf + "\" -");
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true; // a PDF still being written is refused
                using (Process p = Process.Start(psi))
                {
                    // Standard output is read to its end before WaitForExit, so pdftotext cannot
                    // block on a full output pipe.
                    pdfs.Add(p.StandardOutput.ReadToEnd());
                    p.WaitForExit();
                }
            }
            return pdfs;
        }

        /// <summary>
        /// The printer setup comes first so that the test print has a printer; the lines typed into
        /// textBox1 are what gets printed.
        /// </summary>
        private void TestPrint(string lines)
        {
            OnDialog = CloseDialogs;
            Click("buttonS1");
            Type("textBox1", lines);
            Click("button1PrtParaLabel");
        }

        [Test]
        public void PrinterSetupTakesThePrinterOfThePrintDialog()
        {
            OnDialog = CloseDialogs;
            Click("buttonS1");
            // Printer setup opens exactly one dialog, the print dialog.
            CollectionAssert.AreEqual(new[] { "DialogForm:Print" }, dialogs);
            Assert.AreEqual("PDF", Text("textBoxPrinter"));
            // The printer picked in the dialog is shown and also saved to printer.ini.
            Assert.AreEqual("PDF", Ini("Print", "PrinterName"));
            foreach (string name in new[] { "textBoxPrinter", "buttonS2", "buttonS3", "labelf22", "numericUpDownFF" })
            {
                Assert.IsTrue(Get<Control>(name).Visible, name);
            }
            Assert.IsTrue(Get<Button>("button1PrtParaLabel").Enabled);
        }

        [Test]
        public void PageSetupAndPreviewOpenAndClose()
        {
            OnDialog = CloseDialogs;
            Click("buttonS1");
            Type("textBox1", "Valnera\r\nLabel");
            Click("buttonS2");
            Click("buttonS3");
            // The dialogs appear in the order of the three clicks; the preview has an empty title.
            CollectionAssert.AreEqual(new[] { "DialogForm:Print", "DialogForm:Page Setup", "PrintPreviewDialog:" }, dialogs);
            CollectionAssert.IsEmpty(Messages);
        }

        [Test]
        public void TestPrintPrintsTheLinesInTheChosenFontSize()
        {
            Get<NumericUpDown>("numericUpDownFF").Value = 20;
            TestPrint("Valnera\r\nLabel");
            string pdf = null;
            // Printed runs again on each poll until some PDF contains the word Label; the
            // assignment inside the lambda keeps that text.
            Assert.IsTrue(WaitFor(() => (pdf = Printed().Find(t => t.Contains(">Label</word>"))) != null), "nothing printed");
            Match word = Regex.Match(pdf, "yMin=\"([0-9.]+)\" xMax=\"[0-9.]+\" yMax=\"([0-9.]+)\">Valnera</word>");
            Assert.IsTrue(word.Success, pdf);
            // Height is yMax minus yMin of the Valnera word box. For example, 101.2 to 120.8 gives
            // 19.6, which is within 3 of the 20 points set above.
            double height = double.Parse(word.Groups[2].Value, CultureInfo.InvariantCulture) - double.Parse(word.Groups[1].Value, CultureInfo.InvariantCulture);
            Assert.AreEqual(20, height, 3, "font size in points");
            Assert.AreEqual("PASS", Ini("PrintFlag", "PrinterTestResult"));
        }

        [Test]
        public void EnablePrintNeedsATestPrintAndNoAutoLoop()
        {
            ToolStripMenuItem item = Get<ToolStripMenuItem>("enablePrintToolStripMenuItem");
            Connect();
            Click("enablePrintToolStripMenuItem");
            // Before any test print, enabling printing is refused.
            Assert.IsTrue(WaitMessage("Please config and test the printer first!"));
            TestPrint("Valnera");
            Type("Input_Current_Cu", "700");
            Click("Bu_Auto_Cu");
            Click("enablePrintToolStripMenuItem");
            // While auto-program runs on the current page, enabling is refused; the next click
            // stops auto mode and leaves the item unchecked.
            Assert.IsTrue(WaitMessage("Please quit the Auto-Prog Mode first"));
            Click("Bu_Auto_Cu");
            Assert.IsFalse(item.Checked);

            Click("enablePrintToolStripMenuItem");
            Assert.IsTrue(item.Checked);
            // The saved value is "TRUE" when enabled and "false" when disabled, exactly as
            // asserted.
            Assert.AreEqual("TRUE", Ini("EnablePrint", "Setting"));
            Click("enablePrintToolStripMenuItem");
            Assert.IsFalse(item.Checked);
            Assert.AreEqual("false", Ini("EnablePrint", "Setting"));
        }

        [Test]
        public void ProgrammingPrintsTheCurrentOnlyWithPrintingEnabled()
        {
            Connect();
            ReadDut();
            // This first programming happens before printing is set up or enabled.
            Click("Bu_Program_Ad");
            Assert.IsTrue(WaitMessage("setting parameters success!"));
            TestPrint("Valnera");
            Click("enablePrintToolStripMenuItem");
            Type("Current_Ad", "800");
            // Clearing the messages makes the wait below match only the second programming's
            // message.
            Messages.Clear();
            Click("Bu_Program_Ad");
            Assert.IsTrue(WaitMessage("setting parameters success!"));
            // one queue prints in order: a label of the first programming would come before this one
            Assert.IsTrue(WaitFor(() => Printed().Exists(t => t.Contains(">800mA</word>"))), "no label");
            // No label may show the 700 mA of the first programming.
            Assert.IsFalse(Printed().Exists(t => t.Contains(">700mA</word>")), "a label while printing was disabled");
        }

        [Test]
        public void UserManualWithoutADocumentOpenerEndsInTheProgramsMessage()
        {
            Click("userManualToolStripMenuItem");
            Assert.IsTrue(WaitMessage("Cannot find dedicated executable"));
        }

        [Test]
        public void WebSiteAsksTheShellToOpenTheAddress()
        {
            string log = Environment.GetEnvironmentVariable("EXPLORER_LOG");
            Click("webToolStripMenuItem");
            // The program only asks the shell to open the web address; the test passes once the
            // log file named by EXPLORER_LOG records that request.
            Assert.IsTrue(WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("explorer.exe: open http://horse.example/")));
        }

        [Test]
        public void AboutOpensOnTopFromTheMenuAndTheStatusBar()
        {
            // Main keeps one About form; the same object must show on top from both the menu and
            // the status bar.
            Form about = Get<Form>("fabout");
            Click("aboutToolStripMenuItem1");
            Assert.IsTrue(about.Visible && about.TopMost);
            ((Button)Private(about, "buttonOK")).PerformClick();
            Assert.IsFalse(about.Visible);
            Click("toolStripStatusLabel3");
            Assert.IsTrue(about.Visible && about.TopMost);
        }

        [Test]
        public void ChannelBrowserOpensTheChannelWindow()
        {
            Click("Channel_Browser");
            Assert.IsTrue(Get<Form>("f5").Visible);
        }

        [Test]
        public void CurveBrowserMenuOpensTheCurveBrowserModal()
        {
            // Every modal dialog is recorded and closed, so only Form4 may appear from the menu.
            OnDialog = f => { dialogs.Add(f.GetType().Name); f.Close(); };
            Click("customCurveBrowserToolStripMenuItem");
            CollectionAssert.AreEqual(new[] { "Form4" }, dialogs);
            Click("Curve_Browser"); // the browser is open already, not modal
            Click("customCurveBrowserToolStripMenuItem");
            // Once the browser is open without being modal, the menu item leaves f4 visible.
            Assert.IsTrue(Get<Form>("f4").Visible);
        }

        [Test]
        public void ExitClosesTheWindowAndThePort()
        {
            Connect();
            SerialPort port = Get<SerialPort>("serialPort1");
            Assert.IsTrue(port.IsOpen);
            Click("exitToolStripMenuItem");
            Assert.IsFalse(main.Visible);
            // Exit both hides the window and closes the serial port that Connect found open.
            Assert.IsFalse(port.IsOpen);
        }
    }
}

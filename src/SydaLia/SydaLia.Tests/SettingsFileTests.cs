/*
 * Drives the main window through Harness to check three things: saving and recalling data sets in
 * SettingData.ini, choosing, reading and programming custom dimming curves kept in CurveData.ini,
 * and the action log with its CSV export. SetUp installs Answer as OnDialog. Answer replies to
 * each modal form by its type, using saveName, curve and csv, and records in listed what Form3 or
 * f4 offered. So a test sets those fields before the click that opens a dialog and asserts on
 * listed afterwards. Section and the three curve functions build ini text both to seed files and
 * to compare what the program wrote.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace SydaLia.Tests
{
    [TestFixture]
    public class SettingsFileTests : Harness
    {
        private string saveName; // typed into FormSaveName, chosen in Form3
        private string curve;    // chosen in f4 with OK; null: Cancel
        private string csv;      // answered in the save dialog
        private string listed;   // what the last of Form3 or f4 listed (f4: then ':' and its selected curve)

        /// <summary>
        /// Runs before each test, so a name, curve or listing chosen by one test never carries into
        /// the next.
        /// </summary>
        [SetUp]
        public void AnswerDialogs()
        {
            saveName = "bench";
            curve = null;
            csv = Path.Combine(GlobalVar.AppLocalPath, "export.csv");
            listed = null;
            OnDialog = Answer;
        }

        /// <summary>
        /// Dispatches on the form's runtime type; a form that matches no branch is left unanswered
        /// here.
        /// </summary>
        private void Answer(Form f)
        {
            if (f is FormSaveName)
            {
                Answer(f, "textBoxName", saveName, "buttonOK");
            }
            else if (f is Form3)
            {
                ListBox sets = (ListBox)Private(f, "listBoxDataSets");
                // Records the items before anything is selected, so a listing shows the file's
                // order, not the choice.
                listed = string.Join(",", sets.Items.Cast<object>());
                sets.SelectedItem = saveName;
                Answer(f, "", "", "buttonOK");
            }
            else if (f is Form4)
            {
                ComboBox curves = ((Form4)f).comboBoxCurveLists;
                // The part after ':' is the combo box text when the form opens, before the curve
                // below is picked; an empty list with nothing selected gives just ":".
                listed = string.Join(",", curves.Items.Cast<object>()) + ":" + curves.Text;
                if (curve != null) { curves.SelectedItem = curve; }
                // With curve null the browser is cancelled, which the picture and read tests use
                // to leave the current choice untouched.
                Answer(f, "", "", curve != null ? "buttonOK" : "buttonCancel");
            }
            else if (f is FormSuperUPass)
            {
                Answer(f, "textBoxPassword", "valnera", "buttonOK");
            }
            else if (f.GetType().Name == "DialogForm") // Mono's SaveFileDialog
            {
                // The dialog form holds its SaveFileDialog in the private owner field; that object
                // owns the file name box and the save button pressed here.
                object dialog = Private(f, "owner");
                ((ComboBox)Private(dialog, "fileNameComboBox")).Text = csv;
                Answer(dialog, "", "", "openSaveButton");
            }
        }

        // a click or double click on a control that has no PerformClick (the curve picture)
        private void Raise(string control, string onEvent)
        {
            // GetMethod returns null for a name that is not a non-public instance method of
            // Control, and the Invoke call then throws a NullReferenceException.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<Control>(control), new object[] { EventArgs.Empty });
        }

        private static string AppFile(string name)
        {
            return Path.Combine(GlobalVar.AppLocalPath, name);
        }

        // curve points: the one each factory driver holds, and two saved in CurveData.ini
        private static readonly Func<int, int> Factory = k => 1 + k * 99 / 31;
        /// <summary>
        /// Worked values: Factory runs from 1 at k=0 to 1+3069/31=100 at k=31; Ramp runs from 3 to
        /// 3+31*8=251.
        /// </summary>
        private static readonly Func<int, int> Ramp = k => 3 + k * 8;
        /// <summary>
        /// Integer division makes four flat steps of eight points each: 10 for k 0 to 7, 80 for 8
        /// to 15, 150 for 16 to 23, and 220 for 24 to 31.
        /// </summary>
        private static readonly Func<int, int> Steps = k => 10 + k / 8 * 70;

        private static string Section(string name, Func<int, int> y)
        {
            // Emits the header and then data0 through data31, each line ending in CRLF, matching
            // the layout the program writes, so whole-file comparisons work.
            return "[" + name + "]\r\n" + string.Concat(Enumerable.Range(0, 32).Select(k => "data" + k + "=" + y(k) + "\r\n"));
        }

        private void ChooseCustomCurve()
        {
            File.WriteAllText(AppFile("CurveData.ini"), Section("ramp", Ramp) + Section("steps", Steps));
            Get<TabControl>("tabControlMain").SelectTab("Advanced_Setting");
            // Index 2 of Dimming_Curve_Ad is the custom curve item; selecting it opens the curve
            // browser, so curve must be set before this call.
            Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex = 2;
        }

        [Test]
        public void SaveWritesTheDataSetAndAsksBeforeOverwriting()
        {
            Connect();
            ReadDut();
            Click("Bu_Save_Ad");
            Assert.IsTrue(WaitMessage("Save data set profile success!"));
            // Keys appear in this fixed order, and the section takes its name from saveName via
            // FormSaveName.
            Assert.AreEqual("[bench]\r\nCurrent=700\r\nVoltage=48\r\nMinDim=5\r\nCustomCurve=1\r\nDMXAddress=17\r\nDMXTerminal=0\r\nMultiChannel=\r\n",
                File.ReadAllText(AppFile("SettingData.ini")));
            // File > Save, enabled on the Advanced Setting page only
            Get<TabControl>("tabControlMain").SelectTab("tabPageCurrent");
            // File > Save is disabled while another tab is shown; selecting the Advanced Setting
            // page enables it again.
            Assert.IsFalse(Get<ToolStripItem>("saveToolStripMenuItem").Enabled);
            Get<TabControl>("tabControlMain").SelectTab("Advanced_Setting");
            Type("Current_Ad", "900");
            Click("saveToolStripMenuItem");
            // No answer is queued for this question, and the next assertion shows that the save
            // still overwrites the section.
            Assert.IsTrue(WaitMessage("This data set name [bench] already exists. Are you sure to overwrite?"));
            StringAssert.StartsWith("[bench]\r\nCurrent=900\r\nVoltage=48\r\n", File.ReadAllText(AppFile("SettingData.ini")));
        }

        [Test]
        public void SaveRefusesAnEmptyCurrentAndNoKeepsTheSavedSet()
        {
            // Without Connect and ReadDut the current field is empty, so the save is refused
            // before any file is written.
            Click("Bu_Save_Ad");
            Assert.IsTrue(WaitMessage("[Warning]: Current value empty or out of range, please correct the input data!"));
            Assert.IsFalse(File.Exists(AppFile("SettingData.ini")));
            Type("Current_Ad", "500");
            Click("Bu_Save_Ad");
            Type("Current_Ad", "600");
            // Answers the overwrite question for the third save, so the section written with 500
            // must survive.
            Answers.Enqueue(DialogResult.No);
            Click("Bu_Save_Ad");
            Assert.IsTrue(WaitMessage("already exists"));
            Assert.AreEqual(1, Messages.Count(m => m.StartsWith("Save data set profile success!")));
            StringAssert.StartsWith("[bench]\r\nCurrent=500\r\n", File.ReadAllText(AppFile("SettingData.ini")));
        }

        [Test]
        public void OpenRecallsTheChosenDataSet()
        {
            // The file holds two sections, and "first" has only a Current key; only "second" is
            // complete.
            File.WriteAllText(AppFile("SettingData.ini"), "[first]\r\nCurrent=350\r\n[second]\r\nCurrent=900\r\nVoltage=36\r\n"
                + "MinDim=3\r\nCustomCurve=2\r\nDMXAddress=100\r\nDMXTerminal=1\r\nMultiChannel=\r\n");
            saveName = "second";
            Click("openToolStripMenuItem");
            Assert.AreEqual("first,second", listed);
            Assert.AreEqual("900", Text("Current_Ad"));
            Assert.AreEqual("36", Text("Voltage_Ad"));
            Assert.AreEqual("3", Text("Percent_Ad"));
            Assert.AreEqual(2, Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex);
            Assert.AreEqual("100", Text("DmxAddress_Ad"));
            // DMXTerminal=1 in the file maps to the Terminal_Yes radio button.
            Assert.IsTrue(Get<RadioButton>("Terminal_Yes").Checked);
            Assert.AreEqual("Advanced_Setting", Get<TabControl>("tabControlMain").SelectedTab.Name);
            Assert.IsTrue(WaitMessage("Recall data set profile loading success!"));
            Assert.IsFalse(Get<PictureBox>("pictureBoxCurve").Visible, "a recalled custom curve opens no browser");
        }

        private void ReadWithCurve()
        {
            // Clearing both makes the wait below require a fresh browser listing and buttonMRD
            // enabled again, so a leftover value from an earlier step cannot satisfy it.
            Messages.Clear();
            listed = null;
            Click("buttonMRD");
            Assert.IsTrue(WaitFor(() => listed != null && Get<Button>("buttonMRD").Enabled), Status);
            Assert.IsTrue(Messages.Contains("Do you want to READ out the Customized Dimming Curve data?"));
        }

        [Test]
        public void ReadingACustomCurveDriverReadsTheCurveOutAndSavesIt()
        {
            Connect();
            ReadDut();
            // CurveData.ini does not exist yet, so the browser opens with nothing to list and is
            // cancelled.
            Get<ComboBox>("Dimming_Curve_Ad").SelectedIndex = 2; // nothing saved yet: Cancel
            Assert.AreEqual(":", listed);
            Click("Bu_Program_Ad");
            Assert.IsTrue(WaitMessage("Program all 6 setting parameters success!"));
            saveName = "factory";
            // The hand-typed section is kept as text: the read-out curve is appended after it
            // unchanged, and the section still appears in the browser list.
            File.WriteAllText(AppFile("CurveData.ini"), "[typed]\r\ndata0=x\r\n"); // a curve typed by hand, points missing
            ReadWithCurve();
            Assert.IsTrue(Messages.Contains("Save curve data success!"));
            Assert.AreEqual("typed,factory:factory", listed, "the saved curve is the one f4 shows");
            Assert.AreEqual("[typed]\r\ndata0=x\r\n" + Section("factory", Factory), File.ReadAllText(AppFile("CurveData.ini")));
        }

        [Test]
        public void CustomCurveItemCurvePictureAndCurveBrowserOpenTheBrowser()
        {
            curve = "steps";
            ChooseCustomCurve();
            // The text after ':' is empty because listed is recorded before "steps" is selected.
            Assert.AreEqual("ramp,steps:", listed);
            Assert.IsTrue(Get<PictureBox>("pictureBoxCurve").Visible);
            curve = null;
            // With curve null this reopens the browser and cancels it; the listing then shows
            // "steps" still selected, and the picture is hidden afterwards.
            Raise("pictureBoxCurve", "OnClick");
            Assert.AreEqual("ramp,steps:steps", listed);
            Assert.IsFalse(Get<PictureBox>("pictureBoxCurve").Visible);
            Click("Curve_Browser");
            // Curve_Browser shows f4 without a modal dialog, so the form is read through the main
            // form's f4 field.
            Form4 f4 = Get<Form4>("f4");
            Assert.IsTrue(f4.Visible);
            Assert.AreEqual("ramp,steps:steps", string.Join(",", f4.comboBoxCurveLists.Items.Cast<object>()) + ":" + f4.comboBoxCurveLists.Text);
        }

        [Test]
        public void ProgramWritesTheChosenCurveAndDoubleClickTheCurveAlone()
        {
            Connect();
            ReadDut();
            curve = "ramp";
            ChooseCustomCurve();
            Click("Bu_Program_Ad");
            Assert.IsTrue(WaitMessage("Program all 6 setting parameters and custom dimming curve data success!"));
            curve = "steps";
            // Selecting "steps" here does not program it, which is why the read that follows still
            // matches "ramp".
            Raise("pictureBoxCurve", "OnClick"); // steps is chosen in the browser, not programmed
            ReadWithCurve();
            Assert.IsTrue(Messages.Contains("The read out Curve Data match existing saved data!"));
            Assert.AreEqual("ramp,steps:ramp", listed, "the browser shows the curve read out");
            Assert.IsTrue(Get<PictureBox>("pictureBoxCurve").Visible);
            Raise("pictureBoxCurve", "OnClick");
            // The single click reopens the browser with curve still "steps"; the double click then
            // programs that curve alone, without the six setting parameters.
            Raise("pictureBoxCurve", "OnDoubleClick");
            Assert.IsTrue(WaitMessage("Program custom dimming curve data success!"));
            ReadWithCurve();
            Assert.IsTrue(Messages.Contains("The read out Curve Data match existing saved data!"));
            Assert.AreEqual("ramp,steps:steps", listed);
        }

        [Test]
        public void LogRecordsReadAndProgramWhileEnabledAndExportsToCsv()
        {
            Connect();
            // The log stays off until this item is clicked, so the Connect above adds no line.
            Click("toolStripMenuItem2"); // Log_DropDownButton > Enable
            ReadDut();
            Click("Bu_Program_Ad");
            Assert.IsTrue(WaitMessage("Program all 6 setting parameters success!"));
            string[] log = File.ReadAllLines(AppFile("Action_Record.log"));
            Assert.AreEqual(2, log.Length);
            // The read line ends with the device type, SNID and the setting values; the program
            // line carries further fields after the same values, so the check only tests what it
            // contains.
            StringAssert.EndsWith(",Read,VLN-P50W-311C-48V-DMX512,SNID2026120001,700,48,5,1,12,17", log[0]);
            StringAssert.Contains(",Prog,VLN-P50W-311C-48V-DMX512,SNID2026120001,700,48,5,1,12,17,", log[1]);
            Click("enableLocalLogToolStripMenuItem"); // Tools: disables what was enabled
            Assert.AreEqual("Log File Disabled", Get<ToolStripItem>("Log_DropDownButton").Text);
            ReadDut();
            // A read while the log is disabled leaves the file exactly as it was.
            CollectionAssert.AreEqual(log, File.ReadAllLines(AppFile("Action_Record.log")));
            Click("enableLocalLogToolStripMenuItem");
            Assert.AreEqual("Log File Recording", Get<ToolStripItem>("Log_DropDownButton").Text);
            Click("exportLogFileToCsvToolStripMenuItem");
            Assert.IsTrue(WaitMessage("Export log file to"));
            string[] rows = File.ReadAllLines(csv);
            Assert.AreEqual("Date & Time, Operation, DUT Type, DUT SNID, Current, Voltage, MinDim, Dim. Curve Index, DALI Add, "
                + "DMX Address, Cust. Dim. Curve Name, Cust. Dim. Curve Data", rows[0]);
            // The export writes a header row and then the log lines unchanged.
            CollectionAssert.AreEqual(log, rows.Skip(1));
        }
    }
}

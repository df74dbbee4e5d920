using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace SydaLia.Tests
{
    /// <summary>
    /// Starts Main as Program does and works its window as a user would; a timer of its own answers
    /// the modal windows and records what the message boxes said.
    /// </summary>
    public class Harness
    {
        protected Main main;
        protected List<string> Messages = new List<string>();
        protected Queue<DialogResult> Answers = new Queue<DialogResult>(); // for Yes/No boxes, Yes when empty
        protected Action<Form> OnDialog; // fills and closes the program's own dialogs
        private System.Windows.Forms.Timer modalTimer;
        private List<Form> answering = new List<Form>();

        [SetUp]
        public void StartMain()
        {
            // Each test gets a new folder, so files the program writes there, such as printer.ini,
            // never carry over. TearDown deletes it.
            GlobalVar.AppLocalPath = Path.Combine(Path.GetTempPath(), "sydalia-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(GlobalVar.AppLocalPath);
            Attach(false); // each test takes the next driver from the factory
            Thread.Sleep(100);
            Attach(true);
            Messages.Clear();
            Answers.Clear();
            OnDialog = null;
            answering.Clear();
            main = new Main();
            main.Show();
            // Started after Show, so dialogs opened from the window are answered from then on.
            modalTimer = new System.Windows.Forms.Timer();
            modalTimer.Interval = 50;
            modalTimer.Tick += AnswerModals;
            modalTimer.Start();
        }

        [TearDown]
        public void CloseMain()
        {
            modalTimer.Stop();
            // A copy of the list is walked, since OpenForms may change while forms are hidden.
            foreach (Form f in new List<Form>(OpenForms())) { if (f != main) { f.Hide(); } }
            main.Close();
            main.Dispose();
            Application.DoEvents();
            // Leaves the driver on the bench for whatever runs next.
            Attach(true);
            Directory.Delete(GlobalVar.AppLocalPath, true);
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) { yield return f; }
        }

        private void AnswerModals(object sender, EventArgs e)
        {
            foreach (Form f in new List<Form>(OpenForms()))
            {
                if (!f.Visible || f == main) { continue; }
                // Recognized by its type name, with its private msgbox_text and msgbox_buttons
                // read. If those names differ, Private throws.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)Private(f, "msgbox_text"));
                    MessageBoxButtons buttons = (MessageBoxButtons)Private(f, "msgbox_buttons");
                    // Setting DialogResult closes the box. Yes/No boxes take the queued answers in
                    // order.
                    f.DialogResult = buttons == MessageBoxButtons.YesNo
                        ? (Answers.Count > 0 ? Answers.Dequeue() : DialogResult.Yes) : DialogResult.OK;
                }
                else if (f.Modal && OnDialog != null && !answering.Contains(f))
                {
                    // answered outside this tick: a timer does not tick again while its handler shows a modal window
                    Form dialog = f;
                    // The list keeps a dialog from being passed to OnDialog again on later ticks
                    // while its call is still pending.
                    answering.Add(dialog);
                    dialog.BeginInvoke((MethodInvoker)delegate { OnDialog(dialog); answering.Remove(dialog); });
                }
            }
        }

        protected static object Private(object o, string name)
        {
            // Walks the base types, because GetField does not return private fields declared in a
            // base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (fi != null) { return fi.GetValue(o); }
            }
            // A wrong name fails the test here, with the name as the message.
            throw new ArgumentException(name);
        }

        /// <summary>A control, component or field of Main by its name</summary>
        protected T Get<T>(string name)
        {
            return (T)Private(main, name);
        }

        protected string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        protected void Type(string name, string text)
        {
            Get<Control>(name).Text = text;
        }

        protected void Click(string name)
        {
            object o = Private(main, name);
            // A button on a tab page that is not shown cannot be selected, and PerformClick does
            // nothing then. Its page is therefore selected first.
            if (o is ToolStripItem) { ((ToolStripItem)o).PerformClick(); }
            else
            {
                // a button is clicked on its own page
                for (Control c = (Control)o; c != null; c = c.Parent)
                {
                    if (c is TabPage && c.Parent is TabControl) { ((TabControl)c.Parent).SelectedTab = (TabPage)c; }
                }
                // Lets the tab switch take effect before the click.
                Application.DoEvents();
                ((Button)o).PerformClick();
            }
        }

        /// <summary>Types text into a text box of a dialog (empty name: none) and presses one of its buttons</summary>
        protected static void Answer(object dialog, string box, string text, string button)
        {
            if (box != "") { ((Control)Private(dialog, box)).Text = text; }
            ((Button)Private(dialog, button)).PerformClick();
        }

        protected string Status
        {
            get { return Get<ToolStripItem>("Program1_Status").Text; }
        }

        /// <summary>Pumps the window until cond holds; false after the time limit</summary>
        protected bool WaitFor(Func<bool> cond, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!cond())
            {
                if (DateTime.Now > end) { return false; }
                // Pumping lets the program's timers, the serial replies and the modal timer run
                // while the test waits.
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        protected bool WaitMessage(string part, int ms = 20000)
        {
            // Messages from before the call count too, so tests clear the list when an older
            // message would match.
            return WaitFor(() => Messages.Exists(m => m.Contains(part)), ms);
        }

        protected void Connect()
        {
            Assert.IsTrue(WaitFor(() => Get<ToolStripItem>("Com1_Status").Text == "TPSB connected"), "controller not found");
        }

        /// <summary>Puts the driver on the bench (true) or takes it off (false)</summary>
        protected static void Attach(bool on)
        {
            // The variable must be set, since a null path makes both File calls throw. The file
            // existing means the driver is off.
            string flag = Environment.GetEnvironmentVariable("TPSB_DETACH_FILE");
            if (on) { File.Delete(flag); }
            else { File.WriteAllText(flag, ""); }
        }

        /// <summary>Reads the driver as buttonMRD does, until the menu read has ended</summary>
        protected void ReadDut()
        {
            // Cleared so the failure text lists only this read's messages.
            Messages.Clear();
            Click("buttonMRD");
            // The button is enabled again once the read has ended, whatever its outcome.
            Assert.IsTrue(WaitFor(() => Get<Button>("buttonMRD").Enabled), "read did not end: " + Status);
            Assert.IsTrue(Status.StartsWith("Read menu "), string.Join(" / ", Messages.ToArray()));
        }
    }
}

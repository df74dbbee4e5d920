/*
 * Checks the main window right after start, before any connection: its title, four tab pages with
 * Advanced_Setting third and Runtime_Total fourth, a "Disconnected." status, and buttonMRD
 * disabled.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace SydaLia.Tests
{
    [TestFixture]
    public class StartTests : Harness
    {
        [Test]
        public void MainWindowOpensWithItsTabsAndDisconnected()
        {
            TabControl tabs = Get<TabControl>("tabControlMain");
            Assert.AreEqual("Valnera Setting Tool", main.Text);
            Assert.AreEqual(4, tabs.TabPages.Count);
            Assert.AreEqual("Advanced_Setting", tabs.TabPages[2].Name);
            Assert.AreEqual("Runtime_Total", tabs.TabPages[3].Name);
            Assert.AreEqual("Disconnected.", Get<ToolStripItem>("Com1_Status").Text);
            Assert.IsFalse(Get<Button>("buttonMRD").Enabled);
        }
    }
}

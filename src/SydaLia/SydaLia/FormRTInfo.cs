/*
 * Carries two public strings, strRT and strUNIT, both starting empty. It hides rather than closes
 * when the user shuts it while it is modeless.
 */
using System;
using System.Windows.Forms;

namespace SydaLia
{
    public partial class FormRTInfo : Form
    {
        public string strRT = "";
        public string strUNIT = "";

        public FormRTInfo()
        {
            InitializeComponent();
        }

        private void FormRTInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}

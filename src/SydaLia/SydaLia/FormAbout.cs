/*
 * Shows the running product's version. OK, and a user close while the form is modeless, both only
 * hide it, so the same instance can be shown again.
 */
using System;
using System.Windows.Forms;

namespace SydaLia
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + Application.ProductVersion;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void FormAbout_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}

/*
 * Has no behaviour beyond hiding, rather than closing, when the user shuts it while it is shown
 * modelessly, so the one instance can be reused.
 */
using System;
using System.Windows.Forms;

namespace SydaLia
{
    public partial class Form5 : Form
    {
        public Form5()
        {
            InitializeComponent();
        }

        private void Form5_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}

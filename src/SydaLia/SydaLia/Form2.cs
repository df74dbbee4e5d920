/*
 * Shows two texts that callers set through settext and OkErr. When the user closes the form while
 * it is shown modelessly, it only hides, so the one instance can be shown again.
 */
using System;
using System.Windows.Forms;

namespace SydaLia
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }

        public void settext(string text)
        {
            labelText.Text = text;
        }

        public void OkErr(string text)
        {
            labelOkErr.Text = text;
        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}

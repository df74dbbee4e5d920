using System;
using System.Windows.Forms;

namespace SydaLia
{
    public partial class FormSuperUPass : Form
    {
        private const string SuperUserPassword = "valnera";

        public FormSuperUPass()
        {
            InitializeComponent();
        }

        private void FormSuperUPass_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                textBoxPassword.Clear();
                ActiveControl = textBoxPassword;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxPassword.Text == SuperUserPassword)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("The password is wrong!", "Password Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            textBoxPassword.Clear();
            ActiveControl = textBoxPassword;
        }
    }
}

/*
 * Shows a password prompt; the typed text is run through PBKDF2 with the configured salt, and only
 * a match with the stored hash closes the dialog with OK.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace SydaLia
{
    public partial class FormSuperUPass : Form
    {
        public FormSuperUPass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on each showing, so a reused instance keeps no earlier text and focus starts in the
        /// box.
        /// </summary>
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
            // SydaLia.exe.config holds a salt and the hash of the password, never the password itself
            string[] stored = ConfigurationManager.AppSettings["SuperUserPassword"].Split(':');
            // Setting is "salt:hash" in Base64; iteration count and 32-byte length must match how
            // the hash was made.
            byte[] hash = new Rfc2898DeriveBytes(textBoxPassword.Text, Convert.FromBase64String(stored[0]), 10000).GetBytes(32);
            if (Convert.ToBase64String(hash) == stored[1])
            {
                // Closes the modal dialog, returning OK to ShowDialog.
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("The password is wrong!", "Password Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            textBoxPassword.Clear();
            ActiveControl = textBoxPassword;
        }
    }
}

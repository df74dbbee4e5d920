/*
 * Asks for a name. OK rejects a blank or whitespace-only entry with a warning; otherwise it stores
 * the trimmed name in GlobalVar.SettingDataName and returns OK.
 */
using System;
using System.Windows.Forms;

namespace SydaLia
{
    public partial class FormSaveName : Form
    {
        public FormSaveName()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text.Trim() == "")
            {
                MessageBox.Show("Please enter a name!", "Name Needed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            GlobalVar.SettingDataName = textBoxName.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}

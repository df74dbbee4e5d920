/*
 * Lists the section names of SettingData.ini in the application folder. On OK, it copies six keys
 * of the chosen section into GlobalVar for the caller to use.
 */
using System;
using System.Windows.Forms;

namespace SydaLia
{
    public partial class Form3 : Form
    {
        private IniFile IniSessionData = new IniFile(GlobalVar.AppLocalPath + @"\SettingData.ini");

        public Form3()
        {
            InitializeComponent();
            listBoxDataSets.Items.AddRange(IniSessionData.GetSectionNames());
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no section chosen, the click does nothing and the dialog stays open.
            if (listBoxDataSets.SelectedIndex < 0)
            {
                return;
            }
            string name = listBoxDataSets.SelectedItem.ToString();
            GlobalVar.RD_Current = IniSessionData.IniReadString(name, "Current");
            GlobalVar.RD_Voltage = IniSessionData.IniReadString(name, "Voltage");
            GlobalVar.RD_MinDim = IniSessionData.IniReadString(name, "MinDim");
            GlobalVar.RD_CustomCurve = IniSessionData.IniReadString(name, "CustomCurve");
            GlobalVar.RD_DMXAddress = IniSessionData.IniReadString(name, "DMXAddress");
            GlobalVar.RD_DMXTerminal = IniSessionData.IniReadString(name, "DMXTerminal");
            // Setting DialogResult closes a dialog shown with ShowDialog and hands OK back to the
            // caller.
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Turns form events into queued serial command sequences for a connected controller and its
 * device, and loads and saves setting profiles in an INI file. Each command handler fills the
 * shared tables cmd (command codes), addr (register addresses) and write (values to send), sets
 * cmdtotal to the number of entries, and rewinds cmdptr and mode to 0. It also sets buttype to
 * record which action the tables belong to. Most handlers first require serialPort1 to be open and
 * comok above 99, then set comok to 101; stop paths put it back to 100, and form closing drops it
 * to 0. The auto-program button captions double as run state, and Flag_FullMenu_Read_CustomCurve
 * and pictureBoxCurve.Visible carry decisions between the profile loader, the curve combo box and
 * the program button.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Policy;

using System.Windows.Forms.DataVisualization.Charting;

#endregion

namespace SydaLia
{
    public partial class Main : Form
    {
        #region Global Variable Declared

        #endregion
        
        #region COM Port Status Check

        /// <summary>
        /// Starts or stops the auto current sequence; the button caption is the only record of
        /// whether a run is active, so this one handler serves both as start and as stop.
        /// </summary>
        private void Bu_Auto_Cu_Click(object sender, EventArgs e)
        {
            // Both conditions must hold: an open port alone is not enough, because comok at 0
            // (after closing) or any value up to 99 sends control to the else branch.
            if (serialPort1.IsOpen && comok > 99)
            {
                // Marks the link as in use before the tables are touched; 101 still passes the >
                // 99 gate, so a second click reaches the stop branch instead of being refused.
                comok = 101;
                if (Bu_Auto_Cu.Text == "Auto Program")
                {
                    int current_int = 0;
                    // A non-integer entry such as "0.5" or an empty box fails TryParse, shows the
                    // error and leaves every table and the caption unchanged.
                    if (int.TryParse(Input_Current_Cu.Text, out current_int) == true)
                    {
                        // Builds a two-step sequence on address 7: command 6 sends the value, then
                        // command 3 reads it back. For an input of 350, write[0] = 350, read[1] =
                        // 350 and cmdtotal = 2.
                        write[0] = current_int;
                        read[1] = current_int;
                        cmd[0] = 6;
                        cmd[1] = 3;
                        addr[0] = 7;
                        addr[1] = 7;

                        cmdtotal = 2;
                        // cmdptr must restart at 0 so the sequence begins with the write entry
                        // rather than wherever a previous sequence stopped.
                        cmdptr = 0;

                        count = 0;
                        ErrorCount = 0;
                        mode = 0;

                        buttype = ButType.Bu_AutoCurrent_type;

                        mode = 0;
                        // lastcmdtotal and lastmode are set to 2 and 3 here; every stop path puts
                        // lastmode back to 0.
                        lastcmdtotal = 2;
                        lastmode = 3;
                        function = 0;

                        if (Program1_Status.Text != "")
                            Program1_Status.Text = "";

                        // Flipping the caption is what makes the next click take the stop branch.
                        Bu_Auto_Cu.Text = "Stop Auto";
                        AutoCount = 0;
                        FailCount = 0;

                        // Set when a run starts; only the disconnected stop path in this handler
                        // clears it again.
                        Print_Button_Flag = true;
                    }
                    else
                    {
                        MessageBox.Show("Input data error, please input correct current!", "Input Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Stop while the link is up: comok returns to 100 and buttype to Bu_no_type,
                    // so nothing is left tied to the auto run.
                    Bu_Auto_Cu.Text = "Auto Program";
                    comok = 100;
                    mode = 0;
                    lastmode = 0;
                    buttype = ButType.Bu_no_type;
                }
            }
            else
            {
                // With the port closed or comok at or below 99, a running auto sequence can still
                // be stopped; only when nothing is running is the connection error shown.
                if (Bu_Auto_Cu.Text == "Stop Auto")
                {
                    Bu_Auto_Cu.Text = "Auto Program";
                    comok = 100;
                    mode = 0;
                    lastmode = 0;
                    buttype = ButType.Bu_no_type;
                    Print_Button_Flag = false;
                }
                else
                {
                    MessageBox.Show("Please check the setting controller connection!", "Communication Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reacts to tab changes: tab 4 puts the cursor in the SNID box, and the Save menu item is
        /// enabled only while tab 2 is selected.
        /// </summary>
        void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlMain.SelectedIndex == 4)
            {
                textBoxSNwrt.Focus();
            }
            if (tabControlMain.SelectedIndex == 2)
            {
                saveToolStripMenuItem.Enabled = true;
            }
            else
            {
                saveToolStripMenuItem.Enabled = false;
            }
            // auto stop 20140313
            if (Bu_Auto_Cu.Text == "Stop Auto")
            {
                Bu_Auto_Cu.Text = "Auto Program";
                mode = 0;
                lastmode = 0;
                comok = 100;
                buttype = ButType.Bu_no_type;
            }
            // The same reset as above for the voltage auto run, so leaving the tab never leaves
            // either auto sequence marked as running.
            if (Bu_Auto_Vo.Text == "Stop Auto")
            {
                Bu_Auto_Vo.Text = "Auto Program";
                mode = 0;
                lastmode = 0;
                comok = 100;
                buttype = ButType.Bu_no_type;
            }
        }

        /// <summary>
        /// Mirrors Bu_Auto_Cu_Click but targets address 16 and tags the run as Bu_AutoVoltage_type;
        /// unlike the current handler it never touches Print_Button_Flag.
        /// </summary>
        void Bu_Auto_Vo_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;
                if (Bu_Auto_Vo.Text == "Auto Program")
                {
                    int voltage_int = 0;

                    if (int.TryParse(Input_Voltage_Vo.Text, out voltage_int) == true)
                    {
                        write[0] = voltage_int;
                        read[1] = voltage_int;
                        cmd[0] = 6;
                        cmd[1] = 3;
                        addr[0] = 16;
                        addr[1] = 16;

                        cmdtotal = 2;
                        cmdptr = 0;

                        count = 0;
                        ErrorCount = 0;
                        mode = 0;

                        buttype = ButType.Bu_AutoVoltage_type;

                        mode = 0;
                        lastcmdtotal = 2;
                        lastmode = 3;
                        function = 0;

                        if (Program1_Status.Text != "")
                            Program1_Status.Text = "";
                        
                        Bu_Auto_Vo.Text = "Stop Auto";
                        AutoCount = 0;
                        FailCount = 0;
                    }
                    else
                    {
                        MessageBox.Show("Input data error, please input correct voltage!", "Input Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    Bu_Auto_Vo.Text = "Auto Program";
                    comok = 100;
                    mode = 0;
                    lastmode = 0;
                    buttype = ButType.Bu_no_type;
                }
            }
            else
            {
                if (Bu_Auto_Vo.Text == "Stop Auto")
                {
                    Bu_Auto_Vo.Text = "Auto Program";
                    comok = 100;
                    mode = 0;
                    lastmode = 0;
                    buttype = ButType.Bu_no_type;
                }
                else
                {
                    MessageBox.Show("Please connect the setting controller first!", "Communication Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Queues a single read (command 3) of address 7, the same address the current auto run
        /// writes.
        /// </summary>
        void Bu_Read_Cu_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;

                // The box is blanked before the read is queued, so a stale value does not stay
                // visible during the read.
                if (Input_Current_Cu.Text != "")
                    Input_Current_Cu.Text = "";

                cmd[0] = 3;
                addr[0] = 7;

                cmdtotal = 1;
                cmdptr = 0;
               
                buttype = ButType.Bu_ReadCurrent_type;
                count = 0;
                ErrorCount = 0;
                mode = 0;
            }
            else
            {
                MessageBox.Show("Please connect the setting controller first!", "Communication Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closing the port and zeroing comok means no handler can pass the &gt; 99 gate while the
        /// form shuts down.
        /// </summary>
        void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
            comok = 0;
            comptr = 0;
        }

        #endregion

        /// <summary>
        /// Shows f4 modelessly; the menu and combo-box paths open the same form with ShowDialog,
        /// but only when it is not already visible.
        /// </summary>
        private void Curve_Browser_Click(object sender, EventArgs e)
        {
            f4.Show();
            return;
        }

        private void Channel_Browser_Click(object sender, EventArgs e)
        {
            f5.Show();
            return;
        }

        #region ToolStrip Menu Event Declaration
        /// <summary>
        /// Queues eight reads (command 3) of addresses 9 to 15 and 17, skipping 16, then opens the
        /// runtime window with an empty chart.
        /// </summary>
        private void readRuntimeInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cleared before the connection check, so even a refused request leaves TempDataOk at
            // 0.
            TempDataOk = 0;
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;
                buttype = ButType.Bu_ReadTempRunTime_type;
                cmd[0] = 3;
                cmd[1] = 3;
                cmd[2] = 3;
                cmd[3] = 3;
                cmd[4] = 3;
                cmd[5] = 3;
                cmd[6] = 3;
                cmd[7] = 3;
                addr[0] = 9;
                addr[1] = 10;
                addr[2] = 11;
                addr[3] = 12;
                addr[4] = 13;
                addr[5] = 14;
                addr[6] = 15;
                addr[7] = 17;
                cmdtotal = 8;
                cmdptr = 0;
                step = 0;
                mode = 0;
                lastmode = 0;
                Program1_Status.Text = "Reading...";
                // Old points are removed so the chart shows only data from this read.
                FORM_RTINFO.chartRT.Series["Series1"].Points.Clear();
                FORM_RTINFO.labelRT.Text = "Fetching data from DUT......";
                FORM_RTINFO.Show();
                // Busy status is started only after the sequence is queued; a refused request
                // never enters the busy state.
                start_busy_status();
            }
            else
            {
                MessageBox.Show("Please connect the setting controller first!", "Communication Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            fabout.Show();
            fabout.TopMost = true;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Bu_Read_Vo_Click_1(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Loads a saved profile into the Advanced Setting controls through Form3, which leaves the
        /// chosen values in the GlobalVar RD_ fields.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raised before the dialog so that setting Dimming_Curve_Ad to index 2 below only
            // hides pictureBoxCurve instead of popping up the curve browser from inside the load.
            Flag_FullMenu_Read_CustomCurve = true;
            Form3 f3 = new Form3();
            
            if (f3.ShowDialog() == DialogResult.OK)
            {
                Current_Ad.Text = GlobalVar.RD_Current;
                Voltage_Ad.Text = GlobalVar.RD_Voltage;
                Percent_Ad.Text = GlobalVar.RD_MinDim;
                // Stored curve codes "0", "1" and "2" map straight to combo indexes; any other
                // text, including the "-1" saved for no selection, clears the selection.
                if (GlobalVar.RD_CustomCurve == "2")
                {
                    Dimming_Curve_Ad.SelectedIndex = 2;
                }
                else if (GlobalVar.RD_CustomCurve == "0")
                {
                    Dimming_Curve_Ad.SelectedIndex = 0;
                }
                else if (GlobalVar.RD_CustomCurve == "1")
                {
                    Dimming_Curve_Ad.SelectedIndex = 1;
                }
                else
                {
                    Dimming_Curve_Ad.SelectedIndex = -1;
                }
                
                DmxAddress_Ad.Text = GlobalVar.RD_DMXAddress;
                // "1" and "0" select one radio button; anything else, such as the empty string
                // saved when neither was checked, leaves both unchecked.
                if (GlobalVar.RD_DMXTerminal == "0")
                {
                    Terminal_Yes.Checked = false;
                    Terminal_No.Checked = true;
                }
                else if (GlobalVar.RD_DMXTerminal == "1")
                {
                    Terminal_Yes.Checked = true;
                    Terminal_No.Checked = false;
                }
                else
                {
                    Terminal_Yes.Checked = false;
                    Terminal_No.Checked = false;
                }
                tabControlMain.SelectTab("Advanced_Setting");
                MessageBox.Show("Recall data set profile loading success!", "Profile loading",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The flag is lowered only after all assignments, so every SelectedIndexChanged raised
            // during loading still sees it set.
            f3.Dispose();
            Flag_FullMenu_Read_CustomCurve = false;
        }
        #endregion

        #region Saving setting data to Computer
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SAVE DATA
            SaveSettingData();
        }

        /// <summary>
        /// save new data or re-save the data
        /// </summary>
        private void SaveSettingData()
        {
            // Starts true so that a name not found among the existing sections is written without
            // asking; only a confirmed match can turn it false.
            bool DataNameExist = true;
            int tmp = 0;

            // Check Current blank or zero start
            if (Current_Ad.Text == "" || Current_Ad.Enabled == false || int.TryParse(Current_Ad.Text, out tmp) == false)
            {
                // Reached when Current_Ad is blank, disabled or not an integer, for example
                // "12.5"; no name dialog appears and nothing is saved.
                MessageBox.Show("[Warning]: Current value empty or out of range, please correct the input data!", "Input Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                FormSaveName f2 = new FormSaveName();

                if (f2.ShowDialog() == DialogResult.OK)
                {
                    // Every profile is a section named by GlobalVar.SettingDataName in
                    // SettingData.ini under GlobalVar.AppLocalPath.
                    IniFile IniSessionData = new IniFile(GlobalVar.AppLocalPath + @"\SettingData.ini");
                    string[] SectionArray = IniSessionData.GetSectionNames();
                    // The name check uses ==, so it is case-sensitive: "Lamp" and "lamp" count as
                    // different sections.
                    for (int i = 0; i < SectionArray.Length; i++)
                    {
                        if (GlobalVar.SettingDataName == SectionArray[i])
                        {
                            if (MessageBox.Show("This data set name [" + GlobalVar.SettingDataName + "] already exists. Are you sure to overwrite?", "Overwrite Confirm",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                DataNameExist = true;
                            }
                            else
                            {
                                DataNameExist = false;
                            }
                            // Stops at the first matching section, so the overwrite question is
                            // asked at most once.
                            break;
                        }
                    }

                    // Answering No to the overwrite prompt skips all writes and the success
                    // message.
                    if (DataNameExist)
                    {
                        IniSessionData.IniWriteValue(GlobalVar.SettingDataName, "Current", Current_Ad.Text);
                        IniSessionData.IniWriteValue(GlobalVar.SettingDataName, "Voltage", Voltage_Ad.Text);
                        IniSessionData.IniWriteValue(GlobalVar.SettingDataName, "MinDim", Percent_Ad.Text);
                        // The index is stored as text, so no selection is saved as "-1", which the
                        // loader turns back into no selection.
                        IniSessionData.IniWriteValue(GlobalVar.SettingDataName, "CustomCurve", Convert.ToString(Dimming_Curve_Ad.SelectedIndex));
                        IniSessionData.IniWriteValue(GlobalVar.SettingDataName, "DMXAddress", DmxAddress_Ad.Text);
                        // Three states are stored: "" when neither button is checked, "1" for Yes
                        // and "0" for No, matching what the loader expects.
                        if (Terminal_Yes.Checked == false && Terminal_No.Checked == false)
                        {
                            IniSessionData.IniWriteValue(GlobalVar.SettingDataName, "DMXTerminal", "");
                        }
                        else
                        {
                            if (Terminal_Yes.Checked == true)
                            {
                                IniSessionData.IniWriteValue(GlobalVar.SettingDataName, "DMXTerminal", "1");
                            }
                            else
                            {
                                IniSessionData.IniWriteValue(GlobalVar.SettingDataName, "DMXTerminal", "0");
                            }
                        }
                        // MultiChannel is always written as an empty value.
                        IniSessionData.IniWriteValue(GlobalVar.SettingDataName, "MultiChannel", "");
                        MessageBox.Show("Save data set profile success!", "Save Success",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Queues a single read (command 3) of address 16, the register the voltage auto run
        /// writes.
        /// </summary>
        private void Bu_Read_Vo_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;
                if (Input_Voltage_Vo.Text != "")
                    Input_Voltage_Vo.Text = "";

                cmd[0] = 3;
                addr[0] = 16;
                cmdtotal = 1;
                cmdptr = 0;

                buttype = ButType.Bu_ReadVoltage_type;
                count = 0;
                ErrorCount = 0;
                mode = 0;
            }
            else
            {
                MessageBox.Show("Please check the setting controller connection!", "Communication Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        private void webToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", "http://horse.example/");
        }

        /// <summary>
        /// ShowDialog on a form that is already shown raises an InvalidOperationException in
        /// Windows Forms, so the browser opens only when f4 is hidden.
        /// </summary>
        private void customCurveBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!f4.Visible)
            {
                f4.ShowDialog();
            }
        }

        /// <summary>
        /// Index 2 is the custom curve: pictureBoxCurve becomes visible only when the curve browser
        /// closes with OK, and Bu_Program_Ad_Click reads that visibility to choose the custom-curve
        /// programming path.
        /// </summary>
        private void Dimming_Curve_Ad_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Dimming_Curve_Ad.SelectedIndex == 2)
            {
                // During profile loading the browser is suppressed and the picture hidden, so a
                // loaded custom curve is not treated as confirmed.
                if (Flag_FullMenu_Read_CustomCurve)
                {
                    pictureBoxCurve.Visible = false;
                    return;
                }
                if (!f4.Visible)
                {
                    // Cancelling the browser hides the picture, which later sends programming to
                    // the full-parameter path.
                    if (f4.ShowDialog() == DialogResult.OK)
                    {
                        pictureBoxCurve.Visible = true;
                    }
                    else
                    {
                        pictureBoxCurve.Visible = false;
                    }
                }
            }
            else
            {
                pictureBoxCurve.Visible = false;
            }
        }

        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {
            fabout.Show();
            fabout.TopMost = true;
        }

        #region Emebedded Single Wire UART Terminal Port
        
        /// <summary>
        /// Queues reads (command 3) of addresses 18, 19 and 20 and disables the button to block
        /// repeat clicks.
        /// </summary>
        private void buttonOTPRead_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;
                buttype = ButType.Bu_ReadOTPData;
                buttonOTPRead.Enabled = false;
                cmd[0] = 3;
                cmd[1] = 3;
                cmd[2] = 3;
                addr[0] = 18;
                addr[1] = 19;
                addr[2] = 20;
                cmdtotal = 3;
                cmdptr = 0;
                mode = 0;
                lastmode = 0;
                count = 0;
                ErrorCount = 0;
            }
            else
            {
                MessageBox.Show("COM port communication failed!", "Communication Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Validates the three OTP inputs, asks for confirmation, then queues three writes (command
        /// 6).
        /// </summary>
        private void buttonOTPProg_Click(object sender, EventArgs e)
        {
            int LowTMP = 0;
            int HighTMP = 0;
            int FoldBack = 0;

            if (int.TryParse(textBoxOTP1.Text, out LowTMP) == true &&
                (int.TryParse(textBoxOTP2.Text, out HighTMP)) == true &&
                (int.TryParse(textBoxOTP3.Text, out FoldBack)) == true)
            {
                // Each temperature must be at most 149, so 150 is rejected; any failed check
                // clears all three boxes and returns before the confirmation prompt.
                if (LowTMP > 149 || HighTMP > 149)
                {
                    MessageBox.Show("The maximum temperature limit can not exceed 150℃, please check!", "Input Data Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxOTP1.Text = "";
                    textBoxOTP2.Text = "";
                    textBoxOTP3.Text = "";
                    return;
                }
                else
                {
                    if (FoldBack > 100)
                    {
                        MessageBox.Show("The current fold back ratio can not exceed 100%, please check!", "Input Data Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        textBoxOTP1.Text = "";
                        textBoxOTP2.Text = "";
                        textBoxOTP3.Text = "";
                        return;
                    }
                    else
                    {
                        // The code accepts only a first-box value strictly greater than the
                        // second: 120 and 100 pass, while 100 and 120 or 100 and 100 are rejected.
                        if (HighTMP >= LowTMP)
                        {
                            MessageBox.Show("Low Limit can not be larger than High Limit, please check!", "Input Data Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            textBoxOTP1.Text = "";
                            textBoxOTP2.Text = "";
                            textBoxOTP3.Text = "";
                            return;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Input editbox data invalid, please check the numbers!",
                    "Input Data Check",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxOTP1.Text = "";
                textBoxOTP2.Text = "";
                textBoxOTP3.Text = "";
                return;
            }

            // The connection is checked only after confirmation, so a Yes on a closed port still
            // ends in the communication error.
            if (MessageBox.Show("Are you sure to program these OTP parameters into DUT?",
                "Programming Confirm",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (serialPort1.IsOpen && comok > 99)
                {
                    comok = 101;
                    buttype = ButType.Bu_ProgOTPData;
                    buttonOTPProg.Enabled = false;
                    cmd[0] = 6;
                    cmd[1] = 6;
                    cmd[2] = 6;
                    write[0] = LowTMP;
                    write[1] = HighTMP;
                    write[2] = FoldBack;
                    // The first box's value goes to address 19 and the second to 18, while the
                    // read handler queues 18 before 19, so the values come back in swapped order.
                    addr[0] = 19;
                    addr[1] = 18;
                    addr[2] = 20;
                    cmdtotal = 3;
                    cmdptr = 0;
                    mode = 0;
                    lastmode = 0;
                    count = 0;
                    ErrorCount = 0;
                }
                else
                {
                    MessageBox.Show("COM port communication failed!",
                        "Communication Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
        
        #region Automatically check the chip number & compare the SNID code
        /// <summary>
        /// Clears both result boxes and enters busy status before the type read starts.
        /// </summary>
        private void buttonMRD_Click(object sender, EventArgs e)
        {
            textBoxLbDUTTYPE.Text = "";
            textBoxLbSNID.Text = "";
            start_busy_status();

            ReadDUTType_Start();
        }

        /// <summary>
        /// Queues twelve command-35 reads at even addresses 0 to 22 with the progress bar at 3.
        /// </summary>
        private void ReadDUTType_Start()
        {
            textBoxLbDUTTYPE.Text = "";
            // Only IsOpen is checked here, not comok, so this sequence overwrites the tables even
            // when another one is in progress.
            if (serialPort1.IsOpen)
            {
                comok = 101;
                buttype = ButType.Bu_ReadDUTTypeName;
                progressBarM.Visible = true;
                progressBarM.Value = 3;
                cmd[0] = 35;
                cmd[1] = 35;
                cmd[2] = 35;
                cmd[3] = 35;
                cmd[4] = 35;
                cmd[5] = 35;
                cmd[6] = 35;
                cmd[7] = 35;
                cmd[8] = 35;
                cmd[9] = 35;
                cmd[10] = 35;
                cmd[11] = 35;

                addr[0] = 0;
                addr[1] = 2;
                addr[2] = 4;
                addr[3] = 6;
                addr[4] = 8;
                addr[5] = 10;
                addr[6] = 12;
                addr[7] = 14;
                addr[8] = 16;
                addr[9] = 18;
                addr[10] = 20;
                addr[11] = 22;
                cmdtotal = 12;
                cmdptr = 0;

                mode = 0;
                lastmode = 0;

                count = 0;
                ErrorCount = 0;
            }
            else
            {
                MessageBox.Show("COM port communication failed! Please check the setting controller connection.",
                    "Communication Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Re-enables buttonMRD on failure; this path does not leave the busy status.
                if (buttonMRD.Enabled == false)
                {
                    buttonMRD.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Packs the SNID text two characters per 16-bit word and queues 24 command-89 writes,
        /// optionally followed by 16 fixed curve words.
        /// </summary>
        private void WriteDUTSNID()
        {
            if (serialPort1.IsOpen && comok > 99)
            {
                // Prepare for command data
                char[] dividedicstr = textBoxSNwrt.Text.ToCharArray();
                int strlength = dividedicstr.Length;

                // Accepts 5 to 48 characters; 48 is the most that fits in 24 words of two
                // characters each.
                if (strlength > 48 || strlength < 5)
                {
                    MessageBox.Show("The Input SNID data length overceeds or too short!",
                        "Input Data Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxSNwrt.Text = "";
                    textBoxSNwrt.Focus();
                }
                else
                {
                    // The input controls are locked before the sequence is queued so the text
                    // cannot change while it is being written.
                    textBoxSNwrt.Enabled = false;
                    buttonWriteSNID.Enabled = false;
                    progressBarSNID.Visible = true;
                    progressBarSNID.Value = 1;

                    start_busy_status();

                    comok = 101;
                    buttype = ButType.Bu_ProgSNID_type;
                    for (int i = 0; i < 24; i++)
                    {
                        cmd[i] = 89;
                    }

                    // Worked example for "ABCDE" (length 5): word 0 = 'A'<<8 + 'B' = 0x4142, word
                    // 1 = 0x4344, word 2 = 'E'<<8 + 32 = 0x4520, and words 3 to 23 = 0x2020.
                    for (int j = 0; j < 24; j++)
                    {
                        if ((j * 2 + 1) < strlength)
                        {
                            // Both characters of the pair exist: the first becomes the high byte
                            // and the second, masked to 8 bits, the low byte.
                            write[j] = ((dividedicstr[j * 2] << 8) + (dividedicstr[j * 2 + 1] & 0xff));
                        }
                        else if ((j * 2 + 1) == strlength)
                        {
                            // Odd length: the last character is paired with a space (32) in the
                            // low byte.
                            write[j] = ((dividedicstr[j * 2] << 8) + 32);
                        }
                        else
                        {
                            // Past the end of the text, every word is two spaces, so the full
                            // 24-word area is always written.
                            write[j] = 32 << 8 | 32;
                        }
                    }

                    // The 24 addresses run from 0x40D0 to 0x40FE in steps of 2, one per word;
                    // ReadDUTSNID_Start reads the same range.
                    addr[0] = 0x40D0;
                    addr[1] = 0x40D2;
                    addr[2] = 0x40D4;
                    addr[3] = 0x40D6;
                    addr[4] = 0x40D8;
                    addr[5] = 0x40DA;
                    addr[6] = 0x40DC;
                    addr[7] = 0x40DE;
                    addr[8] = 0x40E0;
                    addr[9] = 0x40E2;
                    addr[10] = 0x40E4;
                    addr[11] = 0x40E6;
                    addr[12] = 0x40E8;
                    addr[13] = 0x40EA;
                    addr[14] = 0x40EC;
                    addr[15] = 0x40EE;
                    addr[16] = 0x40F0;
                    addr[17] = 0x40F2;
                    addr[18] = 0x40F4;
                    addr[19] = 0x40F6;
                    addr[20] = 0x40F8;
                    addr[21] = 0x40FA;
                    addr[22] = 0x40FC;
                    addr[23] = 0x40FE;

                    // When the box is checked, entries 24 to 39 append a fixed 16-word table at
                    // 0x40B0 to 0x40CE, just below the SNID area, making 40 commands.
                    if (checkBoxCC.Checked) // Program Dimming Curve Data of custom setting
                    {
                        for (int i = 24; i < 40; i++)
                        {
                            cmd[i] = 89;
                        }
                        write[24] = 0x0106;
                        write[25] = 0x0D15;
                        write[26] = 0x1D25;
                        write[27] = 0x2D35;
                        write[28] = 0x3D44;
                        write[29] = 0x4C54;
                        write[30] = 0x5C64;
                        write[31] = 0x6C74;
                        write[32] = 0x7C83;
                        write[33] = 0x8B93;
                        write[34] = 0x9BA3;
                        write[35] = 0xABB3;
                        write[36] = 0xBBC2;
                        write[37] = 0xCAD2;
                        write[38] = 0xDAE2;
                        write[39] = 0xEAF2;
                        addr[24] = 0x40B0;
                        addr[25] = 0x40B2;
                        addr[26] = 0x40B4;
                        addr[27] = 0x40B6;
                        addr[28] = 0x40B8;
                        addr[29] = 0x40BA;
                        addr[30] = 0x40BC;
                        addr[31] = 0x40BE;
                        addr[32] = 0x40C0;
                        addr[33] = 0x40C2;
                        addr[34] = 0x40C4;
                        addr[35] = 0x40C6;
                        addr[36] = 0x40C8;
                        addr[37] = 0x40CA;
                        addr[38] = 0x40CC;
                        addr[39] = 0x40CE;
                        cmdtotal = 40;
                    }
                    else
                    {
                        cmdtotal = 24;
                    }
                    // The counters are reset after cmdtotal is settled, so both the 24- and
                    // 40-entry variants start from the first SNID word.
                    cmdptr = 0;
                    mode = 0;
                    lastmode = 0;
                }
            }
            else
            {
                MessageBox.Show("Please connect the setting controller first!",
                    "Communication Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Queues 24 command-99 reads over the same 0x40D0 to 0x40FE range that WriteDUTSNID
        /// writes, with the progress bar at 6.
        /// </summary>
        private void ReadDUTSNID_Start()
        {
            textBoxLbSNID.Text = "";
            if (serialPort1.IsOpen && comok > 99)
            {
                comok = 101;
                buttype = ButType.Bu_ReadSNID_type;

                progressBarM.Visible = true;
                progressBarM.Value = 6;

                for (int i = 0; i < 24; i++)
                {
                    cmd[i] = 99;
                }

                addr[0] = 0x40D0;
                addr[1] = 0x40D2;
                addr[2] = 0x40D4;
                addr[3] = 0x40D6;
                addr[4] = 0x40D8;
                addr[5] = 0x40DA;
                addr[6] = 0x40DC;
                addr[7] = 0x40DE;
                addr[8] = 0x40E0;
                addr[9] = 0x40E2;
                addr[10] = 0x40E4;
                addr[11] = 0x40E6;
                addr[12] = 0x40E8;
                addr[13] = 0x40EA;
                addr[14] = 0x40EC;
                addr[15] = 0x40EE;
                addr[16] = 0x40F0;
                addr[17] = 0x40F2;
                addr[18] = 0x40F4;
                addr[19] = 0x40F6;
                addr[20] = 0x40F8;
                addr[21] = 0x40FA;
                addr[22] = 0x40FC;
                addr[23] = 0x40FE;
                cmdtotal = 24;
                cmdptr = 0;
                mode = 0;
                lastmode = 0;
            }
            else
            {
                // Unlike ReadDUTType_Start, a failure here leaves the busy status before the error
                // is shown.
                stop_busy_status();
                MessageBox.Show("ERROR: COM port communication error!", "COM ERROR", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Read Setting RPT Flash Full Menu Setting[Configured Data]
        /// </summary>
        private void ReadGetMenuData()
        {
            // Only IsOpen is checked, so this read starts even while comok marks another sequence.
            if (serialPort1.IsOpen)
            {
                comok = 101;
                buttype = ButType.Bu_ReadFullMenuHeader;
                Flag_FullMenu_Read_CustomCurve = false;
                cmd[0] = 51;
                cmd[1] = 51;
                cmd[2] = 51;
                cmd[3] = 51;
                // All 120 command slots are set to 51, although only the first cmdtotal entries
                // are queued to begin with.
                for (int i = 0; i < 120; i++)
				{
				 	cmd[i] = 51;
				}
				// sub address indexed from 0 to 119!
                for (int k = 0; k < 120; k++)
                {
                    // Addresses are twice the index, so the 120 slots cover 0, 2, 4 … 238.
                    addr[k] = k*2;
                }

                // Only four entries are queued at first; cmdtotal is the only value that decides
                // how many are sent.
                cmdtotal = 4;   // Read 4 sections header first
                cmdptr = 0;
                mode = 0;
                lastmode = 0;
                count = 0;
                ErrorCount = 0;
                
                // The counters for menu size, parameter count and current parameter start from 0
                // for every read.
                MenuDataTotal = 0;
                ModelParaCount = 0;
                CurrentParaIndex = 0;
                TMLength = 0;

                // The four parameter tables are zeroed only when ParaCreated_Flag is set.
                if (ParaCreated_Flag)
                {
                    Array.Clear(ParaRelativeAddr, 0, ParaRelativeAddr.Length);
                    Array.Clear(ParaSectionLength, 0, ParaSectionLength.Length);
                    Array.Clear(ParaMinValue, 0, ParaMinValue.Length);
                    Array.Clear(ParaMaxValue, 0, ParaMaxValue.Length);
                }
                
                progressBarM.Visible = true;
                progressBarM.Value = 6;
                // All setting groups and the DMX controls are disabled while the menu data is
                // read.
                groupBoxCurrent.Enabled = false;
                groupBoxVoltage.Enabled = false;
                groupBoxDIM.Enabled = false;
                groupBoxDALI.Enabled = false;
                groupBoxDMX.Enabled = false;
                groupBoxMultCH.Enabled = false;
                Dimming_Curve_Ad.Enabled = false;
                DmxAddress_Ad.Enabled = false;
                Terminal_Yes.Enabled = false;
                Terminal_No.Enabled = false;
            }
            else
            {
                stop_busy_status();
                MessageBox.Show("COM port communication failed!",
                    "COM Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Each mouse click in the SNID box erases its contents.
        /// </summary>
        private void textBoxSNwrt_MouseClick(object sender, MouseEventArgs e)
        {
            textBoxSNwrt.Text = "";
        }

        /// <summary>
        /// Enter in the SNID box starts the same write as buttonWriteSNID.
        /// </summary>
        private void textBoxSNwrt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                WriteDUTSNID();
            }
        }

        private void buttonWriteSNID_Click(object sender, EventArgs e)
        {
            WriteDUTSNID();
        }


        /// <summary>
        /// Toggles super-user mode: leaving it needs no password, entering it needs FORM_SUPERUPASS
        /// to return OK.
        /// </summary>
        private void superUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Super_User)
            {
                Super_User = false;
                // Setting Parent to null takes the SNID and OTP tabs out of tabControlMain;
                // entering super-user mode adds them back.
                tabControlMain.Controls["Scan_SNID"].Parent = null;
                tabControlMain.Controls["OTP"].Parent = null;
                firmwareUpdateToolStripMenuItem.Enabled = false;
                panelDataProbe.Visible = false;
                this.Text = "Valnera Setting Tool";
                return;
            }
            // A cancelled password dialog leaves Super_User false and the tabs hidden.
            if (FORM_SUPERUPASS.ShowDialog() == DialogResult.OK)
            {
                Super_User = true;
                tabControlMain.Controls.Add(Scan_SNID);
                tabControlMain.Controls.Add(OTP);
                firmwareUpdateToolStripMenuItem.Enabled = true;
                panelDataProbe.Visible = true;
                this.Text = "Valnera Setting Tool -- [Super User]";
            }
        }

        /// <summary>
        /// Chooses the programming path from the curve combo box and the picture state, then sets
        /// Print_Button_Flag.
        /// </summary>
        private void Bu_Program_Ad_Click(object sender, EventArgs e)
        {
            start_busy_status();

            // The custom-curve path needs both index 2 and a visible pictureBoxCurve, which is
            // visible only after the curve browser closed with OK.
            if (Dimming_Curve_Ad.SelectedIndex == 2 && pictureBoxCurve.Visible == true)
            {
                Full_Program_Flag = true;
                ProgramCustomCurve32Bytes();
            }
            else
            {
                ProgramFullParamters();
            }
            
            // Set on both paths, right after the programming call returns.
            Print_Button_Flag = true;
        }

    }
}

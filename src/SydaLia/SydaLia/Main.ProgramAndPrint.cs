/*
 * Builds and starts the serial jobs that program and read the connected driver, and handles log
 * export, label printing, firmware-update hand-off and NTC settings. Each job fills the parallel
 * cmd, addr and write arrays up to cmdtotal entries, sets buttype to name the job, and resets
 * cmdptr, mode, lastmode, count and ErrorCount to zero. Most entry points here only start a job
 * when the port is open and comok is above 99; they then set comok to 101, and the overtime tick
 * and the auto-program stop path set it back to 100. start_busy_status disables the action buttons
 * and arms timerOT. stop_busy_status and timerOT_Tick undo that, so any path that gives up on a
 * job must call one of them to unlock the UI.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SydaLia.Properties;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.ComponentModel;

namespace SydaLia
{
    public partial class Main : Form
    {
        /// <summary>
        /// Validates each enabled, non-empty parameter control in a fixed order (current, voltage,
        /// minimum dim, dimming curve, DMX address, terminal) and appends one cmd 6 entry per
        /// accepted value. A disabled or blank control is simply skipped, so the job holds from
        /// zero to six entries. The first invalid value shows a message, calls stop_busy_status and
        /// returns before comok or buttype are touched, so no job is started. Example: current 500
        /// inside the range and every other control blank gives one entry (cmd 6, addr 7, write
        /// 500) and cmdtotal 1.
        /// </summary>
        private void ProgramFullParamters()
        {
            int pc;
            // The queue is rebuilt from index 0 on every call; entries left from an earlier job
            // beyond the new cmdtotal are ignored only because the count is reset here.
            cmdtotal = 0;
            if (serialPort1.IsOpen)
            {
                if (Current_Ad.Enabled == true && Current_Ad.Text != "")
                {
                    if (Int32.TryParse(Current_Ad.Text, out pc))
                    {
                        // Zero is accepted for current even when it lies outside
                        // R_Iset_Min..R_Iset_Max; every other value must fall inside that range,
                        // bounds included.
                        if ((pc >= R_Iset_Min && pc <= R_Iset_Max) || pc == 0)
                        {
                            cmd[cmdtotal] = 6;
                            addr[cmdtotal] = 7;
                            write[cmdtotal] = pc;
                            cmdtotal++;
                        }
                        else
                        {
                            MessageBox.Show("Your input CURRENT data value exceeds the limits, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            stop_busy_status();
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Your input CURRENT data is invalid, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stop_busy_status();
                        return;
                    }
                }

                if (Voltage_Ad.Enabled == true && Voltage_Ad.Text != "")
                {
                    if (Int32.TryParse(Voltage_Ad.Text, out pc))
                    {
                        if (pc >= R_Vset_Min && pc <= R_Vset_Max)
                        {
                            cmd[cmdtotal] = 6;
                            addr[cmdtotal] = 16;
                            write[cmdtotal] = pc;
                            cmdtotal++;
                        }
                        else
                        {
                            MessageBox.Show("Your input VOLTAGE data value exceeds the limits, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            stop_busy_status();
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Your input VOLTAGE data is invalid, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stop_busy_status();
                        return;
                    }
                }

                if (Percent_Ad.Enabled == true && Percent_Ad.Text != "")
                {
                    if (Int32.TryParse(Percent_Ad.Text, out pc)) 
                    {
                        if (pc >= R_MinDim_Min && pc <= R_MinDim_Max)
                        {
                            cmd[cmdtotal] = 6;
                            addr[cmdtotal] = 22;
                            write[cmdtotal] = pc;
                            cmdtotal++;
                        }
                        else
                        {
                            MessageBox.Show("Your input Minnimum Dim Level data value exceeds the limits, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            stop_busy_status();
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Your input Minnimum Dim Level data is invalid, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stop_busy_status();
                        return;
                    }
                }

                // The curve is sent as the combo box's SelectedIndex, not its text, so the order
                // of the items in Dimming_Curve_Ad is what the device receives.
                if (Dimming_Curve_Ad.Enabled == true && Dimming_Curve_Ad.Text != "")
                {
                    cmd[cmdtotal] = 6;
                    addr[cmdtotal] = 21;
                    write[cmdtotal] = Dimming_Curve_Ad.SelectedIndex;
                    cmdtotal++;
                }

                if (DmxAddress_Ad.Enabled == true && DmxAddress_Ad.Text != "")
                {
                    if (Int32.TryParse(DmxAddress_Ad.Text, out pc))
                    {
                        if (pc >= R_DMXaddress_Min && pc <= R_DMXaddress_Max)
                        {
                            cmd[cmdtotal] = 6;
                            addr[cmdtotal] = 23;
                            write[cmdtotal] = pc;
                            cmdtotal++;
                        }
                        else
                        {
                            MessageBox.Show("Your input DMX Address data value exceeds the limits, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            stop_busy_status();
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Your input DMX Address data is invalid, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        stop_busy_status();
                        return;
                    }
                }

                // An entry is queued only when one radio is checked and both radios are enabled.
                // Yes is written as 0 and No as 1.
                if (Terminal_Yes.Checked == true || Terminal_No.Checked == true)
                {
                    if (Terminal_Yes.Enabled == true && Terminal_No.Enabled == true)
                    {
                        cmd[cmdtotal] = 6;
                        addr[cmdtotal] = 24;
                        if (Terminal_Yes.Checked == true)
                        {
                            pc = 0;
                        }
                        else
                        {
                            pc = 1;
                        }
                        write[cmdtotal] = pc;
                        cmdtotal++;
                    }
                }

                // Everything after this point runs only when every enabled field passed. This
                // marks the job as started, and the program button stays disabled until
                // stop_busy_status or the overtime tick re-enables it.
                comok = 101;
                buttype = ButType.Bu_ProgFullParameters;
                Bu_Program_Ad.Enabled = false;
                cmdptr = 0;
                mode = 0;
                lastmode = 0;
                count = 0;
                ErrorCount = 0;
            }
            else
            {
                // The UI is unlocked before the message box, so the controls are already usable
                // while the error is shown.
                stop_busy_status();
                MessageBox.Show("COM port communication failed!", "COM Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Packs the 32 points in GlobalVar.ypos into 16 cmd 0x59 entries, two points per value, at
        /// addresses 0x40b0 to 0x40ce in steps of 2. Even-indexed points form the high byte and
        /// odd-indexed points the low byte, so ypos[0]=1 and ypos[1]=300 give
        /// (1&lt;&lt;8)+(300&amp;0xff) = 256+44 = 300. The job refuses to start unless the port is
        /// open and comok is above 99.
        /// </summary>
        private void ProgramCustomCurve32Bytes()
        {
            if( serialPort1.IsOpen && (comok>99) )
            {
                comok = 101;
                buttype = ButType.Bu_ProgCurveData_type;
                for (int i = 0; i < 16; i++)
                {
                    cmd[i] = 0x59;
                }
                write[0] = (GlobalVar.ypos[0]<<8) + (GlobalVar.ypos[1] & 0xff) ;
                write[1] = (GlobalVar.ypos[2]<<8) + (GlobalVar.ypos[3] & 0xff) ;
                write[2] = (GlobalVar.ypos[4]<<8) + (GlobalVar.ypos[5] & 0xff) ;
                write[3] = (GlobalVar.ypos[6]<<8) + (GlobalVar.ypos[7] & 0xff) ;
                write[4] = (GlobalVar.ypos[8]<<8) + (GlobalVar.ypos[9] & 0xff) ;
                write[5] = (GlobalVar.ypos[10]<<8) + (GlobalVar.ypos[11] & 0xff) ;
                write[6] = (GlobalVar.ypos[12]<<8) + (GlobalVar.ypos[13] & 0xff) ;
                write[7] = (GlobalVar.ypos[14]<<8) + (GlobalVar.ypos[15] & 0xff) ;
                write[8] = (GlobalVar.ypos[16]<<8) + (GlobalVar.ypos[17] & 0xff) ;
                write[9] = (GlobalVar.ypos[18]<<8) + (GlobalVar.ypos[19] & 0xff) ;
                write[10] = (GlobalVar.ypos[20]<<8) + (GlobalVar.ypos[21] & 0xff) ;
                write[11] = (GlobalVar.ypos[22]<<8) + (GlobalVar.ypos[23] & 0xff) ;
                write[12] = (GlobalVar.ypos[24]<<8) + (GlobalVar.ypos[25] & 0xff) ;
                write[13] = (GlobalVar.ypos[26]<<8) + (GlobalVar.ypos[27] & 0xff) ;
                write[14] = (GlobalVar.ypos[28]<<8) + (GlobalVar.ypos[29] & 0xff) ;
                write[15] = (GlobalVar.ypos[30]<<8) + (GlobalVar.ypos[31] & 0xff) ;
                addr[0] = 0x40b0;
                addr[1] = 0x40b2;
                addr[2] = 0x40b4;
                addr[3] = 0x40b6;
                addr[4] = 0x40b8;
                addr[5] = 0x40ba;
                addr[6] = 0x40bc;
                addr[7] = 0x40be;
                addr[8] = 0x40c0;
                addr[9] = 0x40c2;
                addr[10] = 0x40c4;
                addr[11] = 0x40c6;
                addr[12] = 0x40c8;
                addr[13] = 0x40ca;
                addr[14] = 0x40cc;
                addr[15] = 0x40ce;
                cmdtotal = 16;
                cmdptr = 0;
                mode = 0;
                lastmode = 0;
                count = 0;
                ErrorCount = 0;
                // The progress bar is shown only for this curve job. timerOT_Tick hides it again.
                progressBarM.Value = 2;
                progressBarM.Visible = true;
            }
            else
            {
                // On failure, busy status is cleared first so the buttons come back even though no
                // job was queued.
                stop_busy_status();
                MessageBox.Show("COM port communication failed!");
                return;
            }
        }

        /// <summary>
        /// A double click on the curve preview writes the curve currently held in GlobalVar.ypos,
        /// with no confirmation step.
        /// </summary>
        private void pictureBoxCurve_DoubleClick(object sender, EventArgs e)
        {
            ProgramCustomCurve32Bytes();

        }

        /// <summary>
        /// Lets through number characters, Enter (13) and Backspace (8) and swallows every other
        /// key. Text can still arrive by other means, so the later Int32.TryParse checks still
        /// decide validity.
        /// </summary>
        private void Ad_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 13 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sends one fixed eight-byte frame straight to the port rather than through the queued
        /// arrays. The frame is six constant bytes plus a 16-bit GetCrc16 value over those six
        /// bytes, stored low byte first. Afterward comok is left at 2, not 101, and a one-entry job
        /// tagged Bu_ReadVoltage_type is set up. It needs an open port and comok above 99;
        /// otherwise it only shows a message.
        /// </summary>
        private void TPSB_Jump_To_Boot()
        {
            if (serialPort1.IsOpen && (comok > 99) )
            {
                comok = 101;
                send[0] = 0x7e;
                send[1] = 0x55;
                send[2] = 0x45;
                send[3] = 0x85;
                send[4] = 0x85;
                send[5] = 0x45;
                UInt16 crccode = GetCrc16(send, 6);
                send[6] = (byte)crccode;
                send[7] = (byte)(crccode >> 8);
                serialPort1.Write(send, 0, 8);

                comok = 2;
                cmdtotal = 1;
                cmdptr = 0;
                buttype = ButType.Bu_ReadVoltage_type;
                count = 0;
                ErrorCount = 0;
                mode = 0;
            }
            else
            {
                MessageBox.Show("Please check the setting controller connection!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

        }

        /// <summary>
        /// Choosing Yes first sends the jump frame to the controller; either answer then closes the
        /// port, marks it disconnected and opens FORM_UPDATE modally. After that dialog returns,
        /// the main form closes, so the tool never goes back to normal use from here.
        /// </summary>
        private void firmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to UPDATE your TPSB-100 firware or other LED drivers?\n  ---- Click YES for TPSB-100, NO for other Valnera LED drivers!", "Choose Type",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TPSB_Jump_To_Boot();
            }
            serialPort1.Close();
            Com1_Status.Text = "TPSB disconnected!";
            Com1_Status.Image = SydaLia.Properties.Resources.connect_lightning16_disconnect;

            FORM_UPDATE.ShowDialog();
            MessageBox.Show("The Program will be automatically closed after entering upgrading mode! \n  ---- You can restart the Valnera Setting Tool program later! ----", "Warning: Close", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.Close();
        }

        /// <summary>
        /// Reads the current Checked state and calls the handler that sets the opposite state.
        /// Those two handlers are the only places in this file that change the check mark, the
        /// button text and LogFile.Enable together.
        /// </summary>
        private void enableLocalLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (enableLocalLogToolStripMenuItem.Checked == true)
            {
                toolStripMenuItem3_Click(this, null);
            }
            else
            {
                toolStripMenuItem2_Click(this, null);
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            enableLocalLogToolStripMenuItem.Checked = true;
            Log_DropDownButton.Text = "Log File Recording";
            LogFile.Enable = true;
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            enableLocalLogToolStripMenuItem.Checked = false;
            Log_DropDownButton.Text = "Log File Disabled";
            LogFile.Enable = false;
        }

        /// <summary>
        /// Copies Action_Record.log from GlobalVar.AppLocalPath into the chosen file one character
        /// at a time, after writing a fixed header row. The log text is copied unchanged, so it
        /// must already be comma-separated to line up with the header.
        /// </summary>
        private void exportLogFileToCsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = "Excel CSV Files (*.csv)|*.csv";
            if (savefile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileMode.Open throws when the log file does not exist. That exception is an
                    // IOException, so it reaches the catch below and is shown as a write stream
                    // error.
                    using (FileStream TxtLog = new FileStream(GlobalVar.AppLocalPath + "\\" + "Action_Record.log", FileMode.Open))
                    using (StreamReader CSVTxtToRead = new StreamReader(TxtLog))
                    using (StreamWriter CSVToWrite = File.CreateText(savefile.FileName))
                    {
                        CSVToWrite.WriteLine("Date & Time, Operation, DUT Type, DUT SNID, Current, Voltage, MinDim, Dim. Curve Index, DALI Add, DMX Address, Cust. Dim. Curve Name, Cust. Dim. Curve Data");

                        int FileByte = CSVTxtToRead.Read();
                        while (FileByte != -1)
                        {
                            CSVToWrite.Write(Convert.ToChar(FileByte));
                            FileByte = CSVTxtToRead.Read();
                        }

                        CSVTxtToRead.Close();
                        CSVToWrite.Flush();
                        CSVToWrite.Close();
                    }

                    string FileNameToCheck = savefile.FileName;
                    // Only the part after the last backslash is shown in the message; a path
                    // without a backslash gives LastIndexOf -1, so the whole name is kept.
                    string ExportFileNameToPrint = FileNameToCheck.Substring(FileNameToCheck.LastIndexOf("\\") + 1);
                    MessageBox.Show("Export log file to " + ExportFileNameToPrint +" success!", "Export Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (IOException ExportCsvErr)
                {
                    MessageBox.Show(ExportCsvErr.Message, "Write Stream Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Fires when a job started with start_busy_status has not ended before the timer interval
        /// elapses. It disables itself so it acts once, re-enables every action button, group box
        /// and parameter control, clears the full-program and curve-read flags, and puts the link
        /// back to idle (comok 100, buttype none, mode 4).
        /// </summary>
        private void timerOT_Tick(object sender, EventArgs e)
        {
            timerOT.Enabled = false;
            this.Cursor = Cursors.Default;
            buttonMRD.Enabled = true;
            Bu_Clear_Ad.Enabled = true;
            Bu_Program_Ad.Enabled = true;
            buttonAutoProg.Enabled = true;
            Bu_ReadTime_Rt.Enabled = true;
            Bu_GETEM_Time.Enabled = true;
            buttonNTCRead.Enabled = true;
            buttonNTCProg.Enabled = true;

            Full_Program_Flag = false;
            progressBarM.Visible = false;
            Flag_FullMenu_Read_CustomCurve = false;
            cmdptr = 0;
            mode = 4;
            comok = 100;
            buttype = ButType.Bu_no_type;

            groupBoxCurrent.Enabled = true;
            groupBoxVoltage.Enabled = true;
            groupBoxDIM.Enabled = true;
            groupBoxDALI.Enabled = true;
            groupBoxDMX.Enabled = true;
            groupBoxMultCH.Enabled = true;
            Dimming_Curve_Ad.Enabled = true;
            DmxAddress_Ad.Enabled = true;
            Terminal_Yes.Enabled = true;
            Terminal_No.Enabled = true;

            Program1_Status.Text = "ERROR: Operation over time ERROR!";
            MessageBox.Show("ERROR: Oops! it seems the operation feedback has timed out! :(", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Marks the UI busy: locks the action buttons, shows the app-starting cursor and arms
        /// timerOT as the watchdog for the job. The job-building code has to end in
        /// stop_busy_status, or else timerOT_Tick resets everything and reports a timeout.
        /// </summary>
        private void start_busy_status()
        {
            buttonMRD.Enabled = false;
            Bu_Program_Ad.Enabled = false;
            Bu_Clear_Ad.Enabled = false;
            buttonAutoProg.Enabled = false;
            Bu_ReadTime_Rt.Enabled = false;
            Bu_GETEM_Time.Enabled = false;
            buttonNTCRead.Enabled = false;
            buttonNTCProg.Enabled = false;
            timerOT.Enabled = true;
            this.Cursor = Cursors.AppStarting;
        }

        /// <summary>
        /// Undoes start_busy_status exactly, and stopping timerOT here is what keeps a finished job
        /// from later being reported as timed out. Unlike timerOT_Tick, it does not change comok,
        /// mode or buttype.
        /// </summary>
        private void stop_busy_status()
        {
            buttonMRD.Enabled = true;
            Bu_Program_Ad.Enabled = true;
            Bu_Clear_Ad.Enabled = true;
            buttonAutoProg.Enabled = true;
            Bu_ReadTime_Rt.Enabled = true;
            Bu_GETEM_Time.Enabled = true;
            buttonNTCRead.Enabled = true;
            buttonNTCProg.Enabled = true;
            timerOT.Enabled = false;
            this.Cursor = Cursors.Default;
        }

        private void Bu_Save_Ad_Click(object sender, EventArgs e)
        {
            SaveSettingData();
        }

        /// <summary>
        /// Toggles auto-programming, using the button text as the state. Starting it checks the
        /// same fields and ranges as ProgramFullParamters, then starts busy status, sets up the
        /// auto-run fields and launches the first job. Stopping it puts the link back to idle. When
        /// the port is closed, a running auto mode is still stopped, but only an idle one leads to
        /// the connection message.
        /// </summary>
        private void buttonAutoProg_Click(object sender, EventArgs e)
        {
            int pc;
            if (serialPort1.IsOpen && (comok > 99))
            {
                // comok is raised before validation, so a rejected value returns with comok still
                // at 101 and busy status cleared.
                comok = 101;
                // The two branches depend on the exact strings "Auto Program" and "Stop Auto
                // Program"; changing the button text in the designer changes which branch runs.
                if (buttonAutoProg.Text == "Auto Program")
                {
                    if (Current_Ad.Enabled == true && Current_Ad.Text != "")
                    {
                        if (Int32.TryParse(Current_Ad.Text, out pc))
                        {
                            // Same rule as in ProgramFullParamters: zero current is accepted,
                            // anything else must be inside R_Iset_Min..R_Iset_Max.
                            if ((pc < R_Iset_Min || pc > R_Iset_Max) && pc != 0)
                            {
                                MessageBox.Show("Your input CURRENT data value exceeds the limits, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                stop_busy_status();
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Your input CURRENT data is invalid, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            stop_busy_status();
                            return;
                        }
                    }

                    if (Voltage_Ad.Enabled == true && Voltage_Ad.Text != "")
                    {
                        if (Int32.TryParse(Voltage_Ad.Text, out pc))
                        {
                            if (pc < R_Vset_Min || pc > R_Vset_Max)
                            {
                                MessageBox.Show("Your input VOLTAGE data value exceeds the limits, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                stop_busy_status();
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Your input VOLTAGE data is invalid, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            stop_busy_status();
                            return;
                        }
                    }

                    if (Percent_Ad.Enabled == true && Percent_Ad.Text != "")
                    {
                        if (Int32.TryParse(Percent_Ad.Text, out pc))
                        {
                            if (pc < R_MinDim_Min || pc > R_MinDim_Max)
                            {
                                MessageBox.Show("Your input Minnimum Dim Level data value exceeds the limits, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                stop_busy_status();
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Your input Minnimum Dim Level data is invalid, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            stop_busy_status();
                            return;
                        }
                    }

                    if (DmxAddress_Ad.Enabled == true && DmxAddress_Ad.Text != "")
                    {
                        if (Int32.TryParse(DmxAddress_Ad.Text, out pc))
                        {
                            if (pc < R_DMXaddress_Min || pc > R_DMXaddress_Max)
                            {
                                MessageBox.Show("Your input DMX Address data value exceeds the limits, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                stop_busy_status();
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Your input DMX Address data is invalid, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            stop_busy_status();
                            return;
                        }
                    }

                    buttonAutoProg.Text = "Stop Auto Program";
                    start_busy_status();

                    // These set up the auto-run for whatever advances it between parts; AutoCount
                    // and FailCount restart at zero on every new start.
                    lastcmdtotal = 2;
                    lastmode = 3;
                    function = 4;
                    AutoCount = 0;
                    FailCount = 0;

                    Auto_Full_Prog_Flag = true;
                    // Print_Button_Flag is one of the two conditions Label_CurrentSet_Print
                    // checks, so labels can only print while an auto run is active.
                    Print_Button_Flag = true;
                    // Curve index 2 with a visible curve preview takes the custom-curve path;
                    // Full_Program_Flag is set before the call and is cleared by timerOT_Tick.
                    if (Dimming_Curve_Ad.SelectedIndex == 2)
                    {
                        if (pictureBoxCurve.Visible == true)
                        {
                            Full_Program_Flag = true;
                            ProgramCustomCurve32Bytes();
                            return;
                        }
                    }
                    ProgramFullParamters();
                    return;
                }
                else
                {
                    buttonAutoProg.Text = "Auto Program";

                    comok = 100;
                    mode = 0;
                    lastmode = 0;
                    buttype = ButType.Bu_no_type;
                    stop_busy_status();
                    Auto_Full_Prog_Flag = false;
                    Print_Button_Flag = false;
                    return;
                }
            }
            else
            {
                // With the port closed, a running auto mode is stopped here without a message.
                // Print_Button_Flag is cleared only in the open-port stop branch above.
                if (buttonAutoProg.Text == "Stop Auto Program")
                {
                    buttonAutoProg.Text = "Auto Program";

                    comok = 100;
                    mode = 0;
                    lastmode = 0;
                    buttype = ButType.Bu_no_type;
                    stop_busy_status();
                    Auto_Full_Prog_Flag = false;
                    return;
                }

                MessageBox.Show("Please connect the setting controller first!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Opens f4 modally only when it is not already shown. The preview's visibility afterward
        /// records whether a custom curve was confirmed, and buttonAutoProg_Click reads that
        /// visibility to choose the custom-curve path.
        /// </summary>
        private void pictureBoxCurve_Click(object sender, EventArgs e)
        {
            if (f4.Visible == false)
            {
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

        /// <summary>
        /// Opens the PDF through the shell, with AppLocalPath as the working directory. A missing
        /// file or a missing PDF viewer surfaces as the Win32Exception caught below.
        /// </summary>
        private void userManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo PDFfile = new System.Diagnostics.ProcessStartInfo();
            PDFfile.WorkingDirectory = GlobalVar.AppLocalPath;
            PDFfile.FileName = "Valnera Setting Controller User Manual.pdf";
            try
            {
                System.Diagnostics.Process.Start(PDFfile);
            }
            catch (System.ComponentModel.Win32Exception NotFoundPdfExe)
            {
                MessageBox.Show("Cannot find dedicated executable ! \n" + NotFoundPdfExe.Message, "Process Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Prints the next page of lines from lineReader. The number of lines per page is the
        /// margin height divided by the font height; for example, a 1000-unit margin height with
        /// 20-unit lines gives 50 lines. Each line is drawn at x 0 and at y equal to its index
        /// times the line height, so page margins do not offset the text. Every caller must create
        /// a new lineReader before printing, because the reader stays at the end after a full run.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            float linesPerPage = 1;
            float yPos = 0;
            // This count is local and restarts on every page; it is not the count field the jobs
            // reset.
            int count = 0;
            float leftMargin = 0;
            float topMargin = 0;
            string line = null;

            // The font size comes from numericUpDownFF each time a page is printed, so a change
            // applies to the next page even within one document.
            float PrintFontSize = (float)numericUpDownFF.Value;
            Font printFont = new Font("Times New Roman", PrintFontSize);
            SolidBrush myBrush = new SolidBrush(Color.Black);

            // linesPerPage stays a float, so a fractional result like 50.4 still allows line index
            // 50 to be drawn, since 50 < 50.4.
            linesPerPage = e.MarginBounds.Height / printFont.GetHeight(g);

            while (count < linesPerPage && ((line = lineReader.ReadLine()) != null))
            {
                yPos = topMargin + (count * printFont.GetHeight(g));
                g.DrawString(line, printFont, myBrush, leftMargin, yPos);
                count++;
            }

            printFont.Dispose(); myBrush.Dispose();
            // More pages are requested only when the loop stopped because the page was full, not
            // because the text ran out, and the reader still has characters left.
            if (line != null && lineReader.Peek() != -1)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// The dialog result is ignored: even after Cancel, the printer name currently in
        /// printDialog is shown and saved under Print/PrinterName in printer.ini. The button then
        /// turns into a small icon button and reveals the rest of the printer controls, including
        /// the test-print button.
        /// </summary>
        private void buttonS1_Click(object sender, EventArgs e)
        {
            printDialog.ShowDialog();
            textBoxPrinter.Text = printDialog.PrinterSettings.PrinterName;

            IniFile CkIniFile = new IniFile(GlobalVar.AppLocalPath + "\\printer.ini");
            CkIniFile.IniWriteValue("Print", "PrinterName", printDialog.PrinterSettings.PrinterName);

            buttonS1.Text = "";
            buttonS1.Width = 23;
            buttonS1.Height = 23;
            buttonS1.Image = SydaLia.Properties.Resources.print_16px;
            textBoxPrinter.Visible = true;
            buttonS2.Visible = true;
            buttonS3.Visible = true;

            button1PrtParaLabel.Enabled = true;
            labelf22.Visible = true;
            numericUpDownFF.Visible = true;
        }

        private void buttonS2_Click(object sender, EventArgs e)
        {
            // Margins are set to zero and portrait is chosen before the dialog opens, so these
            // values are the defaults the user sees each time. The settings come from
            // printDocument, so accepted changes affect later prints.
            PageSetupDialog pageDialog = new PageSetupDialog();
            pageDialog.Document = printDocument;
            pageDialog.PageSettings.Margins.Left = 0;
            pageDialog.PageSettings.Margins.Top = 0;
            pageDialog.PageSettings.Margins.Bottom = 0;
            pageDialog.PageSettings.Margins.Right = 0;
            pageDialog.PageSettings.Landscape = false;
            pageDialog.ShowDialog();
        }

        private void buttonS3_Click(object sender, EventArgs e)
        {
            PrintPreviewDialog ppDlg = new PrintPreviewDialog();
            ppDlg.Document = printDocument;
            // A new reader is made from textBox1 before each preview, because a preview reads all
            // the lines and would otherwise leave nothing for the next print.
            lineReader = new StringReader(textBox1.Text);
            try
            {
                ppDlg.ShowDialog();
            }
            catch (Exception PreErr)
            {
                MessageBox.Show(PreErr.Message, "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Test print of textBox1. If it succeeds, Print_Test_Flag is set and PASS is written to
        /// printer.ini; enablePrintToolStripMenuItem_Click refuses to enable printing until
        /// Print_Test_Flag is set.
        /// </summary>
        private void button1PrtParaLabel_Click(object sender, EventArgs e)
        {
            PrintDialog ptDlg = new PrintDialog();
            ptDlg.Document = printDocument;
            lineReader = new StringReader(textBox1.Text);
            if (ptDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    printDocument.Print();
                    Print_Test_Flag = true;

                    IniFile CkIniFile = new IniFile(GlobalVar.AppLocalPath + "\\printer.ini");
                    CkIniFile.IniWriteValue("PrintFlag", "PrinterTestResult", "PASS");
                }
                catch (Exception printInativeException)
                {
                    MessageBox.Show(printInativeException.Message, "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On failure, the controller's end-of-print step is called directly so the
                    // print job is closed rather than left open.
                    printDocument.PrintController.OnEndPrint(printDocument, new PrintEventArgs());
                }
            }
        }

        /// <summary>
        /// Prints the programmed current as a label, without a dialog
        /// </summary>
        private void Label_CurrentSet_Print(int current)
        {
            // Both flags must be set: Print_Enable comes from the menu option and
            // Print_Button_Flag from a running auto program. Example: current 350 replaces
            // textBox1 with "350mA" and prints that single line.
            if (Print_Enable && Print_Button_Flag)
            {
                textBox1.Text = current.ToString() + "mA";
                lineReader = new StringReader(textBox1.Text);
                try
                {
                    printDocument.Print();
                }
                catch (Exception printInativeException)
                {
                    MessageBox.Show(printInativeException.Message, "打印出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Toggles label printing and saves the choice under EnablePrint/Setting in printer.ini as
        /// "false" or "TRUE". Turning it off always works. Turning it on requires a successful test
        /// print in this session and no auto mode running, judged by Bu_Auto_Cu showing "Stop Auto"
        /// or Auto_Full_Prog_Flag.
        /// </summary>
        private void enablePrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IniFile CkIniFile = new IniFile(GlobalVar.AppLocalPath + "\\printer.ini");

            if (enablePrintToolStripMenuItem.Checked == true)
            {
                enablePrintToolStripMenuItem.Checked = false;
                Print_Enable = false;
                CkIniFile.IniWriteValue("EnablePrint", "Setting", "false");
            }
            else
            {
                if (Print_Test_Flag == false)
                {
                    MessageBox.Show("Please config and test the printer first!", "Setting Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if ((Bu_Auto_Cu.Text == "Stop Auto") || (Auto_Full_Prog_Flag == true))
                {
                    MessageBox.Show("Please quit the Auto-Prog Mode first, then try to check this option!", "Setting Notice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                enablePrintToolStripMenuItem.Checked = true;
                Print_Enable = true;
                CkIniFile.IniWriteValue("EnablePrint", "Setting", "TRUE");
            }
        }

        /// <summary>
        /// Queues three cmd 3 entries for addresses 2, 3 and 4, the same addresses
        /// buttonNTCProg_Click writes, so the order read back is ratio, high limit, low limit.
        /// </summary>
        private void buttonNTCRead_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && (comok > 99))
            {
                comok = 101;
                buttype = ButType.Bu_ReadNTCData;
                cmd[0] = 3;
                cmd[1] = 3;
                cmd[2] = 3;
                addr[0] = 2;
                addr[1] = 3;
                addr[2] = 4;
                cmdtotal = 3;
                cmdptr = 0;
                mode = 0;
                lastmode = 0;
                count = 0;
                ErrorCount = 0;
                buttonNTCRead.Enabled = false;
                start_busy_status();
            }
            else
            {
                MessageBox.Show("COM port communication failed!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// All three inputs must parse. Both limits must be between 1 and 51 inclusive, the ratio
        /// between 1 and 100, the high limit above the low limit, and the gap at least 2. The
        /// checks run in that order, and the first failure clears the boxes involved and returns.
        /// Example: high 20, low 17.5, ratio 50 passes; high 20, low 18.5 fails the gap check with
        /// 1.5.
        /// </summary>
        private void buttonNTCProg_Click(object sender, EventArgs e)
        {
            float Res1, Res2;
            int Res3;
            if (float.TryParse(textBoxNTC1.Text, out Res1)
                && float.TryParse(textBoxNTC2.Text, out Res2)
                && int.TryParse(textBoxNTC3.Text, out Res3))
            {
                if (Res1 > 51 || Res2 > 51)
                {
                    MessageBox.Show("The maximum resistance limit can not exceed 51k Ohm, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxNTC1.Text = "";
                    textBoxNTC2.Text = "";
                    return;
                }
                else if (Res1 < 1 || Res2 < 1)
                {
                    MessageBox.Show("The maximum resistance limit can not be lower than 1k Ohm, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxNTC1.Text = "";
                    textBoxNTC2.Text = "";
                    return;
                }
                else if (Res3 > 100 || Res3 < 1)
                {
                    MessageBox.Show("The current fold back ratio can not exceed 1%-100%, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxNTC3.Text = "";
                    return;
                }
                else if (Res2>=Res1)
                {
                    MessageBox.Show("Low Limit value can not be larger than High Limit, please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxNTC1.Text = "";
                    textBoxNTC2.Text = "";
                    textBoxNTC3.Text = "";
                    return;
                }
                else if (Res1-Res2<2)
                {
                    MessageBox.Show("High Limit value should be larger than Low Limit value over 2k Ohm , please check!", "Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxNTC1.Text = "";
                    textBoxNTC2.Text = "";
                    textBoxNTC3.Text = "";
                    return;
                }
            }
            else
            {
                MessageBox.Show("Input data invalid, please check the numbers!", "Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxNTC1.Text = "";
                textBoxNTC2.Text = "";
                textBoxNTC3.Text = "";
                return;
            }
            // The chart is redrawn from the validated values before the confirmation, so answering
            // No still leaves the preview showing the new values.
            ReDrawChartNTC();

            if (MessageBox.Show("Are you sure to program these NTC parameters into DUT?", "Programming Confirm", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // The port and idle state are only checked after the user confirms, so a closed
                // port is reported after the Yes click.
                if (serialPort1.IsOpen && (comok > 99))
                {
                    comok = 101;
                    buttype = ButType.Bu_ProgNTCData;
                    cmd[0] = 6;
                    cmd[1] = 6;
                    cmd[2] = 6;
                    // Limits are sent in tenths, truncated by the int cast: 20 becomes 200 and
                    // 17.56 becomes 175. The ratio is sent as entered.
                    write[0] = (int)(Res1*10);
                    write[1] = (int)(Res2*10);
                    write[2] = Res3;
                    addr[0] = 3;
                    addr[1] = 4;
                    addr[2] = 2;
                    cmdtotal = 3;
                    cmdptr = 0;
                    mode = 0;
                    lastmode = 0;
                    count = 0;
                    ErrorCount = 0;
                    buttonNTCProg.Enabled = false;
                    start_busy_status();
                }
                else
                {
                    MessageBox.Show("COM port communication failed!", "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        private void buttonNTCAutoProg_Click(object sender, EventArgs e)
        {

        }

    }

}

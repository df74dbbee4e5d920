/*
 * Handles the serial replies of the device under test, one reply per step of a request list.
 * Requests sit in cmd and addr and are indexed by cmdptr, with cmdtotal steps; the reply frame is
 * in rev. A handler checks that rev[9] equals the sent code plus 0x80 and that the address is
 * echoed, stores the data word from rev[12] and rev[13], then advances cmdptr and sets mode to 0
 * so the next step is requested. After the last step it sets cmdptr 0, mode 0x04, comok 100 and
 * buttype Bu_no_type. Some handlers chain on: the type-name read calls ReadDUTSNID_Start, the
 * serial read calls ReadGetMenuData, and the menu read hands steps to the ItemHandle_* methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace SydaLia
{
    public partial class Main : Form
    {
        /// <summary>
        /// Walks the menu buffer one word per step and builds the parameter tables from it. Step 2
        /// gives the buffer length in bytes and step 3 the parameter count. Each parameter record
        /// is then read at a running word offset TMLength. After a record's max value is read, the
        /// parameter's live value is fetched before the walk goes on. The same menu word is then
        /// read again through ItemHandle_Next.
        /// </summary>
        private void FullMenuHeaderHandle()
        {
            // Only the low address byte is compared and rev[10] must be 0, so this check accepts
            // addresses below 256 only.
            if ((rev[9] == (cmd[cmdptr] + 0x80) && (rev[10] == 0) && (rev[11] == addr[cmdptr])))
            {              
                int newdata = rev[13] & 0xFF;
                // Only the low data byte is kept, so the length read here is at most 255 bytes.
                if (cmdptr == 2) { MenuDataTotal = newdata; }
                // The four tables are sized here, so step 3 must come before any record step
                // writes to them at CurrentParaIndex.
                if (cmdptr == 3)
                { 
                    ModelParaCount = newdata;
                    ParaRelativeAddr = new byte[ModelParaCount];
                    ParaSectionLength = new byte[ModelParaCount];
                    ParaMinValue = new int[ModelParaCount];
                    ParaMaxValue = new int[ModelParaCount];
                    ParaCreated_Flag = true;
                }
                // Until the length word exceeds 8 bytes, cmdtotal stays at the value the caller
                // set and no record is parsed.
                if (MenuDataTotal > 0x0008)
                {
                    // The length is in bytes and each step reads one 16-bit word. For example, a
                    // length of 64 gives 32 steps, and at step 16 the bar shows 16 * 90 / 32 = 45.
                    cmdtotal = MenuDataTotal / 2;
                    progressBarM.Value = cmdptr * 90 / cmdtotal;
                    // Record layout relative to TMLength: word 5 holds the register address (high
                    // byte) and section length in bytes (low byte), word 7 the min and word 8 the
                    // max. With TMLength 0 these are words 5, 7 and 8.
                    if (cmdptr == (5 + TMLength)) { ParaRelativeAddr[CurrentParaIndex] = rev[12]; ParaSectionLength[CurrentParaIndex] = rev[13]; DeltaLength = rev[13]; }
                    // Min and max are big-endian 16-bit values; bytes 0x01 and 0x2C give 300.
                    if (cmdptr == (7 + TMLength)) { ParaMinValue[CurrentParaIndex] = (rev[12] << 0x08) + (rev[13] & 0xFF); }
                    if (cmdptr == (8 + TMLength))
                    { 
                        ParaMaxValue[CurrentParaIndex] = (rev[12] << 0x08) + (rev[13] & 0xFF);
                        CurrentParaIndex++;                       
                        // The section length is in bytes, so half of it moves the offset in words.
                        // A length of 8 adds 4, and the next record's address, min and max words
                        // become 9, 11 and 12.
                        TMLength += DeltaLength / 2;
                        // For each known register address, the matching controls are enabled, the
                        // min-max range is shown and kept, and this step's request is replaced by
                        // a register read (code 3) of that address. buttype is set so the reply
                        // goes to the matching ItemHandle_* method.
                        switch (ParaRelativeAddr[CurrentParaIndex - 1])
                        {
                            case 0x0007://Current
                                this.groupBoxCurrent.Enabled = true;                                
                                Current_Ad.Text = ParaMinValue[CurrentParaIndex - 1].ToString() + "-" + ParaMaxValue[CurrentParaIndex - 1].ToString();
                                R_Iset_Min = ParaMinValue[CurrentParaIndex - 1]; R_Iset_Max = ParaMaxValue[CurrentParaIndex - 1];
                                cmd[cmdptr] = 3; addr[cmdptr] = 7; buttype = ButType.Item_ReadCurrent_Type;
                                break;
                            case 0x0010://Voltage
                                this.groupBoxVoltage.Enabled = true;  
                                this.Voltage_Ad.Text = ParaMinValue[CurrentParaIndex - 1].ToString() + "-" + ParaMaxValue[CurrentParaIndex - 1].ToString();
                                R_Vset_Min = ParaMinValue[CurrentParaIndex - 1]; R_Vset_Max = ParaMaxValue[CurrentParaIndex - 1];
                                cmd[cmdptr] = 3; addr[cmdptr] = 16; buttype = ButType.Item_ReadVoltage_Type;
                                break;
                            case 0x0016://Min Dim
                                this.groupBoxDIM.Enabled = true; 
                                this.Percent_Ad.Text = ParaMinValue[CurrentParaIndex - 1].ToString() + "-" + ParaMaxValue[CurrentParaIndex - 1].ToString();
                                R_MinDim_Min = ParaMinValue[CurrentParaIndex - 1]; R_MinDim_Max = ParaMaxValue[CurrentParaIndex - 1];
                                cmd[cmdptr] = 3; addr[cmdptr] = 22; buttype = ButType.Item_ReadMinDim_Type;
                                break;
                            case 0x0015://Dim Curve
                                this.Dimming_Curve_Ad.Enabled = true;
                                cmd[cmdptr] = 3; addr[cmdptr] = 21; buttype = ButType.Item_ReadDimCurve_Type;
                                break;
                            case 0x0017://DMX Address
                                this.groupBoxDMX.Enabled = true; 
                                this.DmxAddress_Ad.Enabled = true;
                                this.DmxAddress_Ad.Text = ParaMinValue[CurrentParaIndex - 1].ToString() + "-" + ParaMaxValue[CurrentParaIndex - 1].ToString();
                                R_DMXaddress_Min = ParaMinValue[CurrentParaIndex - 1];
                                R_DMXaddress_Max = ParaMaxValue[CurrentParaIndex - 1];
                                cmd[cmdptr] = 3; addr[cmdptr] = 23; buttype = ButType.Item_ReadDMXAddress_Type;
                                break;
                            case 0x0018://DMX Term Res
                                this.groupBoxDMX.Enabled = true; 
                                this.Terminal_Yes.Enabled = true; this.Terminal_No.Enabled = true;
                                cmd[cmdptr] = 3; addr[cmdptr] = 24; buttype = ButType.Item_ReadDMXTermRes_Type;
                                break;
                            case 0x0019://DALI Address
                                this.groupBoxDALI.Enabled = true; 
                                cmd[cmdptr] = 3; addr[cmdptr] = 25; buttype = ButType.Item_ReadDALIAddress_Type;
                                break;
                            // For these addresses cmd, addr and buttype stay as they are, so the
                            // decrement below makes the same menu word be requested once more.
                            case 0x0011:
                                break;
                            case 0x0012:
                                break;
                            case 0x0013:
                                break;
                            case 0x0014:
                                break;

                        }
                        // This cancels the increment below, so cmdptr stays on this record's max
                        // word while the register read runs in its slot.
                        cmdptr--;
                    }
                }
                Program1_Status.Text = "Read Menu Data buffer length " + cmdptr.ToString() + " words.";
                cmdptr++;
                // Clearing the retry counters and mode 0 lets the next step be sent.
                ErrorCount = 0; count = 0; mode = 0;
                // The menu walk is done: the busy state ends and one CSV line with type, serial
                // and the shown values goes to the log.
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; ErrorCount = 0; count = 0; comok = 100;
                    buttype = ButType.Bu_no_type;
                    progressBarM.Visible = false;
                    Program1_Status.Text = "Read menu " + MenuDataTotal.ToString() + " bytes and " + ModelParaCount.ToString() + " params success!";
                    stop_busy_status();
                    LogFile.SaveData("Read," + textBoxLbDUTTYPE.Text +","+ textBoxLbSNID.Text + "," + Current_Ad.Text + "," + Voltage_Ad.Text+ "," 
                    + Percent_Ad.Text + "," + Dimming_Curve_Ad.SelectedIndex.ToString()+"," + DALIAdd_Ad.Text+"," + DmxAddress_Ad.Text );
                    // The flag is set by ItemHandle_ReadDimCurve when the curve setting is 2.
                    if (Flag_FullMenu_Read_CustomCurve)
                    {
                        if (MessageBox.Show("Do you want to READ out the Customized Dimming Curve data?", "Save Curve",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // comok was set to 100 just above, so in practice this tests whether
                            // the port is open.
                            if ((serialPort1.IsOpen) && (comok > 99))
                            {
                                comok = 101; buttype = ButType.Bu_ReadCustomCurve_type; progressBarM.Visible = true; progressBarM.Value = 2;
                                // The curve read has 16 steps of code 99 at addresses 0x4110 to
                                // 0x412E in steps of 2, and its replies go to
                                // ReadCustomDimCurveData. Setting comok to 101 marks the link busy
                                // again.
                                for (int i = 0; i < 16; i++) { cmd[i] = 99; }
                                addr[0] = 0x4110; addr[1] = 0x4112; addr[2] = 0x4114; addr[3] = 0x4116; addr[4] = 0x4118; addr[5] = 0x411A; addr[6] = 0x411C; addr[7] = 0x411E;
                                addr[8] = 0x4120; addr[9] = 0x4122; addr[10] = 0x4124; addr[11] = 0x4126; addr[12] = 0x4128; addr[13] = 0x412A; addr[14] = 0x412C; addr[15] = 0x412E;
                                cmdtotal = 16; cmdptr = 0; mode = 0; lastmode = 0;
                                start_busy_status();
                            }
                            else
                            {
                                stop_busy_status();
                                MessageBox.Show("ERROR: COM port communication error!", "COM ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    // The flag is cleared whether or not the user agreed, so the next menu read
                    // asks again only if the curve setting is 2 again.
                    Flag_FullMenu_Read_CustomCurve = false;
                }
            }
            else
            {
                // A reply that does not echo the request ends the whole walk; there is no retry
                // here.
                cmdptr = 0; mode = 0x04; comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Builds the type name text two characters per reply word; the high byte comes first. When
        /// all steps are done it starts the serial read through ReadDUTSNID_Start.
        /// </summary>
        private void ReadDUTTypeNameHandle()
        {
            if ((rev[9] == (cmd[cmdptr] + 0x80) && (rev[10] == 0) && (rev[11] == addr[cmdptr])))
            {
                //HEX to ASCII code
                int value1 = rev[12] & 0xFF, value2 = rev[13] & 0xFF;
                // Bytes equal to 0x23 ('#' in ASCII) are not appended.
                if (value1 != 0x23) { textBoxLbDUTTYPE.Text += Convert.ToChar(value1); }
                if (value2 != 0x23) { textBoxLbDUTTYPE.Text += Convert.ToChar(value2); }
                Program1_Status.Text = "Read DUT Type Name buffer " + cmdptr.ToString() + " words.";
                cmdptr++;
                ErrorCount = 0; count = 0; mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; comok = 100;
                    buttype = ButType.Bu_no_type;
                    Program1_Status.Text = "Read DUT Type Name buffer success! ";
                    ReadDUTSNID_Start();
                }
            }
            else
            {
                cmdptr = 0; mode = 0x04; comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Appends the serial text read from 16-bit EEPROM addresses. For these addresses the high
        /// byte is rev[10] and the low byte rev[11].
        /// </summary>
        private void ReadEEPROMDataHandle()
        {
            //03 88 00 0d 00 16 01 2c 48 4c 41 2d 50 35 30 57 2d 33 31 31 43 4f 5f 4c 45 44 20 01 84 fd 01 01 02 01 53 4e 49 44 20 20
            if ((rev[9] == (cmd[cmdptr] + 0x80) && ((rev[10] * 256 + rev[11]) == addr[cmdptr])))
            {
                int value1 = rev[12] & 0xFF, value2 = rev[13] & 0xFF;
                // Only bytes from 0x21 to 0x7A are kept, so spaces, control bytes and anything
                // above 'z' are dropped.
                if ((value1 > 0x20) && (value1 < 0x7B)) {  textBoxLbSNID.Text += Convert.ToChar(value1);  }
                if ((value2 > 0x20) && (value2 < 0x7B)) { textBoxLbSNID.Text += Convert.ToChar(value2); }
                Program1_Status.Text = "Read remote DUT EEPROM buffer " + cmdptr.ToString() + " words.";
                cmdptr++;
                ErrorCount = 0; count = 0; mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; comok = 100;
                    Program1_Status.Text = "Read remote DUT EEPROM buffer data success! ";
                    // During a serial read started as part of reading the device, the menu read
                    // follows at once and buttype is left for it to change. For other callers the
                    // sequence just ends, without stop_busy_status.
                    if(buttype == ButType.Bu_ReadSNID_type) { ReadGetMenuData(); }
                    else { buttype = ButType.Bu_no_type; }
                }
            }
            else
            {
                cmdptr = 0; mode = 0x04; comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows raw EEPROM words as hex in the probe box, four digits per word and eight words per
        /// line.
        /// </summary>
        private void ReadEEPROM64BHandle()
        {
            if ((rev[9] == (cmd[cmdptr] + 0x80) && ((rev[10] * 256 + rev[11]) == addr[cmdptr])))
            {
                int value1 = rev[12] & 0xFF, value2 = rev[13] & 0xFF;
                // Each byte is padded to two hex digits, so 0x0A prints as 0A.
                this.richTextBoxProbe.AppendText(value1.ToString("X").PadLeft(2, '0') + value2.ToString("X").PadLeft(2, '0') + "  ");
                Program1_Status.Text = "Read remote DUT EEPROM buffer " + cmdptr.ToString() + " words.";
                cmdptr++;
                // After every eighth word a new line starting with ':' is begun.
                if ((cmdptr % 8) == 0) { this.richTextBoxProbe.AppendText("\n"); EEPROM_Probe_Str = ":"; this.richTextBoxProbe.AppendText(EEPROM_Probe_Str); }
                ErrorCount = 0; count = 0; mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; comok = 100;
                    Program1_Status.Text = "Read remote DUT EEPROM data 64 Bytes success! ";
                    buttype = ButType.Bu_no_type;
                    stop_busy_status();
                    this.buttonProbeRead.Enabled = true;
                }
            }
            else
            {
                cmdptr = 0; mode = 0x04; comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                this.buttonProbeRead.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts together a time value and a cycle count from EEPROM. The first word gives the two
        /// top bytes of the time. Each later word shifts the time left by one byte and appends its
        /// high byte, while its low byte becomes the cycle count.
        /// </summary>
        private void ReadEEPROM_EM4B_Handle()
        {
            if ((rev[9] == (cmd[cmdptr] + 0x80) && ((rev[10] * 256 + rev[11]) == addr[cmdptr])))
            {
                int value1 = rev[12] & 0xFF, value2 = rev[13] & 0xFF;
                if (cmdptr == 0)
                {
                    // For example, first word 0x00 0x01 and second word 0x2C 0x05 give time 1 *
                    // 256 + 0x2C = 300 and 5 cycles.
                    EM_Time = value1 * 256 + value2;
                }
                else { EM_Time = (EM_Time * 256) + value1; EM_Cycle = value2; }
                cmdptr++;
                ErrorCount = 0; count = 0; mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; comok = 100;
                    // The time is shown divided by 60. At 60 or more, integer division is used
                    // (300 gives 5). Below 60 it is shown with one decimal (30 gives 0.5).
                    if(EM_Time >= 60)
                    {
                        EM_Time /= 60; textBoxEMTime.Text = EM_Time.ToString("N0");
                    }
                    else
                    {
                        float EM_Minutes = EM_Time; EM_Minutes /= 60f;
                        textBoxEMTime.Text = EM_Minutes.ToString("F1");
                    }
                    textBoxEMCycles.Text = EM_Cycle.ToString("D");
                    f2.BackColor = Color.Green; f2.settext("Read Emergency Time"); f2.OkErr("OK"); form2show();
                    Program1_Status.Text = "Read remote DUT EM Time 2 Params success! ";
                    buttype = ButType.Bu_no_type;
                    stop_busy_status();
                    return;
                }
            }
            else
            {
                cmdptr = 0; mode = 0x04; comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the 16 curve words as 32 byte values in GlobalVar.ypos and logs them. It then
        /// looks for an identical curve in CurveData.ini. If one matches, it is opened in f4; if
        /// none does, the user is asked for a name and the curve is saved under it.
        /// </summary>
        private void ReadCustomDimCurveData()
        {
            // Starts true, so a name that is not yet in the file is saved without a question.
            bool CurveConfirm = true;
            bool existed = false;
            //01 88 00 96 01 84    
            if ((rev[9] == (cmd[cmdptr] + 0x80) && ((rev[10] * 256 + rev[11]) == addr[cmdptr])))
            {
                int value1 = rev[12] & 0xFF, value2 = rev[13] & 0xFF;
                // Word n fills entries 2n and 2n+1, high byte first, so 16 steps fill entries 0 to
                // 31.
                GlobalVar.ypos[cmdptr * 2] = value1; GlobalVar.ypos[cmdptr * 2 + 1] = value2;
                Program1_Status.Text = "Read Custom Dimming Curve data " + cmdptr.ToString() + " words.";
                // Started from the full-menu read at 2, 16 steps of 6 end at 98, which stays
                // within the bar's range.
                progressBarM.Value += 6;
                cmdptr++;
                ErrorCount = 0; count = 0; mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; comok = 100;
                    Program1_Status.Text = "Read remote DUT EEPROM buffer data success! ";
                    buttype = ButType.Bu_no_type;
                    progressBarM.Visible = false;
                    stop_busy_status();

                    string Temp_SaveStr = "";
                    for (int i = 0; i < 32; i++) { Temp_SaveStr += Convert.ToString(GlobalVar.ypos[i]) + "-"; } LogFile.SaveData("(Continued) Read out Cust. Dim. Curve Data ," + Temp_SaveStr);

                    IniFile Curve_f1 = new IniFile(GlobalVar.AppLocalPath + "\\CurveData.ini");
                    // A section matches only if all 32 keys data0 to data31 equal the values just
                    // read.
                    if (Curve_f1.ExistINIFile() == true)
                    {
                        String[] Sections = Curve_f1.GetSectionNames();
                        for (int i = 0; i < Sections.Length; i++)
                        {
                            // existed is reset for each section, so after the loop it is true only
                            // if the loop broke on a match.
                            existed = true;
                            for (int k = 0; k < 32; k++)
                            {
                                if (GlobalVar.ypos[k] != Curve_f1.IniReadValue(Sections[i], "data" + k.ToString())) { existed = false; }
                            }
                            if (existed == true)
                            {
                                if (MessageBox.Show("The read out Curve Data match existing saved data!", "Read success", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                                {
                                    f4.Hide(); f4.Show();
                                    // The list entry at the same index as the matching section is
                                    // selected before f4 opens as a dialog. The curve picture
                                    // shows only if that dialog returns OK.
                                    f4.comboBoxCurveLists.SelectedIndex = i; f4.Hide();
                                    if (f4.ShowDialog() == DialogResult.OK)
                                    {
                                        this.pictureBoxCurve.Visible = true;
                                    }
                                    else { this.pictureBoxCurve.Visible = false; }
                                }
                                break;
                            }
                        }
                    }
                    // This also runs when the file does not exist or has no sections.
                    if (existed == false)
                    {
                        FormSaveName f3 = new FormSaveName();
                        if (f3.ShowDialog() == DialogResult.OK)
                        {
                            IniFile Curve_f2 = new IniFile(GlobalVar.AppLocalPath + "\\CurveData.ini");
                            String[] Sections = Curve_f2.GetSectionNames();
                            for (int i = 0; i < Sections.Length; i++)
                            {
                                // Section names are compared exactly, so names differing only in
                                // case count as different.
                                if (GlobalVar.SettingDataName == Sections[i])
                                {
                                    if (MessageBox.Show("This dimming curve name [" + GlobalVar.SettingDataName + "] already exists. Are you sure to overwrite?", "Overwrite Confirm",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) { CurveConfirm = true; }
                                    else { CurveConfirm = false; }
                                    break;
                                }
                            }
                            if (CurveConfirm == true)
                            {
                                for (int i = 0; i < 32; i++)
                                {
                                    Curve_f2.IniWriteValue(GlobalVar.SettingDataName, "data" + i.ToString(), Convert.ToString(GlobalVar.ypos[i]));
                                }
                                MessageBox.Show("Save curve data success!", "Save success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                f4.Hide(); f4.Show();
                                // After saving, the last list entry is selected before f4 opens.
                                f4.comboBoxCurveLists.SelectedIndex = f4.comboBoxCurveLists.Items.Count - 1; f4.Hide(); f4.ShowDialog();
                            }
                        }
                    }
                }
            }
            else
            {
                cmdptr = 0; mode = 0x04; comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Draws the thermal fold-back line from four points: 100 from x 20 to the OTP2 value,
        /// falling to the OTP3 value at the OTP1 value, then flat to x 140.
        /// </summary>
        private void ReDrawChartOTP()
        {
            // Convert.ToInt16 throws FormatException for empty or non-numeric text and
            // OverflowException outside -32768 to 32767, and neither is caught here.
            int[] Chart_X = new int[4] { 20, Convert.ToInt16(textBoxOTP2.Text), Convert.ToInt16(textBoxOTP1.Text), 140 };
            int[] Chart_Y = new int[4] { 100, 100, Convert.ToInt16(textBoxOTP3.Text), Convert.ToInt16(textBoxOTP3.Text) };
            //Draw the line diagram 
            this.chartOTP.Series["Series1"].Points.DataBindXY(Chart_X, Chart_Y);
        }

        /// <summary>
        /// Draws the NTC fold-back curve. Output is FoldBack percent up to the end temperature and
        /// 100 percent from the start temperature to 51.
        /// </summary>
        private void ReDrawChartNTC()
        {
            float Start_Temp, End_Temp, FoldBack;
            // When parsing fails the value is 0, so an empty box counts as 0.
            float.TryParse(textBoxNTC1.Text, out Start_Temp);
            float.TryParse(textBoxNTC2.Text, out End_Temp);
            float.TryParse(textBoxNTC3.Text, out FoldBack);
            // The start temperature must lie above the end temperature; otherwise an error is
            // shown and nothing is drawn.
            if (End_Temp >= Start_Temp) { MessageBox.Show("ERROR: input data caculation error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);  return; }
            // A span under 2 degrees is drawn as a straight ramp through four points.
            if (Start_Temp - End_Temp < 2.0f)
            {
                int[] Chart_X = new int[4] { 0, (int)End_Temp, (int)Start_Temp, 51 }; int[] Chart_Y = new int[4] { (int)FoldBack, (int)FoldBack, 100, 100 };
                this.chartNTC.Series["Series1"].Points.DataBindXY(Chart_X, Chart_Y);
            }
            else
            {
                double[] Chart_X = new double[14];
                double[] Chart_Y = new double[14];
                Chart_X[0] = 0; // Tmin = 0;
                Chart_X[1] = End_Temp; 
                // Ten points split the span into 11 equal parts. With end 70 and start 80 they are
                // 70.91, 71.82 and so on up to 79.09.
                for (int i = 2; i < 12; i++) { Chart_X[i] = End_Temp + (Start_Temp - End_Temp) / 11.0f*(i-1); }
                Chart_X[12] = Start_Temp; 
                Chart_X[13] = 51;
                Chart_Y[0] = FoldBack; Chart_Y[1] = FoldBack; 
                // The base is chosen so that 100 minus the base raised to (x minus the midpoint)
                // equals FoldBack at the end temperature and 99 at the midpoint. For example, end
                // 70, start 80 and FoldBack 50 give 50 at 70, 99 at 75 and 99.98 at 80.
                double CalcBase = Math.Pow(1.0f/(100- FoldBack),2.0f/( Start_Temp - End_Temp));
                for (int i = 2; i < 12; i++)
                {
                    Chart_Y[i] = 100 - Math.Pow(CalcBase, Chart_X[i] - Start_Temp /2 - End_Temp /2);
                }
                Chart_Y[12] = 100; Chart_Y[13] = 100;
                //Draw the line diagram 
                this.chartNTC.Series["Series1"].Points.DataBindXY(Chart_X, Chart_Y);
            }
        }

        /// <summary>
        /// Reads the three thermal fold-back registers into their text boxes. When all steps are
        /// done the chart is redrawn from them.
        /// </summary>
        private void ReadOTPDataHandle()
        {
            //00 88 00 13 00 02 A4 04
            if ((rev[9] == (cmd[cmdptr] + 0x80) && (rev[10] == 0) && (rev[11] == addr[cmdptr])))
            {
                int value = (rev[12] << 0x08) + (rev[13] & 0xFF);
                // Register 19 fills OTP1, 18 fills OTP2 and 20 fills OTP3; ReDrawChartOTP uses
                // them as the fold end x, the fold start x and the lowest level.
                if (addr[cmdptr] == 19) { textBoxOTP1.Text = value.ToString(); }
                if (addr[cmdptr] == 18) { textBoxOTP2.Text = value.ToString(); }
                if (addr[cmdptr] == 20) { textBoxOTP3.Text = value.ToString(); }
                cmdptr++;
                ErrorCount = 0; count = 0; mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; comok = 100;
                    buttype = ButType.Bu_no_type;
                    ReDrawChartOTP();
                    Program1_Status.Text = "Read thermal protection current fold back OTP data success! ";
                    this.buttonOTPRead.Enabled = true;
                    MessageBox.Show("Read thermal protection OTP data success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                cmdptr = 0; mode = 0x04; comok = 100;
                buttype = ButType.Bu_no_type;
                this.buttonOTPRead.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A write step succeeds when its echo matches; the data bytes of the reply are not
        /// checked.
        /// </summary>
        private void ProgOTPDataHandle()
        {
            //96 90 00 13 00 02
            if ((rev[9] == (cmd[cmdptr] + 0x80) && (rev[10] == 0) && (rev[11] == addr[cmdptr])))
            {
                ErrorCount = 0; count = 0;
                cmdptr++;
                mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; comok = 100;
                    buttype = ButType.Bu_no_type;
                    Program1_Status.Text = "Program thermal protection current fold back OTP data success! ";
                    MessageBox.Show("Program thermal protection OTP data success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.buttonOTPProg.Enabled = true;
                    ReDrawChartOTP();
                }
            }
            else
            {
                // cmdtotal is also set to 1 on failure here, unlike in the read handlers.
                cmdtotal = 1; cmdptr = 0; mode = 0x04; comok = 100;
                buttype = ButType.Bu_no_type;
                this.buttonOTPProg.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the NTC start temperature, end temperature and fold-back level. When all steps are
        /// done the curve is redrawn.
        /// </summary>
        private void ReadNTCDataHandle()
        {
            //03 88 00 40 00 27 73 c9
            //04 88 00 40 01 bd 65 81
            //02 88 00 40 00 34 04 7e
            if ((rev[9] == (cmd[cmdptr] + 0x80) && (rev[10] == 0) && (rev[11] == addr[cmdptr])))
            {
                int value = (rev[12] << 0x08) + (rev[13] & 0xFF);   
                // Registers 3 and 4 hold tenths of a degree, so 750 is shown as 75.0. Register 2
                // is shown as a whole number.
                if (addr[cmdptr] == 3) { textBoxNTC1.Text = ((float)value/10).ToString("f1"); }
                if (addr[cmdptr] == 4) { textBoxNTC2.Text = ((float)value / 10).ToString("f1"); }
                if (addr[cmdptr] == 2) { textBoxNTC3.Text = value.ToString(); }
                cmdptr++;
                ErrorCount = 0; count = 0; mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; comok = 100;
                    buttype = ButType.Bu_no_type;
                    ReDrawChartNTC();
                    Program1_Status.Text = "Read External NTC Thermal Protection data success! ";
                    stop_busy_status();
                    this.buttonNTCRead.Enabled = true;
                    MessageBox.Show("Read External NTC Thermal Protection OTP data success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                cmdptr = 0; mode = 0x04; comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                this.buttonNTCRead.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Like ProgOTPDataHandle, only the echo of each write is checked.
        /// </summary>
        private void ProgNTCDataHandle()
        {
            //93 88 00 40 00 2a 84 69
            if ((rev[9] == (cmd[cmdptr] + 0x80) && (rev[10] == 0) && (rev[11] == addr[cmdptr])))
            {
                ErrorCount = 0; count = 0;
                cmdptr++;
                mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; comok = 100;
                    buttype = ButType.Bu_no_type;
                    Program1_Status.Text = "Program External NTC Thermal Protection data success! ";
                    MessageBox.Show("Program External NTC Thermal Protection data success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    stop_busy_status();
                    this.buttonNTCProg.Enabled = true;
                }
            }
            else
            {
                cmdtotal = 1; cmdptr = 0; mode = 0x04; comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                this.buttonNTCProg.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the self-diagnose setting (register 6) and the power (register 8).
        /// </summary>
        private void ReadEMDataHandle()
        {
            if ((rev[9] == (cmd[cmdptr] + 0x80) && (rev[10] == 0) && (rev[11] == addr[cmdptr])))
            {
                int value = (rev[12] << 0x08) + (rev[13] & 0xFF);
                if (addr[cmdptr] == 6)
                {
                    // Only 0 or 1 is accepted for register 6. Any other value ends the sequence at
                    // once with a data format error, and the later steps are not sent.
                    if (value ==1) { this.comboBoxEMSelfD.SelectedIndex = 1; }
                    else if (value ==0) { this.comboBoxEMSelfD.SelectedIndex = 0; }
                    else { cmdptr = 0; mode = 0x04; comok = 100; buttype = ButType.Bu_no_type; stop_busy_status(); buttonEMRead.Enabled = true; 
                        buttonEMProg.Enabled = true; MessageBox.Show("Received EM data format error, please check!", "Data ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                }
                // N0 formats with the group separators of the current culture, so 1200 shows as
                // 1,200 under an English culture.
                if (addr[cmdptr] == 8) { this.textBoxEMPower.Text = value.ToString("N0"); }
                cmdptr++;
                ErrorCount = 0; count = 0; mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; comok = 100;
                    buttype = ButType.Bu_no_type;
                    Program1_Status.Text = "Read emergency data success! ";
                    stop_busy_status();
                    this.buttonEMRead.Enabled = true;
                    this.buttonEMProg.Enabled = true;
                    MessageBox.Show("Read Emergency Controller data success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                cmdptr = 0; mode = 0x04; comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                this.buttonEMRead.Enabled = true;
                this.buttonEMProg.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the echo of each write is checked before the next step.
        /// </summary>
        private void ProgEMDataHandle()
        {
            //91 88 00 40 00 2a 84 69
            if ((rev[9] == (cmd[cmdptr] + 0x80) && (rev[10] == 0) && (rev[11] == addr[cmdptr])))
            {
                ErrorCount = 0; count = 0;
                cmdptr++;
                mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; comok = 100;
                    buttype = ButType.Bu_no_type;
                    Program1_Status.Text = "Program EM parameters data success! ";
                    MessageBox.Show("Program EM Power and Self-Diagnose data success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    stop_busy_status();
                    this.buttonEMProg.Enabled = true;
                    this.buttonEMRead.Enabled = true;
                }
            }
            else
            {
                cmdtotal = 1; cmdptr = 0; mode = 0x04; comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                this.buttonEMProg.Enabled = true;
                this.buttonEMRead.Enabled = true;
                MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Resets the link after a reply that does not match the frame sent
        /// </summary>
        private void VerifyError()
        {
            // Same reset as the failure branches of the handlers above.
            cmdptr = 0; mode = 0x04; comok = 100;
            buttype = ButType.Bu_no_type;
            stop_busy_status();
            MessageBox.Show("ERROR: communication data verify error!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Resets the link after five tries without an answer of the DUT
        /// </summary>
        private void NoAnswerError(string what)
        {
            // Same reset as VerifyError, with a status line added; the text passed in names the
            // action in the message.
            cmdptr = 0; mode = 0x04; comok = 100;
            buttype = ButType.Bu_no_type;
            stop_busy_status();
            Program1_Status.Text = "ERROR: DUT no response!";
            MessageBox.Show("ERROR: " + what + " failed, the DUT driver did not answer! Please check the DUT connection.", "DUT ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The value is set before the check so the out parameter is always assigned. A mismatch
        /// calls VerifyError and ends the sequence, so callers act only when this returns true.
        /// </summary>
        private bool ItemHandle_Check(out int value)
        {
            value = (rev[12] << 0x08) + (rev[13] & 0xFF);
            if ((rev[9] == (cmd[cmdptr] + 0x80) && (rev[10] == 0) && (rev[11] == addr[cmdptr]))) { return true; }
            VerifyError();
            return false;
        }

        /// <summary>
        /// Hands the step back to the menu read: the menu word at cmdptr is read again
        /// </summary>
        private void ItemHandle_Next()
        {
            // Menu words are read with code 51 at the word's byte address, so step 12 reads
            // address 24.
            cmd[cmdptr] = 51; addr[cmdptr] = cmdptr * 2;
            buttype = ButType.Bu_ReadFullMenuHeader;
            ErrorCount = 0; count = 0; mode = 0;
        }

        private void ItemHandle_ReadCurrent()
        {
            int value;
            if (ItemHandle_Check(out value)) { Current_Ad.Text = value.ToString(); ItemHandle_Next(); }
        }

        private void ItemHandle_ReadVoltage()
        {
            int value;
            if (ItemHandle_Check(out value)) { Voltage_Ad.Text = value.ToString(); ItemHandle_Next(); }
        }

        private void ItemHandle_ReadMinDim()
        {
            int value;
            if (ItemHandle_Check(out value)) { Percent_Ad.Text = value.ToString(); ItemHandle_Next(); }
        }

        private void ItemHandle_ReadDALIAddress()
        {
            int value;
            if (ItemHandle_Check(out value)) { DALIAdd_Ad.Text = value.ToString(); ItemHandle_Next(); }
        }

        private void ItemHandle_ReadDMXAddress()
        {
            int value;
            if (ItemHandle_Check(out value)) { DmxAddress_Ad.Text = value.ToString(); ItemHandle_Next(); }
        }

        private void ItemHandle_ReadDimCurve()
        {
            int value;
            if (ItemHandle_Check(out value))
            {
                if (value == 2) { Flag_FullMenu_Read_CustomCurve = true; } // offer to read out the custom curve
                // SelectedIndex outside the list range throws ArgumentOutOfRangeException.
                Dimming_Curve_Ad.SelectedIndex = value;
                ItemHandle_Next();
            }
        }

        private void ItemHandle_ReadDMXTermRes()
        {
            int value;
            if (ItemHandle_Check(out value))
            {
                // Values other than 0 and 1 leave both buttons as they were.
                if (value == 0) { Terminal_Yes.Checked = true; }
                if (value == 1) { Terminal_No.Checked = true; }
                ItemHandle_Next();
            }
        }

        /// <summary>
        /// Handles the echo of each 16-bit-address EEPROM write, used for the serial number and for
        /// the custom curve. It updates the progress bar of whichever of those is running.
        /// </summary>
        private void ProgCurveDataHandle()
        {
            if ((rev[9] == (cmd[cmdptr] + 0x80) && ((rev[10] * 256 + rev[11]) == addr[cmdptr])))
            {
                cmdptr++;
                ErrorCount = 0; count = 0; mode = 0;
                // For example, step 8 of 16 shows 50.
                if (buttype == ButType.Bu_ProgSNID_type) { progressBarSNID.Value = cmdptr * 100 / cmdtotal; }
                else { progressBarM.Value = cmdptr * 100 / cmdtotal; }
                Program1_Status.Text = "Write remote DUT EEPROM buffer " + cmdptr.ToString() + " words.";
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0;
                    if (buttype == ButType.Bu_ProgSNID_type)
                    {
                        textBoxSNwrt.Enabled = true;
                        // After the serial write, one more step writes 0 with code 6 to register
                        // 7, the register the menu read uses for current. mode stays 0, so that
                        // step is sent next.
                        cmd[0] = 6; addr[0] = 7; write[0] = 0; cmdtotal = 1;
                        buttype = ButType.Bu_ProgCurrentDefaultZero;
                        return;
                    }
                    progressBarM.Visible = false;
                    // During full programming the next stage is started by ProgramFullParamters
                    // instead of ending here.
                    if (Full_Program_Flag) { ProgramFullParamters(); return; }
                    mode = 0x04; comok = 100;
                    buttype = ButType.Bu_no_type;
                    Program1_Status.Text = "Program custom dimming curve data success! ";
                    stop_busy_status();
                    MessageBox.Show("Program custom dimming curve data success!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                progressBarM.Visible = false; progressBarSNID.Visible = false;
                buttonWriteSNID.Enabled = true; textBoxSNwrt.Enabled = true;
                VerifyError();
            }
        }

        /// <summary>
        /// One register read or write a step; true when the last step is done
        /// </summary>
        private bool StepHandle(string done)
        {
            // Each reply word is saved in read at its step index, so read[0] holds the first
            // register. On a mismatch VerifyError ends the sequence and false is returned.
            if ((rev[9] == (cmd[cmdptr] + 0x80) && (rev[10] == 0) && (rev[11] == addr[cmdptr])))
            {
                read[cmdptr] = (rev[12] << 0x08) + (rev[13] & 0xFF);
                cmdptr++;
                ErrorCount = 0; count = 0; mode = 0;
                if (cmdptr >= cmdtotal)
                {
                    cmdptr = 0; mode = 0x04; comok = 100;
                    buttype = ButType.Bu_no_type;
                    Program1_Status.Text = done;
                    return true;
                }
            }
            else
            {
                VerifyError();
            }
            return false;
        }

        private void ReadCurrentHandle()
        {
            // The box is filled only after the last step, from the first word read.
            if (StepHandle("Read DUT current success! ")) { Input_Current_Cu.Text = read[0].ToString(); }
        }

        private void ReadVoltageHandle()
        {
            if (StepHandle("Read DUT voltage success! ")) { Input_Voltage_Vo.Text = read[0].ToString(); }
        }

        private void ProgramCurrentHandle()
        {
            StepHandle("Program DUT current success! ");
        }

        private void ProgramVoltageHandle()
        {
            StepHandle("Program DUT voltage success! ");
        }

        private void ReadOnlyHandle()
        {
            StepHandle("Read DUT data success! ");
        }

        /// <summary>
        /// Auto program: cmd 6 then cmd 3 on one register, the read back must equal read[1]
        /// </summary>
        private bool AutoVIHandle(string name)
        {
            // The first step is the write (code 6) and the second the read-back (code 3). The
            // read-back value must equal read[1], the value that was written.
            int value = (rev[12] << 0x08) + (rev[13] & 0xFF);
            bool ok = (rev[9] == (cmd[cmdptr] + 0x80) && (rev[10] == 0) && (rev[11] == addr[cmdptr]));
            ErrorCount = 0; count = 0; mode = 0;
            // A good echo of the write moves to the read-back step without a result.
            if (ok && cmdptr == 0) { cmdptr++; return false; }
            cmdptr = cmdtotal; // Mode0Ctrl then waits for the next DUT
            // A bad echo at either step also counts as a failure. For example, with read[1] 350 a
            // read-back of 350 gives OK and any other value gives ERR.
            ok = ok && (value == read[1]);
            AutoVIResult(ok, name);
            return ok;
        }

        private void AutoVIResult(bool ok, string name)
        {
            string str;
            // Counts and shows one automatic result: OK adds to AutoCount in green, ERR adds to
            // FailCount in red. For example, the fifth success shows "Program current OK(5)".
            lastconnect = connect = 1;
            if (ok)
            {
                AutoCount++;
                str = "Program " + name + " OK(" + AutoCount.ToString() + ")";
                f2.BackColor = Color.Green; f2.OkErr("OK");
            }
            else
            {
                FailCount++;
                str = "Program " + name + " ERR(" + FailCount.ToString() + ")";
                f2.BackColor = Color.Red; f2.OkErr("ERR");
            }
            Program1_Status.Text = str;
            f2.settext(str);
            form2show();
        }

        private void AutoCurrentHandle()
        {
            // The label is printed only for a successful current write, with the written value.
            if (AutoVIHandle("current")) { Label_CurrentSet_Print(read[1]); }
        }

        private void AutoVoltageHandle()
        {
            AutoVIHandle("voltage");
        }

        /// <summary>
        /// These count a failure without a reply to check.
        /// </summary>
        private void AutoCurrentError()
        {
            AutoVIResult(false, "current");
        }

        private void AutoVoltageError()
        {
            AutoVIResult(false, "voltage");
        }

        private void ReadAllParamsError()
        {
            // The serial-write controls and both bars are reset because this failure can end a
            // serial or full programming run.
            progressBarM.Visible = false; progressBarSNID.Visible = false;
            buttonWriteSNID.Enabled = true; textBoxSNwrt.Enabled = true;
            NoAnswerError("Read and program DUT");
        }

        private void ReadVIError()
        {
            NoAnswerError("Read DUT data");
        }

        private void ProgramCurrentError()
        {
            NoAnswerError("Program DUT current");
        }

        private void ProgramVoltageError()
        {
            NoAnswerError("Program DUT voltage");
        }
    }
}

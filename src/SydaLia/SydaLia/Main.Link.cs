/*
 * Runs a timer-driven serial link to a setting controller and, through it, to a connected device.
 * While comok is below 100, each tick probes one COM port. At exactly 100 the link is idle and
 * watches that its port still exists; above 100 a job runs. A job fills cmd, addr and write, sets
 * buttype, cmdptr, cmdtotal and mode 0. Ticks then alternate between Mode0Ctrl sending one 8-byte
 * frame and collecting a 16-byte reply, whose CRC is checked before the handler chosen by buttype
 * advances cmdptr or fails. Runtime and temperature-zone data read this way fill two charts and a
 * drawn histogram.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data.OleDb;
using System.Net.Sockets;

namespace SydaLia
{
    public partial class Main : Form
    {
        /// <summary>
        /// Reply handler while a list of parameter writes runs. A matching echo advances to the
        /// next entry, and the last entry reports success and logs the values. Any mismatch aborts
        /// the whole list at once, without the resends the timer gives to CRC failures and
        /// timeouts.
        /// </summary>
        private void FullParaProgHandle()
        {
            // The reply must echo the command with its top bit set, a zero at rev[10] and the
            // address at rev[11]. For command 6 at address 0x21 that means rev[9]=0x86, rev[10]=0
            // and rev[11]=0x21. Because one byte is compared with the whole address, an entry
            // whose address is above 255 never matches here.
            if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && rev[11] == addr[cmdptr])
            {
                // Clearing the timeout and retry counters gives the next command its full
                // allowance; mode 0 makes the next tick send cmd[cmdptr].
                ErrorCount = 0;
                count = 0;
                cmdptr++;
                mode = 0;
                // cmdptr has passed the last entry only after every write was acknowledged in
                // order.
                if (cmdptr >= cmdtotal)
                {
                    // current all ok
                    cmdptr = 0;
                    // Mode 4 parks the job. In the manual case, comok 100 below stops reply
                    // handling entirely; in the auto case, mode is set to 3 further down.
                    mode = 4;
                    if (Auto_Full_Prog_Flag == false)
                    {
                        // Returning comok to 100 puts the timer into its idle, port-watching
                        // branch. The auto run skips this so that its presence polling keeps
                        // going.
                        comok = 100;
                        buttype = ButType.Bu_no_type;
                    }
                    Program1_Status.Text = "Program all " + cmdtotal.ToString() + " setting parameters success! ";

                    // strCurveData stays empty unless a custom curve is both selected and shown,
                    // which leaves the last log field blank.
                    string strCurveData = "";
                    string strProg = "";

                    if (Dimming_Curve_Ad.SelectedIndex == 2) // programming custom curve
                    {
                        if (pictureBoxCurve.Visible == true)
                        {
                            // Each of the 32 curve points is written followed by '-', including
                            // the last, so the field ends with a dash.
                            for (int k = 0; k < 32; k++)
                            {
                                strCurveData += Convert.ToString(GlobalVar.ypos[k]) + "-";
                            }
                        }
                    }
                    // A disabled DMX address box is blanked so that the log records an empty DMX
                    // field instead of whatever text it last held.
                    if (DmxAddress_Ad.Enabled == false)
                    {
                        DmxAddress_Ad.Text = "";
                    }

                    int current = 0;
                    // If the current text does not parse, current keeps the value 0 and that is
                    // what gets printed.
                    int.TryParse(Current_Ad.Text, out current);
                    Label_CurrentSet_Print(current);
                    if (Auto_Full_Prog_Flag == true)
                    {
                        strProg = "Auto Prog";
                    }
                    else
                    {
                        strProg = "Prog";
                        Print_Button_Flag = false;
                    }
                    // Writes one comma-separated record: the mode tag, device type, serial ID,
                    // current, voltage, percent, curve index, DALI address, DMX address, custom
                    // curve name and curve points. Fields are not quoted, so a comma typed into
                    // any of these boxes shifts the later columns.
                    LogFile.SaveData(strProg + "," + textBoxLbDUTTYPE.Text + "," + textBoxLbSNID.Text + "," + Current_Ad.Text + "," + Voltage_Ad.Text + "," + Percent_Ad.Text + "," + Dimming_Curve_Ad.SelectedIndex.ToString() + "," + DALIAdd_Ad.Text + "," + DmxAddress_Ad.Text + "," + GlobalVar.CustomDimCurveName + "," + strCurveData); // save to Log file              

                    if (Auto_Full_Prog_Flag)
                    {
                        // Setting both connect and lastconnect to 1 means the mode 3 polling sees
                        // no change until this device drops out (connect 0) and a new one answers.
                        // That reappearance is what starts the next automatic programming run.
                        lastconnect = connect = 1;

                        // AutoCount counts successful automatic runs and is shown in the status
                        // bar and the popup.
                        AutoCount++;
                        Program1_Status.Text = "Program all parameters OK(" + AutoCount.ToString() + ")";
                        f2.settext("Program all parameters OK(" + AutoCount.ToString() + ")");
                        f2.OkErr("OK");
                        form2show();
                        stop_busy_status();
                        Full_Program_Flag = false;
                        // Mode 3 takes over presence polling. comok stays above 100, so the timer
                        // keeps running it.
                        mode = 3;
                        count = 0;
                        ErrorCount = 0;
                    }
                    else
                    {
                        // Full_Program_Flag marks that custom curve data went out before the
                        // parameters; it only changes the wording of the message and is cleared
                        // afterwards in both cases.
                        if (Full_Program_Flag) // program custom curve data, full parameters and DUT type name
                            System.Windows.Forms.MessageBox.Show("Program all " + cmdtotal.ToString() + " setting parameters and custom dimming curve data success!", "Success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        else
                            System.Windows.Forms.MessageBox.Show("Program all " + cmdtotal.ToString() + " setting parameters success!", "Success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        stop_busy_status();
                        Full_Program_Flag = false;
                    }

                }
            }
            else
            {
                // A mismatched field ends the job. comok 100 returns the link to idle, and
                // clearing buttype means later replies reach no handler.
                cmdptr = 0;
                mode = 4;
                comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                System.Windows.Forms.MessageBox.Show("ERROR: communication data verify error!", "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reply handler for the write list that stores the serial ID and a zero default current.
        /// It uses the same echo check and stepping as FullParaProgHandle. On both completion and
        /// failure it hides the SNID progress bar, re-enables the write button and empties the
        /// serial entry box ready for the next unit.
        /// </summary>
        private void ProgCurrentDefaultZero()
        {
            // This is the same one-byte address check as in the full-parameter handler; a mismatch
            // skips the timer's resends and fails at once.
            if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == 0 && rev[11] == addr[cmdptr])
            {
                ErrorCount = 0;
                count = 0;
                cmdptr++;
                mode = 0;
                // All entries were acknowledged; the UI reset below runs only after the user
                // closes the modal success box.
                if (cmdptr >= cmdtotal)
                {
                    // current all ok
                    cmdptr = 0;
                    mode = 4;
                    comok = 100;
                    buttype = ButType.Bu_no_type;

                    System.Windows.Forms.MessageBox.Show("Program SNID and Default Zero Current success!", "Success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    progressBarSNID.Visible = false;
                    buttonWriteSNID.Enabled = true;
                    textBoxSNwrt.Text = "";
                    textBoxSNwrt.Focus();
                    stop_busy_status();
                }
            }
            else
            {
                // The failure path resets the same UI before the modal error box appears, so the
                // entry box is focused and empty when the user dismisses it.
                cmdptr = 0;
                mode = 4;
                comok = 100;
                buttype = ButType.Bu_no_type;
                progressBarSNID.Visible = false;
                buttonWriteSNID.Enabled = true;
                textBoxSNwrt.Text = "";
                textBoxSNwrt.Focus();
                stop_busy_status();
                System.Windows.Forms.MessageBox.Show("ERROR: The 0 current value can not be written into DUT driver!", "WRITE ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Converts the time half of TempData into per-zone seconds and picks a display scale from
        /// the largest zone. TempData first holds two temperature-bound words per zone and then two
        /// time words per zone, so reading starts at index TempZoneTotal*2.
        /// </summary>
        void TempDataHandle()
        {
            TempDataPtr = (ushort)(TempZoneTotal * 2);
            int datacompare = 0; // '0' number total
            for (int k = 0; k < TempZoneTotal; k++)
            {
                // Each zone time is two 16-bit registers, high word first. Words 2 and 300 give
                // 2*65536+300 = 131372 seconds.
                TempZone[k] = TempData[TempDataPtr++];
                TempZone[k] = TempZone[k] * 0x10000; // convert to counts with unit seconds
                TempZone[k] += TempData[TempDataPtr++];
                // datacompare tracks the largest zone time. It starts at 0, so with all zones at
                // zero the smallest scale is chosen.
                if (datacompare < TempZone[k]) datacompare = TempZone[k];
            }

            // Each band's limit is 10*ydiv seconds, the point where a bar reaches full height in
            // ShowZhiFang. ydiv/yunit is 60 in the minute bands and 3600 in the hour bands, so
            // seconds*yunit/ydiv gives true minutes or hours. Example: a largest zone of 4000 s is
            // under 6000, giving yunit 10 and ydiv 600. The top axis label is 10*10 = 100 minutes,
            // and 4000 s plots as 4000*10/600 ≈ 66.7 minutes at two thirds of the height.
            if (datacompare < 600)
            {
                yunit = 1;
                ydiv = 60; // change seconds to minutes
                u = "minutes";
            }
            else if (datacompare < 6000)
            {
                yunit = 10;
                ydiv = 600; // change seconds to minutes
                u = "minutes";
            }
            else if (datacompare < 36000)
            {
                yunit = 1;
                ydiv = 3600; // change seconds to hours
                u = "hours";
            }
            else if (datacompare < 360000)
            {
                yunit = 10;
                ydiv = 36000; // change seconds to hours
                u = "hours";
            }
            else if (datacompare < 3600000)
            {
                yunit = 100;
                ydiv = 360000; // change seconds to hours
                u = "hours";
            }
            else if (datacompare < 36000000)
            {
                yunit = 1000;
                ydiv = 3600000; // change seconds to hours
                u = "hours";
            }
            else
            {
                // The last band has no upper limit. Bars reach full height at 10*36000000 s,
                // labelled 100000hours.
                yunit = 10000;
                ydiv = 36000000; // change seconds to hours
                u = "hours";
            }
        }

        /// <summary>
        /// Draws the runtime-per-temperature-zone histogram directly onto Runtime_Total, using a
        /// Graphics object it creates and disposes itself. It draws a frame sized from the form,
        /// ten horizontal divisions labelled in yunit steps, and one coloured bar per zone. It
        /// relies on the scale from TempDataHandle and draws bars only once TempDataOk is set.
        /// </summary>
        void ShowZhiFang()
        {
            int zlength; // Zone length
            int i;
            int xpos, xzero;
            int zpos, labelValue;
            Graphics graphics = Runtime_Total.CreateGraphics();
            Pen bluePen = new Pen(Color.Blue);
            // The frame starts 15% of the form width from the left and 25 px from the top. It
            // spans 80% of the form width and half the form height, measured on the form rather
            // than on Runtime_Total.
            int myoffset = (this.Width * 15) / 100;
            cR = new Rectangle(myoffset, 25, (this.Width * 8) / 10, (this.Height * 5) / 10);
            graphics.DrawRectangle(bluePen, cR);

            // Before a successful read, only the empty frame is drawn; the early return disposes
            // the pen and the graphics first.
            if (TempDataOk == 0)
            {
                bluePen.Dispose(); graphics.Dispose();
                return;
            }
            // Eleven lines spaced height/10 apart mark divisions 0 to 10 from the bottom up. Label
            // i is i*yunit followed by the unit word with no space, placed 70 px left of the
            // frame; with yunit 10 the top line reads 100minutes.
            zlength = cR.Height / 10;
            xpos = cR.Bottom;
            xzero = cR.Right;
            labelValue = 0;
            SolidBrush blueBrush = new SolidBrush(Color.Blue);

            for (i = 0; i < 11; i++)
            {
                graphics.DrawLine(bluePen, cR.Left, xpos, xzero, xpos);
                labelValue = i * yunit;
                graphics.DrawString(labelValue.ToString() + u, this.Font, blueBrush, cR.Left - 70, xpos - 5);
                xpos -= zlength;
            }

            // Bar width uses integer division: 800 px over 6 zones gives 133 px bars and leaves 2
            // px empty at the right.
            zlength = cR.Width / TempZoneTotal;
            zpos = cR.Left;
            xpos = cR.Bottom;
            for (i = 0; i < TempZoneTotal; i++)
            {
                // Bar height is seconds*frameHeight/ydiv/10, computed in long so that a large
                // second count times a pixel height does not overflow int. A zone of 10*ydiv
                // seconds fills the frame.
                xzero = (int)((long)TempZone[i] * cR.Height / ydiv / 10);
                // Colour runs from pure green for the first zone towards red for the last. With 4
                // zones, zone 3 gets (3*255/4, 1*255/4, 0) = (191, 63, 0).
                Color barColor = Color.FromArgb((i * 255 / TempZoneTotal), ((TempZoneTotal - i) * 255 / TempZoneTotal), 0);
                SolidBrush barBrush = new SolidBrush(barColor);
                Rectangle bar = new Rectangle(zpos, cR.Bottom - xzero, zlength, xzero);
                graphics.FillRectangle(barBrush, bar);
                graphics.DrawRectangle(bluePen, bar);
                barBrush.Dispose();
                // Zone 0 gets no edge label. Every other bar gets a tick at its left edge and its
                // lower bound TempData[i*2] in degrees Celsius.
                if (i != 0)
                {
                    labelValue = TempData[i * 2];
                    graphics.DrawLine(bluePen, zpos, cR.Bottom, zpos, cR.Bottom + 5);
                    graphics.DrawString(labelValue.ToString() + "\u2103", this.Font, blueBrush, zpos - 10, cR.Bottom + 15);
                }
                zpos += zlength;
            }
            blueBrush.Dispose(); bluePen.Dispose(); graphics.Dispose();
        }

        /// <summary>
        /// Reply handler for the runtime read, run as a small state machine on step. Step 0 reads
        /// eight registers as one command list and decodes the times, zone count, table start
        /// register and current temperature. Step 1 then reads the zone table one register per
        /// transaction, rebuilding a single-entry list each time. When the table is complete, the
        /// zones are scaled, both charts and labels are filled, and step becomes 2; no branch acts
        /// on replies after that.
        /// </summary>
        private void ReadTimeCtrl()
        {
            // Unlike the write handlers, this checks the full 16-bit address echo: address 0x0109
            // must come back as rev[10]=0x01 and rev[11]=0x09.
            if (rev[9] == (cmd[cmdptr] | 0x80) && rev[10] == (addr[cmdptr] >> 8) && rev[11] == (addr[cmdptr] & 0xFF))
            {
                if (step == 0)
                {
                    // Each register value arrives big-endian in rev[12..13]; bytes 0x01 and 0x2C
                    // give 300.
                    read[cmdptr] = (rev[12] << 8) + (rev[13] & 0xFF);
                    cmdptr++;
                    ErrorCount = 0;
                    count = 0;
                    mode = 0;
                    if (cmdptr >= cmdtotal)
                    {
                        cmdptr = 0;
                        // Both times span two registers, high word first, in seconds; read[0]=1
                        // and read[1]=10 give 65546 s.
                        WorkTime = read[0] * 0x10000 + read[1]; // convert to counts with unit seconds
                        OutputTime = read[2] * 0x10000 + read[3];
                        TempZoneTotal = read[4];
                        TempDataReg = (ushort)read[5];
                        TempDataUnit = (ushort)read[6];
                        CurrentTemp = read[7];
                        step = 1;
                        // Switches to step 1 by reusing entry 0 of the command list as a single
                        // read of the first table register.
                        cmd[0] = 3;
                        addr[0] = TempDataReg;
                        cmdtotal = 1;
                        cmdptr = 0;
                        TempDataPtr = 0;
                        // The table holds 4 words per zone: two temperature bounds per zone, then
                        // two time words per zone. With 5 zones that is 20 single-register reads.
                        TempDataTotal = (ushort)(TempZoneTotal * 2 + TempZoneTotal * 2);
                    }
                }
                else
                {
                    if (step == 1)
                    {
                        // Stores this register in table order. TempDataPtr is also the offset from
                        // TempDataReg for the next read.
                        TempData[TempDataPtr] = (ushort)((rev[12] << 8) + (rev[13] & 0xFF));
                        TempDataPtr++;
                        if (TempDataPtr >= TempDataTotal)
                        {
                            TempDataHandle();

                            // Chart values come out in real minutes or hours, because yunit/ydiv
                            // is 1/60 or 1/3600 in every band.
                            double[] val = new double[TempZoneTotal];
                            string[] str = new string[TempZoneTotal];
                            for (int i = 0; i < TempZoneTotal; i++)
                            {
                                val[i] = TempZone[i];
                                val[i] *= yunit;
                                val[i] /= ydiv;
                                // Labels come from each zone's bound pair. The first zone reads
                                // '<' and its upper bound plus one (39 gives <40℃), the last reads
                                // '>' and its lower bound, and the middle zones read low-high.
                                if (i == 0)
                                {
                                    str[i] = "<" + (TempData[(i * 2) + 1] + 1).ToString() + "\u2103";
                                }
                                else
                                {
                                    if (i == (TempZoneTotal - 1))
                                    {
                                        str[i] = ">" + TempData[(i * 2)].ToString() + "\u2103";
                                    }
                                    else
                                    {
                                        str[i] = TempData[(i * 2)].ToString() + "-" + TempData[(i * 2) + 1].ToString() + "\u2103";
                                    }
                                }
                            }                            

                            //Temp DUT ok
                            chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 20d;
                            chart1.ChartAreas[0].AxisX.MinorGrid.Interval = 20d;
                            chart1.ChartAreas[0].AxisY.MajorGrid.Interval = 65535.0 * 10000;
                            chart1.ChartAreas[0].AxisY.MinorGrid.Interval = 65535.0 * 10000;
                            chart1.ChartAreas[0].AxisY.Title = "Runtime ( " + u + " )";
                            // Both charts bind the same label and value arrays, so the main chart
                            // and the FORM_RTINFO chart show the same bars with the same axis
                            // title.
                            this.chart1.Series["Series1"].Points.DataBindXY(str, new System.Collections.IEnumerable[] { val });

                            FORM_RTINFO.chartRT.ChartAreas[0].AxisX.MajorGrid.Interval = 20d;
                            FORM_RTINFO.chartRT.ChartAreas[0].AxisX.MinorGrid.Interval = 20d;
                            FORM_RTINFO.chartRT.ChartAreas[0].AxisY.MajorGrid.Interval = 65535.0 * 10000;
                            FORM_RTINFO.chartRT.ChartAreas[0].AxisY.MinorGrid.Interval = 65535.0 * 10000;
                            FORM_RTINFO.chartRT.ChartAreas[0].AxisY.Title = "Runtime ( " + u + " )";
                            FORM_RTINFO.chartRT.Series["Series1"].Points.DataBindXY(str, new System.Collections.IEnumerable[] { val });


                            // Total runtimes use the unit chosen from the largest zone, not from
                            // WorkTime itself. For example, WorkTime 7200 s on the hours scale
                            // with yunit 1 and ydiv 3600 shows 2.0.
                            float rtvar = (float)((long)WorkTime * yunit) / ydiv;
                            Runtime_Rt.Text = rtvar.ToString("f1");
                            rtvar = (float)((long)OutputTime * yunit) / ydiv;
                            Runtime_Ot.Text = rtvar.ToString("f1");

                            Time_Unit.Text = u;
                            Time_Unit2.Text = u;
                            // Fahrenheit is C*9/5+32, shown to whole degrees; 25 gives 77F.
                            labelCurrentTemp.Text = "DUT Current Temperature: " + System.Convert.ToString(CurrentTemp) + "C / " + ((CurrentTemp * 9.0f / 5.0f) + 32).ToString("f0") + "F";
                            FORM_RTINFO.strRT = Runtime_Rt.Text;
                            FORM_RTINFO.strUNIT = u;
                            FORM_RTINFO.labelRT.Text = "DUT Total Runtime: " + FORM_RTINFO.strRT + " " + FORM_RTINFO.strUNIT + ".";
                            Program1_Status.Text = "Read RunTime OK!";
                            f2.BackColor = System.Drawing.Color.Green;
                            f2.settext("Read RunTime");
                            f2.OkErr("OK");
                            form2show();
                            // TempDataOk lets ShowZhiFang draw bars, and Invalidate below asks
                            // Runtime_Total to repaint with the new data.
                            TempDataOk = 1;
                            stop_busy_status();
                            Runtime_Total.Invalidate();
                            // Step 2 with mode 0 ends the table read; no step branch in this
                            // method handles further replies.
                            step = 2;
                            mode = 0;
                            lastmode = 0;

                        }
                        else
                        {
                            // Next table register: entry 0 is refilled with address
                            // TempDataReg+TempDataPtr and the counters are cleared, so each word
                            // is its own one-command job with its own resends.
                            cmd[0] = 3;
                            addr[0] = (ushort)(TempDataReg + TempDataPtr);
                            cmdtotal = 1;
                            cmdptr = 0;
                            ErrorCount = 0;
                            count = 0;
                            mode = 0;
                        }
                    }
                }
            }
            else
            {
                // A mismatched echo ends the read without a resend. The message shows cmdptr
                // before it is reset, which identifies the entry that failed.
                cmdtotal = 0;
                mode = 4;
                comok = 100;
                buttype = ButType.Bu_no_type;
                stop_busy_status();
                System.Windows.Forms.MessageBox.Show("ERROR: communication data verify error=" + cmdptr.ToString(), "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                cmdptr = 0;
            }
        }

        /// <summary>
        /// Sends the frame for cmd[cmdptr], or ends the list once cmdptr reaches cmdtotal. Every
        /// frame is 8 bytes: 0x7E, command, address high, address low, two data bytes, then the CRC
        /// low byte and high byte. After sending, mode 1 (read) or mode 2 (write) makes the timer
        /// wait for the 16-byte reply.
        /// </summary>
        private void Mode0Ctrl()
        {
            if (cmdptr < cmdtotal)
            {
                ushort crcCode;
                // These four codes are reads and carry zero data. A code in neither list sends
                // nothing and leaves mode 0, so the same entry is examined again on each tick.
                if (cmd[cmdptr] == 3 || cmd[cmdptr] == 0x63 || cmd[cmdptr] == 0x23 || cmd[cmdptr] == 0x33) //Read Function
                {
                    send[0] = 0x7E;
                    send[1] = cmd[cmdptr];
                    send[2] = (byte)(addr[cmdptr] >> 8);
                    send[3] = (byte)(addr[cmdptr] & 0xFF);
                    send[4] = 0x00;
                    send[5] = 0x00;
                    // The CRC covers bytes 0 to 5 and is sent low byte first.
                    crcCode = GetCrc16(send, 6);
                    send[6] = (byte)(crcCode & 0xFF);
                    send[7] = (byte)(crcCode >> 8);

                    serialPort1.Write(send, 0, 8);

                    mode = 1;
                    // Setting revptr to 0 drops any partial frame, so the reply is assembled
                    // starting from its own 0x7E.
                    revptr = 0;
                }
                else
                {
                    if (cmd[cmdptr] == 6 || cmd[cmdptr] == 0x59) //Write Function
                    {
                        send[0] = 0x7E;
                        send[1] = cmd[cmdptr];
                        send[2] = (byte)(addr[cmdptr] >> 8);
                        send[3] = (byte)(addr[cmdptr] & 0xFF);
                        // Write data is the 16-bit value write[cmdptr], sent high byte first.
                        send[4] = (byte)(write[cmdptr] >> 8);
                        send[5] = (byte)(write[cmdptr] & 0xFF);
                        crcCode = GetCrc16(send, 6);
                        send[6] = (byte)(crcCode & 0xFF);
                        send[7] = (byte)(crcCode >> 8);

                        serialPort1.Write(send, 0, 8);

                        mode = 2;
                        revptr = 0;
                    }
                }
            }
            else
            {
                // At the end of the list, the three auto job types move to presence polling in
                // mode 3; every other job returns to the idle state, comok 100.
                if (buttype == ButType.Bu_AutoCurrent_type || buttype == ButType.Bu_AutoVoltage_type || buttype == ButType.Bu_AutoFull_type)
                {
                    mode = 3;
                    count = 0;
                    ErrorCount = 0;
                }
                else
                {
                    comok = 100;
                }
            }
        }

        /// <summary>
        /// CRC-16/MODBUS over the first length bytes
        /// </summary>
        private UInt16 GetCrc16(byte[] data, int length)
        {
            // Standard CRC-16/MODBUS: start at 0xFFFF, shift right with the reflected polynomial
            // 0xA001, no final XOR. The ASCII digits 123456789 give 0x4B37.
            UInt16 crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                // Each byte is folded into the low half of the register and then shifted out one
                // bit at a time, least significant bit first.
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc = (UInt16)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc = (UInt16)(crc >> 1);
                    }
                }
            }
            return crc;
        }

        private void Getcomname()
        {
            // Refreshes the port name list and its count; ConnectHandle and the connected-state
            // check in the timer both read these.
            comname = SerialPort.GetPortNames();
            comtotal = comname.Length;
        }

        /// <summary>
        /// Find the TPSB-100 Setting Controller: one step a tick while comok < 100
        /// </summary>
        private void ConnectHandle()
        {
            // comok 0: try the port at comptr, wrapping to the first port when the end was passed
            // or the list shrank. With no ports at all, nothing happens until one appears.
            if (comok == 0)
            {
                Getcomname();
                if (comtotal == 0)
                {
                    return;
                }
                if (comptr >= comtotal)
                {
                    comptr = 0;
                }
                try
                {
                    serialPort1.PortName = comname[comptr];
                    serialPort1.Open();
                    // The probe frame is a read of register 0 with zero data.
                    send[0] = 0x7E;
                    send[1] = 3;
                    send[2] = 0;
                    send[3] = 0;
                    send[4] = 0;
                    send[5] = 0;
                    UInt16 crcCode = GetCrc16(send, 6);
                    send[6] = (byte)(crcCode & 0xFF);
                    send[7] = (byte)(crcCode >> 8);
                    serialPort1.Write(send, 0, 8);
                    count = 0;
                    // comok 2 makes the following ticks look for the answer in the else branch.
                    comok = 2; // waiting for the controller
                }
                catch
                {
                    // Any failure while opening or writing closes the port and moves on to the
                    // next port on the next tick.
                    serialPort1.Close();
                    comptr++;
                }
            }
            else
            {
                // Only the first waiting byte is tested, and ReadByte runs only when data is
                // present. A reply starting with 0x7E counts as finding the controller, and the
                // rest of that reply is discarded.
                if (serialPort1.BytesToRead > 0 && serialPort1.ReadByte() == 0x7E)
                {
                    // myport remembers the found port so the connected state can notice when the
                    // port disappears.
                    myport = serialPort1.PortName;
                    serialPort1.DiscardInBuffer();
                    comok = 100;
                    Com1_Status.Text = "TPSB connected";
                    Com1_Status.Image = global::SydaLia.Properties.Resources.connect_lightning16_ok;
                    // These buttons start jobs that need the link; every disconnect path disables
                    // them again.
                    buttonMRD.Enabled = true;
                    Bu_Program_Ad.Enabled = true;
                    buttonAutoProg.Enabled = true;
                }
                else if (++count > 5)
                {
                    serialPort1.Close();
                    comptr++;
                    comok = 0;
                }
            }
        }

        private void form2show()
        {
            f2.TopMost = true;
            f2.Show();
        }

        /// <summary>
        /// Drives the link on every tick. comok below 100 searches for the controller; exactly 100
        /// checks that its port still exists; above 100 a job runs. In a job, received bytes are
        /// first framed into rev, then mode selects sending (0), waiting for a reply (1 or 2),
        /// polling for a device (3), or resetting to 0 (any other value).
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ushort crcCode;
            int error = 0;

            if (comok < 100)
            {
                try
                {
                    // Any exception during the search, including one from ReadByte, closes the
                    // port, restarts the search at the first port and disables the buttons that
                    // need a connection.
                    ConnectHandle();
                }
                catch { serialPort1.Close(); Com1_Status.Text = "Disconnected."; Com1_Status.Image = global::SydaLia.Properties.Resources.connect_lightning16_disconnect; comok = 0; comptr = 0; buttonMRD.Enabled = false; Bu_Program_Ad.Enabled = false; buttonAutoProg.Enabled = false; }
            }
            else
            {
                if (comok == 100) // connected...
                {

                    // Ports are re-enumerated every idle tick. If the remembered port name no
                    // longer appears, or no ports are left, the link drops to comok 0 and the
                    // search restarts.
                    Getcomname();
                    if (comtotal > 0)
                    {
                        int ptr = 0;
                        // ptr ends equal to comtotal only when no name matched.
                        for (ptr = 0; ptr < comtotal; ptr++)
                        {
                            if (myport == comname[ptr])
                            {
                                break;
                            }
                        }
                        if (ptr >= comtotal)
                        {
                            serialPort1.Close(); Com1_Status.Text = "Disconnected."; Com1_Status.Image = global::SydaLia.Properties.Resources.connect_lightning16_disconnect; comok = 0; comptr = 0; buttonMRD.Enabled = false; Bu_Program_Ad.Enabled = false; buttonAutoProg.Enabled = false;
                        }
                    }
                    else
                    {
                        serialPort1.Close(); Com1_Status.Text = "Disconnected."; Com1_Status.Image = global::SydaLia.Properties.Resources.connect_lightning16_disconnect; comok = 0; comptr = 0; buttonMRD.Enabled = false; Bu_Program_Ad.Enabled = false; buttonAutoProg.Enabled = false;
                    }
                }
                else
                {
                    // Job branch: comok above 100.
                    if (serialPort1.IsOpen)
                    {
                        try
                        {
                            int counttemp;
                            counttemp = serialPort1.BytesToRead;
                            if (counttemp > 0)
                            {
                                int dbslength;

                                // Read returns the number of bytes actually copied, which can be
                                // fewer than counttemp.
                                dbslength = serialPort1.Read(dbs, 0, counttemp);

                                // revptr is kept between ticks, so a frame can arrive across
                                // several reads.
                                if (revptr > 16)
                                {
                                    revptr = 0;
                                }

                                // While revptr is 0, bytes before a 0x7E are skipped. Once a frame
                                // has started, every byte is stored until there are 16, and any
                                // bytes beyond the 16th in this read are discarded.
                                for (int ii = 0; ii < dbslength; ii++)
                                {

                                    if (revptr >= 16)
                                    {
                                        break;
                                    }
                                    switch (revptr)
                                    {
                                        case 0:
                                            {
                                                if (dbs[ii] == 0x7E)
                                                {
                                                    rev[revptr++] = dbs[ii];
                                                }
                                                break;
                                            }
                                        default:
                                            {
                                                rev[revptr++] = dbs[ii];
                                                break;
                                            }
                                    }
                                }
                            }

                            // proc
                            if (mode == 0)
                            {
                                // Mode 0 sends the next command; no reply is examined on this
                                // tick.
                                Mode0Ctrl();

                            }
                            else
                            {
                                if (mode == 1 || mode == 2)
                                {
                                    // The CRC covers only rev[8..13] (command echo, address and
                                    // data), which are copied into trev because GetCrc16 starts at
                                    // index 0. rev[14] must be the low byte and rev[15] the high
                                    // byte.
                                    if (revptr >= 16)
                                    {
                                        trev[0] = rev[8];
                                        trev[1] = rev[9];
                                        trev[2] = rev[10];
                                        trev[3] = rev[11];
                                        trev[4] = rev[12];
                                        trev[5] = rev[13];
                                        crcCode = GetCrc16(trev, 6);
                                        if ((rev[14] == (crcCode & 0xFF)) && (rev[15] == (crcCode >> 8)))
                                        {
                                            // A verified reply goes to the handler for the job in
                                            // buttype; Bu_ProgSNID_type shares the curve-data
                                            // handler. The handlers themselves advance cmdptr, set
                                            // mode and clear the counters.
                                            switch (buttype)
                                            {
                                                case ButType.Bu_no_type:
                                                    break;
                                                case ButType.Bu_ProgramCurrent_type:
                                                    ProgramCurrentHandle();
                                                    break;
                                                case ButType.Bu_AutoCurrent_type:
                                                    AutoCurrentHandle();
                                                    break;
                                                case ButType.Bu_ProgramVoltage_type:
                                                    ProgramVoltageHandle();
                                                    break;
                                                case ButType.Bu_AutoVoltage_type:
                                                    AutoVoltageHandle();
                                                    break;
                                                case ButType.Bu_ReadOnly_Ad_type:
                                                    ReadOnlyHandle();
                                                    break;
                                                case ButType.Bu_ReadTempRunTime_type:
                                                    ReadTimeCtrl();
                                                    break;
                                                case ButType.Bu_ReadCurrent_type:
                                                    ReadCurrentHandle();
                                                    break;
                                                case ButType.Bu_ReadVoltage_type:
                                                    ReadVoltageHandle();
                                                    break;
                                                case ButType.Bu_ProgCurveData_type:
                                                    ProgCurveDataHandle();
                                                    break;
                                                case ButType.Bu_ReadEEPROM64B_type:
                                                    ReadEEPROM64BHandle();
                                                    break;
                                                case ButType.Bu_ReadEEPROM_EM4B_type:
                                                    ReadEEPROM_EM4B_Handle();
                                                    break;
                                                case ButType.Bu_ProgSNID_type:
                                                    ProgCurveDataHandle();
                                                    break;
                                                case ButType.Bu_ReadSNID_type:
                                                    ReadEEPROMDataHandle();
                                                    break;
                                                case ButType.Bu_ReadCustomCurve_type:
                                                    ReadCustomDimCurveData();
                                                    break;
                                                case ButType.Bu_ProgCurrentDefaultZero:
                                                    ProgCurrentDefaultZero();
                                                    break;
                                                case ButType.Bu_ReadDUTTypeName:
                                                    ReadDUTTypeNameHandle();
                                                    break;
                                                case ButType.Bu_ReadFullMenuHeader:
                                                    FullMenuHeaderHandle();
                                                    break;
                                                case ButType.Bu_ProgFullParameters:
                                                    FullParaProgHandle();
                                                    break;
                                                case ButType.Item_ReadCurrent_Type:
                                                    ItemHandle_ReadCurrent();
                                                    break;
                                                case ButType.Item_ReadVoltage_Type:
                                                    ItemHandle_ReadVoltage();
                                                    break;
                                                case ButType.Item_ReadMinDim_Type:
                                                    ItemHandle_ReadMinDim();
                                                    break;
                                                case ButType.Item_ReadDimCurve_Type:
                                                    ItemHandle_ReadDimCurve();
                                                    break;
                                                case ButType.Item_ReadDALIAddress_Type:
                                                    ItemHandle_ReadDALIAddress();
                                                    break;
                                                case ButType.Item_ReadDMXAddress_Type:
                                                    ItemHandle_ReadDMXAddress();
                                                    break;
                                                case ButType.Item_ReadDMXTermRes_Type:
                                                    ItemHandle_ReadDMXTermRes();
                                                    break;
                                                case ButType.Bu_ReadOTPData:
                                                    ReadOTPDataHandle();
                                                    break;
                                                case ButType.Bu_ProgOTPData:
                                                    ProgOTPDataHandle();
                                                    break;
                                                case ButType.Bu_ReadNTCData:
                                                    ReadNTCDataHandle();
                                                    break;
                                                case ButType.Bu_ProgNTCData:
                                                    ProgNTCDataHandle();
                                                    break;
                                                case ButType.Bu_Read_EM_Data:
                                                    ReadEMDataHandle();
                                                    break;
                                                case ButType.Bu_Prog_EM_Data:
                                                    ProgEMDataHandle();
                                                    break;
                                                default:
                                                    break;
                                            }

                                        }
                                        else
                                        {
                                            // A CRC mismatch is handled like a timeout and resends
                                            // the same command.
                                            error = 1;
                                        }
                                        // revptr is cleared after every complete frame, good or
                                        // bad, so the next frame is framed from a fresh 0x7E.
                                        revptr = 0;
                                    }
                                    else
                                    {
                                        // No full frame yet: wait up to 5 ticks in total before
                                        // treating the reply as lost.
                                        if (count < 5)
                                        {
                                            count++;
                                        }
                                        else
                                        {
                                            error = 1;
                                        }
                                    }

                                    // On error, mode 0 resends the same cmd[cmdptr]. ErrorCount
                                    // allows five resends; the sixth consecutive failure calls the
                                    // job's error handler and sets cmdtotal to 0. The next
                                    // Mode0Ctrl then finds the list finished and returns to idle
                                    // or to polling.
                                    if (error == 1)
                                    {
                                        mode = 0;

                                        if (ErrorCount < 5)
                                        {
                                            ErrorCount++;
                                        }
                                        else
                                        {
                                            ErrorCount = 0;
                                            count = 0;

                                            // Types with no case here, such as the runtime read,
                                            // simply end the list without a dedicated error
                                            // report.
                                            switch (buttype)
                                            {
                                                case ButType.Bu_ProgramCurrent_type:
                                                    ProgramCurrentError();
                                                    break;
                                                case ButType.Bu_AutoCurrent_type:
                                                    AutoCurrentError();
                                                    break;
                                                case ButType.Bu_ProgramVoltage_type:
                                                    ProgramVoltageError();
                                                    break;
                                                case ButType.Bu_AutoVoltage_type:
                                                    AutoVoltageError();
                                                    break;

                                                case ButType.Bu_ProgCurveData_type:
                                                    ReadAllParamsError();
                                                    break;
                                                case ButType.Bu_ProgFullParameters:
                                                    ReadAllParamsError();
                                                    break;
                                                case ButType.Bu_ProgSNID_type:
                                                    ReadAllParamsError();
                                                    break;
                                                case ButType.Bu_ProgCurrentDefaultZero:
                                                    ReadAllParamsError();
                                                    break;
                                                case ButType.Bu_ReadDUTTypeName:
                                                    ReadAllParamsError();
                                                    break;
                                                case ButType.Bu_ReadSNID_type:
                                                    ReadAllParamsError();
                                                    break;
                                                case ButType.Bu_ReadFullMenuHeader:
                                                    ReadAllParamsError();
                                                    break;

                                                case ButType.Bu_ReadCurrent_type:
                                                    ReadVIError();
                                                    break;
                                                case ButType.Bu_ReadVoltage_type:
                                                    ReadVIError();
                                                    break;
                                                case ButType.Bu_no_type:
                                                    break;
                                                case ButType.Bu_ReadOnly_Ad_type:
                                                    break;
                                                case ButType.Bu_ReadTempRunTime_type:
                                                    break;

                                                default:
                                                    break;
                                            }

                                            cmdtotal = 0;
                                            error = 0;
                                        }
                                    }


                                }
                                else
                                {
                                    // Mode 3 polls whether a device answers the controller. A read
                                    // of register 0 goes out when count is 0, and a 16-byte reply
                                    // within a few ticks marks the device present. Replies here
                                    // are judged by length only, with no CRC check.
                                    if (mode == 3)
                                    {
                                        if (count == 0)
                                        {
                                            if (serialPort1.IsOpen == true)
                                            {
                                                send[0] = 0x7E;
                                                send[1] = 3;
                                                send[2] = 0;
                                                send[3] = 0;
                                                send[4] = 0;
                                                send[5] = 0;
                                                crcCode = GetCrc16(send, 6);
                                                send[6] = (byte)(crcCode & 0xFF);
                                                send[7] = (byte)(crcCode >> 8);

                                                serialPort1.Write(send, 0, 8);
                                            }
                                            // count is advanced at once, so the wait below starts
                                            // from 1 on the sending tick.
                                            count++;
                                        }

                                        if (revptr >= 16)
                                        {
                                            // Any complete frame counts as a present device; the
                                            // counters are cleared so the next probe goes out on
                                            // the next tick.
                                            connect = 1;
                                            revptr = 0;
                                            ErrorCount = 0;
                                            count = 0;
                                        }
                                        else
                                        {
                                            // Once count reaches 3 without a reply the attempt
                                            // fails, and count 0 sends a new probe on the next
                                            // tick. Six failed attempts in a row set connect to 0.
                                            if (count < 3)
                                            {
                                                count++;
                                            }
                                            else
                                            {
                                                if (ErrorCount < 5)
                                                {
                                                    ErrorCount++;
                                                }
                                                else
                                                {
                                                    ErrorCount = 0;
                                                    connect = 0;
                                                }
                                                count = 0;
                                                revptr = 0;
                                            }
                                        }

                                        // Only changes trigger action. A device appearing in auto
                                        // mode starts a new programming run, sending the custom
                                        // curve first when that curve is selected and shown. A
                                        // device appearing in any other job reruns the command
                                        // list from entry 0. A device vanishing only updates the
                                        // status.
                                        if (connect != lastconnect)
                                        {
                                            lastconnect = connect;

                                            if (connect == 1)
                                            {
                                                if (Auto_Full_Prog_Flag)
                                                {
                                                    if ((Dimming_Curve_Ad.SelectedIndex == 2) && (pictureBoxCurve.Visible == true)) // programming custom curve
                                                    {
                                                        Full_Program_Flag = true;
                                                        // Full_Program_Flag is set before the curve is sent
                                                        // so that the success message later mentions the
                                                        // curve data.
                                                        ProgramCustomCurve32Bytes();
                                                    }
                                                    else
                                                    {
                                                        ProgramFullParamters();
                                                    }
                                                }
                                                else
                                                {
                                                    mode = 0;
                                                    // cmdtotal is restored from lastcmdtotal, and mode 0
                                                    // resends the list from its first entry on the next
                                                    // tick.
                                                    cmdtotal = lastcmdtotal;
                                                    cmdptr = 0;
                                                    Program1_Status.Text = "Connect! OK(" + Convert.ToString(AutoCount) + ")";
                                                }
                                            }
                                            else
                                            {
                                                // Only these three job types report the loss; the
                                                // popup is hidden for the two programming types.
                                                switch (buttype)
                                                {
                                                    case ButType.Bu_AutoCurrent_type:
                                                        f2.Hide();
                                                        Program1_Status.Text = "No DUT connected! ";
                                                        break;
                                                    case ButType.Bu_ReadTempRunTime_type:
                                                        Program1_Status.Text = "No DUT connected!";
                                                        break;
                                                    case ButType.Bu_ProgFullParameters:
                                                        f2.Hide();
                                                        Program1_Status.Text = "No DUT connected! ";
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Any other mode, including the 4 set when a job ends,
                                        // falls back to 0.
                                        mode = 0;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // An exception while reading or sending marks the link as lost with
                            // comok 0, so the search restarts on the next tick.
                            Com1_Status.Text = "Disconnected.";
                            Com1_Status.Image = global::SydaLia.Properties.Resources.connect_lightning16_disconnect;
                            comok = 0;
                        }
                    }
                    else
                    {
                        // The port closed while a job was running: go back to searching.
                        comok = 0;
                        Com1_Status.Text = "Disconnected.";
                        Com1_Status.Image = global::SydaLia.Properties.Resources.connect_lightning16_disconnect;
                    }
                }

            }

        }

        /// <summary>
        /// Starts the runtime read. It clears the old results and repaints the histogram without
        /// bars. If the controller is connected, it loads eight read commands and sets comok 101,
        /// so the timer's job branch passes each reply to ReadTimeCtrl; otherwise it only reports
        /// the missing connection.
        /// </summary>
        private void Bu_ReadTime_Rt_Click(object sender, EventArgs e)
        {
            TempDataOk = 0;
            Runtime_Rt.Text = "";
            Runtime_Ot.Text = "";
            Time_Unit.Text = "";
            Time_Unit2.Text = "";
            Runtime_Total.Invalidate();


            // comok above 99 means the controller was found. 100 is idle, and higher values mean
            // another job was running, which this one replaces.
            if (serialPort1.IsOpen && comok > 99)
            {
                // 101 moves the timer out of its idle port check and into job handling.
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

                addr[0] = 9; // actual runtime
                addr[1] = 10; // ,
                addr[2] = 11; // actual output time
                addr[3] = 12; // ,
                addr[4] = 13; // Number of temp zone
                addr[5] = 14; // Start reg. of temp.
                addr[6] = 15; // Temp unit
                // Register 16 is not read; read[7] comes from register 17.
                addr[7] = 17; // Current temp value

                cmdtotal = 8;
                cmdptr = 0;

                // step 0 makes ReadTimeCtrl decode these eight values before it starts the zone
                // table.
                step = 0;
                mode = 0;
                lastmode = 0;
                Program1_Status.Text = "Reading...";
                start_busy_status();
                f2.settext("Reading Temp. Runtime data ......");
                f2.OkErr("");
                // Yellow marks the popup as in progress; a successful read turns it green.
                f2.BackColor = System.Drawing.Color.Yellow;
                form2show();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please connect the setting controller first!", "Communication Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
        }

    }

}

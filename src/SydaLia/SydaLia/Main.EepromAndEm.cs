/*
 * Four button handlers on the main form queue a batch of serial commands, and form disposal lives
 * here too. Each handler fills the shared cmd and addr arrays, and for programming also write. It
 * then sets cmdtotal, resets cmdptr, mode and lastmode, records the operation in buttype and calls
 * start_busy_status. A handler proceeds only when serialPort1 is open and comok is above 99, and
 * it sets comok to 101 before queuing.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SydaLia
{
	public partial class Main : Form
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void buttonProbeRead_Click(object sender, System.EventArgs e)
		{
			richTextBoxProbe.Text = "";
			EEPROM_Probe_Str = ":";
			richTextBoxProbe.AppendText(EEPROM_Probe_Str);

			if ((serialPort1.IsOpen == true)&&(comok > 99))
			{
				comok = 101;

				buttype = ButType.Bu_ReadEEPROM64B_type;

				// All 48 slots use command 0x63, one per address filled below.
				for (int i = 0; i < 48; i++)
				{
					cmd[i] = 0x63;
				}

				int SA;
				// The text is parsed as bare hex digits, so a "0x" prefix or a blank box fails and
				// nothing is queued.
				if (int.TryParse(textBoxEEP.Text, System.Globalization.NumberStyles.HexNumber, null, out SA) == false)
				{
					// The batch is abandoned after comok was already raised to 101, so it is put
					// back to 100 before returning.
					comok = 100;
					MessageBox.Show("Input EEPROM address invalid, please check and input again!",
									"Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				for (int i = 0; i < 48; i++)
				{
					// Addresses step by 2 from the start. For example, input "4000" gives 0x4000,
					// 0x4002 … 0x405E across the 48 entries.
					addr[i] = SA + i * 2;
				}

				cmdtotal = 48;
				cmdptr = 0;
				mode = 0;
				lastmode = 0;

				Program1_Status.Text = "Reading...";
				buttonProbeRead.Enabled = false;

				start_busy_status();
			}
			else
			{
				stop_busy_status();
				MessageBox.Show("Please connect the TPSB-100 Setting Controller first!",
								"Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void Bu_GETEM_Time_Click(object sender, System.EventArgs e)
		{
			textBoxEMTime.Text = "";
			textBoxEMCycles.Text = "";
			// Old results are cleared first, so the boxes stay empty if the read never completes.
			EM_Time = 0;
			EM_Cycle = 0;

			if ((serialPort1.IsOpen == true)&&(comok > 99))
			{
				comok = 101;

				buttype = ButType.Bu_ReadEEPROM_EM4B_type;

				cmd[0] = 0x63;
				cmd[1] = 0x63;
				// Two command 0x63 reads at the fixed adjacent addresses 0x43C0 and 0x43C2.
				addr[0] = 0x43C0;
				addr[1] = 0x43C2;

				cmdtotal = 2;
				cmdptr = 0;
				mode = 0;
				lastmode = 0;

				Program1_Status.Text = "Reading...";

				start_busy_status();
			}
			else
			{
				stop_busy_status();
				MessageBox.Show("Please connect the TPSB-100 Setting Controller first!",
								"Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonEMRead_Click(object sender, System.EventArgs e)
		{
			if ((serialPort1.IsOpen == true)&&(comok > 99))
			{
				comok = 101;

				buttype = ButType.Bu_Read_EM_Data;

				// Command 3 reads addresses 6 and 8. These are the same two addresses that the EM
				// programming handler writes with command 6.
				cmd[0] = 3;
				cmd[1] = 3;
				addr[0] = 6;
				addr[1] = 8;

				cmdtotal = 2;
				cmdptr = 0;
				mode = 0;
				lastmode = 0;
				count = 0;
				ErrorCount = 0;

				start_busy_status();

				// The EM edit controls are shown but left blank with no selection. The program
				// button stays disabled while the read is queued.
				labelEMP.Visible = true;
				labelEMSelfD.Visible = true;
				textBoxEMPower.Visible = true;
				label24W.Visible = true;
				comboBoxEMSelfD.Visible = true;
				buttonEMProg.Visible = true;
				buttonEMRead.Enabled = false;
				buttonEMProg.Enabled = false;

				comboBoxEMSelfD.SelectedIndex = -1;
				textBoxEMPower.Text = "";
			}
			else
			{
				MessageBox.Show("COM port communication failed!",
							    "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void buttonEMProg_Click(object sender, System.EventArgs e)
		{
			int pwr;

			// Both a combo selection and an integer power are required. Power must lie in 0–100
			// inclusive, so 100 passes and 120 or -1 is rejected. Either failure clears both
			// inputs.
			if ((comboBoxEMSelfD.Text != "")&&(int.TryParse(textBoxEMPower.Text, out pwr) == true))
			{
				if ((pwr > 100)||(pwr < 0))
				{
					MessageBox.Show("The EM power range can not exceed 100W, please check and input again!",
									"Input Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					
					comboBoxEMSelfD.SelectedIndex = -1;
					textBoxEMPower.Text = "";

					return;
				}
			}
			else
			{
				MessageBox.Show("Input EM data invalid, please check the values and input again!",
								"Input Data Check", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				
				comboBoxEMSelfD.SelectedIndex = -1;
				textBoxEMPower.Text = "";

				return;
			}

			if (MessageBox.Show("Are you sure to program these EM parameters into DUT?",
								"Programming Confirm", MessageBoxButtons.YesNo,
								MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				if ((serialPort1.IsOpen == true)&&(comok > 99))
				{
					comok = 101;

					buttype = ButType.Bu_Prog_EM_Data;

					cmd[0] = 6;
					cmd[1] = 6;

					// The selected combo index and the power go to addresses 6 and 8 in that
					// order, each with command 6.
					write[0] = comboBoxEMSelfD.SelectedIndex;
					write[1] = pwr;

					addr[0] = 6;
					addr[1] = 8;

					cmdtotal = 2;
					cmdptr = 0;
					mode = 0;
					lastmode = 0;
					count = 0;
					ErrorCount = 0;

					buttonEMProg.Enabled = false;
					buttonEMRead.Enabled = false;

					start_busy_status();
				}
				else
				{
					MessageBox.Show("COM port communication failed!",
								    "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}

/*
 * Lets the user pick a named 32-point curve from CurveData.ini and plots it. On OK it copies the
 * points into GlobalVar.ypos and the name into GlobalVar.CustomDimCurveName. The form only hides,
 * so each time it becomes visible the file is reread and the list rebuilt. The earlier selection
 * is kept when that index still exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SydaLia
{
    public partial class Form4 : Form
    {
        private IniFile CurveData;
        private int[] CurvePoints = new int[32];

        public Form4()
        {
            InitializeComponent();
        }

        private void Form4_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            // Mono's ShowDialog disables every form in Application.OpenForms, this one too when it was shown before
            Enabled = true;
            // The index is read before Clear resets it. A value of -1, when nothing was chosen,
            // passes the check below and leaves the list unselected.
            int index = comboBoxCurveLists.SelectedIndex;
            CurveData = new IniFile(GlobalVar.AppLocalPath + "\\CurveData.ini");
            comboBoxCurveLists.Items.Clear();
            comboBoxCurveLists.Items.AddRange(CurveData.GetSectionNames());
            if (index < comboBoxCurveLists.Items.Count)
            {
                comboBoxCurveLists.SelectedIndex = index;
            }
        }

        private void comboBoxCurveLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxCurveLists.SelectedIndex >= 0)
            {
                for (int i = 0; i < 32; i++)
                {
                    // Keys data0 to data31 of the chosen section fill the 32 points in order.
                    CurvePoints[i] = CurveData.IniReadValue(comboBoxCurveLists.SelectedItem.ToString(), "data" + i.ToString());
                }
            }
            pictureBoxPlot.Invalidate();
        }

        private void pictureBoxPlot_Paint(object sender, PaintEventArgs e)
        {
            if (comboBoxCurveLists.SelectedIndex < 0)
            {
                return;
            }
            int w = pictureBoxPlot.ClientSize.Width - 1, h = pictureBoxPlot.ClientSize.Height - 1;
            Point[] line = new Point[32];
            for (int i = 0; i < 32; i++)
            {
                // The points spread evenly across x from 0 to w, and y is flipped so that 0 sits
                // at the bottom and 255 at the top. With h = 100, a value of 51 gives y = 100 - 20
                // = 80.
                line[i] = new Point(i * w / 31, h - CurvePoints[i] * h / 255);
            }
            e.Graphics.DrawLines(Pens.Blue, line);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxCurveLists.SelectedIndex < 0)
            {
                return;
            }
            for (int i = 0; i < 32; i++)
            {
                GlobalVar.ypos[i] = CurvePoints[i];
            }
            GlobalVar.CustomDimCurveName = comboBoxCurveLists.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
            // Hiding keeps the chosen curve and its points for the next showing.
            Hide();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        private void Form4_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}

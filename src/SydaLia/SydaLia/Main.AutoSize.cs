/*
 * Rescales a form's child controls in proportion to the form's current size against a recorded
 * baseline, and declares Main's button-action and communication-error codes. AutoSizeFormClass
 * records one geometry entry for the root, then one per descendant in depth-first order. Scaling
 * later walks the tree in that same order, with ctrlNo as the index. The match is purely
 * positional, so controls must not be added, removed or reordered between recording and scaling.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;


namespace SydaLia
{
    #region 自动调整窗体大小
    public partial class Main : Form
    {
        #region 自适应窗口大小

        #region 自动缩放控件

        /// <summary>
        /// Each pass scales from the recorded originals, not from current sizes, so repeated
        /// resizing does not build up rounding error.
        /// </summary>
        private class AutoSizeFormClass
        {
            //记录窗体和其控件的初始位置和大小 

            public struct controlRect
            {
                public int Left;
                public int Top;
                public int Width;
                public int Height;
                public float FontSize;
                public System.Drawing.FontStyle f;
            }
            /// <summary>
            /// Entries are only appended, never cleared, and scaling reads index 0 as the reference
            /// whichever method added it.
            /// </summary>
            public List<controlRect> oldCtrl = new List<controlRect>();

            /// <summary>
            /// Stays zero until the first controlAutoSize call, which uses that to decide whether a
            /// baseline still has to be recorded; afterwards it is the running index during a pass.
            /// </summary>
            private int ctrlNo; //第几个控件

            //获取窗体和其控件的初始位置和大小
            public void controllInitializeSize(Form mForm)
            {
                //获取窗体的初始位置和大小
                controlRect cR;
                cR.Left = mForm.Left;
                cR.Top = mForm.Top;

                cR.Width = mForm.Width;
                cR.Height = mForm.Height;

                cR.FontSize = mForm.Font.Size;
                cR.f = mForm.Font.Style;


                oldCtrl.Add(cR);

                //依次获取容器中各个控件的位置和大小
                AddControl(mForm);

            }

            /// <summary>
            /// A parent is recorded before its children, and children follow Controls collection
            /// order; AutoScaleControl relies on exactly this sequence.
            /// </summary>
            private void AddControl(Control ctl)
            {
                //获取窗体中其他控件的位置和大小
                controlRect cR;
                foreach (Control cbs in ctl.Controls)
                {

                    cR.Left = cbs.Left;
                    cR.Top = cbs.Top;

                    cR.Width = cbs.Width;
                    cR.Height = cbs.Height;

                    cR.FontSize = cbs.Font.Size;
                    cR.f = cbs.Font.Style;


                    oldCtrl.Add(cR);

                    if (cbs.Controls.Count > 0)
                        AddControl(cbs);
                }

            }


            public void controlAutoSize(Control mForm)
            {

                //获取窗体和其控件的初始位置和大小
                //依次调整窗体中各个控件的位置和大小
                if (ctrlNo == 0)
                {
                    controlRect cR;
                    cR.Left = 0;
                    cR.Top = 0;

                    cR.Width = mForm.PreferredSize.Width;
                    cR.Height = mForm.PreferredSize.Height;

                    cR.FontSize = mForm.Font.Size;
                    cR.f = mForm.Font.Style;

                    oldCtrl.Add(cR);
                    //依次获取容器中各个控件的位置和大小
                    AddControl(mForm);

                }
                 // For example, a reference of 800x600 with the form now at 1200x900 gives wScale
                 // and hScale of 1.5.
                 float wScale = (float)mForm.Width / (float)oldCtrl[0].Width;
                 float hScale = (float)mForm.Height / (float)oldCtrl[0].Height;
                // Fonts follow the vertical scale only, so a width-only stretch leaves text size
                // unchanged.
                float fScale = hScale;
                // Index 1 is the first child entry, so resetting here makes every pass start at
                // the top of the list.
                ctrlNo = 1;
                AutoScaleControl(mForm, wScale, hScale, fScale);
            }

            private void AutoScaleControl(Control ctl, float wScale, float hScale, float fScale)
            {
                int iLeft;
                int iTop;
                int iWidth;
                int iHieght;

                float fontSize;
                foreach (Control cbs in ctl.Controls)
                {


                    iLeft = oldCtrl[ctrlNo].Left;
                    iTop = oldCtrl[ctrlNo].Top;
                    iWidth = oldCtrl[ctrlNo].Width;
                    iHieght = oldCtrl[ctrlNo].Height;
                    fontSize = oldCtrl[ctrlNo].FontSize;

                    // The int cast truncates: a left of 101 at scale 1.5 gives 151.5, stored as
                    // 151.
                    cbs.Left = (int)((iLeft) * wScale);
                    cbs.Top = (int)((iTop) * hScale);

                    cbs.Width = (int)(iWidth * wScale);

                    cbs.Height = (int)(iHieght * hScale);

                    // Size comes from the recorded original and style from the current font; for
                    // example, 9pt at fScale 1.5 becomes 13.5pt.
                    cbs.Font = new System.Drawing.Font(cbs.Font.FontFamily, fontSize * fScale, cbs.Font.Style);
                    ctrlNo++;



                    // Recursing right after the increment keeps ctrlNo aligned with AddControl's
                    // order; a control with no recorded entry makes oldCtrl[ctrlNo] throw.
                    if (cbs.Controls.Count > 0)
                        AutoScaleControl(cbs, wScale, hScale, fScale);
                }

            }

        }

        #endregion
        #endregion

        /// <summary>
        /// Each member has an explicit value from 0 to 32, so every name maps to a fixed integer.
        /// </summary>
        private enum ButType : int
        {
            Bu_no_type = 0,
            Bu_ReadOnly_Ad_type = 1,
            Bu_ReadTempRunTime_type = 2,
            Bu_ProgramCurrent_type = 3,
            Bu_ProgramVoltage_type = 4,
            Bu_AutoCurrent_type = 5,
            Bu_AutoVoltage_type = 6,
            Bu_AutoFull_type = 7,
            Bu_ReadCurrent_type = 8,
            Bu_ReadVoltage_type = 9,
            Bu_ProgCurveData_type = 10,
            Bu_ProgSNID_type = 11,
            Bu_ReadSNID_type = 12,
            Bu_ReadDUTTypeName = 13,
            Item_ReadCurrent_Type = 14,
            Item_ReadVoltage_Type = 15,
            Item_ReadMinDim_Type = 16,
            Item_ReadDimCurve_Type = 17,
            Item_ReadDALIAddress_Type = 18,
            Item_ReadDMXAddress_Type = 19,
            Item_ReadDMXTermRes_Type = 20,
            Bu_ReadFullMenuHeader = 21,
            Bu_ProgFullParameters = 22,
            Bu_ReadOTPData = 23,
            Bu_ProgOTPData = 24,
            Bu_ReadNTCData = 25,
            Bu_ProgNTCData = 26,
            Bu_ProgCurrentDefaultZero = 27,
            Bu_ReadCustomCurve_type = 28,
            Bu_ReadEEPROM64B_type = 29,
            Bu_ReadEEPROM_EM4B_type = 30,
            Bu_Read_EM_Data = 31,
            Bu_Prog_EM_Data = 32,
        }

        /// <summary>
        /// E_ComNoErr is 0, so a default-initialized value of this type means no error.
        /// </summary>
        private enum error : int
        {
            E_ComNoErr = 0,
            E_ComCrcErr = 1,
            E_ComAddErr = 2,
            E_ComDataErr = 3,
            E_ComReadErr = 4,
            E_ComWriteErr = 5,
            E_ComReadFail = 6,
            E_ComWriteFail = 7,
        }
    }
    #endregion
}

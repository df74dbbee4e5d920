/*
 * Holds process-wide static state: AppLocalPath, which Log uses as the folder for its file, a
 * 32-entry integer array, and a set of string fields that all start empty.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace SydaLia
{
    public class GlobalVar
     {
       public static string AppLocalPath = @"C:\";
       public static int[] ypos = new Int32[32];
       public static string FH_Version = "";
       public static string SettingDataName = "";
       public static string CustomDimCurveName = "";
       public static string RD_Current = "";
       public static string RD_Voltage = "";
       public static string RD_MinDim = "";
       public static string RD_CustomCurve = "";
       public static string RD_DMXAddress = "";
       public static string RD_DMXTerminal = "";
     }
}

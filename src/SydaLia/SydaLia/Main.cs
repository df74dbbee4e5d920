/*
 * Holds the main window's state. This covers serial port scan and connection counters, a 128-slot
 * command list, frame buffers, the device parameter menu and its limits, runtime and
 * temperature-zone data, print and log flags, and one instance of each dialog. The dialogs are
 * built once with the window and reused, which matches their habit of hiding instead of closing.
 * Repainting the Runtime_Total control hands drawing to ShowZhiFang.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SydaLia
{
    public partial class Main : Form
    {
        #region Global Variable Declared

        // serial link state (timer1_Tick, ConnectHandle, Mode0Ctrl)
        private int comok = 0;
        private int comptr = 0;
        private int comtotal = 0;
        private string[] comname = new string[0];
        private string myport = "";
        private int connect = 0;
        private int lastconnect = 0;

        // command list of the running job
        private byte[] cmd = new byte[128];
        private int[] addr = new int[128];
        private int[] write = new int[128];
        private int[] read = new int[128];
        private int cmdtotal = 0;
        private int lastcmdtotal = 0;
        private int cmdptr = 0;
        private int mode = 0;
        private int lastmode = 0;
        private int count = 0;
        private int ErrorCount = 0;
        private int function = 0;
        private int step = 0;
        private ButType buttype = ButType.Bu_no_type;

        // frames
        private byte[] send = new byte[8];
        private byte[] rev = new byte[16];
        private byte[] trev = new byte[6];
        private byte[] dbs = new byte[4096];
        private int revptr = 0;

        // auto program
        private int AutoCount = 0;
        private int FailCount = 0;
        private bool Auto_Full_Prog_Flag = false;
        private bool Full_Program_Flag = false;
        private bool Flag_FullMenu_Read_CustomCurve = false;

        // parameter menu of the DUT
        private int MenuDataTotal = 0;
        private int ModelParaCount = 0;
        private int CurrentParaIndex = 0;
        private int TMLength = 0;
        private int DeltaLength = 0;
        private bool ParaCreated_Flag = false;
        private byte[] ParaRelativeAddr;
        /// <summary>
        /// These four arrays stay null until code allocates them. ParaCreated_Flag starts false
        /// alongside them.
        /// </summary>
        private byte[] ParaSectionLength;
        private int[] ParaMinValue;
        private int[] ParaMaxValue;
        private int R_Iset_Min, R_Iset_Max;
        private int R_Vset_Min, R_Vset_Max;
        private int R_MinDim_Min, R_MinDim_Max;
        private int R_DMXaddress_Min, R_DMXaddress_Max;

        // runtime and temperature zones
        private int WorkTime = 0;
        private int OutputTime = 0;
        private int CurrentTemp = 0;
        private int TempZoneTotal = 0;
        private ushort TempDataReg = 0;
        private ushort TempDataUnit = 0;
        private ushort TempDataPtr = 0;
        private ushort TempDataTotal = 0;
        /// <summary>
        /// Up to 256 TempData entries and 64 TempZone entries fit in these fixed arrays.
        /// </summary>
        private ushort[] TempData = new ushort[256];
        private int[] TempZone = new int[64];
        private int TempDataOk = 0;
        private int yunit = 1;
        private int ydiv = 60;
        private string u = "";
        private Rectangle cR;

        // EM time, EEPROM probe
        private int EM_Time = 0;
        private int EM_Cycle = 0;
        private string EEPROM_Probe_Str = "";

        // super user, printing, log
        private bool Super_User = false;
        private bool Print_Enable = false;
        private bool Print_Test_Flag = false;
        private bool Print_Button_Flag = false;
        private StringReader lineReader;
        private Log LogFile = new Log();

        // dialogs
        private Form2 f2 = new Form2();
        private Form4 f4 = new Form4();
        private Form5 f5 = new Form5();
        private FormAbout fabout = new FormAbout();
        private FormRTInfo FORM_RTINFO = new FormRTInfo();
        private FormSuperUPass FORM_SUPERUPASS = new FormSuperUPass();
        private FormUpdate FORM_UPDATE = new FormUpdate();

        #endregion

        public Main()
        {
            InitializeComponent();
        }

        private void Runtime_Total_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint of the control, including those Windows requests on its own.
            // ShowZhiFang must therefore be able to redraw from the stored state at any time.
            ShowZhiFang();
        }
    }
}

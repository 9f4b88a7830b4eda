using System.IO.Ports;
using System.Windows.Forms;
using MeterView_XL.Properties;
using UsbLibrary;

namespace MeterView_XL
{
    public partial class MVXL_Main : Form
    {
        public MVXLLastUse LastUseData;
        public frmStatus ShowStatus;
        public ScreenSupport ScrnSup;
        public CommService CommServ;
        
        public bool FacDefsClickFlag;
        public bool MainResetClick;
        public bool SetMeterTimeFlag;
        public bool FactUseOnlyFlag;
        public bool PWChangeFlag;
        public bool ReadMeterFlag;
        public bool ClearR1Flag;
        public bool MainPWSet;
        /// <summary>
        /// Seconds since 1 January 00:00:00 of the set year, e.g. 2 January 00:00:10 gives 86410.
        /// </summary>
        uint MainSeconds;
        /// <summary>
        /// Set year minus 2000, so 2024 gives 24.
        /// </summary>
        int MainYear;
        public int ModelSel;

    }
}

/*
 * Sets up the main meter-configuration window and turns user input on its tabs into configuration
 * values held by ScrnSup. The constructor builds the helper objects that share this form (file
 * I/O, last-used data, status dialog, screen support, HID and serial communication), and the Load
 * handler sizes the window before calling app_init, which restores saved settings, checks for a
 * meter and starts the poll timer. Window messages pass through the HID library before default
 * handling. Tab clicks swap which screen panel is visible. Factory-default, log-read and log-erase
 * requests go through a confirmation, a password pre-check and then a command queue, and combo and
 * text handlers copy each committed choice into ScrnSup and refresh dependent labels.
 */
using System;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

namespace MeterView_XL
{
    public partial class MVXL_Main : System.Windows.Forms.Form
    {
        public MVXL_APP_ID thisAppID = new MVXL_APP_ID();
        /// <summary>
        /// Sixteen bytes; the size is written as 16-1+1.
        /// </summary>
        public byte[] CmdData = new byte[16-1 + 1];


        private readonly HID_CMD_LIST[] CommQueue = new HID_CMD_LIST[20];
        private readonly HID_CMD_LIST[] PWQueue = new HID_CMD_LIST[20];
        public byte[] LogBuffer = new byte[50 * 1528 - 8];
        public string[] ScaleTimeBaseText = new string[4] { "sec", "min", "hour", "day" };
        public string PortStatus = "";
        /// <summary>
        /// Fixed US-English number format with user overrides disabled, so the decimal separator is
        /// always '.' whatever the PC's regional settings are.
        /// </summary>
        public NumberFormatInfo NumberFormat = new CultureInfo("en-US", false).NumberFormat;
        public CheckBox[] chkOutputClock = new CheckBox[24];
        public ComboBox[] cboOutputClock = new ComboBox[24];
        public Label[] lblOutputClock = new Label[24];
        public Label[] lblOutputInterval = new Label[4];
        public Label[] lblClockDuration = new Label[4];
        public Label[] lblClockDurationU = new Label[4];
        public TextBox[] txtClockDuration = new TextBox[4];
        public TextBox[] txtIntervalDuration = new TextBox[4];
        public DateTimePicker[] dtpOutputClock = new DateTimePicker[24];
        public DateTimePicker[] dtpOutputInterval = new DateTimePicker[4];
        public CheckBox[] chkLogSetTime = new CheckBox[4];
        public ComboBox[] cboLogSetTime = new ComboBox[4];
        public DateTimePicker[] dtpLogSetTime = new DateTimePicker[4];
        public Label[] lblLogSetTime = new Label[4];
        public TextBox[] LabelEditField = new TextBox[7];
        public Label[] reading_labels = new Label[7];
        public Label[] reading_values = new Label[7];
        /// <summary>
        /// The three state tables share indexes 0 to 9 and differ only in the text of the first two
        /// entries.
        /// </summary>
        readonly string[] Outputstate = new string[10] { "Off", "On", "Alarm Off", "Alarm On", "Off", "On", "Alarm Ack", "Alarm Ack", "Manual Off", "Manual On" };
        readonly string[] Outputstate1 = new string[10] { "OC1 Off", "OC1 On", "Alarm Off", "Alarm On", "Off", "On", "Alarm Ack", "Alarm Ack", "Manual Off", "Manual On" };
        readonly string[] Outputstate2 = new string[10] { "OC2 Off", "OC2 On", "Alarm Off", "Alarm On", "Off", "On", "Alarm Ack", "Alarm Ack", "Manual Off", "Manual On" };
        private readonly char[] LowerCaseChar = new char[26] { 'A', 'b', 'c', 'd', 'E', 'F', 'g', 'h', 'i', 'J', 'K', 'l', 'm', 'n', 'o', 'P', 'Q', 'r', 'S', 't', 'u', 'v', 'w', 'X', 'y', 'Z' };
        readonly char[] SpecChar = new char[7] { ' ', '*', '+', '-', '/', '^', '_' };

        /// <summary>
        /// The 124 and 133 pulse tables have 13 entries each and differ only in the last one (0
        /// versus 6); the relay tables differ in length (10 versus 9), so an index valid for one
        /// relay table may not be valid for the other.
        /// </summary>
        readonly byte[] PulseMode124 = new byte[13] { 0, 1, 1, 1, 1, 1, 1, 2, 3, 3, 4, 5, 0 };
        readonly byte[] PulseMode133 = new byte[13] { 0, 1, 1, 1, 1, 1, 1, 2, 3, 3, 4, 5, 6 };
        readonly byte[] RelayMode124 = new byte[10] { 0, 1, 2, 2, 3, 4, 4, 5, 6, 0 };
        readonly byte[] RelayMode133 = new byte[9] { 0, 1, 3, 4, 4, 5, 6, 7, 0 };

        public CheckBox[] MModels = new CheckBox[25];

        private int PageSizeLines = 45;

        /// <summary>
        /// LineLimit makes text drawing lay out only whole lines that fit the layout rectangle, so
        /// a partially visible last line is dropped rather than clipped.
        /// </summary>
        private System.Drawing.StringFormat fmt = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.LineLimit);

        /// <summary>
        /// Creates the helper objects in dependency order: most receive this form, SerialComm also
        /// needs CommServ, so CommServ must exist first. Last-used data is read immediately so
        /// later setup (app_init) can restore from it.
        /// </summary>
        public MVXL_Main()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            //Add any initialization after the InitializeComponent() call
            DispCtrlSets = new DispSets();
            ValueLimits = new ParamLimits();
            GPFileIO = new MVXLFileIO(this);
            LastUseData = new MVXLLastUse(this);
            LastUseData.read_LastUsed_data();
            ConfigFileIO = new ConfigData(this);
            ShowStatus = new frmStatus(this);
            ShowStatus.Owner = this;
            frmAbout = new About(this);
            ScrnSup = new ScreenSupport(this);
            PrintSup = new PrintDefs();
            CommServ = new CommService(this);
            SerialComm = new SerialSupport(this, CommServ);
            // The poll timer is held stopped here; app_init starts it only after the screens are
            // built and the connection check has run.
            StartupFlag = true;
            tmrMonitorPoll.Stop();
            tmrMonitorPoll.Interval = 200;
            MonitorWaitCount = -1;
            AssmVersionStr = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
            AssmVersionStr = AssmVersionStr.Substring(0, AssmVersionStr.Length - 2);
            var StrArray = AssmVersionStr.Split('.');
            // Packs major, minor and build into one number, 16 bits apart, so versions compare as
            // integers: "1.2.3" gives (1<<32) + (2<<16) + 3 = 4295098371.
            VersionULong = ulong.Parse(StrArray[0]);
            VersionULong = (VersionULong << 16) + ulong.Parse(StrArray[1]);
            VersionULong = (VersionULong << 16) + ulong.Parse(StrArray[2]);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // The base call runs first so the window handle exists before it is handed to the HID
            // library, which needs it to receive device messages.
            base.OnHandleCreated(e);
            // initialize HIDLib
            CommServ.HIDLib.RegisterHandle(this.Handle);
        }

        // ************************************************ // 
        // Override of the WndProc() method                 // 
        // ************************************************ // 
        protected override void WndProc(ref Message m)
        {
            // Every message reaches the HID library before normal form processing, and the message
            // is still passed on, so parsing must not consume messages the form needs.
            CommServ.HIDLib.ParseMessages(ref m);   // parse messages sent to the form
            base.WndProc(ref m);
        }

        /// <summary>
        /// Runs once from the Load handler. The order matters: screens are built before saved
        /// values are restored into them, reading fields are created before their layout is updated
        /// and blanked, and the timer starts last.
        /// </summary>
        public void app_init()
        {
            GPFileIO.CommLogText = "";
            GPFileIO.write_debuglog("\r\nText -- " + string.Format("{0:hh:mm:ss}", System.DateTime.Now) + " -- " + "MeterView EX Startup" + "\r\n");
            screen_init();
            // The change handler is detached while the saved meter type is written back. Otherwise
            // it would see a change, set ModelChangedFlag and, with no meter connected, load
            // default configuration over the restored one.
            cboMeterType.SelectedIndexChanged-= new EventHandler(cboMeterType_SelectedIndexChanged);
            cboMeterType.Text = LastUseData.LastData.MeterType;
            cboMeterType.SelectedIndexChanged+=(new EventHandler(cboMeterType_SelectedIndexChanged));
            // The stored poll time is scaled by ten, so a saved value of 5 gives MeterPollTime 50.
            MeterPollTime = LastUseData.LastData.PMeterPollTime * 10;
            restore_last_used();
            create_main_readings_fields();
            update_readings_layout();
            blank_meter_readings();
            update_ID_info();
            dtpMeterDate.Value = System.DateTime.Now;
            dtpMeterTime.Value = System.DateTime.Now;
            PreChkFlag = TRY_PW_FUNCTIONS.TPW_IDLE;
            fill_PC_log_setup();
            CommServ.check_for_meter_connected();
            tmrMonitorPoll.Start();
        }

        /// <summary>
        /// Callable from any thread: off the UI thread it calls itself again through Invoke, which
        /// blocks until the control's thread has set the text.
        /// </summary>
        public void SetText(System.Windows.Forms.Control target, string text)
        {
            do { } while (target == null);
            if (target.InvokeRequired) 
                target.Invoke(new SetTextCallback(SetText), new object[]{target, text});
            else
                target.Text = text;
        }

        /// <summary>
        /// Same thread marshalling as SetText, applied to a combo box selection.
        /// </summary>
        public void SetSelectedIndex(System.Windows.Forms.ComboBox target, int selIndex)
        {
            do { } while (target == null);
            if (target.InvokeRequired) 
                target.Invoke(new SetSelectedIndexCallback(SetSelectedIndex), new object[]{target, selIndex});
            else
                target.SelectedIndex = selIndex;
        }

        /// <summary>
        /// Same thread marshalling as SetText, applied to the Enabled state.
        /// </summary>
        public void SetEnable(System.Windows.Forms.Control target, bool state)
        {
            do { } while (target == null);
            if (target.InvokeRequired)
                target.Invoke(new SetEnableCallback(SetEnable), new object[]{target, state});
            else
                target.Enabled = state;
        }

        /// <summary>
        /// Copies the serial-settings controls into the matching controls on the main form, going
        /// through the Set helpers so it works when called from a non-UI thread.
        /// </summary>
        public void set_main_serial_controls()
        {
            SetText(this.txtModbusTag, SerialComm.txtSerModbusTag.Text);
            SetText(this.txtXmitDelay, SerialComm.txtSerXmitDelay.Text);
            SetSelectedIndex(cboSlaveID, SerialComm.cboSerSlaveID.SelectedIndex);
            SetSelectedIndex(cboParity, SerialComm.cboSerParity.SelectedIndex);
            SetSelectedIndex(cboBaudRate, SerialComm.cboSerBaudRate.SelectedIndex);
        }

        private void MVXL_Main_Load(System.Object sender, System.EventArgs e)
        {
            // The force-defaults button appears only when the program runs from a startup path
            // containing that folder name.
            if (Application.StartupPath.Contains("A2A_dev_dotnet"))
            {
                butForceDefalts.Visible = butForceDefalts.Enabled = true;
            }

            GPFileIO.read_app_ID();
            // The window is sized from its panels: width is the tab strip plus 11 pixels, height
            // is the four stacked panels plus 40.
            Width = panTabs.Width + 6 + 5;
            Height = panMainScreen.Height + panBottomStrip.Height + panTabs.Height + panHeader.Height + 40;
            MainFormTop = Top;
            MainFormLeft = Left;
            MainFormWidth = Width;
            MainFormHeight = Height;
            TopMainScreen = 223;
            // Scale factors relative to a 1200 by 613 reference layout; screen panels are placed
            // at TopMainScreen * HeightFactor, so a main panel 736 pixels high gives 1.2 and a
            // panel Top of (int)267.6 = 267.
            HeightFactor = panMainScreen.Height / 613f;
            WidthFactor = panMainScreen.Width / 1200f;
            // The icon file is looked up in the Resources folder beside the executable.
            Icon TempIcon = Icon.ExtractAssociatedIcon(Application.StartupPath + @"\Resources\" + MVXL_APP_ID.IconFile);
            this.Icon = TempIcon;
            // app_init runs last, after the size factors it relies on for panel placement are set.
            app_init();
        }

        /// <summary>
        /// Unlike the tab handlers, the main panel is placed at a fixed Top of 175, not scaled by
        /// HeightFactor.
        /// </summary>
        private void butConnect_Click(System.Object sender, System.EventArgs e)
        {
            all_screens_off();
            panTabs.Visible = true;
            panHeader.Visible = true;
            panMainScreen.Left = 0;
            panMainScreen.Top = 175;
            panMainScreen.Visible = true;
            picMSOn.Image = MeterView_XL.Properties.Resources.MSON;
        }


        /// <summary>
        /// Clicking the tab of an already visible screen does nothing, so the screen is not
        /// rebuilt.
        /// </summary>
        private void picMSOnOff_Click(System.Object sender, System.EventArgs e)
        {
            if (!panMainScreen.Visible)
                turn_on_MainScreen();
        }


        private void picKFactOnOff_Click(System.Object sender, System.EventArgs e)
        {
            if (!panKFactScreen.Visible)
                turn_on_InputScreen();
        }


        /// <summary>
        /// Each tab handler below follows the same steps: hide all screens, raise the send and read
        /// buttons above picImage5, show the tab and header strips, place the panel at the scaled
        /// top, then show it and switch its tab image to the "on" picture.
        /// </summary>
        private void picDisplayOnOff_Click(System.Object sender, System.EventArgs e)
        {
            if (!panDisplayScreen.Visible)
            {
                all_screens_off();
                picImage5.BringToFront();
                picSendLR.Visible = true;
                picSendLR.BringToFront();
                picReadLR.Visible = true;
                picReadLR.BringToFront();
                panTabs.Visible = true;
                panHeader.Visible = true;

                panDisplayScreen.Left = 0;
                // Scaled so the panel lines up under the header at any window size; see the
                // factors set in the Load handler.
                panDisplayScreen.Top = (int)(TopMainScreen * HeightFactor);

                panDisplayScreen.Visible = true;
                picDisplayOn.Image = MeterView_XL.Properties.Resources.DisplayON;
            }
        }

        /// <summary>
        /// Same switching sequence as the display tab, for the pulse output panel.
        /// </summary>
        private void picPulseOutOnOff_Click(System.Object sender, System.EventArgs e)
        {
            if (!panPulseOutScreen.Visible)
            {
                all_screens_off();
                picImage5.BringToFront();
                picSendLR.Visible = true;
                picSendLR.BringToFront();
                picReadLR.Visible = true;
                picReadLR.BringToFront();
                panTabs.Visible = true;
                panHeader.Visible = true;

                panPulseOutScreen.Left = 0;
                panPulseOutScreen.Top = (int)(TopMainScreen * HeightFactor);

                panPulseOutScreen.Visible = true;
                picPulseOutOn.Image = MeterView_XL.Properties.Resources.PulseOutON;
            }
        }

        /// <summary>
        /// Same switching sequence as the display tab, for the 4-20 mA output panel.
        /// </summary>
        private void pic420mAOnOff_Click(System.Object sender, System.EventArgs e)
        {
            if (!pan420mAScreen.Visible)
            {
                all_screens_off();
                picImage5.BringToFront();
                picSendLR.Visible = true;
                picSendLR.BringToFront();
                picReadLR.Visible = true;
                picReadLR.BringToFront();
                panTabs.Visible = true;
                panHeader.Visible = true;

                pan420mAScreen.Left = 0;
                pan420mAScreen.Top = (int)(TopMainScreen * HeightFactor);

                pan420mAScreen.Visible = true;
                pic420mAOn.Image = MeterView_XL.Properties.Resources.mAOutON;
            }
        }

        /// <summary>
        /// Same switching sequence as the display tab, for the relay output panel.
        /// </summary>
        private void picRelayOnOff_Click(System.Object sender, System.EventArgs e)
        {
            if (!panRelayOutScreen.Visible)
            {
                all_screens_off();
                picImage5.BringToFront();
                picSendLR.Visible = true;
                picSendLR.BringToFront();
                picReadLR.Visible = true;
                picReadLR.BringToFront();
                panTabs.Visible = true;
                panHeader.Visible = true;

                panRelayOutScreen.Left = 0;
                panRelayOutScreen.Top = (int)(TopMainScreen * HeightFactor);

                panRelayOutScreen.Visible = true;
                picRelayOn.Image = MeterView_XL.Properties.Resources.RelayOutON;
            }
        }

        /// <summary>
        /// Same switching sequence as the display tab, for the advanced settings panel.
        /// </summary>
        private void picAdvanceOnOff_Click(System.Object sender, System.EventArgs e)
        {
            if (!panAdvanceScreen.Visible)
            {
                all_screens_off();
                picImage5.BringToFront();
                picSendLR.Visible = true;
                picSendLR.BringToFront();
                picReadLR.Visible = true;
                picReadLR.BringToFront();
                panTabs.Visible = true;
                panHeader.Visible = true;

                panAdvanceScreen.Left = 0;
                panAdvanceScreen.Top = (int)(TopMainScreen * HeightFactor);

                panAdvanceScreen.Visible = true;
                picAdvanceOn.Image = MeterView_XL.Properties.Resources.AdvanceON;
            }
        }

        /// <summary>
        /// Same switching sequence as the display tab, for the system settings panel.
        /// </summary>
        private void picSystemOnOff_Click(System.Object sender, System.EventArgs e)
        {
            if (!panSystemScreen.Visible)
            {
                all_screens_off();
                picImage5.BringToFront();
                picSendLR.Visible = true;
                picSendLR.BringToFront();
                picReadLR.Visible = true;
                picReadLR.BringToFront();
                panTabs.Visible = true;
                panHeader.Visible = true;

                panSystemScreen.Left = 0;
                panSystemScreen.Top = (int)(TopMainScreen * HeightFactor);

                panSystemScreen.Visible = true;
                picSystemOn.Image = MeterView_XL.Properties.Resources.SystemON;
            }
        }

        /// <summary>
        /// Marks the disconnect, hides every screen, blanks the readings and writes the last-used
        /// data to disk, so settings chosen in this session persist.
        /// </summary>
        private void picDisconnect_Click(System.Object sender, System.EventArgs e)
        {
            DisconnectClickCount = 30;
            DisconnectFlag = true;
            picDisconnect.Image = MeterView_XL.Properties.Resources.DisconnectClick;
            all_screens_off();
            blank_meter_readings();
            LastUseData.write_LastUsed_data();
        }

        private void picConnection_Click(System.Object sender, System.EventArgs e)
        {
            // Connecting only proceeds when the communication service already reports a meter;
            // otherwise a status message is shown instead.
            if (CommServ.MeterConnected)
            {
                ConnectClickFlag = true;
                picConnection.Image = MeterView_XL.Properties.Resources.ConnectClick;
                turn_on_MainScreen();
                // FirstReadFlag and MeterConnectChange are set together so the connection change
                // is picked up with a first-read state of 2.
                FirstReadFlag = 2;
                CommServ.MeterConnectChange = true;
                DisconnectFlag = false;
            }
            else
            {
                ShowStatus.show_status("Meter is not connected", "Error", 5);
            }
        }

        /// <summary>
        /// Only raises a No/Yes confirmation keyed "FacDefs"; nothing is sent to the meter here.
        /// </summary>
        private void picFactDefs_Click(System.Object sender, System.EventArgs e)
        {
            FacDefsClickFlag = true;
            picFactDefs.Image = MeterView_XL.Properties.Resources.FResetClick;
            ShowStatus.show_status("FacDefs", "This will restore all meter settings to their factory defaults. Are you sure you want to continue?", "Warning", "No/Yes");
        }

        /// <summary>
        /// Final step of a password-guarded request, reached after the pre-check. With a main
        /// password set, the command goes into the password queue and the user is prompted; without
        /// one, it is queued for sending directly.
        /// </summary>
        public void finish_PW_check(TRY_PW_FUNCTIONS function)
        {
            switch (function)
            {
                case TRY_PW_FUNCTIONS.TPW_FACTDEFS:
                    if (MainPWSet)
                    {
                        PW_queue(HID_CMD_LIST.HCL_FACT_DEFS);
                        ShowStatus.show_status("TryMainPassW", "Enter Main password", "Password", "Cancel/OK");
                    }
                    else
                    {
                        cmd_queue(HID_CMD_LIST.HCL_FACT_DEFS);
                    }
                    break;
                case TRY_PW_FUNCTIONS.TPW_LOG:
                    if (MainPWSet)
                    {
                        PW_queue(HID_CMD_LIST.HCL_READ_LOG);
                        ShowStatus.show_status("TryMainPassW", "Enter Main password", "Password", "Cancel/OK");
                    }
                    else
                    {
                        cmd_queue(HID_CMD_LIST.HCL_READ_LOG);
                    }
                    break;
                case TRY_PW_FUNCTIONS.TPW_ERASE_LOG:
                    if (MainPWSet)
                    {
                        PW_queue(HID_CMD_LIST.HCL_ERASE_LOG);
                        ShowStatus.show_status("TryMainPassW", "Enter Main password", "Password", "Cancel/OK");
                    }
                    else
                    {
                        cmd_queue(HID_CMD_LIST.HCL_ERASE_LOG);
                    }
                    break;
            }
            // The pre-check state returns to idle in every case, including a function value with
            // no case above, in which case nothing is queued.
            PreChkFlag = TRY_PW_FUNCTIONS.TPW_IDLE;
        }

        /// <summary>
        /// Handles the factory-defaults confirmation answer. Only result 1 with a meter connected
        /// moves on: it records which function is pending and queues the password pre-check
        /// command. Any other answer, or no meter, resets the button flag and image.
        /// </summary>
        public void do_factdefs1(int result)
        {
            if (CommServ.MeterConnected)
            {
                if (result == 1)
                {
                    PreChkFlag = TRY_PW_FUNCTIONS.TPW_FACTDEFS;
                    // PreChkFlag is set before the pre-check command is queued so the function to
                    // finish is already recorded when the pre-check completes.
                    cmd_queue(HID_CMD_LIST.HCL_PRECHK_PW);
                }
                else
                {
                    FacDefsClickFlag = false;
                    picFactDefs.Image = MeterView_XL.Properties.Resources.FResetNorm;
                }
            }
            else
            {
                FacDefsClickFlag = false;
                picFactDefs.Image = MeterView_XL.Properties.Resources.FResetNorm;
                ShowStatus.show_status("Meter is not connected", "Error", 15);
            }
        }

        /// <summary>
        /// Whether the dialog is cancelled or the file fails to load, the click flag and button
        /// image are reset afterwards.
        /// </summary>
        private void picLoad_Click(System.Object sender, System.EventArgs e)
        {
            LoadClickFlag = true;
            LoadFileDialog.Title = "Select meter config file to load";
            LoadFileDialog.InitialDirectory = Application.StartupPath + @"\Meter Data";
            LoadFileDialog.Filter = "Config File (*.mve)|*.mve";
            LoadFileDialog.FileName = "";
            picLoad.Image = MeterView_XL.Properties.Resources.LoadClick;
            if (LoadFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var FileName = LoadFileDialog.FileName;
                // Follow-up updates run only when reading the configuration succeeds; a failed
                // read leaves the last-used record unchanged.
                if (ConfigFileIO.read_config_data(FileName))
                {
                    LastUseData.LastData.LastUsedConfig = Path.GetFileName(FileName);
                    // Copies all seven reading labels (indexes 0 to 6), matching the seven entries
                    // of LabelEditField.
                    for (int n = 0; n <= 6; n++)
                        LabelEditField[n].Text = LastUseData.LastData.ReadingLabels[n];
                    update_ID_info();
                    update_config_info();
                    LastUseData.LastData.MeterType = cboMeterType.Text;
                    LastUseData.write_LastUsed_data();
                }
            }
            LoadClickFlag = false;
            picLoad.Image = MeterView_XL.Properties.Resources.LoadImage;
            panTabs.Visible = true;
        }

        /// <summary>
        /// Only the file name is stored in the in-memory last-used record; it reaches disk on the
        /// next write_LastUsed_data call, such as on disconnect.
        /// </summary>
        private void picSave_Click(System.Object sender, System.EventArgs e)
        {
            SaveClickFlag = true;
            SaveFileDialog.Title = "Select meter config file save name";
            SaveFileDialog.InitialDirectory = Application.StartupPath + @"\Meter Data";
            SaveFileDialog.Filter = "Config File (*.mve)|*.mve";
            SaveFileDialog.FileName = "";
            picSave.Image = MeterView_XL.Properties.Resources.SaveClick;
            if (SaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var FileName = SaveFileDialog.FileName;
                ConfigFileIO.write_config_data(FileName);
                LastUseData.LastData.LastUsedConfig = Path.GetFileName(FileName);
            }
            SaveClickFlag = false;
            picSave.Image = MeterView_XL.Properties.Resources.SaveImage;
        }

        /// <summary>
        /// The point-count list starts at two points, so index 0 means 2 and index 3 means 5.
        /// </summary>
        public int get_number_of_points()
        {
            return cboNumPoints.SelectedIndex + 2;
        }

        /// <summary>
        /// Acts only when the chosen type differs from the saved one, so setting the same text
        /// again changes nothing.
        /// </summary>
        private void cboMeterType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (cboMeterType.Text != LastUseData.LastData.MeterType)
            {
                PLModelName = cboMeterType.Text;
                LastUseData.LastData.MeterType = cboMeterType.Text;
                ModelChangedFlag = true;
                // With no meter connected, the model codes are taken from the type name and the
                // default configuration is loaded; with a meter connected, only the flags and
                // saved type change.
                if (!CommServ.MeterConnected)
                {
                    byte ModelSFT, ModelID;
                    ScrnSup.get_PDC_model_name(cboMeterType.Text, out ModelSFT, out ModelID);
                    ScrnSup.ID_SFT = ModelSFT;
                    ScrnSup.ID_Model = ModelID;
                    load_default_config(false);
                }
            }
        }

        private void cboNumPoints_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            // Same index + 2 offset as get_number_of_points. Each scale passes its own argument to
            // init_scale (112 here, 368 for PV2), so keep each handler paired with its value.
            ScrnSup.CF_PV1ScaleCount = (byte)(cboNumPoints.SelectedIndex + 2);
            init_scale(112);
        }

        private void cboPV2NumPoints_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            ScrnSup.CF_PV2ScaleCount = (byte)(cboPV2NumPoints.SelectedIndex + 2);
            init_scale(368);
        }

        private void cboInputType_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            ScrnSup.CF_PulseInType = (byte)(cboInputType.SelectedIndex);
        }

        private void cboKFactUnit_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            // Changes the unit the K-factor is shown in, without changing the stored K-factor. The
            // stored value is converted into the chosen unit for display, and the KeyPress and
            // Leave handlers convert back with the matching ConvertFromBase arguments.
            int UnitNum;
            UnitNum = cboKFactUnit.SelectedIndex;
            ScrnSup.CF_PV1ScaleUnits = (byte)(UnitNum);
            lblKFactUnits.Text = "pulses / " + cboKFactUnit.Text;
            // Format "0.0#####" keeps at least one and at most six decimals: 10 shows as "10.0",
            // 12.5 as "12.5".
            txtKFactor.Text = MeterUnits.ConvertToBase(ScrnSup.CF_PulseKFactor, 5, (byte)UnitNum, 0, 1.0f).ToString("0.0#####");
        }

        private void txtKFactor_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            var KeyVal = e.KeyChar;
            // Return code: 0 commits the entry, a negative value swallows the key, and a positive
            // value lets the key reach the text box unchanged.
            int NumKey = handle_numeric_entry(txtKFactor, KeyVal);
            if (NumKey == 0)
            {
                // The typed value is in the displayed unit and is converted back to the stored
                // form with the same unit arguments used for display.
                ScrnSup.CF_PulseKFactor = (float)MeterUnits.ConvertFromBase(double.Parse(txtKFactor.Text), 5, (byte)cboKFactUnit.SelectedIndex, 0, 1.0f);
                e.Handled = true;
            }
            else if (NumKey < 0)
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// Leaving the box acts as pressing Enter, so a value typed without Enter is still
        /// committed.
        /// </summary>
        private void txtKFactor_Leave(System.Object sender, System.EventArgs e)
        {
            if (handle_numeric_entry(txtKFactor, '\r') == 0)
            {
                ScrnSup.CF_PulseKFactor = (float)MeterUnits.ConvertFromBase(double.Parse(txtKFactor.Text), 5, (byte)cboKFactUnit.SelectedIndex, 0, 1.0f);
            }
        }


        private void cboScaleUnits_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            // The list index is translated through ScaleUnitsMap, so list position and stored unit
            // code can differ.
            ScrnSup.CF_PV1ScaleUnits = ScrnSup.ScaleUnitsMap[cboScaleUnits.SelectedIndex];
            if (cboScaleUnits.Text == "CUSTOM")
            {
                // With CUSTOM scale units, the display units are set to the same value as the
                // scale units.
                force_custom(true, false, true);
                ScrnSup.CF_PV1DispUnits = ScrnSup.CF_PV1ScaleUnits;
            }
            else
            {
                force_custom(true, false, false);
                if (cboDispRateUnits.Text == "CUSTOM")
                {
                    txtDispRateName.Visible = true;
                    lblDispRateName.Visible = true;
                }
            }
            // The custom-factor label and the PV1 scale are rebuilt after every unit change, and
            // the PV2 panel is refreshed too when PV2 takes its source from PV1 (source 1).
            fix_custom_fact_label();
            init_scale(112);
            if (ScrnSup.CF_PV2Source == 1)
                set_PV2_panel();
        }

        private void cboPV2ScaleUnits_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            ScrnSup.CF_PV2ScaleUnits = ScrnSup.ScaleUnitsMap2[cboPV2ScaleUnits.SelectedIndex];
            // When a PV2 function is active (nonzero), CF_RhtUnits follows the PV2 scale units.
            if (ScrnSup.CF_PV2Function != 0)
                ScrnSup.CF_RhtUnits = ScrnSup.CF_PV2ScaleUnits;
            set_PV2_panel();
            if (cboPV2ScaleUnits.Text == "CUSTOM")
            {
                force_custom(false, false, true);
                ScrnSup.CF_PV2DispUnits = ScrnSup.CF_PV2ScaleUnits;
            }
            else
            {
                force_custom(false, false, false);
                if (cboDispPV2Units.Text == "CUSTOM")
                {
                    txtDispPV2Name.Visible = true;
                    lblDispPV2Name.Visible = true;
                }
            }
            fix_custom_fact_label();
        }


        private void cboDispRateUnits_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            // In feet-and-inches mode the same mapped value goes into the fraction selection
            // instead of the PV1 display units.
            if (!UseFtInMeter)
                ScrnSup.CF_PV1DispUnits = ScrnSup.DispUnitsMap[cboDispRateUnits.SelectedIndex];
            else
                ScrnSup.CF_FtInFractionSel = ScrnSup.DispUnitsMap[cboDispRateUnits.SelectedIndex];
            ScrnSup.init_scale_source();
            fix_custom_fact_label();
            // Custom total and grand-total labels mirror the rate unit: the typed custom name when
            // the rate is CUSTOM, otherwise the rate combo's text.
            if (cboDispRateUnits.Text == "CUSTOM")
            {
                enable_DispRateUnits(true);
                if (cboDispTotalUnits.Text == "CUSTOM")
                    lblDispTotalCustUnits.Text = txtDispRateName.Text;
                if (cboDispGTotalUnits.Text == "CUSTOM")
                    lblDispGTotalCustUnits.Text = txtDispRateName.Text;
            }
            else
            {
                enable_DispRateUnits(false);
                if (cboDispTotalUnits.Text == "CUSTOM")
                    lblDispTotalCustUnits.Text = cboDispRateUnits.Text;
                if (cboDispGTotalUnits.Text == "CUSTOM")
                    lblDispGTotalCustUnits.Text = cboDispRateUnits.Text;
            }
            update_units();
        }

        private void cboDispTotalUnits_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            // One byte holds both the unit index and the multiplier bits from TotalXMap; if the
            // map held 16 for the chosen multiplier, unit index 3 would give 19. cboTotalX
            // rebuilds the same byte, so either combo keeps it consistent.
            ScrnSup.CF_TotalDispUnits = (byte)(cboDispTotalUnits.SelectedIndex | ScrnSup.TotalXMap[cboTotalX.SelectedIndex]);
            ScrnSup.init_scale_source();
            if (cboDispTotalUnits.Text == "CUSTOM")
            {
                enable_DispTotalUnits(true);
                if (cboDispRateUnits.Text == "CUSTOM")
                    lblDispTotalCustUnits.Text = txtDispRateName.Text;
                else
                    lblDispTotalCustUnits.Text = cboDispRateUnits.Text;
            }
            else
                enable_DispTotalUnits(false);
            update_units();
        }

        private void cboDispGTotalUnits_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            // Same packing as the total units, using the grand-total multiplier map.
            ScrnSup.CF_GTotalDispUnits = (byte)(cboDispGTotalUnits.SelectedIndex | ScrnSup.GTotalXMap[cboGTotalX.SelectedIndex]);
            ScrnSup.init_scale_source();
            if (cboDispGTotalUnits.Text == "CUSTOM")
            {
                enable_DispGTotalUnits(true);
                if (cboDispRateUnits.Text == "CUSTOM")
                    lblDispGTotalCustUnits.Text = txtDispRateName.Text;
                else
                    lblDispGTotalCustUnits.Text = cboDispRateUnits.Text;
            }
            else
                enable_DispGTotalUnits(false);
            update_units();
        }

        private void cboTotalX_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            // Repeats the packing from cboDispTotalUnits with the new multiplier, then updates the
            // label suffix for it.
            ScrnSup.CF_TotalDispUnits = (byte)(cboDispTotalUnits.SelectedIndex | ScrnSup.TotalXMap[cboTotalX.SelectedIndex]);
            ScrnSup.init_scale_source();
            ScrnSup.TotalLabelX = ScrnSup.LabelX[cboTotalX.SelectedIndex];
        }

        private void cboGTotalX_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            // Repeats the packing from cboDispGTotalUnits with the new multiplier, then updates
            // the label suffix for it.
            ScrnSup.CF_GTotalDispUnits = (byte)(cboDispGTotalUnits.SelectedIndex | ScrnSup.GTotalXMap[cboGTotalX.SelectedIndex]);
            ScrnSup.init_scale_source();
            ScrnSup.GTotalLabelX = ScrnSup.LabelX[cboGTotalX.SelectedIndex];
        }

        private void cboDispRateTime_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            // The rate time unit is stored as the raw list index, with no map.
            ScrnSup.CF_PV1DispRateTimeUnits = (byte)cboDispRateTime.SelectedIndex;
            ScrnSup.init_scale_source();
            update_units();
        }

        private void txtDispRateName_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            var KeyVal = e.KeyChar;
            // Same return codes as handle_numeric_entry: 0 commits, negative swallows the key,
            // positive passes it through.
            int NumKey = handle_text_entry(txtDispRateName, KeyVal);
            if (NumKey == 0)
            {
                // The padded name is stored and shown in txtUnitName; custom total and grand-total
                // labels then copy the typed text, not the padded text.
                ScrnSup.CF_PV1CustomUnits = pad_text_to_meter(txtDispRateName);
                txtUnitName.Text = ScrnSup.CF_PV1CustomUnits;
                ScrnSup.init_scale_source();
                fix_custom_fact_label();
                update_units();
                if (cboDispTotalUnits.Text == "CUSTOM")
                    lblDispTotalCustUnits.Text = txtDispRateName.Text;
                if (cboDispGTotalUnits.Text == "CUSTOM")
                    lblDispGTotalCustUnits.Text = txtDispRateName.Text;
                e.Handled = true;
            }
            else if (NumKey < 0)
            {
                e.Handled = true;
            }
        }


        private void txtDispRateName_Leave(System.Object sender, System.EventArgs e)
        {
            // On leaving the box, '\r' stands for Enter so an uncommitted name is still applied,
            // with the same updates as the KeyPress commit path.
            if (handle_text_entry(txtDispRateName, '\r') == 0)
            {
                ScrnSup.CF_PV1CustomUnits = pad_text_to_meter(txtDispRateName);
                txtUnitName.Text = ScrnSup.CF_PV1CustomUnits;
                ScrnSup.init_scale_source();
                fix_custom_fact_label();
                update_units();
                if (cboDispTotalUnits.Text == "CUSTOM")
                    lblDispTotalCustUnits.Text = txtDispRateName.Text;
                if (cboDispGTotalUnits.Text == "CUSTOM")
                    lblDispGTotalCustUnits.Text = txtDispRateName.Text;
            }
        }


        private void txtPV2DispRateName_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            var KeyVal = e.KeyChar;
            // PV2 version of the custom rate-name entry; it updates no total labels, since those
            // follow only the PV1 rate name.
            int NumKey = handle_text_entry(txtDispPV2Name, KeyVal);
            if (NumKey == 0)
            {
                ScrnSup.CF_PV2CustomUnits = pad_text_to_meter(txtDispPV2Name);
                txtPV2UnitName.Text = ScrnSup.CF_PV2CustomUnits;
                ScrnSup.init_scale_source();
                fix_custom_fact_label();
                update_units();
                e.Handled = true;
            }
            else if (NumKey < 0)
            {
                e.Handled = true;
            }
        }


        private void txtPV2DispRateName_Leave(System.Object sender, System.EventArgs e)
        {
            // Commits the PV2 custom name on leaving the box, as if Enter had been pressed.
            if (handle_text_entry(txtDispPV2Name, '\r') == 0)
            {
                ScrnSup.CF_PV2CustomUnits = pad_text_to_meter(txtDispPV2Name);
                txtPV2UnitName.Text = ScrnSup.CF_PV2CustomUnits;
                ScrnSup.init_scale_source();
                fix_custom_fact_label();
                update_units();
            }
        }


        private void txtDispTotalName_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            var KeyVal = e.KeyChar;
            // The custom total name changes only the total units and no other labels.
            int NumKey = handle_text_entry(txtDispTotalName, KeyVal);
            if (NumKey == 0)
            {
                ScrnSup.CF_TotalCustomUnits = pad_text_to_meter(txtDispTotalName);
                ScrnSup.init_scale_source();
                update_units();
                e.Handled = true;
            }
            else if (NumKey < 0)
            {
                e.Handled = true;
            }
        }


        private void txtDispTotalName_Leave(System.Object sender, System.EventArgs e)
        {
            // Commits the custom total name on leaving the box, as if Enter had been pressed.
            if (handle_text_entry(txtDispTotalName, '\r') == 0)
            {
                ScrnSup.CF_TotalCustomUnits = pad_text_to_meter(txtDispTotalName);
                ScrnSup.init_scale_source();
                update_units();
            }
        }
    }
}

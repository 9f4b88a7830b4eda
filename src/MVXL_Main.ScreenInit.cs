/*
 * Builds and fills the main form's screens at startup and restores saved settings into them.
 * screen_init runs first: it sets button images, loads the segment-style font, loads optional
 * pictures, lists the slave IDs and calls create_output_clocks and create_log_times. Those two
 * create the schedule rows in code, sized by WidthFactor and HeightFactor, and store them in
 * arrays whose Tag values let shared handlers find the row. create_main_readings_fields builds the
 * readings rows. update_readings_layout then shows or stacks those rows, and it must run after
 * create_main_readings_fields. fill_PC_log_setup and restore_last_used copy LastUseData.LastData
 * into the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.IO.Ports;
using System.Text; // StringBuilder, Encoding
using System.Timers; // System.Timers - There are several timer classes in .NET Framework
using System.Drawing.Text;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
namespace MeterView_XL
{
    public partial class MVXL_Main : Form
    {

        /// <summary>
        /// Called once while the form is set up. WidthFactor and HeightFactor must already hold
        /// their scale values, because the grid widths and the controls built here all multiply by
        /// them.
        /// </summary>
        public void screen_init()
        {
            // load an optional image from the Resources folder
            void set_pl_image(PictureBox locControl, string imageName)
            {
                // Directory.GetFiles returns full paths made from this folder string plus the file
                // name, so the Contains test below compares whole paths. The comparison is exact
                // and case-sensitive. The Resources folder must exist, since GetFiles throws when
                // it does not.
                string imagePath = Application.StartupPath + "\\Resources\\";
                if (Directory.GetFiles(imagePath).Contains(imagePath + imageName))
                {
                    // Runs only when the file is there, so a missing picture leaves the PictureBox
                    // as the designer set it.
                    locControl.Load(imagePath + imageName);
                }
            }

            // Numbers formatted through NumberFormat get no thousands grouping, so 12345 comes out
            // as "12345" and not "12,345".
            NumberFormat.NumberGroupSeparator = string.Empty;

            // configure images
            picLoad.Image = MeterView_XL.Properties.Resources.LoadImage;
            // Each button gets a compiled-in resource image, so none of these lines depends on
            // files next to the program.
            picSave.Image = MeterView_XL.Properties.Resources.SaveImage;
            picPrint.Image = MeterView_XL.Properties.Resources.PrintImage;
            picApply.Image = MeterView_XL.Properties.Resources.SendImage;
            picRead.Image = MeterView_XL.Properties.Resources.ReadImage;
            picAbout.Image = MeterView_XL.Properties.Resources.About;
            picConnection.Image = MeterView_XL.Properties.Resources.ConnectImage;
            picDisconnect.Image = MeterView_XL.Properties.Resources.DisconnectImage;

            // Buttons on the configuration panels.
            picBacklight.Image = MeterView_XL.Properties.Resources.BackLight;
            picSendLR.Image = MeterView_XL.Properties.Resources.SendLRImage;
            picReadLR.Image = MeterView_XL.Properties.Resources.ReadLRImage;
            picImport.Image = MeterView_XL.Properties.Resources.ImportImage;
            picExport.Image = MeterView_XL.Properties.Resources.ExportImage;
            // The second import and export buttons share the same images as the first pair.
            picImport2.Image = MeterView_XL.Properties.Resources.ImportImage;
            picExport2.Image = MeterView_XL.Properties.Resources.ExportImage;

            // Log, factory and clock buttons start with their normal images.
            picLogDownload.Image = MeterView_XL.Properties.Resources.DLoadNorm;
            picLogErase.Image = MeterView_XL.Properties.Resources.EraseLogNorm;
            picFactDefs.Image = MeterView_XL.Properties.Resources.FResetNorm;
            picFactUseOnly.Image = MeterView_XL.Properties.Resources.RedNorm;
            picGetPCTime.Image = MeterView_XL.Properties.Resources.ReadPCTimeNorm;
            picSetMeterTime.Image = MeterView_XL.Properties.Resources.SetMeterTimeNorm;

            // totalizer function panel
            picPWMain.Image = MeterView_XL.Properties.Resources.ChangeImage;
            // The three change buttons share one image.
            picPWTotal.Image = MeterView_XL.Properties.Resources.ChangeImage;
            picPWGTotal.Image = MeterView_XL.Properties.Resources.ChangeImage;

            // Both pulse-output timer start buttons use the same image.
            picPOutTStart1.Image = MeterView_XL.Properties.Resources.StartTimerNorm;
            picPOutTStart2.Image = MeterView_XL.Properties.Resources.StartTimerNorm;

            // All five reset buttons share one image. restore_last_used later sets which of these
            // are enabled.
            picMainReset.Image = MeterView_XL.Properties.Resources.ResetImage;
            picResetTotal.Image = MeterView_XL.Properties.Resources.ResetImage;
            picResetGTotal.Image = MeterView_XL.Properties.Resources.ResetImage;
            picResetMax.Image = MeterView_XL.Properties.Resources.ResetImage;
            picResetMin.Image = MeterView_XL.Properties.Resources.ResetImage;

            // Set and clear buttons on the totalizer panel.
            picInitTotalSet.Image = MeterView_XL.Properties.Resources.SetTotalImage;
            picInitGTotalSet.Image = MeterView_XL.Properties.Resources.SetGTotalImage;
            picClearR1.Image = MeterView_XL.Properties.Resources.ClearRelayImage;

            // Event log and schedule buttons.
            picEventLog.Image = MeterView_XL.Properties.Resources.EventLogNorm;
            picSchedule.Image = MeterView_XL.Properties.Resources.ScheduleNorm;

            // The total and grand-total time-of-day buttons share one image.
            picTTOD.Image = MeterView_XL.Properties.Resources.TimeDayNorm;
            picGTTOD.Image = MeterView_XL.Properties.Resources.TimeDayNorm;

            // Manual control button.
            picManCtrl.Image = MeterView_XL.Properties.Resources.manualctrlImage;

            // Three of the four status buttons start with the same red image, and the clock button
            // has its own image.
            picLogStat.Image = MeterView_XL.Properties.Resources.RedButton;
            picClockStat.Image = MeterView_XL.Properties.Resources.SetClockNorm;
            picPulseStat.Image = MeterView_XL.Properties.Resources.RedButton;
            picPwrStat.Image = MeterView_XL.Properties.Resources.RedButton;

            // Both edit buttons share one image.
            picEdit.Image = MeterView_XL.Properties.Resources.EditImage;
            picMainEdit.Image = MeterView_XL.Properties.Resources.EditImage;
            picSetup.Image = MeterView_XL.Properties.Resources.SetupNorm;
            picRelayInfo.Image = MeterView_XL.Properties.Resources.RelayInfoImage;

            // Read-meter button.
            picReadMeter.Image = MeterView_XL.Properties.Resources.ReadMeterImage;
            // The collection is kept in a field because fonts created from it depend on it staying
            // alive. AddFontFile is given a path under StartupPath, so the current working
            // directory does not matter. Families[0] below needs the file to have loaded
            // at least one family.
            SSFont = new PrivateFontCollection();
            // Families[0] below needs the file to have loaded at least one family.
            SSFont.AddFontFile(Path.Combine(Application.StartupPath, "LoopLeaderII_14-Segment.ttf"));
            // libgdiplus (Mono) cannot measure a font of a private collection, so there the family is
            // taken by its name, which fontconfig must know (the font installed on the system).
            FontFamily ssFamily = Type.GetType("Mono.Runtime") == null ? SSFont.Families[0] : new FontFamily(SSFont.Families[0].Name);

            // main process fonts:
            // 1.  main process value, seven segment:
            locFont = new Font(ssFamily, 46f, FontStyle.Regular);
            // Each size below makes a new Font through the locFont field. Controls that share a
            // size also share one Font object, as txtFeet and txtInch do at 40 points.
            txtTopDisplay.Font = locFont;

            // The feet and inch boxes use a slightly smaller size than the top display.
            locFont = new Font(ssFamily, 40f, FontStyle.Regular);
            txtFeet.Font = locFont;
            txtInch.Font = locFont;

            // The numerator and denominator labels use the segment font at a small size.
            locFont = new Font(ssFamily, 8f, FontStyle.Regular);
            lblNumerator.Font = locFont;
            lblDenominator.Font = locFont;

            //2. units label
            locFont = new Font(ssFamily, 26f, FontStyle.Regular);
            // The bottom display uses the same segment family at 26 points.
            txtBottomDisplay.Font = locFont;

            // set image files
            set_pl_image(picImage1, "PLImage1.png");
            // The seven optional pictures are looked up by fixed file names. Any of them can be
            // absent.
            set_pl_image(picImage2, "PLImage2.png");
            set_pl_image(picImage3, "PLImage3.png");
            set_pl_image(picImage4, "PLImage4.png");
            set_pl_image(picImage5, "PLImage5.png");
            set_pl_image(picImage6, "PLImage6.png");
            set_pl_image(picImage7, "PLImage7.png");

            // Joins three MVXL_APP_ID strings with " | " separators into the header line.
            lblCOName.Text = (MVXL_APP_ID.CoName + " | " + MVXL_APP_ID.CoAddress + " | " + MVXL_APP_ID.WebSite);
            lblCOName.Visible = true;
            panIntroInfo.Visible = true;
            panHeader.Visible = true;
            // set_panel runs before all_screens_off, so all_screens_off acts last on the panels.
            set_panel();
            all_screens_off();

            // Clearing first means a second call does not double the list.
            cboSlaveID.Items.Clear();
            // Gives 247 entries, "1" to "247", so an entry's list index is its ID minus one.
            for (int i = 1; i <= 247; i++)
            {
                // IDs are added as strings, so the selection is read back as text.
                cboSlaveID.Items.Add(i.ToString());
            }
            // The clock and log-time rows are created here so they exist before anything fills
            // them from saved data.
            create_output_clocks();
            create_log_times();
            try
            {
                // BanColor is expected to hold three comma-separated integers for red, green and
                // blue, for example "0,82,186". A short list, a non-number or a value outside 0 to
                // 255 throws, and the empty catch then leaves both strips with their designer
                // colours.
                string[] colorhex = MVXL_APP_ID.BanColor.Split(',');
                panHeader.BackColor = Color.FromArgb(int.Parse(colorhex[0]), int.Parse(colorhex[1]), int.Parse(colorhex[2]));
                panBottomStrip.BackColor = Color.FromArgb(int.Parse(colorhex[0]), int.Parse(colorhex[1]), int.Parse(colorhex[2]));
            }
            catch
            {
            }

            // At a factor of 1 the three columns add up to exactly the grid width: 45 + 126 + 126
            // = 297. At a factor of 1.5 the grid is (int)445.5 = 445 and the columns are 67 + 189
            // + 189 = 445.
            dgvScaleData.Width = (int)(297 * WidthFactor);
            dgvScaleData.Columns[0].Width = (int)(45 * WidthFactor); // M column
            dgvScaleData.Columns[1].Width = (int)(126 * WidthFactor);
            dgvScaleData.Columns[2].Width = (int)(126 * WidthFactor);

            // The second scale grid is given the same dimensions as the first.
            dgvPV2Scale.Width = (int)(297 * WidthFactor);
            dgvPV2Scale.Columns[0].Width = (int)(45 * WidthFactor); // M column
            dgvPV2Scale.Columns[1].Width = (int)(126 * WidthFactor);
            dgvPV2Scale.Columns[2].Width = (int)(126 * WidthFactor);

            // Adds a tooltip to the log interval picker.
            ttpConfig.SetToolTip(dtpLogInterval, "Enter hours and minutes");

            // Focus goes to the About picture, so no input control starts out focused.
            picAbout.Focus();

            // "\r\n" puts the warning text on a second line in the text box.
            txtBatchWarnning1.Text = "CAUTION!\r\nFunction keys or digital input must be assigned to batch start/stop before sending configuration.";
        }

        /// <summary>
        /// Reads "hh:mm:ss" as a total number of seconds. For example, "01:30:15" gives 3600 + 1800
        /// + 15 = 5415. A part that does not parse as an int is skipped and adds nothing. An empty
        /// string splits into one empty part and returns 0.
        /// </summary>
        public int dtp_string_to_seconds(string timeString)
        {
            // timestring must be in "hh:mm:ss" format
            string[] tmpStr;
            int ctr, result;
            int _seconds = 0;
            tmpStr = timeString.Split(':');

            // Hours are counted only when there are at least three parts.
            if ((tmpStr.Length > 2) && (int.TryParse(tmpStr[0], out ctr)))
            {
                _seconds = (ctr * 3600);
            }

            // Minutes are always read from the second part when one exists.
            if ((tmpStr.Length > 1) && (int.TryParse(tmpStr[1], out ctr)))
            {
                _seconds += (ctr * 60);
            }

            // The last part is read as seconds. With a single part such as "45", that part alone
            // gives 45.
            if ((tmpStr.Length > 0) && (int.TryParse(tmpStr[tmpStr.Length - 1], out result)))
            {
                _seconds += result;
            }
            return _seconds;
        }

        /// field operations

        private void fill_PC_log_setup()
        {

            // Loads the saved PC-log settings into both the form fields and the controls.
            // LastUseData.LastData must already be loaded.
            PCLogStart = LastUseData.LastData.PCLogStart;

            // The fixed date prefix turns the stored interval text into a DateTime whose
            // time-of-day part is the interval, which the picker can show. DateTime.Parse throws
            // if PCLogInterval is not a valid time.
            DateTime tempDateTime = DateTime.Parse("2018-01-01 " + LastUseData.LastData.PCLogInterval);
            dtpPCLogInterval.Value = tempDateTime;
            // The stored seconds are multiplied by ten. For example, "00:01:00" gives 60 seconds
            // and so 600.
            PCLogInterval = (dtp_string_to_seconds(LastUseData.LastData.PCLogInterval) * 10);

            PCLogFile = LastUseData.LastData.PCLogFile;
            txtPCLogFileName.Text = PCLogFile;
            // Each bit of PCLogFlags controls one checkbox. Each box is cleared first and then
            // checked only if its bit is set, so flags 0x05 check only Rate and GTotal.
            PCLogFlags = LastUseData.LastData.PCLogFlags;
            chkLogRate.Checked = false;
            // Bit 0x01 controls the rate box.
            if ((PCLogFlags & 0x01) != 0)
            {
                chkLogRate.Checked = true;
            }
            chkLogTotal.Checked = false;
            // Bit 0x02 controls the total box.
            if ((PCLogFlags & 0x02) != 0)
            {
                chkLogTotal.Checked = true;
            }
            chkLogGTotal.Checked = false;
            // Bit 0x04 controls the grand total box.
            if ((PCLogFlags & 0x04) != 0)
            {
                chkLogGTotal.Checked = true;
            }
            chkLogMaxMin.Checked = false;
            // Bit 0x08 controls the max/min box.
            if ((PCLogFlags & 0x08) != 0)
            {
                chkLogMaxMin.Checked = true;
            }
            chkLogOCRLState.Checked = false;
            // Bit 0x10 controls the output and relay state box.
            if ((PCLogFlags & 0x10) != 0)
            {
                chkLogOCRLState.Checked = true;
            }
            chkLogRLRunTime.Checked = false;
            // Bit 0x20 controls the relay run-time box.
            if ((PCLogFlags & 0x20) != 0)
            {
                chkLogRLRunTime.Checked = true;
            }

            // If logging was left running, its settings fields are locked, the counter PCLogTime
            // restarts at 0, and the status label shows the interval text as saved.
            if (PCLogStart)
            {
                panPCLogFields.Enabled = false;
                PCLogTime = 0;
                butStartLog.ForeColor = Color.Green;
                lblLogMode.Text = "active, " + LastUseData.LastData.PCLogInterval;
            }
            else
            {
                // When logging is not running, the fields stay editable and the status label only
                // says it is inactive.
                lblLogMode.Text = "inactive";
            }

        }

        // create controls dynamically
        private void create_output_clocks()
        {
            // i counts the 24 rows, and j is the group each row belongs to.
            int i, j;

            // Six groups of four rows, in this order. j indexes this array, and groups 0 to 3 are
            // also reused by the interval loop below.
            string[] OCName = { "OC1", "OC2", "Rly1", "Rly2", "TTOD", "GTTOD" };
            float _xOffset = 20;
            // Vertical start of the first row in each panel, before scaling.
            float _yOffset = 45;
            j = 0;


            // The four slot arrays need at least 24 elements. (i & 3) is the row within a group.
            // For example, i = 9 gives group j = 2 ("Rly1") and row 1, so the name is
            // "chkRly1Clock1" and the top is 45 + 33 = 78 before scaling.
            for (i = 0; i < 24; i++)
            {
                // AutoCheck is false, so a click does not toggle the box by itself. Its state
                // changes only in code, such as the Click handler.
                chkOutputClock[i] = new CheckBox()
                {
                    Name = string.Format("chk{0}Clock{1}", OCName[j], (i & 3)),
                    AutoSize = true,
                    AutoCheck = false,
                    Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0))),
                    Location = new Point((int) (_xOffset * WidthFactor), (int) ((_yOffset + 8) * HeightFactor)),
                    Size = new Size((int) (18 * WidthFactor), (int) (17 * HeightFactor)),
                    Tag = i,
                    Visible = true,
                    Checked = false
                };
                // All rows share one handler, and the handler tells the rows apart by Tag = i.
                chkOutputClock[i].Click += chkOutputClock_Click;

                // The checkbox sits 8 units lower than the combo box and picker, which lines it up
                // with their text.
                cboOutputClock[i] = new ComboBox()
                {
                    Name = string.Format("cbo{0}Clock{1}", OCName[j], (i & 3)),
                    Tag = i,
                    Visible = true,
                    ForeColor = Color.FromArgb(0, 82, 186),
                    Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0))),
                    Size = new Size((int) (128 * WidthFactor), (int) (24 * HeightFactor)),
                    Location = new Point((int) ((_xOffset + 26) * WidthFactor), (int) (_yOffset * HeightFactor))
                };

                // Day choices in this order. An item's index is its position here, with "Disable"
                // last at index 9.
                cboOutputClock[i].Items.AddRange(new object[] {
                    "Sunday",
                    "Monday",
                    "Tuesday",
                    "Wednesday",
                    "Thursday",
                    "Friday",
                    "Saturday",
                    "Every day",
                    "Week day",
                    "Disable"});
                // SelectionChangeCommitted fires on a user choice but not when code sets the
                // index.
                cboOutputClock[i].SelectionChangeCommitted += cboOutputClock_SelectionChangeCommitted;

                // ValueChanged fires whenever the value changes, including when code sets it, so
                // loading saved values also runs dtpOutputClock_ValueChanged.
                dtpOutputClock[i] = new DateTimePicker()
                {
                    Name = string.Format("dtp{0}Clock{1}", OCName[j], (i & 3)),
                    Tag = i,
                    Visible = true,
                    CustomFormat = "HH:mm",
                    Format = DateTimePickerFormat.Custom,
                    ShowUpDown = true,
                    Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0))),
                    Size = new Size((int) (80 * WidthFactor), (int) (22 * HeightFactor)),
                    Location = new Point((int) ((_xOffset + 163) * WidthFactor), (int) (_yOffset * HeightFactor))
                };
                dtpOutputClock[i].ValueChanged += dtpOutputClock_ValueChanged;

                // Label names use the flat index i and not the group name.
                lblOutputClock[i] = new Label()
                {
                    Name = string.Format("lblOCRL{0}", i),
                    Text = "hh:mm",
                    AutoSize = true,
                    ForeColor = Color.FromArgb(0, 82, 186),
                    Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0))),
                    Location = new Point((int) ((_xOffset + 250) * WidthFactor), (int) ((_yOffset + 7) * HeightFactor))
                };

                // Each group's four rows go into their own panel. The two time-of-day groups (4
                // and 5) get no label added, so lblOutputClock[16] to [23] are created but never
                // placed on any panel.
                switch (j)
                {
                    case 0:
                        panOC1Clock.Controls.Add(chkOutputClock[i]);
                        panOC1Clock.Controls.Add(cboOutputClock[i]);
                        panOC1Clock.Controls.Add(dtpOutputClock[i]);
                        panOC1Clock.Controls.Add(lblOutputClock[i]);
                        break;
                    case 1:
                        panOC2Clock.Controls.Add(chkOutputClock[i]);
                        panOC2Clock.Controls.Add(cboOutputClock[i]);
                        panOC2Clock.Controls.Add(dtpOutputClock[i]);
                        panOC2Clock.Controls.Add(lblOutputClock[i]);
                        break;
                    case 2:
                        panRly1Clock.Controls.Add(chkOutputClock[i]);
                        panRly1Clock.Controls.Add(cboOutputClock[i]);
                        panRly1Clock.Controls.Add(dtpOutputClock[i]);
                        panRly1Clock.Controls.Add(lblOutputClock[i]);
                        break;
                    case 3:
                        panRly2Clock.Controls.Add(chkOutputClock[i]);
                        panRly2Clock.Controls.Add(cboOutputClock[i]);
                        panRly2Clock.Controls.Add(dtpOutputClock[i]);
                        panRly2Clock.Controls.Add(lblOutputClock[i]);
                        break;
                    case 4:
                        panTResetTOD.Controls.Add(chkOutputClock[i]);
                        panTResetTOD.Controls.Add(cboOutputClock[i]);
                        panTResetTOD.Controls.Add(dtpOutputClock[i]);
                        break;
                    case 5:
                        panGTResetTOD.Controls.Add(chkOutputClock[i]);
                        panGTResetTOD.Controls.Add(cboOutputClock[i]);
                        panGTResetTOD.Controls.Add(dtpOutputClock[i]);
                        break;
                }

                // Rows are 33 units apart, so the four rows of a group start at 45, 78, 111 and
                // 144.
                _yOffset += 33;

                // After the fourth row of a group, the next group starts again at the top of its
                // own panel.
                if ((i & 3) == 3)
                {
                    j++;
                    _yOffset = 45;
                }
            }

            // New starting point for the interval controls, in the interval panels.
            _xOffset = 4;
            _yOffset = 26;

            // Only the first four groups, OC1 to Rly2, get interval controls. The names count from
            // 1, as in "dtpOC1Interval1".
            for (j = 0; j < 4; j++)
            {
                // "HH:mm:ss" matches the format that dtp_string_to_seconds reads.
                dtpOutputInterval[j] = new DateTimePicker()
                {
                    Name = string.Format("dtp{0}Interval{1}", OCName[j], (j + 1)),
                    Tag = j,
                    Visible = true,
                    CustomFormat = "HH:mm:ss",
                    Format = DateTimePickerFormat.Custom,
                    ShowUpDown = true,
                    Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0))),
                    Size = new Size((int) (114 * WidthFactor), (int) (27 * HeightFactor)),
                    Location = new Point((int) (_xOffset * WidthFactor), (int) (_yOffset * HeightFactor))
                };
                dtpOutputInterval[j].ValueChanged += dtpOutputInterval_ValueChanged;

                // This label is created but not added to a panel below.
                lblOutputInterval[j] = new Label()
                {
                    Name = string.Format("lblIntOCRL{0}", j),
                    Text = "hh:mm:ss",
                    AutoSize = true,
                    ForeColor = Color.FromArgb(0, 82, 186),
                    Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0))),
                    Location = new Point((int) ((_xOffset + 120) * WidthFactor), (int) ((_yOffset + 7) * HeightFactor))
                };

                // Placed at a fixed height of 80 in the interval panel, under the picker.
                txtIntervalDuration[j] = new TextBox()
                {
                    Name = string.Format("txtIntervalDuration{0}", (j + 1)),
                    Text = "",
                    Tag = j,
                    Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                    ForeColor = Color.FromArgb(0, 82, 186),
                    Size = new Size((int)(96 * WidthFactor), (int)(26 * HeightFactor)),
                    Location = new Point((int)(_xOffset * WidthFactor), (int)(80 * HeightFactor))
                };
                // KeyPress and Leave handlers shared by all four boxes, which tell them apart by
                // Tag = j.
                txtIntervalDuration[j].KeyPress += txtIntervalDuration_KeyPress;
                txtIntervalDuration[j].Leave += txtIntervalDuration_Leave;

                // Placed at a fixed spot in the group's clock panel, not in the interval panel.
                txtClockDuration[j] = new TextBox()
                {
                    Name = string.Format("txtAlarmDuration{0}", (j + 1)),
                    Text = "",
                    Tag = j,
                    Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                    ForeColor = Color.FromArgb(0, 82, 186),
                    Size = new Size((int)(69 * WidthFactor), (int)(26 * HeightFactor)),
                    Location = new Point((int)(183 * WidthFactor), (int)(179 * HeightFactor))
                };
                // These boxes share their own pair of KeyPress and Leave handlers.
                txtClockDuration[j].KeyPress += txtClockDuration_KeyPress;
                txtClockDuration[j].Leave += txtClockDuration_Leave;

                // Interval picker and duration go to the interval panel, and the clock duration
                // goes to the matching clock panel.
                switch (j)
                {
                    case 0:
                        panOC1Interval.Controls.Add(dtpOutputInterval[j]);
                        panOC1Interval.Controls.Add(txtIntervalDuration[j]);
                        panOC1Clock.Controls.Add(txtClockDuration[j]);
                        break;
                    case 1:
                        panOC2Interval.Controls.Add(dtpOutputInterval[j]);
                        panOC2Interval.Controls.Add(txtIntervalDuration[j]);
                        panOC2Clock.Controls.Add(txtClockDuration[j]);
                        break;
                    case 2:
                        panRly1Interval.Controls.Add(dtpOutputInterval[j]);
                        panRly1Interval.Controls.Add(txtIntervalDuration[j]);
                        panRly1Clock.Controls.Add(txtClockDuration[j]);
                        break;
                    case 3:
                        panRly2Interval.Controls.Add(dtpOutputInterval[j]);
                        panRly2Interval.Controls.Add(txtIntervalDuration[j]);
                        panRly2Clock.Controls.Add(txtClockDuration[j]);
                        break;
                }
            }

        }

        // create controls dynamically
        private void create_log_times()
        {
            // Builds the four log-time rows with the same checkbox, day list, time picker and
            // label pattern as the output clocks.
            float _xOffset = 50;
            float _yOffset = 77;
            int j = 0;

            // The log-time arrays need at least four elements. With only four rows, j stays 0 for
            // every row, so all of them go into panLogTimeSetup.
            for (int i = 0; i < 4; i++)
            {
                // AutoCheck is false here too, so only chkLogSetTime_Click changes the box.
                chkLogSetTime[i] = new CheckBox()
                {
                    Name = string.Format("chkLogTime{0}", (i & 3)),
                    AutoSize = true,
                    AutoCheck = false,
                    Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                    Location = new Point((int)(_xOffset * WidthFactor), (int)(_yOffset * HeightFactor)),
                    Size = new Size((int)(130 * WidthFactor), (int)(25 * HeightFactor)),
                    Tag = i,
                    Visible = true,
                    Checked = false
                };
                chkLogSetTime[i].Click += chkLogSetTime_Click;

                // The day list sits 20 units below the checkbox row.
                cboLogSetTime[i] = new ComboBox()
                {
                    Name = string.Format("cboLogDay{0}", (i & 3)),
                    Tag = i,
                    Visible = true,
                    ForeColor = Color.FromArgb(0, 82, 186),
                    Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                    Size = new Size((int)(128 * WidthFactor), (int)(28 * HeightFactor)),
                    Location = new Point((int)(_xOffset * WidthFactor), (int)((_yOffset + 20) * HeightFactor))
                };
                // Uses the same day order as the output clock lists.
                cboLogSetTime[i].Items.AddRange(new object[] {
                    "Sunday",
                    "Monday",
                    "Tuesday",
                    "Wednesday",
                    "Thursday",
                    "Friday",
                    "Saturday",
                    "Every day",
                    "Week day",
                    "Disable"});
                cboLogSetTime[i].SelectionChangeCommitted += cboLogSetTime_SelectionChangeCommitted;

                dtpLogSetTime[i] = new DateTimePicker()
                {
                    Name = string.Format("dtpLogTime{0}", (i & 3)),
                    Tag = i,
                    Visible = true,
                    CustomFormat = "HH:mm",
                    Format = DateTimePickerFormat.Custom,
                    ShowUpDown = true,
                    Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                    Size = new Size((int)(75 * WidthFactor), (int)(27 * HeightFactor)),
                    Location = new Point((int)((_xOffset + 137) * WidthFactor), (int)((_yOffset + 20) * HeightFactor))
                };
                // This also fires when code sets the value.
                dtpLogSetTime[i].ValueChanged += dtpLogSetTime_ValueChanged;

                lblLogSetTime[i] = new Label()
                {
                    Name = string.Format("lblLogTime{0}", (i & 3)),
                    Tag = i,
                    Visible = true,
                    Text = "HH:mm",
                    Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                    ForeColor = Color.FromArgb(0, 82, 186),
                    AutoSize = true,
                    Location = new Point((int)((_xOffset + 217) * WidthFactor), (int)((_yOffset + 27) * HeightFactor))
                };

                // Only group 0 adds controls to a panel.
                switch (j)
                {
                    case 0:
                        panLogTimeSetup.Controls.Add(chkLogSetTime[i]);
                        panLogTimeSetup.Controls.Add(cboLogSetTime[i]);
                        panLogTimeSetup.Controls.Add(dtpLogSetTime[i]);
                        panLogTimeSetup.Controls.Add(lblLogSetTime[i]);
                        break;
                    case 1:
                        break;
                    case 2:
                        break;
                    case 3:
                        break;
                }

                // Rows start at 77, 132, 187 and 242 before scaling.
                _yOffset += 55;

                // Runs only after the last row, so the reset to 38 has no effect on any row.
                if ((i & 3) == 3)
                {
                    j++;
                    _yOffset = (38);
                }
            }
        }

        // build text boxes 

        private void create_main_readings_fields()
        {

            // Builds seven label editors and seven readings rows from ReadingLabels, which must
            // have at least seven entries.
            int j;
            float _xOffset = 127;
            float _yOffset = 45;

            // The editors are stacked 25 units apart, from 45 down to 195, in the edit panel.
            for (j = 0; j < 7; j++)
            {
                // All editors share one Name, so code tells them apart by Tag = j or by their
                // array index.
                LabelEditField[j] = new TextBox()
                {
                    Name = "LabelEditField",
                    Text = LastUseData.LastData.ReadingLabels[j],
                    Tag = j,
                    Height = (int)(22 * HeightFactor),
                    Width = (int)(119 * WidthFactor),
                    Location = new Point((int)(_xOffset * WidthFactor), (int)(_yOffset * HeightFactor))
                };
                // Shared KeyPress and Leave handlers find the editor by its Tag.
                LabelEditField[j].KeyPress += txtLabelEditField_KeyPress;
                LabelEditField[j].Leave += txtLabelEditField_Leave;
                panReadingLabelEdit.Controls.Add(LabelEditField[j]);
                _yOffset += 25;
            }

            // labels and data text boxes
            _xOffset = 0;
            // The readings rows start at the top-left corner of panReadings.
            _yOffset = 4;


            // Row 0 is a header: it has only a label, blue and 12 point. Rows 1 to 6 have a black
            // label and a value label 150 units to the right that starts as "-".
            for (j = 0; j < 7; j++)
            {
                reading_labels[j] = new Label()
                {
                    Visible = true,
                    Text = LastUseData.LastData.ReadingLabels[j],
                    Tag = j,
                    AutoSize = true
                };
                // The header row is styled differently from the rest.
                if (j == 0)
                {
                    reading_labels[j].ForeColor = Color.FromArgb(0, 82, 186);
                    reading_labels[j].Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
                else
                {
                    reading_labels[j].ForeColor = Color.FromArgb(0, 0, 0);
                    reading_labels[j].Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
                reading_labels[j].Location = new Point((int)(_xOffset * WidthFactor), (int)(_yOffset * HeightFactor));

                panReadings.Controls.Add(reading_labels[j]);

                // No value label is created for row 0, so reading_values[0] is not set here.
                if (j > 0)
                {
                    // AutoSize is off, so the fixed 230-unit width keeps changing values from
                    // resizing the label.
                    reading_values[j] = new Label()
                    {
                        Visible = true,
                        Text = "-",
                        Tag = j,
                        AutoSize = false,
                        Height = (int)(22 * HeightFactor),
                        Width = (int)(230 * WidthFactor),
                        ForeColor = Color.FromArgb(0, 82, 186),
                        Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                        Location = new Point((int)((_xOffset + 150) * WidthFactor), (int)(_yOffset * HeightFactor))
                    };

                    panReadings.Controls.Add(reading_values[j]);
                }

                _yOffset += 25;
            }
            // Row 6 starts out hidden. update_readings_layout shows it only when the firmware
            // check allows a seventh row.
            reading_values[6].Visible = false;

        }

        /// <summary>
        /// settings from meter 
        /// </summary>
        public void update_readings_layout()
        {
            // Must run after create_main_readings_fields, since it uses the LabelEditField,
            // reading_labels and reading_values arrays.
            int i;
            // Six rows by default. Row 6's editor and the factor label are hidden unless the check
            // below passes.
            MainReadingListSize = 6;
            LabelEditField[6].Visible = false;
            lblKFactLabel.Visible = false;
            // Only ScrnSup.ID_SFT equal to 133 gives seven rows.
            if (ScrnSup.ID_SFT == 133)  // f/w 133 supports the factor reading
            {
                MainReadingListSize = 7;
                LabelEditField[6].Visible = true;
                lblKFactLabel.Visible = true;
            }
            // Row 0 is the header and is always refreshed, with its label text only.
            LabelEditField[0].Text = LastUseData.LastData.ReadingLabels[0];
            reading_labels[0].Text = LastUseData.LastData.ReadingLabels[0];
            // Rows with text are stacked downward from 40. Rows with an empty label are hidden and
            // take no space. For example, if labels 1 and 3 are empty, row 2 goes to 40, row 4 to
            // 65 and row 5 to 90.
            float _yOffset = 40;
            for (i = 1; i < MainReadingListSize; i++)
            {
                // Editors get their text for every row in range, even when the row is hidden.
                // ReadingLabels entries must not be null, since Length is read.
                LabelEditField[i].Text = LastUseData.LastData.ReadingLabels[i];
                if (LastUseData.LastData.ReadingLabels[i].Length > 0)
                {
                    reading_labels[i].Text = LastUseData.LastData.ReadingLabels[i];
                    reading_labels[i].Top = (int)(_yOffset * HeightFactor);
                    reading_labels[i].Visible = true;
                    reading_values[i].Top = (int)(_yOffset * HeightFactor);
                    reading_values[i].Visible = true;
                    _yOffset += 25;
                }
                else
                {
                    reading_labels[i].Visible = false;
                    reading_values[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Sets each reset checkbox from the saved data and enables its button to match, so a
        /// button can be pressed only while its box is checked.
        /// </summary>
        public void restore_last_used()
        {
            chkResetTotal.Checked = LastUseData.LastData.TotalResetEnable;
            picResetTotal.Enabled = LastUseData.LastData.TotalResetEnable;
            chkResetGT.Checked = LastUseData.LastData.GTotalResetEnable;
            picResetGTotal.Enabled = LastUseData.LastData.GTotalResetEnable;
            // Max and min are stored as integers. Only 1 counts as enabled, and any other value
            // leaves the box cleared and the button disabled.
            chkResetMax.Checked = LastUseData.LastData.MaxResetEnable == 1;
            picResetMax.Enabled = chkResetMax.Checked;
            chkResetMin.Checked = LastUseData.LastData.MinResetEnable == 1;
            picResetMin.Enabled = chkResetMin.Checked;
        }

    }
}

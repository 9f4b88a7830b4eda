/*
 * Switches the main form between its setting screens and sizes, enables and checks the input
 * controls on them. all_screens_off hides every screen panel and resets every tab image to its OFF
 * picture, and each turn_on_ method calls it first and then shows one panel and its ON image.
 * set_panel wraps the setting groups in framed border panels. Every limit, decimal-place and
 * source lookup first finds the control's row in ValueLimits.Limits by control name, then branches
 * on that row's SigSrc string. Values stored in base units go through ScrnSup.conv_from_base
 * before they are shown.
 */
using System.Windows.Forms;

namespace MeterView_XL
{
    public partial class MVXL_Main : Form
    {
        // ----------------------------------------------------------------
        // Screen visibility management
        // ----------------------------------------------------------------

        private void all_screens_off()
        {
            // Focus is parked on txtPortStatus before the screen panels are hidden, so that focus
            // is already settled when the screens disappear.
            txtPortStatus.Focus();
            panMainScreen.Visible      = false;
            panKFactScreen.Visible     = false;
            panDisplayScreen.Visible   = false;
            panPulseOutScreen.Visible  = false;
            pan420mAScreen.Visible     = false;
            panRelayOutScreen.Visible  = false;
            panAdvanceScreen.Visible   = false;
            panSystemScreen.Visible    = false;
            panRelayOutScreen.Visible  = false;

            // Every tab picture goes back to its OFF image here, so each turn_on_ method only has
            // to set the ON image for its own tab.
            picMSOn.Image       = Properties.Resources.MSOFF;
            picKFactOn.Image    = Properties.Resources.KFactOFF;
            picDisplayOn.Image  = Properties.Resources.DisplayOFF;
            picPulseOutOn.Image = Properties.Resources.PulseOutOFF;
            pic420mAOn.Image    = Properties.Resources.mAOutOFF;
            picRelayOn.Image    = Properties.Resources.RelayOutOFF;
            picAdvanceOn.Image  = Properties.Resources.AdvanceOFF;
            picSystemOn.Image   = Properties.Resources.SystemOFF;
            picImage5.BringToFront();
            // The send and read pictures are hidden for every screen, and only turn_on_InputScreen
            // shows them again.
            picSendLR.Visible = false;
            picReadLR.Visible = false;
        }

        /// <summary>
        /// Callers need no prior cleanup, because all_screens_off runs first and leaves exactly one
        /// screen visible. The header and tab strip are shown again in case an earlier state hid
        /// them.
        /// </summary>
        public void turn_on_MainScreen()
        {
            all_screens_off();
            panTabs.Visible   = true;
            panHeader.Visible = true;
            panMainScreen.Left = 0;
            // The design-time top offset is scaled by HeightFactor and the int cast truncates it.
            // For example, TopMainScreen 90 with HeightFactor 1.5 gives 135, and 90 with 1.33
            // gives 119.7, which becomes 119.
            panMainScreen.Top  = (int)(TopMainScreen * HeightFactor);
            panMainScreen.Visible = true;
            picMSOn.Image = Properties.Resources.MSON;
        }

        /// <summary>
        /// Shows the K-factor screen along with the send and read pictures. The BringToFront calls
        /// must stay in this order, because the last control brought to front ends up on top, which
        /// stacks picSendLR and picReadLR above picImage5.
        /// </summary>
        public void turn_on_InputScreen()
        {
            all_screens_off();
            picImage5.BringToFront();
            picSendLR.Visible = true;
            picSendLR.BringToFront();
            picReadLR.Visible = true;
            picReadLR.BringToFront();
            panTabs.Visible = true;
            panHeader.Visible = true;
            panKFactScreen.Left = 0;
            // The same scaled top as the main screen, so every screen panel occupies one shared
            // slot below the header.
            panKFactScreen.Top  = (int)(TopMainScreen * HeightFactor);
            panKFactScreen.Visible = true;
            picKFactOn.Image = Properties.Resources.KFactON;
        }

        // ----------------------------------------------------------------
        // One-time panel border initialization
        // ----------------------------------------------------------------

        public void set_panel()
        {
            // Pending window messages are processed before any sizes or positions are read from
            // the target panels.
            Application.DoEvents();

            // Calculation Panel
            panInputBdr = new CustPanel2
            {
                Name        = "panInputBdr",
                Height      = panInput.Height + 6,
                Width       = panInput.Width + 6,
                Location    = new System.Drawing.Point(panInput.Left - 3, panInput.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            // Controls.Add places the new control at the back of the z-order. The target panel,
            // which is added earlier, therefore covers the middle of the border, and only the ring
            // stays visible.
            panKFactScreen.Controls.Add(panInputBdr);

            // The border's Location is taken from the target's Left and Top, which are relative to
            // the target's own parent. The frame lines up only when that parent is the screen
            // panel the border is added to.
            panKFactBdr = new CustPanel2
            {
                Name        = "panKFactBdr",
                Height      = panKFact.Height + 6,
                Width       = panKFact.Width + 6,
                Location    = new System.Drawing.Point(panKFact.Left - 3, panKFact.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panKFactScreen.Controls.Add(panKFactBdr);

            panScale3Bdr = new CustPanel2
            {
                Name        = "panScale3Bdr",
                Height      = panScale3.Height + 6,
                Width       = panScale3.Width + 6,
                Location    = new System.Drawing.Point(panScale3.Left - 3, panScale3.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panKFactScreen.Controls.Add(panScale3Bdr);

            panScale4Bdr = new CustPanel2
            {
                Name        = "panScale4Bdr",
                Height      = panScale4.Height + 6,
                Width       = panScale4.Width + 6,
                Location    = new System.Drawing.Point(panScale4.Left - 3, panScale4.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panKFactScreen.Controls.Add(panScale4Bdr);

            // Display panel
            panDispRateBdr = new CustPanel2
            {
                Name        = "panDispRateBdr",
                Height      = panDispRate.Height + 6,
                Width       = panDispRate.Width + 6,
                Location    = new System.Drawing.Point(panDispRate.Left - 3, panDispRate.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panDisplayScreen.Controls.Add(panDispRateBdr);

            panDispPV2Bdr = new CustPanel2
            {
                Name        = "panDispPV2Bdr",
                Height      = panDispPV2.Height + 6,
                Width       = panDispPV2.Width + 6,
                Location    = new System.Drawing.Point(panDispPV2.Left - 3, panDispPV2.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panDisplayScreen.Controls.Add(panDispPV2Bdr);

            panDispTotalBdr = new CustPanel2
            {
                Name        = "panDispTotalBdr",
                Height      = panDispTotal.Height + 6,
                Width       = panDispTotal.Width + 6,
                Location    = new System.Drawing.Point(panDispTotal.Left - 3, panDispTotal.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panDisplayScreen.Controls.Add(panDispTotalBdr);

            panDispGrandTotalBdr = new CustPanel2
            {
                Name        = "panDispGrandTotalBdr",
                Height      = panDispGrandTotal.Height + 6,
                Width       = panDispGrandTotal.Width + 6,
                Location    = new System.Drawing.Point(panDispGrandTotal.Left - 3, panDispGrandTotal.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panDisplayScreen.Controls.Add(panDispGrandTotalBdr);

            panDispBGBdr = new CustPanel2
            {
                Name        = "panDispBGBdr",
                Height      = panDispBG.Height + 6,
                Width       = panDispBG.Width + 6,
                Location    = new System.Drawing.Point(panDispBG.Left - 3, panDispBG.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panDisplayScreen.Controls.Add(panDispBGBdr);

            panDispUpperBdr = new CustPanel2
            {
                Name        = "panDispUpperBdr",
                Height      = panDispUpper.Height + 6,
                Width       = panDispUpper.Width + 6,
                Location    = new System.Drawing.Point(panDispUpper.Left - 3, panDispUpper.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panDisplayScreen.Controls.Add(panDispUpperBdr);

            panTagUnitTimeBdr = new CustPanel2
            {
                Name        = "panTagUnitTimeBdr",
                Height      = panTagUnitTime.Height + 6,
                Width       = panTagUnitTime.Width + 6,
                Location    = new System.Drawing.Point(panTagUnitTime.Left - 3, panTagUnitTime.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panDisplayScreen.Controls.Add(panTagUnitTimeBdr);

            panDispLowerBdr = new CustPanel2
            {
                Name        = "panDispLowerBdr",
                Height      = panDispLower.Height + 6,
                Width       = panDispLower.Width + 6,
                Location    = new System.Drawing.Point(panDispLower.Left - 3, panDispLower.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panDisplayScreen.Controls.Add(panDispLowerBdr);

            // Pulse Output panel
            panPOut1Bdr = new CustPanel2
            {
                Name        = "panPOut1Bdr",
                Height      = panPOut1.Height + 6,
                Width       = panPOut1.Width + 6,
                Location    = new System.Drawing.Point(panPOut1.Left - 3, panPOut1.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panPulseOutScreen.Controls.Add(panPOut1Bdr);

            panPOut2Bdr = new CustPanel2
            {
                Name        = "panPOut2Bdr",
                Height      = panPOut2.Height + 6,
                Width       = panPOut2.Width + 6,
                Location    = new System.Drawing.Point(panPOut2.Left - 3, panPOut2.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panPulseOutScreen.Controls.Add(panPOut2Bdr);

            // Relay Output panel
            panRelayOut1Bdr = new CustPanel2
            {
                Name        = "panRelayOut1Bdr",
                Height      = panRelayOut1.Height + 6,
                Width       = panRelayOut1.Width + 6,
                Location    = new System.Drawing.Point(panRelayOut1.Left - 3, panRelayOut1.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panRelayOutScreen.Controls.Add(panRelayOut1Bdr);

            panRelayOut2Bdr = new CustPanel2
            {
                Name        = "panRelayOut2Bdr",
                Height      = panRelayOut2.Height + 6,
                Width       = panRelayOut2.Width + 6,
                Location    = new System.Drawing.Point(panRelayOut2.Left - 3, panRelayOut2.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panRelayOutScreen.Controls.Add(panRelayOut2Bdr);

            // 4-20mA panel
            panmAOutBdr = new CustPanel2
            {
                Name        = "panmAOutBdr",
                Height      = panmAOut.Height + 6,
                Width       = panmAOut.Width + 6,
                Location    = new System.Drawing.Point(panmAOut.Left - 3, panmAOut.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            pan420mAScreen.Controls.Add(panmAOutBdr);

            panmALimitsBdr = new CustPanel2
            {
                Name        = "panmALimitsBdr",
                Height      = panmALimits.Height + 6,
                Width       = panmALimits.Width + 6,
                Location    = new System.Drawing.Point(panmALimits.Left - 3, panmALimits.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            pan420mAScreen.Controls.Add(panmALimitsBdr);

            // Advanced panel
            panFuncKeyBdr = new CustPanel2
            {
                Name        = "panFuncKeyBdr",
                Height      = panFuncKey.Height + 6,
                Width       = panFuncKey.Width + 6,
                Location    = new System.Drawing.Point(panFuncKey.Left - 3, panFuncKey.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panAdvanceScreen.Controls.Add(panFuncKeyBdr);

            panLogTimeSetupBdr = new CustPanel2
            {
                Name        = "panLogTimeSetupBdr",
                Height      = panLogTimeSetup.Height + 6,
                Width       = panLogTimeSetup.Width + 6,
                Location    = new System.Drawing.Point(panLogTimeSetup.Left - 3, panLogTimeSetup.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panAdvanceScreen.Controls.Add(panLogTimeSetupBdr);

            panCutoffBdr = new CustPanel2
            {
                Name        = "panCutoffBdr",
                Height      = panCutoff.Height + 6,
                Width       = panCutoff.Width + 6,
                Location    = new System.Drawing.Point(panCutoff.Left - 3, panCutoff.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panAdvanceScreen.Controls.Add(panCutoffBdr);

            panTotalResetBdr = new CustPanel2
            {
                Name        = "panTotalResetBdr",
                Height      = panTotalReset.Height + 6,
                Width       = panTotalReset.Width + 6,
                Location    = new System.Drawing.Point(panTotalReset.Left - 3, panTotalReset.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panAdvanceScreen.Controls.Add(panTotalResetBdr);

            // System panel
            panBacklightBdr = new CustPanel2
            {
                Name        = "panBacklightBdr",
                Height      = panBacklight.Height + 6,
                Width       = panBacklight.Width + 6,
                Location    = new System.Drawing.Point(panBacklight.Left - 3, panBacklight.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panDisplayScreen.Controls.Add(panBacklightBdr);

            // The remaining system groups are framed on panSystemScreen.
            panBatteryBdr = new CustPanel2
            {
                Name        = "panBatteryBdr",
                Height      = panBattery.Height + 6,
                Width       = panBattery.Width + 6,
                Location    = new System.Drawing.Point(panBattery.Left - 3, panBattery.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panSystemScreen.Controls.Add(panBatteryBdr);

            panSetTimeBdr = new CustPanel2
            {
                Name        = "panSetTimeBdr",
                Height      = panSetTime.Height + 6,
                Width       = panSetTime.Width + 6,
                Location    = new System.Drawing.Point(panSetTime.Left - 3, panSetTime.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panSystemScreen.Controls.Add(panSetTimeBdr);

            panFactDefsBdr = new CustPanel2
            {
                Name        = "panFactDefsBdr",
                Height      = panFactDefs.Height + 6,
                Width       = panFactDefs.Width + 6,
                Location    = new System.Drawing.Point(panFactDefs.Left - 3, panFactDefs.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panSystemScreen.Controls.Add(panFactDefsBdr);

            panFactUseOnlyBdr = new CustPanel2
            {
                Name        = "panFactUseOnlyBdr",
                Height      = panFactUseOnly.Height + 6,
                Width       = panFactUseOnly.Width + 6,
                Location    = new System.Drawing.Point(panFactUseOnly.Left - 3, panFactUseOnly.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panSystemScreen.Controls.Add(panFactUseOnlyBdr);

            panPasswordBdr = new CustPanel2
            {
                Name        = "panPasswordBdr",
                Height      = panPassword.Height + 6,
                Width       = panPassword.Width + 6,
                Location    = new System.Drawing.Point(panPassword.Left - 3, panPassword.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panSystemScreen.Controls.Add(panPasswordBdr);

            panSerialSettingsBdr = new CustPanel2
            {
                Name        = "panSerialSettingsBdr",
                Height      = panSerialSettings.Height + 6,
                Width       = panSerialSettings.Width + 6,
                Location    = new System.Drawing.Point(panSerialSettings.Left - 3, panSerialSettings.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panSystemScreen.Controls.Add(panSerialSettingsBdr);

            panFWVerBdr = new CustPanel2
            {
                Name        = "panFWVerBdr",
                Height      = panFWVer.Height + 6,
                Width       = panFWVer.Width + 6,
                Location    = new System.Drawing.Point(panFWVer.Left - 3, panFWVer.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panSystemScreen.Controls.Add(panFWVerBdr);

            // Running set_panel again would create and add a second set of borders and overwrite
            // these fields, so it is meant to be called once.
            panSafeTButBdr = new CustPanel2
            {
                Name        = "panSafeTButBdr",
                Height      = panSafeTBut.Height + 6,
                Width       = panSafeTBut.Width + 6,
                Location    = new System.Drawing.Point(panSafeTBut.Left - 3, panSafeTBut.Top - 3),
                BorderColor = System.Drawing.Color.FromArgb(0, 109, 179),
                BrushWidth  = 3
            };
            panSystemScreen.Controls.Add(panSafeTButBdr);
        }

        // ----------------------------------------------------------------
        // Enable/disable group controls
        // ----------------------------------------------------------------

        private void enable_DispRateUnits(bool enableState)
        {
            // The custom rate unit name and conversion factor controls are shown or hidden as a
            // group. Hiding them here takes them off screen, unlike enable_420out, which only
            // greys its controls out.
            txtDispRateName.Visible       = enableState;
            lblDispRateName.Visible       = enableState;
            txtDispRateConvFactor.Visible = enableState;
            lblDispRateConvFactor.Visible = enableState;
            lblDispRateCustUnits.Visible  = enableState;
        }

        private void enable_DispPV2Units(bool enableState)
        {
            // Same show/hide grouping as the rate units, applied to the PV2 custom unit controls.
            txtDispPV2Name.Visible          = enableState;
            lblDispPV2Name.Visible          = enableState;
            txtPV2DispRateConvFactor.Visible = enableState;
            lblPV2DispRateConvFactor.Visible = enableState;
            lblPV2DispRateCustUnits.Visible  = enableState;
        }

        private void enable_DispTotalUnits(bool enableState)
        {
            // Same show/hide grouping, applied to the total custom unit controls.
            txtDispTotalName.Visible       = enableState;
            lblDispTotalName.Visible       = enableState;
            txtDispTotalConvFactor.Visible = enableState;
            lblDispTotalConvFactor.Visible = enableState;
            lblDispTotalCustUnits.Visible  = enableState;
        }

        private void enable_DispGTotalUnits(bool enableState)
        {
            // Same show/hide grouping, applied to the grand total custom unit controls.
            txtDispGTotalName.Visible       = enableState;
            lblDispGTotalName.Visible       = enableState;
            txtDispGTotalConvFactor.Visible = enableState;
            lblDispGTotalConvFactor.Visible = enableState;
            lblDispGTotalCustUnits.Visible  = enableState;
        }

        private void enable_420out(bool enableState)
        {
            // The two display-value to output-current pairs are toggled with Enabled, so they stay
            // visible but cannot be edited while disabled.
            txtmAOutDisp1.Enabled     = enableState;
            lblmAOutDisp1.Enabled     = enableState;
            txtmAOutOutput1.Enabled   = enableState;
            txtmAOutOutput1.Enabled   = enableState;
            lblmAOutOutput1mA.Enabled = enableState;

            txtmAOutDisp2.Enabled     = enableState;
            lblmAOutDisp2.Enabled     = enableState;
            txtmAOutOutput2.Enabled   = enableState;
            txtmAOutOutput2.Enabled   = enableState;
            lblmAOutOutput2mA.Enabled = enableState;
        }

        private void enable_interval_mode(bool enableState)
        {
            // This method also sets the checkbox itself, not just its dependants. Changing Checked
            // in code raises CheckedChanged when the value actually changes, so any handler on
            // that event runs as well.
            chkTimeInterval.Checked       = enableState;
            dtpLogInterval.Enabled        = enableState;
            lblLogTimeIntervalHHMM.Enabled = enableState;
        }

        private void enable_one_log_time(bool enableState, int locIndex)
        {
            // locIndex selects one row across the parallel arrays chkLogSetTime, dtpLogSetTime,
            // cboLogSetTime and lblLogSetTime, so it must be a valid index into all of them.
            bool locState = false;
            // The row is enabled only when the caller allows it and that row's own checkbox is
            // ticked. Passing true with the box unticked leaves the row disabled, and passing
            // false always disables it.
            if (chkLogSetTime[locIndex].Checked && enableState)
                locState = true;
            dtpLogSetTime[locIndex].Enabled = locState;
            cboLogSetTime[locIndex].Enabled = locState;
            lblLogSetTime[locIndex].Enabled = locState;
        }

        // ----------------------------------------------------------------
        // Scale/point helpers
        // ----------------------------------------------------------------

        public string get_scale_disp_label()
        {
            // This returns whatever text the units combo box currently shows, selected or typed.
            return cboScaleUnits.Text;
        }

        public int get_num_points()
        {
            // The point count is offset by two from the list position, so index 0 means 2 points
            // and index 3 means 5. With nothing selected, SelectedIndex is -1 and the result is 1.
            return cboNumPoints.SelectedIndex + 2;
        }

        public int get_limit_index(string locName)
        {
            // This is a linear search by exact, case-sensitive name. If two rows share a name, the
            // first one wins, and -1 means the control has no limit row.
            for (int i = 0; i < ValueLimits.Limits.Length; i++)
            {
                if (ValueLimits.Limits[i].Name == locName)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The result is true when a row exists, with limits converted to display units. It is
        /// false with both limits set to 0 when the control has no row. highLimit and lowLimit are
        /// always assigned, as out parameters require.
        /// </summary>
        public bool get_limit(Control locControl, out double highLimit, out double lowLimit)
        {
            int locIndex = get_limit_index(locControl.Name);
            if (locIndex < 0)
            {
                highLimit = 0;
                lowLimit  = 0;
                return false;
            }

            switch (ValueLimits.Limits[locIndex].SigSrc)
            {
                // For the output and relay sources, the limits come from that source's live entry
                // in ScrnSup.SS rather than from the ValueLimits row.
                case "OC1Src":
                    highLimit = ScrnSup.conv_from_base(ScrnSup.SS[ScrnSup.OC1Src].HighLimit, ScrnSup.OC1Src);
                    lowLimit  = ScrnSup.conv_from_base(ScrnSup.SS[ScrnSup.OC1Src].LowLimit,  ScrnSup.OC1Src);
                    break;
                case "OC2Src":
                    highLimit = ScrnSup.conv_from_base(ScrnSup.SS[ScrnSup.OC2Src].HighLimit, ScrnSup.OC2Src);
                    lowLimit  = ScrnSup.conv_from_base(ScrnSup.SS[ScrnSup.OC2Src].LowLimit,  ScrnSup.OC2Src);
                    break;
                case "Rly1Src":
                    highLimit = ScrnSup.conv_from_base(ScrnSup.SS[ScrnSup.Rly1Src].HighLimit, ScrnSup.Rly1Src);
                    lowLimit  = ScrnSup.conv_from_base(ScrnSup.SS[ScrnSup.Rly1Src].LowLimit,  ScrnSup.Rly1Src);
                    break;
                case "Rly2Src":
                    highLimit = ScrnSup.conv_from_base(ScrnSup.SS[ScrnSup.Rly2Src].HighLimit, ScrnSup.Rly2Src);
                    lowLimit  = ScrnSup.conv_from_base(ScrnSup.SS[ScrnSup.Rly2Src].LowLimit,  ScrnSup.Rly2Src);
                    break;
                // For these sources, the row's own stored limits are used, converted with that
                // source's index.
                case "RHTSrc":
                    highLimit = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].HighLimit, ScrnSup.RHTSrc);
                    lowLimit  = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].LowLimit,  ScrnSup.RHTSrc);
                    break;
                case "Samp1Src":
                    highLimit = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].HighLimit, ScrnSup.Samp1Src);
                    lowLimit  = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].LowLimit,  ScrnSup.Samp1Src);
                    break;
                case "Samp2Src":
                    highLimit = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].HighLimit, ScrnSup.Samp2Src);
                    lowLimit  = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].LowLimit,  ScrnSup.Samp2Src);
                    break;
                // The process variable and totalizer sources use the fixed conversion indices 0 to
                // 3, which match the numbers get_source returns for them.
                case "PV1Src":
                    highLimit = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].HighLimit, 0);
                    lowLimit  = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].LowLimit,  0);
                    break;
                case "PV2Src":
                    highLimit = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].HighLimit, 1);
                    lowLimit  = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].LowLimit,  1);
                    break;
                case "TotalSrc":
                    highLimit = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].HighLimit, 2);
                    lowLimit  = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].LowLimit,  2);
                    break;
                case "GTotalSrc":
                    highLimit = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].HighLimit, 3);
                    lowLimit  = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].LowLimit,  3);
                    break;
                // The upper bound comes from ScrnSup.CF_BatchPresetMax instead of the row, and the
                // lower bound comes from the row. Both are converted with the total's index 2.
                case "BatchLimit":
                    highLimit = ScrnSup.conv_from_base(ScrnSup.CF_BatchPresetMax, 2);
                    lowLimit  = ScrnSup.conv_from_base(ValueLimits.Limits[locIndex].LowLimit,  2);
                    break;
                // Any other SigSrc returns the row's limits as stored, without unit conversion.
                default:
                    highLimit = ValueLimits.Limits[locIndex].HighLimit;
                    lowLimit  = ValueLimits.Limits[locIndex].LowLimit;
                    break;
            }
            return true;
        }

        /// <summary>
        /// The number of decimal places is chosen for the control and then turned into a format
        /// string by ScrnSup.get_DP_format. Controls without a row fall back to 0 places.
        /// </summary>
        public string formatDP(Control locControl)
        {
            int locIndex = get_limit_index(locControl.Name);
            int locDP;
            if (locIndex < 0)
            {
                locDP = 0;
            }
            else if (ValueLimits.Limits[locIndex].SigSrc.Length < 3)
            {
                // A SigSrc shorter than three characters is read directly as a decimal-place
                // count, so "2" gives two places. Such a value must be numeric, or int.Parse
                // throws a FormatException.
                locDP = int.Parse(ValueLimits.Limits[locIndex].SigSrc);
            }
            else
            {
                switch (ValueLimits.Limits[locIndex].SigSrc)
                {
                    case "OC1Src":      locDP = ScrnSup.SS[ScrnSup.OC1Src].CurrentDP;  break;
                    case "OC2Src":      locDP = ScrnSup.SS[ScrnSup.OC2Src].CurrentDP;  break;
                    case "Rly1Src":     locDP = ScrnSup.SS[ScrnSup.Rly1Src].CurrentDP; break;
                    case "Rly2Src":     locDP = ScrnSup.SS[ScrnSup.Rly2Src].CurrentDP; break;
                    case "RHTSrc":      locDP = ScrnSup.SS[ScrnSup.RHTSrc].CurrentDP;  break;
                    case "Samp1Src":    locDP = ScrnSup.SS[ScrnSup.Samp1Src].CurrentDP; break;
                    case "Samp2Src":    locDP = ScrnSup.SS[ScrnSup.Samp2Src].CurrentDP; break;
                    case "mADispSrc":   locDP = ScrnSup.SS[ScrnSup.mADispSrc].CurrentDP; break;
                    case "cutoffSrc":   locDP = ScrnSup.SS[ScrnSup.cutoffSrc].CurrentDP;  break;
                    case "PV1Src":      locDP = ScrnSup.CF_PV1DP;   break;
                    case "PV2Src":      locDP = ScrnSup.CF_PV2DP;   break;
                    // TotalSrc and BatchLimit share the total's decimal places, so a batch limit
                    // is shown at the same precision as the total.
                    case "TotalSrc":
                    case "BatchLimit":  locDP = ScrnSup.CF_TotalDP; break;
                    case "GTotalSrc":   locDP = ScrnSup.CF_GTotalDP; break;
                    default:            locDP = 0;                  break;
                }
            }
            return ScrnSup.get_DP_format(locDP);
        }

        /// <summary>
        /// This maps the control's SigSrc to the source number used by ScrnSup. The four fixed
        /// sources map to 0, 1, 2 and 3, and a missing row or an unknown SigSrc returns 4.
        /// </summary>
        public byte get_source(Control locControl)
        {
            int locIndex = get_limit_index(locControl.Name);
            if (locIndex < 0)
                return 4;

            switch (ValueLimits.Limits[locIndex].SigSrc)
            {
                case "OC1Src":    return ScrnSup.OC1Src;
                case "OC2Src":    return ScrnSup.OC2Src;
                case "Rly1Src":   return ScrnSup.Rly1Src;
                case "Rly2Src":   return ScrnSup.Rly2Src;
                case "Samp1Src":  return ScrnSup.Samp1Src;
                case "Samp2Src":  return ScrnSup.Samp2Src;
                case "RHTSrc":    return ScrnSup.RHTSrc;
                case "mADispSrc": return ScrnSup.mADispSrc;
                case "cutoffSrc": return ScrnSup.cutoffSrc;
                case "PV1Src":    return 0;
                case "PV2Src":    return 1;
                // A batch limit reports the same source as the total. This matches the index 2
                // that get_limit uses when converting the batch limit.
                case "TotalSrc":
                case "BatchLimit": return 2;
                case "GTotalSrc": return 3;
                default:          return 4;
            }
        }

        /// <summary>
        /// Fits the control's text to exactly MaxLength characters. With MaxLength 8, "ABC" becomes
        /// "ABC" plus five spaces and "ABCDEFGHIJ" becomes "ABCDEFGH". Text that is already 8
        /// characters long, or a control without a row, is returned unchanged.
        /// </summary>
        public string pad_text_to_meter(Control locControl)
        {
            string locString = locControl.Text;
            int    locIndex  = get_limit_index(locControl.Name);
            if (locIndex < 0)
                return locString;

            int locPad = ValueLimits.Limits[locIndex].MaxLength - locString.Length;
            if (locPad > 0)
                locString = locString.PadRight(ValueLimits.Limits[locIndex].MaxLength);
            else if (locPad < 0)
                locString = locString.Substring(0, ValueLimits.Limits[locIndex].MaxLength);

            return locString;
        }

        /// <summary>
        /// Checks one typed character against the control's limit row. It returns -1 when the
        /// control has no row, or after showing an error for an over-long or invalid entry. It
        /// returns 0 after Enter has filtered the text, and 1 when the key is accepted.
        /// </summary>
        public int handle_text_entry(TextBox locControl, char locChar)
        {
            string locString = locControl.Name;
            int locIndex = get_limit_index(locControl.Name);
            if (locIndex < 0)
                return -1;

            // The decimal point and Backspace (character 8) are accepted before any length or
            // character check, so they still work when the field is full.
            if (locChar == '.' || locChar == 8) // '.' or Backspace
                return 1;

            // On Enter, the whole text is rebuilt, and each character for which valid_text_char
            // returns 0xFF is dropped. The key itself is not checked further.
            if (locChar == '\r') // Enter
            {
                locString = "";
                for (int i = 0; i < locControl.Text.Length; i++)
                {
                    // The cast to byte keeps only the low 8 bits of a character, so characters
                    // above 255 are tested by that low byte alone.
                    if (valid_text_char((byte)locControl.Text[i]) != 0xFF)
                        locString += locControl.Text[i].ToString();
                }
                locControl.Text = locString;
                return 0;
            }

            // The length test uses the current text without counting locChar. With MaxLength 8, a
            // field that already holds 8 characters rejects the next key, while a field holding 7
            // still accepts one more.
            if (locControl.Text.Length > ValueLimits.Limits[locIndex].MaxLength - 1)
            {
                MessageBox.Show("Entered value has too many characters, Please re-enter",
                    "Error", MessageBoxButtons.OK);
                return -1;
            }

            // valid_text_char returning 0xFF marks a character the meter will not take, which
            // shows an error and rejects the key.
            if (valid_text_char((byte)locChar) == 0xFF)
            {
                MessageBox.Show("Invalid meter character, Please re-enter",
                    "Error", MessageBoxButtons.OK);
                return -1;
            }

            return 1;
        }
    }
}

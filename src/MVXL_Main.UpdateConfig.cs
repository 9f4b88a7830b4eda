/*
 * Copies the meter configuration held in ScrnSup's CF_ settings into the form's controls, and
 * reshapes the form for the connected model. update_config_info turns each stored setting into a
 * checked state, combo index or formatted text, with a separate path when ScrnSup.ID_SFT is 133.
 * set_control_state applies a run of DispCtrlSets.ScreenControl entries to named controls (enable,
 * visibility, scaled position and height). load_meter_details, customize_total and customize_PV2
 * choose which runs apply. load_meter_image places the meter picture and value panel. The radio
 * buttons must be set before customize_total or customize_PV2 runs, since both read those Checked
 * states.
 */
using System.Windows.Forms;

using System;
using System.Drawing;
using UsbLibrary;


namespace MeterView_XL
{
    public partial class MVXL_Main : Form
{
    /// <summary>
    /// Refreshes every configuration control from ScrnSup in one pass. Combo indexes come either
    /// straight from a stored value, from a stored value with an offset, or through a lookup map.
    /// Numeric text is formatted with the format string formatDP returns for the target box. The
    /// method ends with update_units and fix_scale_labels so units and labels follow the values
    /// just loaded.
    /// </summary>
    public void update_config_info()
    {
        ScrnSup.init_scale_source();

        // dual scale, totalizer enables
        if (ScrnSup.ID_SFT == 133)
        {
            // With ID_SFT 133, the totalizer is forced on and dual scale forced off, whatever
            // CF_TotalEnable and CF_DualScaleEnable hold. UseTotalizer is also set true so that
            // customize_total acts on the radio state.
            UseTotalizer = true;
            radTotalEnable.Checked = true;
            radTotalDisable.Checked = false;
            radDualScaleEnable.Checked = false;
            radDualScaleDisable.Checked = true;
            // These calls must follow the Checked assignments above, because both read the radios.
            // Here customize_total applies entries 0x58 to 0x5f and customize_PV2 applies entries
            // 0x4e to 0x52.
            customize_total();
            customize_PV2();
        }
        else
        {
            // When UseTotalizer is false, CF_TotalEnable is ignored and the total shows as
            // disabled. customize_total then does nothing, since it checks UseTotalizer too.
            if (UseTotalizer)
            {
                radTotalEnable.Checked = ScrnSup.CF_TotalEnable;
                radTotalDisable.Checked = !ScrnSup.CF_TotalEnable;
            }
            else
            {
                radTotalEnable.Checked = false;
                radTotalDisable.Checked = true;
            }
            customize_total();

            // Each Enable/Disable pair gets opposite values, so exactly one radio of the pair ends
            // up checked.
            radDualScaleEnable.Checked = ScrnSup.CF_DualScaleEnable;
            radDualScaleDisable.Checked = !ScrnSup.CF_DualScaleEnable;
            customize_PV2();
        }

        // relay output counts

        txtPOutCount1.Text = "0";
        // The output counts are reset to "0" on every refresh rather than read from the
        // configuration.
        txtPOutCount2.Text = "0";

        // points and scale functions
            
        init_scale(0x70);
        init_scale(0x170);
        rate_PV_select();
        set_cbo_index(cboScaleTimeBase, (int)ScrnSup.CF_PV1ScaleRateTimeUnits);
        // The stored count is shifted by 2 to get the combo index: a CF_PV1ScaleCount of 2 selects
        // index 0, and a count of 5 selects index 3.
        set_cbo_index(cboNumPoints, ScrnSup.CF_PV1ScaleCount - 2);
        // The function combo index is not the stored code itself. find_cbo_from_map looks up
        // CF_PV1Function in PV1FuncMap to get the position.
        set_cbo_index(cboScaleFunc, find_cbo_from_map(ScrnSup.PV1FuncMap, ScrnSup.CF_PV1Function));
        // The PV2 combos are only set when ID_SFT is not 133; for 133 they keep whatever selection
        // they already had.
        if (ScrnSup.ID_SFT != 133)
        {
            set_cbo_index(cboPV2ScaleTimeBase, (int)ScrnSup.CF_PV2ScaleRateTimeUnits);
            set_cbo_index(cboPV2NumPoints, ScrnSup.CF_PV2ScaleCount - 2);
            set_cbo_index(cboPV2Source, (int)ScrnSup.CF_PV2Source);

            set_cbo_index(cboPV2ScaleFunc, find_cbo_from_map(ScrnSup.PV2FuncMap, ScrnSup.CF_PV2Function));
            // RHTTankCapacity runs only when the PV2 function code is exactly 3.
            if (ScrnSup.CF_PV2Function == 3)
            {
                RHTTankCapacity();
            }
        }
        txtScaleExpo.Text = ScrnSup.CF_PV1Exponent.ToString(formatDP(txtScaleExpo));
        txtRHTDiameter.Text = ScrnSup.CF_RhtDiam.ToString(formatDP(txtRHTDiameter));
        txtRHTLength.Text = ScrnSup.CF_RhtLen.ToString(formatDP(txtRHTLength));

        // format commas
            
        radCommasOn.Checked = ScrnSup.CF_CommaEnable;
        radCommasOff.Checked = !ScrnSup.CF_CommaEnable;

        // customer tag, top display timing
        txtTopCustTag.Text = ScrnSup.CF_Tag;
        // Display times use the same shift of 2 as the point counts: CF_TagDisplaySec 2 selects
        // index 0, and 4 selects index 2.
        set_cbo_index(cboTopTT1, ScrnSup.CF_TagDisplaySec - 2);
        set_cbo_index(cboTopTT2, ScrnSup.CF_UnitsDisplaySec - 2);

        // custom units, decimal points, conversion factors
        
        set_cbo_index(cboDispRateTime, (int)ScrnSup.CF_PV1DispRateTimeUnits);
        txtDispRateName.Text = ScrnSup.PV1Units;
        txtDispTotalName.Text = ScrnSup.TotalUnits;
        txtDispGTotalName.Text = ScrnSup.GTotalUnits;

        set_cbo_index(cboRateDP, (int)ScrnSup.CF_PV1DP);
        set_cbo_index(cboPV2DP, (int)ScrnSup.CF_PV2DP);
        set_cbo_index(cboTotalDP, (int)ScrnSup.CF_TotalDP);
        set_cbo_index(cboGTotalDP, (int)ScrnSup.CF_GTotalDP);

        // Rate custom units
        txtDispRateName.Text = ScrnSup.CF_PV1CustomUnits;
        txtUnitName.Text = ScrnSup.CF_PV1CustomUnits;

        txtDispPV2Name.Text = ScrnSup.CF_PV2CustomUnits;
        txtPV2UnitName.Text = ScrnSup.CF_PV2CustomUnits;
        // Total, grand total custom units
        txtDispTotalName.Text = ScrnSup.CF_TotalCustomUnits;
        txtDispGTotalName.Text = ScrnSup.CF_GTotalCustomUnits;

        // The stored PV1 custom factor is passed through MeterUnits.ConvertToBase with the PV1
        // units type and scale units, narrowed to float, then formatted. The text is then cut to
        // the MaxLength that ValueLimits holds for this box's name. For example, with a MaxLength
        // of 8, "123.456789" becomes "123.4567": digits are dropped, not rounded.
        txtDispRateConvFactor.Text = ((float)MeterUnits.ConvertToBase(ScrnSup.CF_PV1FactorCustomUnits,
            ScrnSup.CF_PV1UnitsType, ScrnSup.CF_PV1ScaleUnits, 0, 1)).ToString(formatDP(txtDispRateConvFactor));
        // get_limit_index finds the ValueLimits entry by the control's Name string, so renaming a
        // box changes which limit applies.
        if (txtDispRateConvFactor.Text.Length > ValueLimits.Limits[get_limit_index(txtDispRateConvFactor.Name)].MaxLength)
        {
            txtDispRateConvFactor.Text = txtDispRateConvFactor.Text.Substring(0, 
                ValueLimits.Limits[get_limit_index(txtDispRateConvFactor.Name)].MaxLength);
        }
        // The PV2 factor goes through the same conversion and truncation, with the limit looked up
        // under the PV2 box's own name.
        txtPV2DispRateConvFactor.Text = ((float)MeterUnits.ConvertToBase(ScrnSup.CF_PV2FactorCustomUnits,
            ScrnSup.CF_PV2UnitsType, ScrnSup.CF_PV2ScaleUnits, 0, 1)).ToString(formatDP(txtDispRateConvFactor));
        if (txtPV2DispRateConvFactor.Text.Length > ValueLimits.Limits[get_limit_index(txtPV2DispRateConvFactor.Name)].MaxLength)
        {
            txtPV2DispRateConvFactor.Text = txtPV2DispRateConvFactor.Text.Substring(0,
                ValueLimits.Limits[get_limit_index(txtPV2DispRateConvFactor.Name)].MaxLength);
        }
        // Total
        txtDispTotalConvFactor.Text = ScrnSup.CF_TotalFactorCustomUnits.ToString(formatDP(txtDispTotalConvFactor));
        // Unlike the rate factors, the total and grand total factors are formatted directly
        // without ConvertToBase, then cut to their MaxLength the same way.
        if (txtDispTotalConvFactor.Text.Length > ValueLimits.Limits[get_limit_index(txtDispTotalConvFactor.Name)].MaxLength)
        {
            txtDispTotalConvFactor.Text = txtDispTotalConvFactor.Text.Substring(0, 
                ValueLimits.Limits[get_limit_index(txtDispTotalConvFactor.Name)].MaxLength);
        }
        // Grand Total
        txtDispGTotalConvFactor.Text = ScrnSup.CF_GTotalFactorCustomUnits.ToString(formatDP(txtDispGTotalConvFactor));
        if (txtDispGTotalConvFactor.Text.Length > ValueLimits.Limits[get_limit_index(txtDispGTotalConvFactor.Name)].MaxLength)
        {
            txtDispGTotalConvFactor.Text = txtDispGTotalConvFactor.Text.Substring(0, 
                ValueLimits.Limits[get_limit_index(txtDispGTotalConvFactor.Name)].MaxLength);
        }
        // update labels on custom screen
        lblDispTotalCustUnits.Text = ScrnSup.TotalUnits;
        lblDispGTotalCustUnits.Text = ScrnSup.GTotalUnits;

        // fix_custom_fact_label runs before the CUSTOM checks below, which may then overwrite the
        // custom unit labels.
        fix_custom_fact_label();
        // When total units are "CUSTOM", the label shows the rate's unit name instead. That is the
        // typed name in txtDispRateName if the rate combo is also "CUSTOM", or else the rate
        // combo's text. The match is an exact, case-sensitive string comparison.
        if (cboDispTotalUnits.Text == "CUSTOM")
        {
            enable_DispTotalUnits(true);
            if (cboDispRateUnits.Text == "CUSTOM")
            {
                lblDispTotalCustUnits.Text = txtDispRateName.Text;
            }
            else
            {
                lblDispTotalCustUnits.Text = cboDispRateUnits.Text;
            }
        }

        // The grand total label follows the same rule as the total label above.
        if (cboDispGTotalUnits.Text == "CUSTOM")
        {
            enable_DispGTotalUnits(true);
            if (cboDispRateUnits.Text == "CUSTOM")
            {
                lblDispGTotalCustUnits.Text = txtDispRateName.Text;
            }
            else
            {
                lblDispGTotalCustUnits.Text = cboDispRateUnits.Text;
            }
        }

        // Safe Touch
        chkSafeTouch.Checked = ScrnSup.CF_SafeTouchDelay;
        // Both safe-touch check boxes mirror the one CF_SafeTouchDelay setting.
        chkSafeTouch2.Checked = ScrnSup.CF_SafeTouchDelay;

        // BarGraph Setup

        if ((ScrnSup.BGMap[cboBGSource.SelectedIndex] < 3 && 
                ScrnSup.ID_SFT != 133) || (ScrnSup.BGMap[cboBGSource.SelectedIndex] < 1 && ScrnSup.ID_SFT == 133))
        {
            // The BGMap entry is picked by cboBGSource's current SelectedIndex, so this depends on
            // that combo already having a selection. The scale boxes are disabled when the mapped
            // value is below 3, or below 1 when ID_SFT is 133.
            txtBGScale0.Enabled = false;
            txtBGScale100.Enabled = false;
        }
        else
        {
            txtBGScale0.Enabled = true;
            txtBGScale100.Enabled = true;
        }
        // fill_BG_settings runs after the scale boxes' enabled state is decided.
        fill_BG_settings();

        // backlight option
        if (ScrnSup.ID_SFT != 133)
        {
            // On models other than 133, the backlight combo has two states: index 1 when the
            // backlight is disabled, index 0 when enabled.
            if (!ScrnSup.CF_BacklightEnable)
            {
                cboBackLight.SelectedIndex = 1;
            }
            else
            {
                cboBackLight.SelectedIndex = 0;
            }
        }
        else
        {
            if (!ScrnSup.CF_BacklightEnable)
            {
                // For ID_SFT 133, a disabled backlight selects index 7. Otherwise the stored
                // battery backlight option is the index. The LCD on-time combo is only set on this
                // path.
                cboBackLight.SelectedIndex = 7;
            }
            else
            {
                set_cbo_index(cboBackLight, (int)ScrnSup.CF_BatBackLightOption);
            }
            set_cbo_index(cboLCDOnTime, (int)ScrnSup.CF_BatDispOption);
        }

        // Output O1, O2 alarm flags:
        
        set_cbo_index(cboPOutResetAction1, (int)find_cbo_value(ScrnSup.ResetActionMap, (byte)(ScrnSup.CF_OC1AlarmFlags & 0xe0)));
        // For both outputs, only the top three bits of the alarm flags (mask 0xe0) choose the
        // reset action, looked up in ResetActionMap. For example, flags 0xA5 give 0xA0, and the
        // low five bits are ignored.
        set_cbo_index(cboPOutResetAction2, (int)find_cbo_value(ScrnSup.ResetActionMap, (byte)(ScrnSup.CF_OC2AlarmFlags & 0xe0)));

        // Pulse Output Setpoints:
            
        txtPOutSet1.Text = ScrnSup.CF_OC1Setpoint.ToString(formatDP(txtPOutSet1));
        txtPOutReset1.Text = ScrnSup.CF_OC1Resetpoint.ToString(formatDP(txtPOutReset1));
        txtPOutSet2.Text = ScrnSup.CF_OC2Setpoint.ToString(formatDP(txtPOutSet2));
        txtPOutReset2.Text = ScrnSup.CF_OC2Resetpoint.ToString(formatDP(txtPOutReset2));

        // Delay and timer seconds use the default ToString with no decimal-point formatting,
        // unlike the setpoints above.
        txtPOutOnDelay1.Text = ScrnSup.CF_OC1DelayOnSec.ToString();
        txtPOutOffDelay1.Text = ScrnSup.CF_OC1DelayOffSec.ToString();
        txtPOutOnDelay2.Text = ScrnSup.CF_OC2DelayOnSec.ToString();
        txtPOutOffDelay2.Text = ScrnSup.CF_OC2DelayOffSec.ToString();

        txtPOutTimerOn1.Text = ScrnSup.CF_OC1TimerOnSec.ToString();
        txtPOutTimerOff1.Text = ScrnSup.CF_OC1TimerOffSec.ToString();
        txtPOutTimerOn2.Text = ScrnSup.CF_OC2TimerOnSec.ToString();
        txtPOutTimerOff2.Text = ScrnSup.CF_OC2TimerOffSec.ToString();

        txtPOutMessage1.Text = ScrnSup.CF_OC1AlarmMessage;
        txtPOutMessage2.Text = ScrnSup.CF_OC2AlarmMessage;

        chkPOutADRed1.Checked = ScrnSup.CF_OC1AlarmRed;
        chkPOutADRed2.Checked = ScrnSup.CF_OC2AlarmRed;
        chkPOutADFlash1.Checked = ScrnSup.CF_OC1AlarmFlash;
        chkPOutADFlash2.Checked = ScrnSup.CF_OC2AlarmFlash;
        chkPOutMessage1.Checked = ScrnSup.CF_OC1AlarmMessFlag;
        chkPOutMessage2.Checked = ScrnSup.CF_OC2AlarmMessFlag;
        chkPOutFailSafe1.Checked = ScrnSup.CF_OC1AlarmFailsafe;
        chkPOutFailSafe2.Checked = ScrnSup.CF_OC2AlarmFailsafe;
        

        // Relay samping info:
            
        set_cbo_index(cboRly1SampleMode, (int)ScrnSup.CF_Rly1SampleMode);
        set_cbo_index(cboRly2SampleMode, (int)ScrnSup.CF_Rly2SampleMode);
        // Sample counts are formatted with formatDP, but sample times are not.
        txtRly1SampleCount.Text = ScrnSup.CF_Rly1SampCount.ToString(formatDP(txtRly1SampleCount));
        txtRly2SampleCount.Text = ScrnSup.CF_Rly2SampCount.ToString(formatDP(txtRly2SampleCount));
        txtRly1SampleTime.Text = ScrnSup.CF_Rly1SampleTimeSec.ToString();
        txtRly2SampleTime.Text = ScrnSup.CF_Rly2SampleTimeSec.ToString();

        // Relay Timers:
            
        txtROutTimerOn1.Text = ScrnSup.CF_Rly1TimerOnSec.ToString();
        txtROutTimerOff1.Text = ScrnSup.CF_Rly1TimerOffSec.ToString();
        txtROutTimerOn2.Text = ScrnSup.CF_Rly2TimerOnSec.ToString();
        txtROutTimerOff2.Text = ScrnSup.CF_Rly2TimerOffSec.ToString();

        // Relay Setpoints:
        set_cbo_index(cboROutResetAction1, (int)find_cbo_value(ScrnSup.ResetActionMap, (byte)(ScrnSup.CF_Rly1AlarmFlags & 0xe0)));
        // Relay reset actions use the same 0xe0 mask and map as the pulse outputs.
        set_cbo_index(cboROutResetAction2, (int)find_cbo_value(ScrnSup.ResetActionMap, (byte)(ScrnSup.CF_Rly2AlarmFlags & 0xe0)));

        txtROutSet1.Text = ScrnSup.CF_Rly1Setpoint.ToString(formatDP(txtROutSet1));
        txtROutReset1.Text = ScrnSup.CF_Rly1Resetpoint.ToString(formatDP(txtROutReset1));
        txtROutSet2.Text = ScrnSup.CF_Rly2Setpoint.ToString(formatDP(txtROutSet2));
        txtROutReset2.Text = ScrnSup.CF_Rly2Resetpoint.ToString(formatDP(txtROutReset2));

        txtROutOnDelay1.Text = ScrnSup.CF_Rly1DelayOnSec.ToString();
        txtROutOffDelay1.Text = ScrnSup.CF_Rly1DelayOffSec.ToString();
        txtROutOnDelay2.Text = ScrnSup.CF_Rly2DelayOnSec.ToString();
        txtROutOffDelay2.Text = ScrnSup.CF_Rly2DelayOffSec.ToString();

        // There is a single pump alternation time, and it is shown only in relay 1's box.
        txtROutAltTime1.Text = ScrnSup.CF_PumpAltSec.ToString();

        txtROutMessage1.Text = ScrnSup.CF_Rly1AlarmMessage;
        txtROutMessage2.Text = ScrnSup.CF_Rly2AlarmMessage;

        chkROutFailsafe1.Checked = ScrnSup.CF_Rly1AlarmFailsafe;
        chkROutFailsafe2.Checked = ScrnSup.CF_Rly2AlarmFailsafe;
        chkROutADRed1.Checked = ScrnSup.CF_Rly1AlarmRed;
        chkROutADRed2.Checked = ScrnSup.CF_Rly2AlarmRed;
        chkROutADFlash1.Checked = ScrnSup.CF_Rly1AlarmFlash;
        chkROutADFlash2.Checked = ScrnSup.CF_Rly2AlarmFlash;
        chkROutMessage1.Checked = ScrnSup.CF_Rly1AlarmMessFlag;
        chkROutMessage2.Checked = ScrnSup.CF_Rly2AlarmMessFlag;

        // Batch settings
        radRlyBatchAuto1.Checked = ScrnSup.CF_BatchModeAuto;
        radRlyBatchManual1.Checked = !ScrnSup.CF_BatchModeAuto;
        // The count-up radio is the negation of CF_BatchModeCountDown, so up and down are never
        // both checked.
        radRlyBatchUp1.Checked = !ScrnSup.CF_BatchModeCountDown;
        radRlyBatchDown1.Checked = ScrnSup.CF_BatchModeCountDown;
        radRlyBatchPreclose2.Checked = ScrnSup.CF_BatchModeRly2Preclose;
        radRlyBatchPreset2.Checked = !ScrnSup.CF_BatchModeRly2Preclose;

        txtRlyPreset1.Text = ScrnSup.CF_Rly1BatchPreset.ToString(formatDP(txtRlyPreset1));
        txtRlyMaxPreset1.Text = ScrnSup.CF_BatchPresetMax.ToString(formatDP(txtRlyMaxPreset1));
        txtRlyPreclose2.Text = ScrnSup.CF_Rly2BatchPreset.ToString(formatDP(txtRlyPreclose2));
        txtBatchDelay1.Text = ScrnSup.CF_BatchAutoDelaySec.ToString();

        // Analog Output
        set_cbo_index(cbomAUnderrange, (int)ScrnSup.CF_DacUnderrange);
        // An overrange of 0 selects index 0; any other value is shifted down by 3, so 4 selects
        // index 1 and 5 selects index 2.
        set_cbo_index(cbomAOverrange, (ScrnSup.CF_DacOverrange == 0) ? 0 : ScrnSup.CF_DacOverrange - 3);
        // The display endpoints and their unit labels are only refreshed when CF_DacMode is below
        // 3; otherwise they keep their previous text. The mA output values below are always
        // refreshed.
        if (ScrnSup.CF_DacMode < 3)
        {
            txtmAOutDisp1.Text = ScrnSup.CF_DACDisp1.ToString();
            lblmAOutDispU1.Text = ScrnSup.get_units(ScrnSup.mADispSrc);
            txtmAOutDisp2.Text = ScrnSup.CF_DACDisp2.ToString();
            lblmAOutDispU2.Text = ScrnSup.get_units(ScrnSup.mADispSrc);
        }
        txtmAOutOutput1.Text = ScrnSup.CF_DACOut1.ToString(formatDP(txtmAOutOutput1));
        txtmAOutOutput2.Text = ScrnSup.CF_DACOut2.ToString(formatDP(txtmAOutOutput2));


        // total setup
        chkTotalResetEnb.Checked = ScrnSup.CF_TotalResetEnable;
        // The manual total-reset check box is usable only while total reset is enabled in the
        // configuration.
        if (ScrnSup.CF_TotalResetEnable)
        {
            chkResetTotal.Enabled = true;
        }
        else
        {
            chkResetTotal.Enabled = false;
        }

        // filters
        radCutoffEnb.Checked = ScrnSup.CF_CutoffEnable;
        radCutoffDis.Checked = !ScrnSup.CF_CutoffEnable;
        set_cbo_index(cboFilter, (int)ScrnSup.CF_FilterSelection);
        // The bypass is stored in tenths of a percent, so a stored 25 displays as 2.5 before
        // formatting.
        txtBypass.Text = (ScrnSup.CF_FilterTenthPercent / 10.0).ToString(formatDP(txtBypass));
        txtCutoff.Text = ScrnSup.CF_Cutoff.ToString(formatDP(txtCutoff));
        lblCutoffU.Text = ScrnSup.get_units(ScrnSup.cutoffSrc);

        // total, grand total limit, units select
        set_cbo_index(cboTotalLimit, (ScrnSup.CF_ExtendedTotal) ? 1 : 0);
        // Each limit combo has two positions: index 1 for the extended limit, index 0 otherwise.
        set_cbo_index(cboGTotalLimit, (ScrnSup.CF_ExtendedGTotal) ? 1 : 0);
        // When Permlock is true, the grand total reset controls are left exactly as they are.
        // Otherwise radNonResetGT is usable only while reset is disabled, and chkResetGT only
        // while it is enabled.
        if (!Permlock)
        {
            radGTotalResetEnb.Checked = ScrnSup.CF_GTotalResetEnable;
            radGTotalResetDis.Checked = !ScrnSup.CF_GTotalResetEnable;
            if (!ScrnSup.CF_GTotalResetEnable)
            {
                radNonResetGT.Enabled = true;
                chkResetGT.Enabled = false;
            }
            else
            {
                radNonResetGT.Enabled = false;
                chkResetGT.Enabled = true;
            }
        }

        // total, gtotal pw ad messages

        if (ScrnSup.CF_TotalPassword == 0)
        {
            // A password of 0 shows "unlocked"; any nonzero value shows "locked".
            lblTotalPWAD.Text = "unlocked";
        }
        else
        {
            lblTotalPWAD.Text = "locked";
        }
        if (ScrnSup.CF_GTotalPassword == 0)
        {
            lblGTotalPWAD.Text = "unlocked";
        }
        else
        {
            lblGTotalPWAD.Text = "locked";
        }

        // meter tag
        txtSystemTag.Text = ScrnSup.CF_SysTag;
        txtModbusTag.Text = ScrnSup.CF_ModbusTag;
        set_cbo_index(cboBaudRate, (int)ScrnSup.CF_ModbusBaud);
        set_cbo_index(cboParity, (int)ScrnSup.CF_ModbusParity);
        txtXmitDelay.Text = ScrnSup.CF_ModbusDelay.ToString();
        // The slave ID combo starts at ID 1, so ID 1 selects index 0 and ID 247 selects index 246.
        set_cbo_index(cboSlaveID, ScrnSup.CF_ModbusSlaveID - 1);


        // any data about units need to be updated
        // set combo selections on scaling screen
        update_units();

        //update labels based on revision control
        fix_scale_labels();
     }

    /// <summary>
    /// Applies the ScreenControl entries from cntlIndex up to but not including cntlIndex +
    /// cntlSize; for example, (0x60, 8) covers entries 0x60 to 0x67. The control type comes from
    /// the name prefix (txt, lbl, cbo, chk, rad, pan, pic), and names with any other prefix are
    /// skipped. The first control that Find returns is cast to that type. If no control has the
    /// name, indexing thisControl[0] throws IndexOutOfRangeException.
    /// </summary>
    private bool set_control_state(int cntlIndex, int cntlSize)
    {
        string controlType = "";
        int locIndex;
        System.Windows.Forms.Control[] thisControl = new System.Windows.Forms.Control[2];

        for (locIndex = cntlIndex;locIndex < cntlIndex + cntlSize;locIndex++)
        {
            // DDControl's string form is used as the control name both for the Find call and for
            // choosing the branch by prefix.
            controlType = DispCtrlSets.ScreenControl[locIndex].DDControl.ToString();
            // Passing true to Find searches nested containers as well, so controls inside panels
            // and tabs are found.
            thisControl = this.Controls.Find(controlType, true);
            //find lines with this control name and apply specified controls
            if (controlType.StartsWith("txt"))
            {
                // it's a text box, need these values
                TextBox txtEditBox = (TextBox)thisControl[0];
                txtEditBox.Enabled = DispCtrlSets.ScreenControl[locIndex].DDEnable;
                txtEditBox.Visible = DispCtrlSets.ScreenControl[locIndex].DDVisible;
                // A negative DDRelX, DDRelY or DDHeight leaves that property unchanged. Other
                // values are scaled and truncated: DDRelX 100 with a WidthFactor of 1.25 gives
                // Left 125.
                if (DispCtrlSets.ScreenControl[locIndex].DDRelX >= 0)
                {
                    txtEditBox.Left = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelX * WidthFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDRelY >= 0)
                {
                    txtEditBox.Top = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelY * HeightFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDHeight >= 0)
                {
                    txtEditBox.Height = (int)(DispCtrlSets.ScreenControl[locIndex].DDHeight * HeightFactor);
                }
            }
            else if (controlType.StartsWith("lbl"))
            {
                // it's a label, need other values
                Label lblEditLbl = (Label)thisControl[0];
                lblEditLbl.Enabled = DispCtrlSets.ScreenControl[locIndex].DDEnable;
                lblEditLbl.Visible = DispCtrlSets.ScreenControl[locIndex].DDVisible;
                if (DispCtrlSets.ScreenControl[locIndex].DDRelX >= 0)
                {
                    lblEditLbl.Left = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelX * WidthFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDRelY >= 0)
                {
                    lblEditLbl.Top = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelY * HeightFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDHeight >= 0)
                {
                    lblEditLbl.Height = (int)(DispCtrlSets.ScreenControl[locIndex].DDHeight * HeightFactor);
                }
                // Only labels take text from the entry, and only when DDText is non-empty; an
                // empty DDText keeps the label's current text.
                if (DispCtrlSets.ScreenControl[locIndex].DDText.Length > 0)
                {
                    lblEditLbl.Text = DispCtrlSets.ScreenControl[locIndex].DDText;
                }
            }
            else if (controlType.StartsWith("cbo"))
            {
                // it's a combo, need stock values
                ComboBox cboEdit = (ComboBox)thisControl[0];
                cboEdit.Enabled = DispCtrlSets.ScreenControl[locIndex].DDEnable;
                cboEdit.Visible = DispCtrlSets.ScreenControl[locIndex].DDVisible;
                if (DispCtrlSets.ScreenControl[locIndex].DDRelX >= 0)
                {
                    cboEdit.Left = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelX * WidthFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDRelY >= 0)
                {
                    cboEdit.Top = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelY * HeightFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDHeight >= 0)
                {
                    cboEdit.Height = (int)(DispCtrlSets.ScreenControl[locIndex].DDHeight * HeightFactor);
                }
            }
            else if (controlType.StartsWith("chk"))
            {
                // it's a checkbox, need stock values
                CheckBox chkEditChk = (CheckBox)thisControl[0];
                chkEditChk.Enabled = DispCtrlSets.ScreenControl[locIndex].DDEnable;
                chkEditChk.Visible = DispCtrlSets.ScreenControl[locIndex].DDVisible;
                if (DispCtrlSets.ScreenControl[locIndex].DDRelX >= 0)
                {
                    chkEditChk.Left = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelX * WidthFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDRelY >= 0)
                {
                    chkEditChk.Top = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelY * HeightFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDHeight >= 0)
                {
                    chkEditChk.Height = (int)(DispCtrlSets.ScreenControl[locIndex].DDHeight * HeightFactor);
                }
            }
            else if (controlType.StartsWith("rad"))
            {
                // it's a radio button, need stock values
                RadioButton radEdit = (RadioButton)thisControl[0];
                radEdit.Enabled = DispCtrlSets.ScreenControl[locIndex].DDEnable;
                radEdit.Visible = DispCtrlSets.ScreenControl[locIndex].DDVisible;
                if (DispCtrlSets.ScreenControl[locIndex].DDRelX >= 0)
                {
                    radEdit.Left = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelX * WidthFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDRelY >= 0)
                {
                    radEdit.Top = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelY * HeightFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDHeight >= 0)
                {
                    radEdit.Height = (int)(DispCtrlSets.ScreenControl[locIndex].DDHeight * HeightFactor);
                }
            }
            else if (controlType.StartsWith("pan"))
            {
                // it's a panel, need stock values, plus we have to deal with its border panel
                Panel panEdit = (Panel)thisControl[0];
                panEdit.Enabled = DispCtrlSets.ScreenControl[locIndex].DDEnable;
                panEdit.Visible = DispCtrlSets.ScreenControl[locIndex].DDVisible;
                if (DispCtrlSets.ScreenControl[locIndex].DDRelX >= 0)
                {
                    panEdit.Left = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelX * WidthFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDRelY >= 0)
                {
                    panEdit.Top = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelY * HeightFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDHeight >= 0)
                {
                    panEdit.Height = (int)(DispCtrlSets.ScreenControl[locIndex].DDHeight * HeightFactor);
                }
                // A panel may have a companion border panel named with a "Bdr" suffix. It takes
                // the panel's visibility and is placed 3 pixels up and left of the panel's new
                // position, so this must run after the panel is moved. The border's Enabled state
                // and size are left alone.
                thisControl = this.Controls.Find(controlType + "Bdr", true);
                if (thisControl.Length > 0)
                {
                    Panel panEdit2 = (Panel)thisControl[0];
                    panEdit2.Visible = DispCtrlSets.ScreenControl[locIndex].DDVisible;
                    panEdit2.Location = new Point(panEdit.Left - 3, panEdit.Top - 3);
                }
            }
            else if (controlType.StartsWith("pic"))
            {
                // it's a picture box, need stock values
                PictureBox picEdit = (PictureBox)thisControl[0];
                picEdit.Enabled = DispCtrlSets.ScreenControl[locIndex].DDEnable;
                picEdit.Visible = DispCtrlSets.ScreenControl[locIndex].DDVisible;
                if (DispCtrlSets.ScreenControl[locIndex].DDRelX >= 0)
                {
                    picEdit.Left = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelX * WidthFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDRelY >= 0)
                {
                    picEdit.Top = (int)(DispCtrlSets.ScreenControl[locIndex].DDRelY * HeightFactor);
                }
                if (DispCtrlSets.ScreenControl[locIndex].DDHeight >= 0)
                {
                    picEdit.Height = (int)(DispCtrlSets.ScreenControl[locIndex].DDHeight * HeightFactor);
                }
            }
        }
        // The result is always true; no path returns false.
        return true;
    }

    /// <summary>
    /// Gets the model name, strips any "DEMO " prefix, loads the meter image and resets the
    /// defaults. It then applies control runs chosen by the text from position 4 onward: for
    /// "XXXX22" that text is "22". Only names with exactly two characters after position 4 can
    /// match a case. Any other name keeps the defaults, and a name shorter than 4 characters makes
    /// Substring throw.
    /// </summary>
    private void load_meter_details(string locType)
    {
        byte lowestByte;
        byte middleByte;  
        
        TELNODORModelName = ScrnSup.get_TELNODOR_model_name(locType, out lowestByte, out middleByte);

        if (TELNODORModelName.StartsWith("DEMO "))
        {
            // "DEMO " is five characters, so Substring(5) removes exactly that prefix and demo
            // names fall into the same cases as regular names.
            TELNODORModelName = TELNODORModelName.Substring(5);
        }
        // load_meter_image runs before the switch and also clears the top and bottom display
        // boxes.
        load_meter_image();

        // These defaults apply before the switch, so cases that don't set them, and names matching
        // no case, keep them.
        panInputTotal.Visible = false;
        panDualScale.Top = (int)(95.0 * HeightFactor);
        panDualScale.Visible = true;
        cboRateDP.Enabled = true;
        lblLabel2.Text = "PV1 label";
        lblLabel3.Text = "PV2 label";
        lblLabel4.Text = "PV1 percent";
        lblKFactLabel.Visible = false;
        // Every case applies a 26-entry run and one single entry (0x69 or 0x68), plus the 0x58 or
        // 0x60 run of 8. Those last two are the same runs customize_total applies for totals
        // enabled or disabled, so whichever of the two calls runs later decides the final state.
        switch (TELNODORModelName.Substring(4)) {
            case "02":
            case "06":
                set_control_state(0, 26);
                set_control_state(0x69, 1);
                set_control_state(0x60, 8);
                break;
            case "03":
                set_control_state(0, 26);
                set_control_state(0x68, 1);
                set_control_state(0x60, 8);
                // Model "03" matches "07" except that the rate decimal-point combo is disabled.
                cboRateDP.Enabled = false;
                break;
            case "07":
                set_control_state(0, 26);
                set_control_state(0x68, 1);
                set_control_state(0x60, 8);
                break;
            case "04":
            case "08":
                set_control_state(0, 26);
                set_control_state(0x68, 1);
                set_control_state(0x60, 8);

                break;

            // For these models, entries 0x1a to 0x33 and the totals-enabled run apply. The
            // input-total panel is shown, and the dual-scale panel moves down from 95 to 168
            // scaled units to make room.
            case "22":
            case "26":
                set_control_state(0x1a, 26);
                set_control_state(0x69, 1);
                set_control_state(0x58, 8);
                panInputTotal.Visible = true;
                panDualScale.Top = (int)(168.0 * HeightFactor);
                lblLabel2.Text = "reading label";
                lblLabel3.Text = "total label";
                lblLabel4.Text = "GT label";                
                break;

            case "24":
            case "28":
                set_control_state(0x1a, 26);
                set_control_state(0x68, 1);
                set_control_state(0x58, 8);
                panInputTotal.Visible = true;
                panDualScale.Top = (int)(168.0 * HeightFactor);
                lblLabel2.Text = "reading label";
                lblLabel3.Text = "total label";
                lblLabel4.Text = "GT label";                
                break;

            // Models "34" and "38" use entries 0x34 to 0x4d and hide the dual-scale panel. They
            // fill cboInputType from InputPulse and InputMap through cbo_selects and show the
            // K-factor label.
            case "34":
                set_control_state(0x34, 26);
                set_control_state(0x68, 1);
                set_control_state(0x58, 8);
                panDualScale.Visible = false;
                cbo_selects(ScrnSup.InputPulse, ScrnSup.InputMap, cboInputType, 0);
                cboInputType.Enabled = true;
                lblLabel2.Text = "reading label";
                lblLabel3.Text = "total label";
                lblLabel4.Text = "GT label";
                lblKFactLabel.Visible = true;
                break;

            case "38":
                set_control_state(0x34, 26);
                set_control_state(0x68, 1);
                set_control_state(0x58, 8);
                panDualScale.Visible = false;
                cbo_selects(ScrnSup.InputPulse, ScrnSup.InputMap, cboInputType, 0);
                cboInputType.Enabled = true;
                lblLabel2.Text = "reading label";
                lblLabel3.Text = "total label";
                lblLabel4.Text = "GT label";
                lblKFactLabel.Visible = true;
                break;
        }

        // Only ID_SFT 124 hides the safe-touch panel and its border; other IDs leave both as they
        // were.
        if (ScrnSup.ID_SFT == 124)
        {
            panSafeTBut.Visible = false;
            panSafeTButBdr.Visible = false;
        }




    }

    /// <summary>
    /// Chooses between two adjacent five-entry runs: 0x53 to 0x57 when dual scale is checked, and
    /// 0x4e to 0x52 otherwise.
    /// </summary>
    private void customize_PV2()
    {
        if (radDualScaleEnable.Checked)
        {
            set_control_state(0x53, 5);
        }
        else
        {
            set_control_state(0x4e, 5);
        }

    }

    /// <summary>
    /// Does nothing unless UseTotalizer is set. Enabled totals apply entries 0x58 to 0x5f, and
    /// disabled totals apply entries 0x60 to 0x67.
    /// </summary>
    private void customize_total()
    {
        if (UseTotalizer)
        {
            if (radTotalEnable.Checked)
            {
                set_control_state(0x58, 8);
            }
            else
            {
                set_control_state(0x60, 8);
            }
        }
    }

    public void load_meter_image()
    {
        // The default branch covers 124 and any unlisted ID. Cases 125 and 133 use identical
        // geometry and the same image.
        switch (ScrnSup.ID_SFT)
        {
            case 124:
            default:
               
                picMeter.Top = (int)(130 * (float)HeightFactor);
                picMeter.Left = (int)(550 * (float)WidthFactor);
                // The value panel is offset from picMeter's already scaled position. With a
                // HeightFactor of 1.0, picMeter.Top is 130 and the panel's Top is 198.
                panMeterValues.Top = picMeter.Top + (int)(68 * HeightFactor);
                panMeterValues.Left = picMeter.Left + (int)(112 * WidthFactor);
                panMeterValues.Height = (int)(153 * HeightFactor);
                panMeterValues.Width = (int)(283 * WidthFactor);
                panMeterValues.Visible = true;
                panBarGraph.Left = (int)(241 * WidthFactor);
                // The image path is built from Application.StartupPath plus a Resources folder, so
                // the file must sit beside the executable.
                picMeter.Load(System.IO.Path.Combine(Application.StartupPath, "Resources", "PD6604_panel.png"));
                break;
            case 125:           
                picMeter.Top = (int)(100 * (float)HeightFactor);
                picMeter.Left = (int)(660 * (float)WidthFactor);
                panMeterValues.Top = picMeter.Top + (int)(108 * HeightFactor);
                panMeterValues.Left = picMeter.Left + (int)(62 * WidthFactor);
                panMeterValues.Height = (int)(145 * HeightFactor);
                panMeterValues.Width = (int)(274 * WidthFactor);
                panMeterValues.Visible = true;
                panBarGraph.Left = (int)(236 * WidthFactor);
                picMeter.Load(System.IO.Path.Combine(Application.StartupPath, "Resources", "PD6900_meter.png"));

                break;

            case 133:
                picMeter.Top = (int)(100 * (float)HeightFactor);
                picMeter.Left = (int)(660 * (float)WidthFactor);
                panMeterValues.Top = picMeter.Top + (int)(108 * HeightFactor);
                panMeterValues.Left = picMeter.Left + (int)(62 * WidthFactor);
                panMeterValues.Height = (int)(145 * HeightFactor);
                panMeterValues.Width = (int)(274 * WidthFactor);
                panMeterValues.Visible = true;
                panBarGraph.Left = (int)(236 * WidthFactor);
                picMeter.Load(System.IO.Path.Combine(Application.StartupPath, "Resources", "PD6900_meter.png"));
                break;

        }
        // Both display text boxes are cleared on every call, so callers must refill them
        // afterwards.
        txtTopDisplay.Text = "";
        txtBottomDisplay.Text = "";
    }

}
}

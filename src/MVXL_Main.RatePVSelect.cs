/*
 * Rebuilds the meter configuration form for one of four modes. The mode is chosen in order: first
 * ScrnSup.ID_SFT equal to 133, then whichever of radTotalEnable, radDualScaleDisable or
 * radDualScaleEnable is checked. Each branch points the combo boxes at mode-specific option lists
 * through cbo_selects and cbo_units_select, writes the returned byte back into the matching
 * ScrnSup.CF_ field, and copies mode-specific tables into the shared ScrnSup output-type arrays.
 * ModelChangedFlag is consumed here to reset the reading labels in LastUseData.LastData. A common
 * tail then picks the PV1 and PV2 time bases and refreshes the PV1, pulse-output and relay-output
 * panels, so those steps see the values the branch just wrote.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using UsbLibrary;
using MeterView_XL;

namespace MeterView_XL
{
    public partial class MVXL_Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Called to bring the whole form in line with the current mode. If ID_SFT is not 133 and
        /// none of the three radio buttons is checked, no branch runs, but the common tail still
        /// runs with whatever CF_ values are already stored.
        /// </summary>
        public void rate_PV_select()
        {
            // j serves as a loop index and, in one branch, holds a combo result. i holds the
            // top-two-bit multiplier returned for the total and grand total combos.
            byte j, i;
    
            // The ID_SFT test comes before the radio buttons, so in this model the radio states
            // are ignored entirely.
            if (ScrnSup.ID_SFT == 133)
            {
                //Enable/Disable dual scale for PV2
                panDualScale.Enabled = false;        //Disable

                //Toggle kfactor/scaling limits
                if(ScrnSup.CF_ScaleOverride)
                {
                    //Check scale
                    radSelKFact.Checked = false;
                    // With the scale override set, only the scaling panel is enabled; otherwise
                    // only the K-factor panel is. The two radio buttons always end in opposite
                    // states.
                    radSelScale.Checked = true;

                    //Toggle panels
                    panKFact.Enabled = false;
                    panScale3.Enabled = true;
                }
                else    
                {
                    //Check kfactor
                    radSelKFact.Checked = true;
                    // Mirror of the override case, so exactly one of panKFact and panScale3 is
                    // enabled after this branch.
                    radSelScale.Checked = false;

                    //Toggle panels
                    panKFact.Enabled = true;
                    panScale3.Enabled = false;
                };

                //Enable time pump display
                picTTOD.Visible = true;
                // The time pump pictures are shown only in this branch; the other three branches
                // hide them.
                picGTTOD.Visible = true;

                //Input and Scale
                //      1a. Input wires
                ScrnSup.CF_PulseInType = cbo_selects(ScrnSup.InputPulse, ScrnSup.InputMap, cboInputType, ScrnSup.CF_PulseInType);
                // The input type stays user-selectable only in this mode. The other branches force
                // index 0 and disable the combo.
                cboInputType.Enabled = true;

                //Display
                //      2a. Set display menu
                lblRateDisp.Text = "rate";
                // The upper and lower display choices come from the pulse-rate lists, and each
                // result replaces the stored selection.
                ScrnSup.CF_TopDispSelect = cbo_selects(ScrnSup.TopPulseDispRate, ScrnSup.TopDispMap, cboUpperDisp, ScrnSup.CF_TopDispSelect);
                ScrnSup.CF_BottomDispSelect = cbo_selects(ScrnSup.BotPulseDispRate, ScrnSup.BotDispMap, cboLowerDisp, ScrnSup.CF_BottomDispSelect);

                // The list is cleared before AddRange so that repeated calls do not stack a second
                // copy of the backlight entries. This mode uses BL133; the others use BL124.
                cboBackLight.Items.Clear();
                cboBackLight.Items.AddRange((object[])ScrnSup.BL133);

                //Output
                //      3a. mA
                ScrnSup.CF_DacMode = cbo_selects(ScrnSup.maOutPulse, ScrnSup.maOutMap, cbomAOutSource, ScrnSup.CF_DacMode);
                //Check for enable/disbale 4-20mA field to set source
                if (ScrnSup.CF_DacMode < 3)
                {
                    // A DacMode below 3 becomes the mA display source directly, with the 4-20mA
                    // fields enabled. For example, 1 gives mADispSrc 1. Any value of 3 or more
                    // maps to source 4 and disables those fields.
                    ScrnSup.mADispSrc = ScrnSup.CF_DacMode;
                    enable_420out(true);
                }
                else
                {
                    ScrnSup.mADispSrc = 4; //programmer defined
                    enable_420out(false);
                }

                //      3b. Bargraph
                ScrnSup.CF_BargraphMode = cbo_selects(ScrnSup.BGPulse, ScrnSup.BGMap, cboBGSource, ScrnSup.CF_BargraphMode);
    
                //Scaling
                //       4a. change PV1UnitsType
                ScrnSup.CF_PV1UnitsType = 5;
                // The previous line forces CF_PV1UnitsType to 5, so the family combo is always
                // given 5 here, whatever was stored before. Its result then drives the scale-unit
                // lookup that follows.
                ScrnSup.CF_PV1UnitsType = cbo_selects(ScrnSup.UnitsFamilyTotal, ScrnSup.UFMap, cboUnitsFamily, ScrnSup.CF_PV1UnitsType);

                //  4b. PV1ScaleUnits
                ScrnSup.CF_PV1ScaleUnits = cbo_units_select(ScrnSup.CF_PV1UnitsType, ScrnSup.ScaleUnitsMap, cboScaleUnits, ScrnSup.CF_PV1ScaleUnits);
    
                //  4c. PV1DispUnits
                ScrnSup.CF_PV1DispUnits = cbo_selects(ScrnSup.VolumeUnits, ScrnSup.DispUnitsMap,cboDispRateUnits,ScrnSup.CF_PV1DispUnits);
    
                //  4d. KFactUnit
                cbo_selects(ScrnSup.VolumeUnits,ScrnSup.KFactUnitsMap,cboKFactUnit,ScrnSup.CF_PV1ScaleUnits);
    
                //  4e. DispTotalUnits
                cbo_selects(ScrnSup.VolumeUnits,ScrnSup.TotalUnitsMap,cboDispTotalUnits,(byte)(ScrnSup.CF_TotalDispUnits&0x3F));
                
                //  4f. DispGTotalUnits
                cbo_selects(ScrnSup.VolumeUnits,ScrnSup.GTotalUnitsMap,cboDispGTotalUnits,(byte)(ScrnSup.CF_GTotalDispUnits&0x3F));

                //  4g. ScaleFunction
                ScrnSup.CF_PV2Function = cbo_selects(ScrnSup.FunctionPV2H,ScrnSup.PV2FuncMap,cboPV2ScaleFunc,ScrnSup.CF_PV2Function);
                // The PV2 function is stored before the PV1 function here. Both use the same lists
                // as in the other branches.
                ScrnSup.CF_PV1Function = cbo_selects(ScrnSup.FunctionPV1,ScrnSup.PV1FuncMap,cboScaleFunc,ScrnSup.CF_PV1Function);
      
                //  4h. Total X
                i = cbo_selects(ScrnSup.TotalX,ScrnSup.TotalXMap,cboTotalX,(byte)(ScrnSup.CF_TotalDispUnits & 0xC0));
                // LabelX is indexed by the combo's SelectedIndex, so cbo_selects must leave an
                // item selected; an index of -1 would throw.
                ScrnSup.TotalLabelX = ScrnSup.LabelX[cboTotalX.SelectedIndex];
                // CF_TotalDispUnits packs the units in bits 0x3F and the multiplier in bits 0xC0.
                // For example, 0x45 holding units 0x05 with a returned i of 0x80 becomes 0x05 |
                // 0x80 = 0x85. The OR keeps the units intact only if i uses just the 0xC0 bits.
                ScrnSup.CF_TotalDispUnits = (byte)((ScrnSup.CF_TotalDispUnits & 0x3F) | i);

                //  4i. GTotal X
                i = cbo_selects(ScrnSup.TotalX,ScrnSup.GTotalXMap,cboGTotalX,(byte)(ScrnSup.CF_GTotalDispUnits & 0xC0));
                ScrnSup.GTotalLabelX = ScrnSup.LabelX[cboGTotalX.SelectedIndex];
                // Same packing for the grand total: the low six unit bits are kept and the
                // multiplier bits are replaced by i.
                ScrnSup.CF_GTotalDispUnits = (byte)((ScrnSup.CF_GTotalDispUnits & 0x3F) | i);

                //      User F-keys

                ScrnSup.CF_UserF1 = cbo_selects(ScrnSup.UserFuncKeysPulse, ScrnSup.UserFuncMap, cboFkey1, ScrnSup.CF_UserF1);
                // All four user keys and the digital input draw from the same pulse list, each
                // keeping its own stored choice.
                ScrnSup.CF_UserF2 = cbo_selects(ScrnSup.UserFuncKeysPulse, ScrnSup.UserFuncMap, cboFkey2, ScrnSup.CF_UserF2);
                ScrnSup.CF_UserF3 = cbo_selects(ScrnSup.UserFuncKeysPulse, ScrnSup.UserFuncMap, cboFkey3, ScrnSup.CF_UserF3);
                ScrnSup.CF_UserDI = cbo_selects(ScrnSup.UserFuncKeysPulse, ScrnSup.UserFuncMap, cboDigInput, ScrnSup.CF_UserDI);

                //      Assign the proper function to OC2 for pulse mode
                for(j=0; j<ScrnSup.POutTypePulse.Length; j++)
                    ScrnSup.POutType[j] = ScrnSup.POutTypePulse[j];
    
                //      Assign the proper function to OC1 for pulse mode
                for(j=0; j<ScrnSup.POutFuncPulse.Length; j++)
                    ScrnSup.POutFuncType[j] = ScrnSup.POutFuncPulse[j];
    
                //      Assign the proper alarm type for OC1/OC2
                for(j=0; j<ScrnSup.POutAlarmPulse.Length; j++)
                    ScrnSup.POutAlarmType[j] = ScrnSup.POutAlarmPulse[j];
    
                //      Assign the proper function to RLY1/2
                for(j=0; j<ScrnSup.ROutTypePulse.Length; j++)
                    ScrnSup.ROutType[j] = ScrnSup.ROutTypePulse[j];
    
                //      Assign the proper alarm type for RLY1/2
                for(j=0; j<ScrnSup.ROutAlarmPulse.Length; j++)
                    ScrnSup.ROutAlarmType[j] = ScrnSup.ROutAlarmPulse[j];
    
                // The pump tables are copied from the same PV sources in this branch and in the
                // next two. Only the dual-enable branch uses the PV2 pump tables. Each loop copies
                // as many entries as its source holds and leaves any later destination entries as
                // they were.
                for(j=0; j<ScrnSup.ROutPumpPV.Length; j++)
                    ScrnSup.ROutPumpType[j] = ScrnSup.ROutPumpPV[j];
    
                for(j=0; j<ScrnSup.POutAltPumpPV.Length; j++)
                    ScrnSup.ROutAltPumpType[j] = ScrnSup.POutAltPumpPV[j];
    
                // In this mode the scale time base is always shown. The PV branches show it only
                // when the units family is 5.
                lblScaleTB.Visible = true;
                cboScaleTimeBase.Visible = true;
    
                // The labels are reset only once after a model change. Clearing the flag makes
                // later calls leave ReadingLabels untouched.
                if (ModelChangedFlag)
                {
                    // Seven labels are stored; the last entry is empty in every branch.
                    LastUseData.LastData.ReadingLabels = new string[7]{"flow readings", "flow rate", "flow total", "grand total", "max", "min", ""};
                    ModelChangedFlag = false;
                }
                // The layout is refreshed after any label reset so that it reads the current
                // ReadingLabels.
                update_readings_layout();

                // This runs after the unit combos are set, so the custom-units text sees the new
                // selections.
                fix_custom();        // Fix up the Custom Units text

                // The K-factor is converted using cboKFactUnit.SelectedIndex, so step 4d must have
                // set that combo first. The "0.0#####" format keeps at least one and at most six
                // decimals: 3 shows as "3.0", 12.5 as "12.5" and 0.1234567 as "0.123457".
                txtKFactor.Text = MeterUnits.ConvertToBase(ScrnSup.CF_PulseKFactor, 5, (byte)cboKFactUnit.SelectedIndex, 0, 1f).ToString("0.0#####");
                txtLowGate.Text = ScrnSup.CF_PulseLowGate.ToString();
                txtHighGate.Text = ScrnSup.CF_PulseHighGate.ToString();

                // NoClockUpdate stays true from here through the output clocks, the log time and
                // the RS485 controls, and is cleared at the end of this branch. No other branch
                // sets it.
                NoClockUpdate = true;

                set_output_clocks();

                set_log_time();

                chkBatInd.Checked = ScrnSup.CF_BatIndicator;

                // All three radios are cleared first so that the switch leaves exactly one of them
                // checked.
                radRS485Disable.Checked = false;
                radRS485Always.Checked = false;
                radRS485Interval.Checked = false;
                switch(ScrnSup.CF_BatRS485Option)
                {
                    case 0 :
                        radRS485Disable.Checked = true;
                        break;
                    case 1 :
                        radRS485Always.Checked = true;
                        break;
                    case 2 :
                        radRS485Interval.Checked = true;
                        break;
                    // Any option value other than 1 or 2 falls back to Disable. For example, 7
                    // checks radRS485Disable, the same as 0.
                    default:
                        radRS485Disable.Checked = true;
                        break;
                };
                // The interval picker is usable only when the interval option won the switch
                // above.
                dtpRS485Interval.Enabled = radRS485Interval.Checked;
                dtpRS485Interval.Text = ScrnSup.CF_GetTime(756);

                //sensor power
                chkSensorPwr.Checked = ScrnSup.CF_SensorPowerEnable;

                // NoClockUpdate is cleared only after every clock and time control in this branch
                // has been filled.
                NoClockUpdate = false;
            }
            else if(radTotalEnable.Checked)
            {
                //Enable/Disable Dual Scale panel
                panDualScale.Enabled = false;
                
                //Scale Panel
                cboInputType.SelectedIndex = 0;
                // In total mode, the units family combo is shown the stored type, but
                // CF_PV1UnitsType is then forced to 5 before the display and scale unit lookups.
                // Those units therefore always come from family 5 in this branch, whatever the
                // family combo returns.
                panScale3.Enabled = true; //Enable scale panel
    
                //Select Input source
                cbo_selects(ScrnSup.InputmA, ScrnSup.InputMap, cboInputType, 0);
                // The input type is pinned to index 0 through both SelectedIndex and cbo_selects
                // with 0, then locked. The two remaining PV branches do the same.
                cboInputType.Enabled = false;
    
                //Disable display of time PV
                picTTOD.Visible = false;
                picGTTOD.Visible = false;
                
                lblRateDisp.Text = "rate";
                // Total mode uses the plain rate display lists rather than the pulse-rate lists,
                // and keeps the "rate" label.
                ScrnSup.CF_TopDispSelect = cbo_selects(ScrnSup.TopDispRate, ScrnSup.TopDispMap, cboUpperDisp, ScrnSup.CF_TopDispSelect);
                ScrnSup.CF_BottomDispSelect = cbo_selects(ScrnSup.BotDispRate, ScrnSup.BotDispMap, cboLowerDisp, ScrnSup.CF_BottomDispSelect);

                cboBackLight.Items.Clear();
                // Total mode shares BL124 with the PV branches; only the 133 model uses BL133.
                cboBackLight.Items.AddRange((object[])ScrnSup.BL124);

                //Set Outputs
                //       3a. mA
                ScrnSup.CF_DacMode = cbo_selects(ScrnSup.maOutTotal, ScrnSup.maOutMap, cbomAOutSource, ScrnSup.CF_DacMode);
                //Check for enable/disbale 4-20mA field to set source
                if (ScrnSup.CF_DacMode < 3)
                {
                    ScrnSup.mADispSrc = ScrnSup.CF_DacMode;
                    enable_420out(true);
                }
                else
                {
                    ScrnSup.mADispSrc = 4; //programmer defined
                    enable_420out(false);
                }

                //     3b. Bargraph
                ScrnSup.CF_BargraphMode = cbo_selects(ScrnSup.BGTotal, ScrnSup.BGMap, cboBGSource, ScrnSup.CF_BargraphMode);
    
                // Scaling Panel
                //       4a. Clean switch to Units Family
                j = cbo_selects(ScrnSup.UnitsFamilyTotal, ScrnSup.UFMap, cboUnitsFamily, ScrnSup.CF_PV1UnitsType);

                //       4b. PV1ScaleUnits
                ScrnSup.CF_PV1UnitsType = 5;
                
                //       4c. PV1DispUnits
                ScrnSup.CF_PV1DispUnits = cbo_units_select(ScrnSup.CF_PV1UnitsType,ScrnSup.DispUnitsMap,cboDispRateUnits,ScrnSup.CF_PV1DispUnits);
    
                //       4d. PV1ScaleUnits
                ScrnSup.CF_PV1ScaleUnits = cbo_units_select(ScrnSup.CF_PV1UnitsType, ScrnSup.ScaleUnitsMap,cboScaleUnits,ScrnSup.CF_PV1ScaleUnits);
                         
                //       4e. DispTotalUnits
                cbo_selects(ScrnSup.VolumeUnits,ScrnSup.TotalUnitsMap,cboDispTotalUnits,(byte)(ScrnSup.CF_TotalDispUnits & 0x3F));
                
                //       4f. DispGTotalUnits
                cbo_selects(ScrnSup.VolumeUnits,ScrnSup.GTotalUnitsMap,cboDispGTotalUnits,(byte)(ScrnSup.CF_GTotalDispUnits & 0x3F));

                //       4g. ScaleFunction
                ScrnSup.CF_PV2Function = cbo_selects(ScrnSup.FunctionPV2H,ScrnSup.PV2FuncMap,cboPV2ScaleFunc,ScrnSup.CF_PV2Function);
                ScrnSup.CF_PV1Function = cbo_selects(ScrnSup.FunctionPV1,ScrnSup.PV1FuncMap,cboScaleFunc,ScrnSup.CF_PV1Function);
    
                //       4h. Total X
                i = cbo_selects(ScrnSup.TotalX, ScrnSup.TotalXMap, cboTotalX, (byte)(ScrnSup.CF_TotalDispUnits & 0xC0));
                ScrnSup.TotalLabelX = ScrnSup.LabelX[cboTotalX.SelectedIndex];
                // The packing is the same as in the pulse branch: the low six unit bits are kept
                // and the 0xC0 multiplier bits come from the TotalX combo.
                ScrnSup.CF_TotalDispUnits = (byte)((ScrnSup.CF_TotalDispUnits & 0x3F) | i);

                //    4i. GTotal X
                i = cbo_selects(ScrnSup.TotalX,ScrnSup.GTotalXMap,cboGTotalX,(byte)(ScrnSup.CF_GTotalDispUnits & 0xC0));
                ScrnSup.GTotalLabelX = ScrnSup.LabelX[cboGTotalX.SelectedIndex];
                ScrnSup.CF_GTotalDispUnits = (byte)((ScrnSup.CF_GTotalDispUnits & 0x3F) | i);

                //      User F-keys
                ScrnSup.CF_UserF1 = cbo_selects(ScrnSup.UserFuncKeysRate, ScrnSup.UserFuncMap, cboFkey1, ScrnSup.CF_UserF1);
                // In total mode the function keys use the rate list instead of the pulse list.
                ScrnSup.CF_UserF2 = cbo_selects(ScrnSup.UserFuncKeysRate, ScrnSup.UserFuncMap, cboFkey2, ScrnSup.CF_UserF2);
                ScrnSup.CF_UserF3 = cbo_selects(ScrnSup.UserFuncKeysRate, ScrnSup.UserFuncMap, cboFkey3, ScrnSup.CF_UserF3);
                ScrnSup.CF_UserDI = cbo_selects(ScrnSup.UserFuncKeysRate, ScrnSup.UserFuncMap, cboDigInput, ScrnSup.CF_UserDI);

                //      Assign the proper function to OC2 for pulse mode
                for(j=0; j<ScrnSup.POutTypeRate.Length; j++)
                    ScrnSup.POutType[j] = ScrnSup.POutTypeRate[j];
    
                //      Assign the proper function to OC1 for pulse mode
                for(j=0; j<ScrnSup.POutFuncRate.Length; j++)
                    ScrnSup.POutFuncType[j] = ScrnSup.POutFuncRate[j];
    
                //      Assign the proper alarm type for OC1/OC2
                for(j=0; j<ScrnSup.POutAlarmRate.Length; j++)
                    ScrnSup.POutAlarmType[j] = ScrnSup.POutAlarmRate[j];
    
                //      Assign the proper function to RLY1/2
                for(j=0; j<ScrnSup.ROutTypeRate.Length; j++)
                    ScrnSup.ROutType[j] = ScrnSup.ROutTypeRate[j];
    
                //      Assign the proper alarm type for RLY1/2
                for(j=0; j<ScrnSup.ROutAlarmRate.Length; j++)
                    ScrnSup.ROutAlarmType[j] = ScrnSup.ROutAlarmRate[j];
    
                // The pump tables are the same PV sources as in the pulse branch.
                for(j=0; j<ScrnSup.ROutPumpPV.Length; j++)
                    ScrnSup.ROutPumpType[j] = ScrnSup.ROutPumpPV[j];
    
                for(j=0; j<ScrnSup.POutAltPumpPV.Length; j++)
                    ScrnSup.ROutAltPumpType[j] = ScrnSup.POutAltPumpPV[j];

                // The scale time base is always visible here, because the units family is fixed at
                // 5 in this branch.
                lblScaleTB.Visible = true;       
                cboScaleTimeBase.Visible = true;

                // Total mode uses the same flow labels as the pulse branch.
                if (ModelChangedFlag)
                {
                    LastUseData.LastData.ReadingLabels = new string[7] { "flow readings", "flow rate", "flow total", "grand total", "max", "min", "" };
                    ModelChangedFlag = false;
                }
                // The layout refresh runs on every call, even when the labels were not reset.
                update_readings_layout();

                fix_custom();           // Fix up the Custom Units text
            }
            else if(radDualScaleDisable.Checked)
            {
                //Enable/Disable Dual Scale panel
                panDualScale.Enabled = true;            // Enable Dual Scale Panel
                
                //Scale Panel
                cboInputType.SelectedIndex = 0;
                // In single-PV mode the dual-scale panel is enabled, though PV2 units are not set
                // in this branch.
                panScale3.Enabled = true;               // Uses new algorithm and structure for scaling
    
                //Select Input source
                cbo_selects(ScrnSup.InputmA, ScrnSup.InputMap, cboInputType, 0);
                cboInputType.Enabled = false;
    
                //Disable display of time PV
                picTTOD.Visible = false;
                picGTTOD.Visible = false;
                
                // The rate label reads "PV" here and "PV1" in dual mode, and the one-PV display
                // lists are used.
                lblRateDisp.Text = "PV";
                ScrnSup.CF_TopDispSelect = cbo_selects(ScrnSup.TopDispOnePV, ScrnSup.TopDispMap, cboUpperDisp, ScrnSup.CF_TopDispSelect);
                ScrnSup.CF_BottomDispSelect = cbo_selects(ScrnSup.BotDispOnePV, ScrnSup.BotDispMap, cboLowerDisp, ScrnSup.CF_BottomDispSelect);

                cboBackLight.Items.Clear();
                cboBackLight.Items.AddRange((object[])ScrnSup.BL124);

                //Outputs
                //      3a. mA
                ScrnSup.CF_DacMode = cbo_selects(ScrnSup.maOutPV1, ScrnSup.maOutMap, cbomAOutSource, ScrnSup.CF_DacMode);
                //Check for enable/disbale 4-20mA field to set source
                if (ScrnSup.CF_DacMode < 3)
                {
                    ScrnSup.mADispSrc = ScrnSup.CF_DacMode;
                    enable_420out(true);
                }
                else
                {
                    ScrnSup.mADispSrc = 4; //programmer defined
                    enable_420out(false);
                }

                //      3b. Bargraph
                ScrnSup.CF_BargraphMode = cbo_selects(ScrnSup.BGPV1, ScrnSup.BGMap, cboBGSource, ScrnSup.CF_BargraphMode);
    
                // Without foot-inch support, the family comes from the stored value. The display
                // and scale unit lookups then take the family just returned, so the family must be
                // stored before the two calls that follow.
                if (!UseFtInMeter)
                {   //No foot-inch in device firmware, so use standard
                    //Scaling tab
                    ScrnSup.CF_PV1UnitsType = cbo_selects(ScrnSup.UnitsFamilyPV, ScrnSup.UFMap, cboUnitsFamily, ScrnSup.CF_PV1UnitsType);
                    ScrnSup.CF_PV1DispUnits = cbo_units_select(ScrnSup.CF_PV1UnitsType, ScrnSup.DispUnitsMap, cboDispRateUnits, ScrnSup.CF_PV1DispUnits);
                    ScrnSup.CF_PV1ScaleUnits = cbo_units_select(ScrnSup.CF_PV1UnitsType, ScrnSup.ScaleUnitsMap, cboScaleUnits, ScrnSup.CF_PV1ScaleUnits);
                }
                else
                {   //Model supports foot-inch format, use that family
                    // In foot-inch mode the family combo result is discarded. The type and display
                    // units are forced to the foot-inch enum values, so the stored family never
                    // comes from the combo.
                    cbo_selects(ScrnSup.UnitsFamilyFtIn, ScrnSup.UFMap, cboUnitsFamily, ScrnSup.CF_PV1UnitsType);
                    ScrnSup.CF_PV1UnitsType = (byte)MeterV2.eUF.UF_ftin;
                    ScrnSup.CF_PV1DispUnits = (byte)MeterV2.eUnits.ftin;
                    // In this mode cboDispRateUnits holds fraction choices instead of units, and
                    // its result goes to CF_FtInFractionSel rather than CF_PV1DispUnits.
                    ScrnSup.CF_FtInFractionSel = cbo_selects(ScrnSup.FtInFracSel, ScrnSup.DispUnitsMap, cboDispRateUnits, ScrnSup.CF_FtInFractionSel);
                    ScrnSup.CF_PV1ScaleUnits = cbo_selects(ScrnSup.HeightFtInOnly, ScrnSup.ScaleUnitsMap, cboScaleUnits, ScrnSup.CF_PV1ScaleUnits);
                };

                //Function assignments
                ScrnSup.CF_PV2Function = cbo_selects(ScrnSup.FunctionPV2H,ScrnSup.PV2FuncMap,cboPV2ScaleFunc,ScrnSup.CF_PV2Function);
                ScrnSup.CF_PV1Function = cbo_selects(ScrnSup.FunctionPV1,ScrnSup.PV1FuncMap,cboScaleFunc,ScrnSup.CF_PV1Function);
    
                //Keypad changes
                ScrnSup.CF_UserF1 = cbo_selects(ScrnSup.UserFuncKeysPV1, ScrnSup.UserFuncMap, cboFkey1, ScrnSup.CF_UserF1);
                // Single-PV mode uses the PV1 key list for all three F-keys and the digital input.
                ScrnSup.CF_UserF2 = cbo_selects(ScrnSup.UserFuncKeysPV1, ScrnSup.UserFuncMap, cboFkey2, ScrnSup.CF_UserF2);
                ScrnSup.CF_UserF3 = cbo_selects(ScrnSup.UserFuncKeysPV1, ScrnSup.UserFuncMap, cboFkey3, ScrnSup.CF_UserF3);
                ScrnSup.CF_UserDI = cbo_selects(ScrnSup.UserFuncKeysPV1, ScrnSup.UserFuncMap, cboDigInput, ScrnSup.CF_UserDI);

                //Set pulse out
                for(j=0; j<ScrnSup.POutTypePV.Length; j++)
                    ScrnSup.POutType[j] = ScrnSup.POutTypePV[j];
    
                //Set pulse out types
                for(j=0; j<ScrnSup.POutFuncPV1.Length; j++)
                    ScrnSup.POutFuncType[j] = ScrnSup.POutFuncPV1[j];

                //Set Alarm types
                for(j=0; j<ScrnSup.POutAlarmPV1.Length; j++)
                    ScrnSup.POutAlarmType[j] = ScrnSup.POutAlarmPV1[j];

                //Set relay out
                for(j=0; j<ScrnSup.ROutTypePV.Length; j++)
                    ScrnSup.ROutType[j] = ScrnSup.ROutTypePV[j];

                //Set Alarm for relay out
                for(j=0; j<ScrnSup.ROutAlarmPV1.Length; j++)
                    ScrnSup.ROutAlarmType[j] = ScrnSup.ROutAlarmPV1[j];

                // The pump tables keep the PV sources in single-PV mode.
                for(j=0; j<ScrnSup.ROutPumpPV.Length; j++)
                    ScrnSup.ROutPumpType[j] = ScrnSup.ROutPumpPV[j];

                for(j=0; j<ScrnSup.POutAltPumpPV.Length; j++)
                    ScrnSup.ROutAltPumpType[j] = ScrnSup.POutAltPumpPV[j];
    
                // The time base appears only for family 5. A foot-inch family forced above, or any
                // other family, hides it.
                if(ScrnSup.CF_PV1UnitsType == 5) //pump used as standard scale units for the display
                {
                    lblScaleTB.Visible = true;
                    cboScaleTimeBase.Visible = true;
                }
                else
                {
                    lblScaleTB.Visible = false;
                    cboScaleTimeBase.Visible = false;
                }

                if (ModelChangedFlag)
                {
                    // The second-line labels are blank for the total slots, since this mode has no
                    // flow totals.
                    LastUseData.LastData.ReadingLabels = new string[7] { "readings", "PV1", "", "PV1 percent", "max", "min", "" };
                    ModelChangedFlag = false;
                }
                update_readings_layout();
    
                fix_custom();           // Fix up the Custom Units text
            }
            else if(radDualScaleEnable.Checked)
            {
                //Enable/Disable Dual Scale panel
                panDualScale.Enabled = true;            // Enable Dual Scale Panel
                
                //Scale Panel
                cboInputType.SelectedIndex = 0;
                // Dual mode sets everything that single-PV mode sets, then adds the PV2 units and
                // the PV2 panel.
                panScale3.Enabled = true;               // Uses new algorithm and structure for scaling
    
                //Select Input source
                cbo_selects(ScrnSup.InputmA, ScrnSup.InputMap, cboInputType, 0);
                cboInputType.Enabled = false;
    
                //Disable display of time PV
                picTTOD.Visible = false;
                picGTTOD.Visible = false;
                
                // The rate label is "PV1" here because PV2 has its own fields.
                lblRateDisp.Text = "PV1";
                ScrnSup.CF_TopDispSelect = cbo_selects(ScrnSup.TopDispTwoPV, ScrnSup.TopDispMap, cboUpperDisp, ScrnSup.CF_TopDispSelect);
                ScrnSup.CF_BottomDispSelect = cbo_selects(ScrnSup.BotDispTwoPV, ScrnSup.BotDispMap, cboLowerDisp, ScrnSup.CF_BottomDispSelect);

                cboBackLight.Items.Clear();
                cboBackLight.Items.AddRange((object[])ScrnSup.BL124);

                //Outputs
                //      3a. mA
                ScrnSup.CF_DacMode = cbo_selects(ScrnSup.maOutDual, ScrnSup.maOutMap, cbomAOutSource, ScrnSup.CF_DacMode);
                //Check for enable/disbale 4-20mA field to set source
                if (ScrnSup.CF_DacMode < 3)
                {
                    ScrnSup.mADispSrc = ScrnSup.CF_DacMode;
                    enable_420out(true);
                }
                else
                {
                    ScrnSup.mADispSrc = 4; //programmer defined
                    enable_420out(false);
                }
    
                //      3b. Bargraph
                ScrnSup.CF_BargraphMode = cbo_selects(ScrnSup.BGPV2, ScrnSup.BGMap, cboBGSource, ScrnSup.CF_BargraphMode);
                
                // Scaling Panel
                if (!UseFtInMeter)
                {   //No foot-inch in device firmware, so use standard
                    // The PV1 family is stored before its unit lookups, the same as in single-PV
                    // mode.
                    ScrnSup.CF_PV1UnitsType = cbo_selects(ScrnSup.UnitsFamilyPV, ScrnSup.UFMap, cboUnitsFamily, ScrnSup.CF_PV1UnitsType);
                    ScrnSup.CF_PV1DispUnits = cbo_units_select(ScrnSup.CF_PV1UnitsType, ScrnSup.DispUnitsMap, cboDispRateUnits, ScrnSup.CF_PV1DispUnits);
                    ScrnSup.CF_PV1ScaleUnits = cbo_units_select(ScrnSup.CF_PV1UnitsType, ScrnSup.ScaleUnitsMap, cboScaleUnits, ScrnSup.CF_PV1ScaleUnits);
                }
                else
                {   //Model supports foot-inch format, use that family
                    // As in single-PV mode, the family is forced to foot-inch and the fraction
                    // choice reuses the display units combo.
                    cbo_selects(ScrnSup.UnitsFamilyFtIn, ScrnSup.UFMap, cboUnitsFamily, ScrnSup.CF_PV1UnitsType);
                    ScrnSup.CF_PV1UnitsType = (byte)MeterV2.eUF.UF_ftin;
                    ScrnSup.CF_PV1DispUnits = (byte)MeterV2.eUnits.ftin;
                    ScrnSup.CF_FtInFractionSel = cbo_selects(ScrnSup.FtInFracSel, ScrnSup.DispUnitsMap, cboDispRateUnits, ScrnSup.CF_FtInFractionSel);
                    ScrnSup.CF_PV1ScaleUnits = cbo_selects(ScrnSup.HeightFtInOnly, ScrnSup.ScaleUnitsMap, cboScaleUnits, ScrnSup.CF_PV1ScaleUnits);
                };

                //Make sure PV2 has the same family as PV1 and set display and scale
                ScrnSup.CF_PV2UnitsType = cbo_selects(ScrnSup.UnitsFamilyPV, ScrnSup.UFMap2, cboPV2UnitsFamily, ScrnSup.CF_PV2UnitsType);
                // The PV2 unit lookups take the family just returned from PV2's own combo and
                // maps. It is drawn from the same UnitsFamilyPV list as PV1 but from its own
                // stored value.
                ScrnSup.CF_PV2DispUnits = cbo_units_select(ScrnSup.CF_PV2UnitsType, ScrnSup.DispUnitsMap2, cboDispPV2Units, ScrnSup.CF_PV2DispUnits);
                ScrnSup.CF_PV2ScaleUnits = cbo_units_select(ScrnSup.CF_PV2UnitsType, ScrnSup.ScaleUnitsMap2, cboPV2ScaleUnits, ScrnSup.CF_PV2ScaleUnits);

                //Set function assignments
                ScrnSup.CF_PV1Function = cbo_selects(ScrnSup.FunctionPV1,ScrnSup.PV1FuncMap,cboScaleFunc,ScrnSup.CF_PV1Function);
                // In this branch PV1's function is stored before PV2's, the reverse of the other
                // branches.
                ScrnSup.CF_PV2Function = cbo_selects(ScrnSup.FunctionPV2H,ScrnSup.PV2FuncMap,cboPV2ScaleFunc,ScrnSup.CF_PV2Function);
    
                //Set up user function keys
                ScrnSup.CF_UserF1 = cbo_selects(ScrnSup.UserFuncKeysPV2, ScrnSup.UserFuncMap, cboFkey1, ScrnSup.CF_UserF1);
                // Dual mode uses the PV2 key list for every key and the digital input.
                ScrnSup.CF_UserF2 = cbo_selects(ScrnSup.UserFuncKeysPV2, ScrnSup.UserFuncMap, cboFkey2, ScrnSup.CF_UserF2);
                ScrnSup.CF_UserF3 = cbo_selects(ScrnSup.UserFuncKeysPV2, ScrnSup.UserFuncMap, cboFkey3, ScrnSup.CF_UserF3);
                ScrnSup.CF_UserDI = cbo_selects(ScrnSup.UserFuncKeysPV2, ScrnSup.UserFuncMap, cboDigInput, ScrnSup.CF_UserDI);

                //Set pulse out
                for(j=0; j<ScrnSup.POutTypePV.Length; j++)
                    ScrnSup.POutType[j] = ScrnSup.POutTypePV[j];
    
                //Set pulse output type
                for(j=0; j<ScrnSup.POutFuncPV2.Length; j++)
                    ScrnSup.POutFuncType[j] = ScrnSup.POutFuncPV2[j];
    
                //Set alarm type for p-out
                for(j=0; j<ScrnSup.POutAlarmPV2.Length; j++)
                    ScrnSup.POutAlarmType[j] = ScrnSup.POutAlarmPV2[j];

                //Set relay mode
                for(j=0; j<ScrnSup.ROutTypePV.Length; j++)
                    ScrnSup.ROutType[j] = ScrnSup.ROutTypePV[j];
 
                //Set relay alarm type
                for(j=0; j<ScrnSup.ROutAlarmPV2.Length; j++)
                    ScrnSup.ROutAlarmType[j] = ScrnSup.ROutAlarmPV2[j];

                //Set pump relay mode
                for(j=0; j<ScrnSup.ROutPumpPV2.Length; j++)
                    ScrnSup.ROutPumpType[j] = ScrnSup.ROutPumpPV2[j];

                //Set p-out pump alarm type
                for(j=0; j<ScrnSup.POutAltPumpPV2.Length; j++)
                    ScrnSup.ROutAltPumpType[j] = ScrnSup.POutAltPumpPV2[j];
    
                // The visibility test looks only at PV1's family; PV2's family has no effect on
                // it.
                if(ScrnSup.CF_PV1UnitsType == 5)
                {
                    lblScaleTB.Visible = true;
                    cboScaleTimeBase.Visible = true;
                }
                else
                {
                    lblScaleTB.Visible = false;
                    cboScaleTimeBase.Visible = false;
                }

                if (ModelChangedFlag)
                {
                    // Both PV slots get labels here, unlike single-PV mode, where the PV2 slot is
                    // blank.
                    LastUseData.LastData.ReadingLabels = new string[7] { "readings", "PV1", "PV2", "PV1 percent", "max", "min", "" };
                    ModelChangedFlag = false;
                }
                update_readings_layout();

                fix_custom();           // Fix up the Custom Units text
                    
                // set_PV2_panel runs only in dual mode, after the PV2 units and functions are
                // stored.
                set_PV2_panel();
            }

            //Calc and set time bases
            ScrnSup.CF_PV1DispRateTimeUnits = cbo_selects(ScrnSup.RateTimeUnits,ScrnSup.DispVolRateMap,cboDispRateTime,ScrnSup.CF_PV1DispRateTimeUnits);
            // This common tail runs after every branch. The PV1 rate time units are stored before
            // set_time_base(true) reads them.
            ScrnSup.CF_PV1ScaleRateTimeUnits = cbo_selects(ScrnSup.RateTimeUnits,ScrnSup.ScaleVolRateMap,cboScaleTimeBase,ScrnSup.CF_PV1ScaleRateTimeUnits);
            // set_time_base(true) uses the PV1 display and scale time units just set.
            set_time_base(true);

            //having set up for the display, set for dual scale PV2
            ScrnSup.CF_PV2DispRateTimeUnits = cbo_selects(ScrnSup.RateTimeUnits,ScrnSup.DispVolRateMap2,cboDispPV2Time,ScrnSup.CF_PV2DispRateTimeUnits);
            ScrnSup.CF_PV2ScaleRateTimeUnits = cbo_selects(ScrnSup.RateTimeUnits,ScrnSup.ScaleVolRateMap2,cboPV2ScaleTimeBase,ScrnSup.CF_PV2ScaleRateTimeUnits);
            // set_time_base(false) handles PV2 and runs after the PV2 time combos are stored, even
            // in modes where PV2 units were not changed.
            set_time_base(false);

            // The PV1 panel is refreshed after its units, functions and time bases are all in
            // place.
            set_PV1_panel();
            // OC1 and OC2 are refreshed with their own stored pulse and alarm modes. Only the
            // third argument differs between the two calls.
            fix_pulse_out_screen(ScrnSup.CF_OC1PulseMode,ScrnSup.CF_OC1AlarmMode,true,true); // Pulse out home screen/alarm type
            fix_pulse_out_screen(ScrnSup.CF_OC2PulseMode,ScrnSup.CF_OC2AlarmMode,false,true); 
            // The relay screens follow the same pattern: true for relay 1 and false for relay 2.
            // They run after the mode branch has filled ROutType and ROutAlarmType.
            fix_relay_out_screen(ScrnSup.CF_Rly1Mode,ScrnSup.CF_Rly1AlarmMode,true,true); 	
            fix_relay_out_screen(ScrnSup.CF_Rly2Mode,ScrnSup.CF_Rly2AlarmMode,false,true); 
        }
    }
}

/*
 * Validates what users type into limit-checked numeric text boxes and lays out the pulse-output
 * (OC1/OC2) part of the configuration screen. handle_numeric_entry looks up the control's entry in
 * ValueLimits. While typing it accepts or rejects single keys, helped by valid_numeric_char and
 * check_DP_already_in. On Enter it parses the text, clamps it to the limits and reformats it.
 * fix_pulse_out_screen binds the OC1 or OC2 control set, fills the type, function and alarm combo
 * boxes through cbo_selects_wrapper, hides every option panel and then shows only those the output
 * type needs. set_OC_factor and get_OC_factor convert pulse factors between the shown units and
 * the ScrnSup fields, chosen by the function combo's text. fix_digin_state locks the digital-input
 * combo when any output or relay is set to one pulse or relay mode and alarm mode combination.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
//--------
using UsbLibrary;

namespace MeterView_XL
{
    public partial class MVXL_Main : Form
    {
        /// <summary>
        /// Called once per key with the text box and the key character. It returns -1 when the
        /// control has no limit entry or the key or text is rejected, and -2 on a "double" parse
        /// failure. It returns 1 when a key may be inserted, and 0 once Enter has been processed,
        /// whether the value was kept or clamped. SelectionLength is read at entry so the length
        /// check can treat selected characters as about to be replaced.
        /// </summary>
        public int handle_numeric_entry(TextBox locControl, char locChar)
        {
            string locName = locControl.Name;
            int Temp1, locIndex, locSelectedLength = locControl.SelectionLength;

            // get_limit_index maps the control's name to an index into ValueLimits.Limits. A
            // negative index means the name has no entry, so we return before any Limits[locIndex]
            // lookup can go out of range.
            locIndex = get_limit_index(locControl.Name);
            if (locIndex < 0)
            {
                return -1;
            }

            if (ValueLimits.Limits[locIndex].UseFeetInch == true)
            {
                if ((locName.Contains("PV1") && ScrnSup.CF_PV1UnitsType == 1 && ScrnSup.CF_PV1ScaleUnits == 2) ||
                    (locName.Contains("PV2") && ScrnSup.CF_PV2UnitsType == 1 && ScrnSup.CF_PV2ScaleUnits == 2 && ScrnSup.CF_PV2Source == 0) ||
                    (locName.Contains("PV2S1") && ScrnSup.CF_PV1UnitsType == 1 && ScrnSup.CF_PV1ScaleUnits == 2 && ScrnSup.CF_PV2Source == 1))
                {

                }
            }
            // '.' and backspace are accepted at once with 1, before the Enter and length branches
            // below.
            if (locChar == 46)          //# '.'
            {
                return 1;
            }
            else if (locChar == 8)          //# backspace
            {
                return 1;
            }
            else if (locChar == 13)         //# enter key
            {
                // From the comparisons below, Offset1 acts as the upper bound and Offset2 as the
                // lower bound.
                double Offset2 = 0;
                double Offset1 = 0;
                double DTemp2, DTemp1;

                // get_limit fills both bounds through its out parameters for this control, so both
                // must be read only after this call.
                get_limit(locControl, out Offset1, out Offset2);

                // ScreenType picks how the text is parsed and formatted. A type string that
                // matches no case leaves the text untouched and falls through to return 0.
                switch (ValueLimits.Limits[locIndex].ScreenType)
                {
                    case "double":
                        // Example with limits 0 to 100: "150" becomes the upper bound formatted by
                        // formatDP, "-3" becomes the lower bound, and "42.5" is rewritten with the
                        // control's decimal format. The clamped cases still end with return 0, and
                        // the debug log records which limit was applied.
                        if (double.TryParse(locControl.Text, out DTemp2))
                        {
                            if (DTemp2 > Offset1)
                            {
                                locControl.Text = Offset1.ToString(formatDP(locControl));
                                // NoEnteryMesg only suppresses the dialog. The debug log line
                                // below is written either way.
                                if (NoEnteryMesg == false)
                                {
                                    MessageBox.Show("Entered value is over limit, Please re-enter", "Error", MessageBoxButtons.OK);
                                }
                                GPFileIO.write_debuglog(locName + " Entered value is over limit");
                            }
                            else if (DTemp2 < Offset2)
                            {
                                locControl.Text = Offset2.ToString(formatDP(locControl));
                                if (NoEnteryMesg == false)
                                {
                                    MessageBox.Show("Entered value is under limit, Please re-enter", "Error", MessageBoxButtons.OK);
                                }
                                GPFileIO.write_debuglog(locName + " Entered value is under limit");
                            }
                            else
                            {
                                locControl.Text = DTemp2.ToString(formatDP(locControl));
                            }
                        }
                        else
                        {
                            // Text that does not parse as a double is replaced by the lower bound
                            // before returning -2. The float, int and none branches return -1 for
                            // the same case.
                            locControl.Text = Offset2.ToString(formatDP(locControl));
                            if (NoEnteryMesg == false)
                            {
                                MessageBox.Show("Entered value has format error, Please re-enter", "Error", MessageBoxButtons.OK);
                            }
                            GPFileIO.write_debuglog(locName + " Entered value format error");
                            return -2;
                        }
                        break;
                    case "float":
                        // Both bounds are narrowed to float, so the comparisons and the text
                        // written back use float precision rather than the double values get_limit
                        // produced.
                        float FTemp2, FTemp1, FTempIn;
                        FTemp1 = (float)Offset1;
                        FTemp2 = (float)Offset2;
                        if (float.TryParse(locControl.Text, out FTempIn))
                        {
                            if (FTempIn > FTemp1)
                            {
                                locControl.Text = FTemp1.ToString(formatDP(locControl));
                                if (NoEnteryMesg == false)
                                {
                                    MessageBox.Show("Entered value is over limit, Please re-enter", "Error", MessageBoxButtons.OK);
                                }
                                GPFileIO.write_debuglog(locName + " Entered value is over limit");
                            }
                            else if (FTempIn < FTemp2)
                            {
                                locControl.Text = FTemp2.ToString(formatDP(locControl));
                                if (NoEnteryMesg == false)
                                {
                                    MessageBox.Show("Entered value is under limit, Please re-enter", "Error", MessageBoxButtons.OK);
                                }
                                GPFileIO.write_debuglog(locName + " Entered value is under limit");
                            }
                            else
                            {
                                // Only in-range float values are cut to MaxLength after
                                // formatting. This truncates rather than rounds: MaxLength 6 turns
                                // "1234.567" into "1234.5".
                                locControl.Text = FTempIn.ToString(formatDP(locControl));
                                if (locControl.Text.Length > ValueLimits.Limits[locIndex].MaxLength)
                                {
                                    locControl.Text = locControl.Text.Substring(0, ValueLimits.Limits[locIndex].MaxLength);
                                }
                            }
                        }
                        else
                        {
                            locControl.Text = FTemp2.ToString(formatDP(locControl));
                            if (NoEnteryMesg == false)
                            {
                                MessageBox.Show("Entered value has format error, Please re-enter", "Error", MessageBoxButtons.OK);
                            }
                            GPFileIO.write_debuglog(locName + " Entered value format error");
                            return -1;
                        }
                        break;
                    // The parsed int is widened to double for the comparisons. Clamped values are
                    // written with plain ToString, and an in-range int leaves the text exactly as
                    // typed.
                    case "int":
                        int ITemp2, ITemp1;
                        if (int.TryParse(locControl.Text, out ITemp2))
                        {
                            if (ITemp2 > Offset1)
                            {
                                locControl.Text = Offset1.ToString();
                                if (NoEnteryMesg == false)
                                {
                                    MessageBox.Show("Entered value is over limit, Please re-enter", "Error", MessageBoxButtons.OK);
                                }
                                GPFileIO.write_debuglog(locName + " Entered value is over limit");
                            }
                            else if (ITemp2 < Offset2)
                            {
                                locControl.Text = Offset2.ToString();
                                if (NoEnteryMesg == false)
                                {
                                    MessageBox.Show("Entered value is under limit, Please re-enter", "Error", MessageBoxButtons.OK);
                                }
                                GPFileIO.write_debuglog(locName + " Entered value is under limit");
                            }

                        }
                        else
                        {
                            // On a parse failure the lower bound is written using the control's
                            // decimal format, unlike the clamp paths above.
                            locControl.Text = Offset2.ToString(formatDP(locControl));
                            if (NoEnteryMesg == false)
                            {
                                MessageBox.Show("Entered value has format error, Please re-enter", "Error", MessageBoxButtons.OK);
                            }
                            GPFileIO.write_debuglog(locName + " Entered value format error");
                            return -1;
                        }
                        break;
                    // The "none" type only checks that the text parses as a double. It applies no
                    // limits and no reformatting.
                    case "none":
                        double FTempVer;
                        if (!double.TryParse(locControl.Text, out FTempVer))
                        {
                            if (NoEnteryMesg == false)
                            {
                                MessageBox.Show("Entered value has format error, Please re-enter", "Error", MessageBoxButtons.OK);
                            }
                            GPFileIO.write_debuglog(locName + " Entered value format error");
                            return -1;
                        }
                        break;
                }
            }
            else if (locControl.Text.Length - locSelectedLength > (ValueLimits.Limits[locIndex].MaxLength - 1))
            {
                // Reached for any key other than '.', backspace or Enter. Characters under the
                // selection count as replaced: with MaxLength 7, text of 8 with 2 selected gives 6
                // > 6, which is false, so the key is allowed. With nothing selected it gives 8 >
                // 6, which is rejected. This dialog ignores NoEnteryMesg.
                MessageBox.Show("Entered value has too many characters, Please re-enter", "Error", MessageBoxButtons.OK);
                return -1;
            }
            else
            {
                // valid_numeric_char returns (char)255 for anything but digits, '.' and '-'. Such
                // keys are refused silently, with no message box.
                if (valid_numeric_char(locChar) == 255)
                {
                    return -1;
                }

                // A '-' is refused when the current text already holds one anywhere, including
                // inside the selected part.
                if ((locChar == 45) && locControl.Text.Contains("-"))   //# '-'
                {
                    MessageBox.Show("Invalid numeric character, Please re-enter", "Error", MessageBoxButtons.OK);
                    return -1;
                }

                if ((locChar == 46) && check_DP_already_in(locControl.Text))        //# '.'
                {
                    MessageBox.Show("Invalid numeric character, Please re-enter", "Error", MessageBoxButtons.OK);
                    return -1;
                }
                return 1;
            }
            // Reached only after the Enter branch finishes without an early return.
            return 0;
        }

        /// <summary>
        /// Returns true as soon as any '.' is found. An empty string returns false.
        /// </summary>
        private bool check_DP_already_in(string locStr)
        {
            for (int II = 0; II < locStr.Length; II++)
            {
                if (locStr[II] == '.')
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Passes through '.', '-' and the ASCII digits '0' to '9' unchanged, and returns (char)255
        /// for every other character as the reject marker.
        /// </summary>
        private char valid_numeric_char(char locChar)
        {
            if ((locChar == 46) || (locChar == 45))    //# '.','-'
            {
                return locChar;
            }
            if ((locChar >= 48) && (locChar <= 57))
            {
                return locChar;
            }
            return (char)255;
        }

        /// <summary>
        /// Filters one byte for text entry. ASCII digits, 'A' to 'Z' and '@' pass unchanged, while
        /// 'a' to 'z' are replaced by an entry of LowerCaseChar. Any other byte passes only if it
        /// appears in SpecChar, and 255 means rejected.
        /// </summary>
        private byte valid_text_char(byte locChar)
        {
            if ((locChar >= 48) && (locChar <= 57))
            {
                return locChar;
            }
            if ((locChar >= 65) && (locChar <= 90))
            {
                return locChar;
            }
            if ((locChar >= 97) && (locChar <= 122))
            {
                // 'a' (97) maps to index 0 and 'z' (122) to index 25, so LowerCaseChar must hold
                // at least 26 entries.
                return (byte)LowerCaseChar[locChar - 97];
            }
            if (locChar == 64)  //# '@' -------- at sign
            {
                return (byte)64;
            }

            // A linear search; the first matching SpecChar entry is returned, and an empty
            // SpecChar rejects every remaining byte.
            for (int II = 0; II < SpecChar.Length; II++)
            {
                if (locChar == SpecChar[II])
                {
                    return (byte)SpecChar[II];
                }
            }
            return 255;
        }

        /// <summary>
        /// Stores a pulse factor typed in display units into the ScrnSup field chosen by the OC1
        /// (true) or OC2 (false) function combo text. The tests run in order, and "grand total"
        /// must come before "total" because Contains("total") also matches "grand total". If no
        /// test matches, nothing is stored.
        /// </summary>
        private void set_OC_factor(float factor, bool whichOC)
        {
            double Mod = 0;

            if (whichOC == true)    //# OC1
            {
                if (cboPOutFunction1.Text.Contains("rate") || cboPOutFunction1.Text.Contains("PV1"))
                {
                    // Indices 0 and 1 select the PV1 and PV2 conversions in conv_from_base. The
                    // same indices 0 to 3 are returned by get_source_from_name.
                    ScrnSup.CF_PV1OC1PulseFact = (float)ScrnSup.conv_from_base(factor, 0);
                }
                else if (cboPOutFunction1.Text.Contains("PV2"))
                {
                    ScrnSup.CF_PV2OC1PulseFact = (float)ScrnSup.conv_from_base(factor, 1);
                }
                else if (cboPOutFunction1.Text.Contains("grand total"))
                {
                    // For the totals, the factor is divided by the base value of one display unit.
                    // If conv_to_base(1, 3) returned 10, a factor of 5 would be stored as 0.5.
                    Mod = ScrnSup.conv_to_base(1, 3);
                    ScrnSup.CF_GTotalOC1PulseFact = (float)(factor / Mod);
                }
                else if (cboPOutFunction1.Text.Contains("total"))
                {
                    Mod = ScrnSup.conv_to_base(1, 2);
                    ScrnSup.CF_TotalOC1PulseFact = (float)(factor / Mod);
                }
                else if (cboPOutFunction1.Text.Contains("test"))
                {
                    // The test factor is stored as typed, with no unit conversion.
                    ScrnSup.CF_TestOC1PulseFact = factor;
                }
            }
            else
            {
                if (cboPOutFunction2.Text.Contains("rate") || cboPOutFunction2.Text.Contains("PV1"))
                {
                    ScrnSup.CF_PV1OC2PulseFact = (float)ScrnSup.conv_from_base(factor, 0);
                }
                else if (cboPOutFunction2.Text.Contains("PV2"))
                {
                    ScrnSup.CF_PV2OC2PulseFact = (float)ScrnSup.conv_from_base(factor, 1);
                }
                else if (cboPOutFunction2.Text.Contains("grand total"))
                {
                    Mod = ScrnSup.conv_to_base(1, 3);
                    ScrnSup.CF_GTotalOC2PulseFact = (float)(factor / Mod);
                }
                else if (cboPOutFunction2.Text.Contains("total"))
                {
                    Mod = ScrnSup.conv_to_base(1, 2);
                    ScrnSup.CF_TotalOC2PulseFact = (float)(factor / Mod);
                }
                else if (cboPOutFunction2.Text.Contains("test"))
                {
                    ScrnSup.CF_TestOC2PulseFact = factor;
                }
            }
        }

        /// <summary>
        /// Reads back the factor for the OC1 (true) or OC2 (false) function combo text, in the same
        /// test order as set_OC_factor. The PV branches use conv_to_base, and the total branches
        /// divide by conv_from_base(1, n), the opposite pair from the one set_OC_factor uses.
        /// </summary>
        private float get_OC_factor(bool whichOC)
        {
            double Mod;

            if (whichOC == true)    //# OC1
            {
                if (cboPOutFunction1.Text.Contains("rate") || cboPOutFunction1.Text.Contains("PV1"))
                {
                    return (float)ScrnSup.conv_to_base(ScrnSup.CF_PV1OC1PulseFact, 0);
                }
                else if (cboPOutFunction1.Text.Contains("PV2"))
                {
                    return (float)ScrnSup.conv_to_base(ScrnSup.CF_PV2OC1PulseFact, 1);
                }
                else if (cboPOutFunction1.Text.Contains("grand total"))
                {
                    // The result is the stored total factor divided by the converted value of one
                    // unit for source 3 (grand total).
                    Mod = ScrnSup.conv_from_base(1, 3);
                    return (float)(ScrnSup.CF_GTotalOC1PulseFact / Mod);
                }
                else if (cboPOutFunction1.Text.Contains("total"))
                {
                    Mod = ScrnSup.conv_from_base(1, 2);
                    return (float)(ScrnSup.CF_TotalOC1PulseFact / Mod);
                }
                else if (cboPOutFunction1.Text.Contains("test"))
                {
                    return ScrnSup.CF_TestOC1PulseFact;
                }
            }
            else
            {
                if (cboPOutFunction2.Text.Contains("rate") || cboPOutFunction2.Text.Contains("PV1"))
                {
                    return (float)ScrnSup.conv_to_base(ScrnSup.CF_PV1OC2PulseFact, 0);
                }
                else if (cboPOutFunction2.Text.Contains("PV2"))
                {
                    return (float)ScrnSup.conv_to_base(ScrnSup.CF_PV2OC2PulseFact, 1);
                }
                else if (cboPOutFunction2.Text.Contains("grand total"))
                {
                    Mod = ScrnSup.conv_from_base(1, 3);
                    return (float)(ScrnSup.CF_GTotalOC2PulseFact / Mod);
                }
                else if (cboPOutFunction2.Text.Contains("total"))
                {
                    Mod = ScrnSup.conv_from_base(1, 2);
                    return (float)(ScrnSup.CF_TotalOC2PulseFact / Mod);
                }
                else if (cboPOutFunction2.Text.Contains("test"))
                {
                    return ScrnSup.CF_TestOC2PulseFact;
                }
            }
            // Reached when the combo text matches none of the known function names, so the count
            // box shows 0.
            return (float)0;
        }

        /// <summary>
        /// Passes the list, control and value to cbo_selects, choosing locMap1 when which is true
        /// (OC1) and locMap2 otherwise. cbo_selects' result is returned unchanged.
        /// </summary>
        public byte cbo_selects_wrapper(string[] locList, byte[] locMap1, byte[] locMap2, ComboBox locControl, byte locValue, bool which)
        {
            if (which == true)
            {
                return cbo_selects(locList, locMap1, locControl, locValue);
            }
            return cbo_selects(locList, locMap2, locControl, locValue);
        }

        /// <summary>
        /// Writes the alarm-off code into the chosen OC (OCorRly true) or relay (false) alarm
        /// field, with which picking output 1 or 2. The code is 5, or 6 when ScrnSup.ID_SFT is 133,
        /// matching the off checks in fix_pulse_out_screen.
        /// </summary>
        private void set_alaram_mode_off(bool which, bool OCorRly)
        {
            byte locAlarmOff = 5;

            if (ScrnSup.ID_SFT == 133)
            {
                locAlarmOff = 6;
            }

            if (OCorRly == true)  //# OC1OC2
            {
                if (which == true)
                {
                    ScrnSup.CF_OC1AlarmMode = locAlarmOff;
                }
                else
                {
                    ScrnSup.CF_OC2AlarmMode = locAlarmOff;
                }
            }
            else
            {
                if (which == true)
                {
                    ScrnSup.CF_Rly1AlarmMode = locAlarmOff;
                }
                else
                {
                    ScrnSup.CF_Rly2AlarmMode = locAlarmOff;
                }
            }
        }

        /// <summary>
        /// Maps a source name to the index used by conv_to_base, conv_from_base and
        /// ScrnSup.get_units: PV, PV1 and rate give 0, PV2 gives 1, total gives 2 and grand total
        /// gives 3. Matching is exact, and any other name, including an empty string, gives 0.
        /// </summary>
        private byte get_source_from_name(string srcName)
        {
            byte locSrc = 0;
            switch (srcName)
            {
                case "PV":
                case "PV1":
                case "rate":
                    {
                        locSrc = 0;
                        break;
                    }
                case "PV2":
                    {
                        locSrc = 1;
                        break;
                    }
                case "total":
                    {
                        locSrc = 2;
                        break;
                    }
                case "grand total":
                    {
                        locSrc = 3;
                        break;
                    }
            }
            return locSrc;
        }

        /// <summary>
        /// Lays out one pulse output from its pulse mode and alarm mode, with whichOC picking OC1
        /// or OC2. findType true means the values came from stored configuration, so the combos are
        /// reselected from them. False means the user changed the type combo, so its current
        /// selection is used.
        /// </summary>
        private bool fix_pulse_out_screen(byte pulseMode, byte alarmMode, bool whichOC, bool findType)
        {
            ComboBox locTypeModeList, locPulseModeList, locAlarmModeList;
            TextBox locCount, locOnSet, locOffReset, locOffDelay;
            Label locPulseFuncDes, locResetFuncDes, locResetFuncUnitLabel, locOnSetFuncUnitLabel, locOnDelayLabel, locOffDelayLabel, locCountDesLabel, locCountUnitLabel, locOffDelayUnitLabel;
            Panel panOCAlarm, panOCDelay, panOCAlarmFlag, panOCOnTimer, panOCOffTimer, panOCTimer, panPOutResetAction, panOCCountFactor, panOCClock, panOCInterval, panOCManual;
            byte locPulseTypeValue = 0;
            byte locPulseModeValue, locAlarmModeValue;
            bool Hide7AlarmValues = false;

            // All later code works on these locals, so both outputs share one layout path. A
            // control added to only one branch would leave the other output's local unassigned.
            if (whichOC == true)    //# OC1
            {
                locTypeModeList = cboPOutType1;
                locPulseModeList = cboPOutFunction1;
                locAlarmModeList = cboPOutAlarm1;
                locPulseFuncDes = lblPOutFunction1;
                panOCCountFactor = panOC1CountFactor;
                locCount = txtPOutCount1;
                locCountDesLabel = lblPOutCount1;
                locCountUnitLabel = lblOC1CountU;
                panPOutResetAction = panPOut1ResetAction;
                locResetFuncDes = lblPOutReset1;
                locResetFuncUnitLabel = lblPOutResetU1;
                locOnSet = txtPOutSet1;
                locOnSetFuncUnitLabel = lblPOutSetU1;
                locOffReset = txtPOutReset1;
                panOCDelay = panOC1Delay;
                panOCAlarmFlag = panOC1AlarmFlags;
                panOCAlarm = panOC1Alarm;
                locOnDelayLabel = lblPOutOnDelay1;
                locOffDelayLabel = lblPOutOffDelay1;
                locOffDelay = txtPOutOffDelay1;
                locOffDelayUnitLabel = lblPOutOffDelayU1;
                panOCTimer = panOC1Timer;
                panOCOnTimer = panOC1OnTimer;
                panOCOffTimer = panOC1OffTimer;
                panOCClock = panOC1Clock;
                panOCInterval = panOC1Interval;
                panOCManual = panOC1Manual;
            }
            else
            {
                locTypeModeList = cboPOutType2;
                locPulseModeList = cboPOutFunction2;
                locAlarmModeList = cboPOutAlarm2;
                locPulseFuncDes = lblPOutFunction2;
                panOCCountFactor = panOC2CountFactor;
                locCount = txtPOutCount2;
                locCountDesLabel = lblPOutCount2;
                locCountUnitLabel = lblOC2CountU;
                panPOutResetAction = panPOut2ResetAction;
                locResetFuncDes = lblPOutReset2;
                locResetFuncUnitLabel = lblPOutResetU2;
                locOnSet = txtPOutSet2;
                locOnSetFuncUnitLabel = lblPOutSetU2;
                locOffReset = txtPOutReset2;
                panOCDelay = panOC2Delay;
                panOCAlarmFlag = panOC2AlarmFlags;
                panOCAlarm = panOC2Alarm;
                locOnDelayLabel = lblPOutOnDelay2;
                locOffDelayLabel = lblPOutOffDelay2;
                locOffDelay = txtPOutOffDelay2;
                locOffDelayUnitLabel = lblPOutOffDelayU2;
                panOCTimer = panOC2Timer;
                panOCOnTimer = panOC2OnTimer;
                panOCOffTimer = panOC2OffTimer;
                panOCClock = panOC2Clock;
                panOCInterval = panOC2Interval;
                panOCManual = panOC2Manual;
            }

            if (findType == true)
            {
                // The pulse mode is turned into a type value through PulseMode133 or PulseMode124,
                // depending on ScrnSup.ID_SFT. pulseMode must be a valid index into whichever
                // table is used.
                if (ScrnSup.ID_SFT == 133)
                {
                    locPulseTypeValue = PulseMode133[pulseMode];
                }
                else
                {
                    locPulseTypeValue = PulseMode124[pulseMode];
                }
                // The combo is filled from POutType, and its index is then found from POutTypeMap
                // using the value cbo_selects returns.
                locPulseTypeValue = cbo_selects(ScrnSup.POutType, ScrnSup.POutTypeMap, locTypeModeList, locPulseTypeValue);
                locTypeModeList.SelectedIndex = find_cbo_value(ScrnSup.POutTypeMap, locPulseTypeValue);
            }
            else
            {
                // Without findType, the type comes from the user's selection, so the type combo
                // must already have a selected index that is valid in POutTypeMap.
                locPulseTypeValue = ScrnSup.POutTypeMap[locTypeModeList.SelectedIndex];
            }
            // These first fills are provisional: each case of the switch below refills the
            // function list, and the alarm list in cases 0 and 2.
            locPulseModeValue = cbo_selects_wrapper(ScrnSup.POutFuncType, ScrnSup.POut1FuncMap, ScrnSup.POut2FuncMap, locPulseModeList, pulseMode, whichOC);
            // The alarm list shown depends on whether alarmMode equals the off code for this
            // ID_SFT: 5 normally, 6 when ID_SFT is 133.
            if ((ScrnSup.ID_SFT != 133) && (alarmMode == 5))
            {
                locAlarmModeValue = cbo_selects_wrapper(ScrnSup.POutAlarmOff, ScrnSup.POut1AlarmMap, ScrnSup.POut2AlarmMap, locAlarmModeList, 5, whichOC);
            }
            else if ((ScrnSup.ID_SFT == 133) && (alarmMode == 6))
            {
                locAlarmModeValue = cbo_selects_wrapper(ScrnSup.POutAlarmOffPulse, ScrnSup.POut1AlarmMap, ScrnSup.POut2AlarmMap, locAlarmModeList, 6, whichOC);
            }
            else
            {
                locAlarmModeValue = cbo_selects_wrapper(ScrnSup.POutAlarmType, ScrnSup.POut1AlarmMap, ScrnSup.POut2AlarmMap, locAlarmModeList, alarmMode, whichOC);
            }

            // Every optional control is hidden first, so switching type never leaves a panel from
            // the previous type on screen. Each case then turns on only what it needs.
            locPulseModeList.Visible = false;
            locAlarmModeList.Visible = false;
            locPulseFuncDes.Visible = false;
            panPOutResetAction.Visible = false;
            locResetFuncDes.Visible = false;
            locResetFuncUnitLabel.Visible = false;
            locOffReset.Visible = false;
            panOCCountFactor.Visible = false;
            locCountUnitLabel.Visible = false;
            panOCAlarm.Visible = false;
            panOCDelay.Visible = false;
            panOCAlarmFlag.Visible = false;
            panOCTimer.Visible = false;
            locOffDelayLabel.Visible = false;
            locOffDelay.Visible = false;
            locOffDelayUnitLabel.Visible = false;
            panOCClock.Visible = false;
            panOCInterval.Visible = false;
            panOCManual.Visible = false;
            panOCTimer.Visible = false;
            panOCOnTimer.Visible = false;
            panOCOffTimer.Visible = false;
            // Positions are design coordinates scaled by HeightFactor and WidthFactor. With a
            // factor of 1.5, 66 becomes 99 pixels.
            switch (locPulseTypeValue)
            {
                case 0: //# OFF
                    {
                        // The off type refills both lists with their off entries, using alarm
                        // value 0, and shows nothing else.
                        locPulseModeValue = cbo_selects_wrapper(ScrnSup.POutFuncOff, ScrnSup.POut1FuncMap, ScrnSup.POut2FuncMap, locPulseModeList, pulseMode, whichOC);
                        if (ScrnSup.ID_SFT != 133)
                        {
                            locAlarmModeValue = cbo_selects_wrapper(ScrnSup.POutAlarmOff, ScrnSup.POut1AlarmMap, ScrnSup.POut2AlarmMap, locAlarmModeList, 0, whichOC);
                        }
                        else
                        {
                            locAlarmModeValue = cbo_selects_wrapper(ScrnSup.POutAlarmOffPulse, ScrnSup.POut1AlarmMap, ScrnSup.POut2AlarmMap, locAlarmModeList, 0, whichOC);
                        }
                        break;
                    }
                case 1: //# pulse
                    {
                        locPulseModeValue = cbo_selects_wrapper(ScrnSup.POutFuncType, ScrnSup.POut1FuncMap, ScrnSup.POut2FuncMap, locPulseModeList, pulseMode, whichOC);
                        locPulseFuncDes.Text = "pulse function";
                        locPulseFuncDes.Visible = true;
                        locPulseModeList.Top = (int)(66 * HeightFactor);
                        locPulseModeList.Left = (int)(279 * WidthFactor);
                        locPulseModeList.Visible = true;
                        // Pulse, timer, temperature reset, stop watch and manual types all force
                        // the stored OC alarm mode to the off code.
                        set_alaram_mode_off(whichOC, true);
                        // The quad and retran functions get no count-factor panel and keep their
                        // previous source.
                        if ((locPulseModeList.Text != "quad") && (locPulseModeList.Text != "retran"))
                        {
                            if (whichOC == true)
                            {
                                // OC_DP is indexed by the function value returned from
                                // cbo_selects_wrapper to pick the output's source.
                                ScrnSup.OC1Src = ScrnSup.OC_DP[locPulseModeValue];
                            }
                            else
                            {
                                ScrnSup.OC2Src = ScrnSup.OC_DP[locPulseModeValue];
                            }
                            panOCCountFactor.Top = (int)(99 * HeightFactor);
                            panOCCountFactor.Left = (int)(290 * WidthFactor);
                            panOCCountFactor.Visible = true;
                            // The label tests run in order: exactly "rate" gives "factor", any
                            // name containing "total" (including "grand total") gives "k-factor",
                            // and names containing "PV" give "<name> factor".
                            if (locPulseModeList.Text == "rate")
                            {
                                locCountDesLabel.Text = "factor";
                            }
                            else if (locPulseModeList.Text.Contains("total"))
                            {
                                locCountDesLabel.Text = "k-factor";
                            }
                            else if (locPulseModeList.Text.Contains("PV"))
                            {
                                locCountDesLabel.Text = locPulseModeList.Text + " factor";
                            }
                            else
                            {
                                locCountDesLabel.Text = locPulseModeList.Text + " count";
                            }

                            // get_OC_factor reads cboPOutFunction1 or cboPOutFunction2, the same
                            // combo as locPulseModeList. Its text at this point therefore decides
                            // which stored factor is shown.
                            locCount.Text = get_OC_factor(whichOC).ToString(formatDP(locCount));

                            // The unit tests use exact names. A function matching none of them
                            // leaves the unit label hidden from the reset above.
                            if (locPulseModeList.Text == "test")
                            {
                                locCountUnitLabel.Visible = true;
                                locCountUnitLabel.Text = "Hz";
                            }
                            else if (locPulseModeList.Text == "PV2")
                            {
                                locCountUnitLabel.Visible = true;
                                locCountUnitLabel.Text = ScrnSup.PV2Units;
                            }
                            else if ((locPulseModeList.Text == "rate") || (locPulseModeList.Text == "PV1"))
                            {
                                locCountUnitLabel.Visible = true;
                                locCountUnitLabel.Text = ScrnSup.PV1Units;
                            }
                            else if (locPulseModeList.Text == "total")
                            {
                                locCountUnitLabel.Visible = true;
                                locCountUnitLabel.Text = "pulses/" + ScrnSup.TotalUnits;
                            }
                            else if (locPulseModeList.Text == "grand total")
                            {
                                locCountUnitLabel.Visible = true;
                                locCountUnitLabel.Text = "pulses/" + ScrnSup.GTotalUnits;
                            }
                        }
                        break;
                    }
                case 2: // alarm
                    {
                        locPulseModeValue = cbo_selects_wrapper(ScrnSup.POutFuncAlarm, ScrnSup.POut1FuncMap, ScrnSup.POut2FuncMap, locPulseModeList, pulseMode, whichOC);
                        // The alarm list is refilled with the full alarm types for the stored
                        // alarmMode, even if the earlier fill used the off list.
                        locAlarmModeValue = cbo_selects_wrapper(ScrnSup.POutAlarmType, ScrnSup.POut1AlarmMap, ScrnSup.POut2AlarmMap, locAlarmModeList, alarmMode, whichOC);

                        locPulseFuncDes.Text = "alarm function";
                        locPulseFuncDes.Visible = true;
                        locAlarmModeList.Top = (int)(66 * HeightFactor);
                        locAlarmModeList.Left = (int)(279 * WidthFactor);
                        locAlarmModeList.Visible = true;
                        panOCAlarmFlag.Top = (int)(370 * HeightFactor);
                        panOCAlarmFlag.Left = (int)(290 * WidthFactor);
                        panOCAlarmFlag.Visible = true;
                        locOnDelayLabel.Text = "on delay";
                        locOffDelayLabel.Visible = true;
                        locOffDelay.Visible = true;
                        locOffDelayUnitLabel.Visible = true;
                        // Alarm-value ranges shift by one with ID_SFT. Outside 133, values 0 to 3
                        // get the setpoint, delay and reset-action panels, and only 0 and 1 also
                        // show the reset point. With 133, values 0 to 2 get the panels and only 0
                        // shows the reset point. Example: ID_SFT 133 with alarm value 1 shows the
                        // panels without the reset point.
                        if ((ScrnSup.ID_SFT != 133 && locAlarmModeValue < 4) || (ScrnSup.ID_SFT == 133 && locAlarmModeValue < 3))
                        {
                            panOCAlarm.Top = (int)(155 * HeightFactor);
                            panOCAlarm.Left = (int)(290 * WidthFactor);
                            panOCAlarm.Visible = true;
                            panOCDelay.Top = (int)(260 * HeightFactor);
                            panOCDelay.Left = (int)(290 * WidthFactor);
                            panOCDelay.Visible = true;
                            panPOutResetAction.Top = (int)(99 * HeightFactor);
                            panPOutResetAction.Left = (int)(290 * WidthFactor);
                            panPOutResetAction.Visible = true;
                            if ((ScrnSup.ID_SFT != 133 && locAlarmModeValue < 2) || (ScrnSup.ID_SFT == 133 && locAlarmModeValue < 1))
                            {
                                locResetFuncDes.Visible = true;
                                locOffReset.Visible = true;
                                locResetFuncUnitLabel.Visible = true;
                            }
                            // The source is taken from the alarm combo's text, so a name not known
                            // to get_source_from_name falls back to source 0.
                            byte locSource = get_source_from_name(locAlarmModeList.Text);
                            if (whichOC == true)
                            {
                                ScrnSup.OC1Src = locSource;
                                locOnSet.Text = ScrnSup.CF_OC1Setpoint.ToString(formatDP(locOnSet));
                                locOffReset.Text = ScrnSup.CF_OC1Resetpoint.ToString(formatDP(locOffReset));
                            }
                            else
                            {
                                ScrnSup.OC2Src = locSource;
                                locOnSet.Text = ScrnSup.CF_OC2Setpoint.ToString(formatDP(locOnSet));
                                locOffReset.Text = ScrnSup.CF_OC2Resetpoint.ToString(formatDP(locOffReset));
                            }
                            // Setpoint and reset point share the source's units, since both are
                            // compared against the same value.
                            locOnSetFuncUnitLabel.Text = ScrnSup.get_units(locSource);
                            locResetFuncUnitLabel.Text = ScrnSup.get_units(locSource);
                        }
                        else if ((ScrnSup.ID_SFT != 133 && locAlarmModeValue == 4) || (ScrnSup.ID_SFT == 133 && locAlarmModeValue == 3))
                        {
                            // Alarm value 4 (3 when ID_SFT is 133) shows only the delay and
                            // reset-action panels. The delay moves up to 210 because no setpoint
                            // panel sits above it.
                            panOCDelay.Visible = true;
                            panOCDelay.Top = (int)(210 * HeightFactor);
                            panOCDelay.Left = (int)(290 * WidthFactor);
                            panPOutResetAction.Top = (int)(99 * HeightFactor);
                            panPOutResetAction.Left = (int)(290 * WidthFactor);
                            panPOutResetAction.Visible = true;
                        }
                        else if ((ScrnSup.ID_SFT == 133 && locAlarmModeValue == 4))
                        {
                            // Alarm value 4 with ID_SFT 133 shows the clock panel. Value 5 below
                            // shows the interval panel. Any other value shows only the alarm flags
                            // and off-delay fields set above.
                            panOCClock.Top = (int)(100 * HeightFactor);
                            panOCClock.Left = (int)(93 * WidthFactor);
                            panOCClock.Visible = true;
                        }
                        else if ((ScrnSup.ID_SFT == 133 && locAlarmModeValue == 5))
                        {
                            panOCInterval.Top = (int)(100 * HeightFactor);
                            panOCInterval.Left = (int)(290 * WidthFactor);
                            panOCInterval.Visible = true;
                        }
                        break;
                    }
                case 3: // timer
                    {
                        // The timer type shows the function list and the timer panel, with both on
                        // and off timers.
                        locPulseModeValue = cbo_selects_wrapper(ScrnSup.POutFuncTimer, ScrnSup.POut1FuncMap, ScrnSup.POut2FuncMap, locPulseModeList, pulseMode, whichOC);
                        set_alaram_mode_off(whichOC, true);
                        locPulseFuncDes.Text = "timer function";
                        locPulseFuncDes.Visible = true;
                        locPulseModeList.Top = (int)(66 * HeightFactor);
                        locPulseModeList.Left = (int)(279 * WidthFactor);
                        locPulseModeList.Visible = true;
                        panOCTimer.Top = (int)(99 * HeightFactor);
                        panOCTimer.Left = (int)(290 * WidthFactor);
                        panOCTimer.Visible = true;
                        panOCOnTimer.Visible = true;
                        panOCOnTimer.Top = (int)(56 * HeightFactor);
                        panOCOffTimer.Visible = true;
                        break;
                    }
                case 4: // temperature reset timer
                    {
                        // The temperature reset type shows no function list. The timer panel moves
                        // left to 39 and holds only the on timer, placed at its top.
                        locPulseModeValue = cbo_selects_wrapper(ScrnSup.POutFuncTReset, ScrnSup.POut1FuncMap, ScrnSup.POut2FuncMap, locPulseModeList, pulseMode, whichOC);
                        set_alaram_mode_off(whichOC, true);
                        panOCTimer.Top = (int)(99 * HeightFactor);
                        panOCTimer.Left = (int)(39 * WidthFactor);
                        panOCTimer.Visible = true;
                        panOCOnTimer.Visible = true;
                        panOCOnTimer.Top = (int)(1 * HeightFactor);
                        break;
                    }
                case 5: // stop watch
                    {
                        // The stop watch type shows no extra controls and only refills the
                        // function list.
                        locPulseModeValue = cbo_selects_wrapper(ScrnSup.POutFuncStopW, ScrnSup.POut1FuncMap, ScrnSup.POut2FuncMap, locPulseModeList, pulseMode, whichOC);
                        set_alaram_mode_off(whichOC, true);
                        break;
                    }
                case 6: // manual set
                    {
                        locPulseModeValue = cbo_selects_wrapper(ScrnSup.POutFuncManual, ScrnSup.POut1FuncMap, ScrnSup.POut2FuncMap, locPulseModeList, pulseMode, whichOC);
                        set_alaram_mode_off(whichOC, true);
                        panOCManual.Top = (int)(104 * HeightFactor);
                        panOCManual.Left = (int)(52 * WidthFactor);
                        panOCManual.Visible = true;
                        if (whichOC == true)
                        {
                            // Bit 0 of PL_OC1Bits decides which manual radio button is checked, so
                            // exactly one of the pair is set.
                            radPOutManOn1.Checked = Convert.ToBoolean((ScrnSup.PL_OC1Bits & 0x1));
                            radPOutManOff1.Checked = !Convert.ToBoolean(ScrnSup.PL_OC1Bits & 0x1);
                        }
                        else
                        {
                            radPOutManOn2.Checked = Convert.ToBoolean((ScrnSup.PL_OC2Bits & 0x1));
                            radPOutManOff2.Checked = !Convert.ToBoolean(ScrnSup.PL_OC2Bits & 0x1);
                        }
                        break;
                    }
            }
            // Combo indexes are set only after the switch has settled the final function and alarm
            // values. Calls driven by the user's type change leave the combos' selections as they
            // are.
            if (findType == true)
            {
                if (whichOC == true)    //# OC1
                {
                    locPulseModeList.SelectedIndex = find_cbo_value(ScrnSup.POut1FuncMap, locPulseModeValue);
                    locAlarmModeList.SelectedIndex = find_cbo_value(ScrnSup.POut1AlarmMap, locAlarmModeValue);
                }
                else
                {
                    locPulseModeList.SelectedIndex = find_cbo_value(ScrnSup.POut2FuncMap, locPulseModeValue);
                    locAlarmModeList.SelectedIndex = find_cbo_value(ScrnSup.POut2AlarmMap, locAlarmModeValue);
                }
            }

            return Hide7AlarmValues;
        }

        /// <summary>
        /// Disables the digital-input choice while any OC output is in pulse mode 7, or any relay
        /// in mode 1, with the alarm mode 4 (3 when ID_SFT is 133). In that case CF_UserDI is
        /// forced to 0, item 0 is selected and relabeled, and the combo is locked. Otherwise item 0
        /// gets its plain label back and the combo is enabled, keeping the current selection.
        /// </summary>
        private void fix_digin_state()
        {
            if (ScrnSup.ID_SFT != 133)
            {
                if ((ScrnSup.CF_OC1PulseMode == 7 && ScrnSup.CF_OC1AlarmMode == 4) || (ScrnSup.CF_OC2PulseMode == 7 && ScrnSup.CF_OC2AlarmMode == 4)
                    || (ScrnSup.CF_Rly1Mode == 1 && ScrnSup.CF_Rly1AlarmMode == 4) || (ScrnSup.CF_Rly2Mode == 1 && ScrnSup.CF_Rly2AlarmMode == 4))
                {
                    ScrnSup.CF_UserDI = 0;
                    cboDigInput.SelectedIndex = 0;
                    // Item 0 is relabeled in place rather than added, so the combo must already
                    // hold at least one item.
                    cboDigInput.Items[0] = "disable (alarm input)";
                    cboDigInput.Enabled = false;
                }
                else
                {
                    cboDigInput.Items[0] = "disable";
                    cboDigInput.Enabled = true;
                }
            }
            else
            {
                if ((ScrnSup.CF_OC1PulseMode == 7 && ScrnSup.CF_OC1AlarmMode == 3) || (ScrnSup.CF_OC2PulseMode == 7 && ScrnSup.CF_OC2AlarmMode == 3)
                    || (ScrnSup.CF_Rly1Mode == 1 && ScrnSup.CF_Rly1AlarmMode == 3) || (ScrnSup.CF_Rly2Mode == 1 && ScrnSup.CF_Rly2AlarmMode == 3))
                {
                    ScrnSup.CF_UserDI = 0;
                    cboDigInput.SelectedIndex = 0;
                    cboDigInput.Items[0] = "disable (alarm input)";
                    cboDigInput.Enabled = false;
                }
                else
                {
                    cboDigInput.Items[0] = "disable";
                    cboDigInput.Enabled = true;
                }
            }
        }
    }
}

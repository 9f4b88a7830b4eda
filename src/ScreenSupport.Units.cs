// ScreenSupport part: the setup tabs' selection lists and maps, the signal sources and the unit conversions.
using System;

namespace MeterView_XL
{
    public partial class ScreenSupport
    {
        // Every list entry reads "code|label"; the code is what the configuration field stores.
        // Lists copied into a shared target (POutType, ROutType, ...) are padded with "" to the
        // target's length, so no entry of the previous mode survives the copy.

        // Unit lists by family; the codes follow MeterUnits' tables. Volume codes equal their list
        // position, as the total and k-factor combos store their index.
        public string[] VolumeUnits = { "0|CUSTOM", "1|GAL", "2|L", "3|IGAL", "4|M3", "5|BBL", "6|BU", "7|YD3", "8|FT3", "9|IN3", "10|LBBL", "11|BBBL", "12|HL" };
        public string[] HeightUnits = { "0|IN", "1|FT", "2|FT-IN", "3|YD", "4|MM", "5|CM", "6|CUSTOM", "7|M" };
        public string[] HeightNoCustUnits = { "0|IN", "1|FT", "2|FT-IN", "3|YD", "4|MM", "5|CM", "7|M" };
        // Tank sizes: codes below 4 give the capacity in gallons, the others in litres.
        public string[] HeightRHTUnits = { "0|IN", "1|FT", "3|YD", "4|MM", "5|CM", "7|M" };
        public string[] HeightFtInOnly = { "2|FT-IN" };
        public string[] TempUnits = { "0|DEG F", "1|DEG C", "2|K", "3|CUSTOM" };
        // Codes 0-2 are inch based and 3-11 metric, which picks the tank unit for a level from pressure.
        public string[] PressureUnits = { "0|PSI", "1|INH2O", "2|FTH2O", "3|BAR", "4|MBAR", "5|KPA", "6|PA", "7|MPA", "8|KG/CM2", "9|MMH2O",
            "10|CMH2O", "11|MH2O", "12|INHG", "13|MMHG", "14|ATM", "15|CUSTOM" };
        public string[] WeightUnits = { "0|LB", "1|KG", "2|OZ", "3|G", "4|TON", "5|TONNE", "6|CUSTOM" };
        public string[] RateTimeUnits = { "0|SEC", "1|MIN", "2|HR", "3|DAY" };
        public string[] UnitsFamilyPV = { "0|volume", "1|height", "2|temp", "3|pressure", "4|weight", "5|volume rate", "6|custom" };
        public string[] UnitsFamilyTotal = { "5|volume rate" };
        public string[] UnitsFamilyFtIn = { "1|height" };

        // Feet-inch fraction choices and their denominators; for 1 (auto) the caller picks among 2-16.
        public string[] FtInFracSel = { "0|whole inch", "1|auto", "2|1/2", "3|1/4", "4|1/8", "5|1/16" };
        public double[] FtInFractions = { 1, 16, 2, 4, 8, 16 };

        // Total multiplier: its code is the top two bits of the total units byte.
        public string[] TotalX = { "0|x1", "64|x10", "128|x100", "192|x1000" };
        public string[] LabelX = { "", "x10 ", "x100 ", "x1000 " };
        public double[] TotalXDiv = { 1, 10, 100, 1000 };

        public string[] FunctionPV1 = { "0|linear", "1|square root", "2|exponent" };
        public string[] FunctionPV2H = { "0|linear", "3|round horizontal tank" };
        public string[] InputmA = { "0|4-20 mA" };
        public string[] InputPulse = { "0|NPN open collector", "1|PNP", "2|reed switch", "3|magnetic coil" };

        // Front display lines; the stored code is the list position.
        private static readonly string[] TopFlow = { "0|RATE", "1|TOTAL", "2|GTOTAL", "3|UNITS", "4|TAG" };
        private static readonly string[] BotFlow = { "0|TOTAL", "1|GTOTAL", "2|RATE", "3|UNITS", "4|TAG", "5|OFF" };
        public string[] TopDispRate = TopFlow, TopPulseDispRate = TopFlow, BotDispRate = BotFlow, BotPulseDispRate = BotFlow;
        public string[] TopDispOnePV = { "0|PV", "1|UNITS", "2|TAG" };
        public string[] BotDispOnePV = { "0|UNITS", "1|PV", "2|PV PCT", "3|TAG", "4|OFF" };
        public string[] TopDispTwoPV = { "0|PV1", "1|PV2", "2|UNITS", "3|TAG" };
        public string[] BotDispTwoPV = { "0|PV2", "1|PV1", "2|UNITS", "3|PV1 PCT", "4|PV2 PCT", "5|TAG", "6|OFF" };

        // Bar graph: codes below 3 (below 1 on model 133) take no scale.
        public string[] BGTotal = { "0|OFF", "1|RATE PCT", "3|RATE", "5|TOTAL" };
        public string[] BGPV1 = { "0|OFF", "1|PV PCT", "3|PV" };
        public string[] BGPV2 = { "0|OFF", "1|PV1 PCT", "2|PV2 PCT", "3|PV1", "4|PV2" };
        public string[] BGPulse = { "0|OFF", "1|RATE", "2|TOTAL" };
        // Backlight lists are plain labels: on/off, and on model 133 seven options with off last.
        public string[] BL124 = { "on", "off" };
        public string[] BL133 = { "always on", "on 5 sec", "on 10 sec", "on 30 sec", "on 1 min", "on 5 min", "on 10 min", "off" };

        // 4-20 mA source: codes below 3 are the signal sources 0-2 the output follows.
        private static readonly string[] MAFlow = { "0|rate", "2|total", "3|retransmit", "4|disable" };
        public string[] maOutTotal = MAFlow, maOutPulse = MAFlow;
        public string[] maOutPV1 = { "0|PV", "3|retransmit", "4|disable" };
        public string[] maOutDual = { "0|PV1", "1|PV2", "3|retransmit", "4|disable" };

        private static readonly string[] KeysFlow = { "0|disable", "1|reset total", "2|reset grand total", "3|display max", "4|display min",
            "5|reset max & min", "6|hold display", "7|acknowledge alarms", "8|start batch", "9|stop batch" };
        private static readonly string[] KeysPV = { "0|disable", "3|display max", "4|display min", "5|reset max & min", "6|hold display",
            "7|acknowledge alarms" };
        public string[] UserFuncKeysRate = KeysFlow, UserFuncKeysPulse = KeysFlow, UserFuncKeysPV1 = KeysPV, UserFuncKeysPV2 = KeysPV;

        // Pulse outputs. Types 0-6; the function code is the stored pulse mode (0 off, 1 rate or PV1,
        // 2 PV2, 3 total, 4 grand total, 5 quad, 6 test, 7 alarm, 8-9 timer, 10 total reset,
        // 11 stopwatch, 12 manual).
        public string[] POutTypeRate = { "0|disable", "1|pulse", "2|alarm", "3|timer", "4|total reset", "5|stopwatch", "" };
        public string[] POutTypePV = { "0|disable", "1|pulse", "2|alarm", "3|timer", "5|stopwatch", "", "" };
        public string[] POutTypePulse = { "0|disable", "1|pulse", "2|alarm", "3|timer", "4|total reset", "5|stopwatch", "6|manual" };
        public string[] POutType = new string[7];
        public string[] POutFuncRate = { "1|rate", "3|total", "4|grand total", "5|quad", "6|test", "" };
        public string[] POutFuncPV1 = { "1|PV1", "6|test", "", "", "", "" };
        public string[] POutFuncPV2 = { "1|PV1", "2|PV2", "6|test", "", "", "" };
        public string[] POutFuncPulse = { "1|rate", "2|retran", "3|total", "4|grand total", "5|quad", "6|test" };
        public string[] POutFuncType = new string[6];
        public string[] POutFuncOff = { "0|off" }, POutFuncAlarm = { "7|alarm" }, POutFuncTimer = { "8|timer single", "9|timer continuous" },
            POutFuncTReset = { "10|total reset" }, POutFuncStopW = { "11|stopwatch" }, POutFuncManual = { "12|manual" };
        // Signal source of each pulse mode, for the count's units and decimals (test counts in Hz).
        public byte[] OC_DP = { 0, 0, 1, 2, 3, 0, 4, 0, 0, 0, 0, 0, 0 };

        // Alarm codes: 0 rate/PV1, 1 PV2, 2 total, 3 grand total, 4 digital input, 5 off; on model
        // 133: 0 rate, 1 total, 2 grand total, 3 digital input, 4 clock, 5 interval, 6 off.
        private static readonly string[] AlarmRate = { "0|rate", "2|total", "3|grand total", "4|digital input", "", "" };
        private static readonly string[] AlarmPV1 = { "0|PV", "4|digital input", "", "", "", "" };
        private static readonly string[] AlarmPV2 = { "0|PV1", "1|PV2", "4|digital input", "", "", "" };
        private static readonly string[] AlarmPulse = { "0|rate", "1|total", "2|grand total", "3|digital input", "4|clock", "5|interval" };
        private static readonly string[] AlarmOff = { "5|off" }, AlarmOffPulse = { "6|off" };
        public string[] POutAlarmRate = AlarmRate, POutAlarmPV1 = AlarmPV1, POutAlarmPV2 = AlarmPV2, POutAlarmPulse = AlarmPulse;
        public string[] ROutAlarmRate = AlarmRate, ROutAlarmPV1 = AlarmPV1, ROutAlarmPV2 = AlarmPV2, ROutAlarmPulse = AlarmPulse;
        public string[] POutAlarmOff = AlarmOff, POutAlarmOffPulse = AlarmOffPulse, ROutAlarmOff = AlarmOff, ROutAlarmOffPulse = AlarmOffPulse;
        public string[] POutAlarmType = new string[6], ROutAlarmType = new string[6];

        // Relays. Types 0 disable, 1 alarm, 2 pump, 3 sample, 4 timer, 5 batch, 6 stopwatch, 7 manual;
        // the function code is the stored relay mode (see RelayMode124/133 of the form).
        public string[] ROutTypeRate = { "0|disable", "1|alarm", "2|pump control", "3|sample", "4|timer", "5|batch", "6|stopwatch" };
        public string[] ROutTypeRate2NB = { "0|disable", "1|alarm", "2|pump control", "3|sample", "4|timer", "6|stopwatch" };
        public string[] ROutTypePV = { "0|disable", "1|alarm", "2|pump control", "4|timer", "6|stopwatch", "", "" };
        public string[] ROutTypePulse = { "0|disable", "1|alarm", "3|sample", "4|timer", "5|batch", "6|stopwatch", "7|manual" };
        public string[] ROutTypePulse2NB = { "0|disable", "1|alarm", "3|sample", "4|timer", "6|stopwatch", "7|manual" };
        public string[] ROutType = new string[7];
        public string[] ROutFuncOff = { "0|off" }, ROutFuncAlarm = { "1|alarm" }, ROutFuncPump1 = { "2|pump", "3|pump alternation" },
            ROutFuncPump2 = { "2|pump" }, ROutFuncSample = { "4|sample" }, ROutFuncTimer = { "5|timer single", "6|timer continuous" },
            ROutFuncBatch = { "7|batch" }, ROutFuncStopW = { "8|stopwatch" };
        public string[] ROutFuncPulseSample = { "2|sample" }, ROutFuncPulseTimer = { "3|timer single", "4|timer continuous" },
            ROutFuncPulseBatch = { "5|batch" }, ROutFuncPulseStopW = { "6|stopwatch" }, ROutFuncPulseManual = { "7|manual" };
        public string[] ROutPumpPV = { "0|PV", "" }, ROutPumpPV2 = { "0|PV1", "1|PV2" }, ROutPumpType = new string[2];
        public string[] POutAltPumpPV = { "0|PV", "" }, POutAltPumpPV2 = { "0|PV1", "1|PV2" }, ROutAltPumpType = new string[2];

        // Reset action in bits 5-7 of an alarm flags byte, by list position; 255 ends the map.
        public byte[] ResetActionMap = { 0x00, 0x20, 0x40, 0x60, 0xFF };

        // cbo_selects writes each list's codes here by combo index, then an end marker.
        private const int ListMapSize = 20;
        public byte[] InputMap = new byte[ListMapSize], TopDispMap = new byte[ListMapSize], BotDispMap = new byte[ListMapSize],
            maOutMap = new byte[ListMapSize], BGMap = new byte[ListMapSize], UFMap = new byte[ListMapSize], UFMap2 = new byte[ListMapSize],
            ScaleUnitsMap = new byte[ListMapSize], ScaleUnitsMap2 = new byte[ListMapSize], DispUnitsMap = new byte[ListMapSize],
            DispUnitsMap2 = new byte[ListMapSize], KFactUnitsMap = new byte[ListMapSize], TotalUnitsMap = new byte[ListMapSize],
            GTotalUnitsMap = new byte[ListMapSize], PV1FuncMap = new byte[ListMapSize], PV2FuncMap = new byte[ListMapSize],
            TotalXMap = new byte[ListMapSize], GTotalXMap = new byte[ListMapSize], UserFuncMap = new byte[ListMapSize],
            POutTypeMap = new byte[ListMapSize], POut1FuncMap = new byte[ListMapSize], POut2FuncMap = new byte[ListMapSize],
            POut1AlarmMap = new byte[ListMapSize], POut2AlarmMap = new byte[ListMapSize], ROut1TypeMap = new byte[ListMapSize],
            ROut2TypeMap = new byte[ListMapSize], ROut1FuncMap = new byte[ListMapSize], ROut2FuncMap = new byte[ListMapSize],
            ROut1AlarmMap = new byte[ListMapSize], ROut2AlarmMap = new byte[ListMapSize], DispVolRateMap = new byte[ListMapSize],
            DispVolRateMap2 = new byte[ListMapSize], ScaleVolRateMap = new byte[ListMapSize], ScaleVolRateMap2 = new byte[ListMapSize];

        /// <summary>
        /// Limits in base units and decimals of one signal source.
        /// </summary>
        public struct SignalSource
        {
            public double HighLimit;
            public double LowLimit;
            public int CurrentDP;
        }

        // Signal sources: 0 PV1 or rate, 1 PV2, 2 total, 3 grand total, 4 none (counts, mA set by
        // the host), 5 tank size. The *Src fields say which one a field follows.
        private const byte RhtSource = 5;
        public SignalSource[] SS = new SignalSource[6];
        public byte OC1Src, OC2Src, Rly1Src, Rly2Src, mADispSrc, Samp1Src = 2, Samp2Src = 2;
        public readonly byte RHTSrc = RhtSource, cutoffSrc = 0;

        public string PV1Units = "", PV2Units = "", TotalUnits = "", GTotalUnits = "";
        public string PV1ScaleUnits => units_name(CF_PV1UnitsType, CF_PV1ScaleUnits, CF_PV1CustomUnits, CF_PV1ScaleRateTimeUnits);
        public string PV2ScaleUnits => units_name(CF_PV2UnitsType, CF_PV2ScaleUnits, CF_PV2CustomUnits, CF_PV2ScaleRateTimeUnits);
        public string TotalLabelX = "", GTotalLabelX = "";

        /// <summary>
        /// Rebuilds the unit names and the SS entries from the configuration. A setpoint may reach
        /// what the meter shows: six digits for a process value, eight for a total.
        /// </summary>
        public void init_scale_source()
        {
            PV1Units = units_name(CF_PV1UnitsType, CF_PV1DispUnits, CF_PV1CustomUnits, CF_PV1DispRateTimeUnits);
            PV2Units = units_name(CF_PV2UnitsType, CF_PV2DispUnits, CF_PV2CustomUnits, CF_PV2DispRateTimeUnits);
            TotalUnits = units_name(0, (byte)(CF_TotalDispUnits & 0x3F), CF_TotalCustomUnits, 0);
            GTotalUnits = units_name(0, (byte)(CF_GTotalDispUnits & 0x3F), CF_GTotalCustomUnits, 0);

            SS[0].CurrentDP = CF_PV1DP;
            SS[1].CurrentDP = CF_PV2DP;
            SS[2].CurrentDP = CF_TotalDP;
            SS[3].CurrentDP = CF_GTotalDP;
            SS[RhtSource].CurrentDP = 2;
            for (byte i = 0; i < SS.Length; i++)
            {
                bool total = i == 2 || i == 3;
                double scale = Math.Pow(10, SS[i].CurrentDP);
                SS[i].HighLimit = conv_to_base((total ? 99999999 : 999999) / scale, i);
                SS[i].LowLimit = conv_to_base(total || i == 4 ? 0 : -99999 / scale, i);
            }
        }

        public double conv_to_base(double value, byte source)
        {
            return convert_source(value, source, true);
        }

        public double conv_from_base(double value, byte source)
        {
            return convert_source(value, source, false);
        }

        public string get_units(byte source)
        {
            switch (source)
            {
                case 0: return PV1Units;
                case 1: return PV2Units;
                case 2: return TotalUnits;
                case 3: return GTotalUnits;
                case RhtSource: return units_name(1, CF_RhtUnits, "", 0);
                default: return "";
            }
        }

        public string get_DP_format(int decimals)
        {
            return decimals > 0 ? "#0." + new string('0', decimals) : "#0";
        }

        /// <summary>
        /// Text of one front display item in at most width places; a number's decimal point sits on
        /// a digit and takes none. A number too long for the line shows as dashes; with split set
        /// its leading digits go to overflow instead, for the other line.
        /// </summary>
        public string get_disp_value(string item, int width, bool split, out string overflow)
        {
            string text;
            bool number = true;
            switch (item)
            {
                case "RATE":
                case "PV":
                case "PV1":
                    text = PL_PV1.ToString(get_DP_format(CF_PV1DP));
                    break;
                case "PV2":
                    text = PL_PV2.ToString(get_DP_format(CF_PV2DP));
                    break;
                case "TOTAL":
                    text = (PL_Total / TotalXDiv[CF_TotalDispUnits >> 6]).ToString(get_DP_format(CF_TotalDP));
                    break;
                case "GTOTAL":
                    text = (PL_GTotal / TotalXDiv[CF_GTotalDispUnits >> 6]).ToString(get_DP_format(CF_GTotalDP));
                    break;
                case "PV PCT":
                case "PV1 PCT":
                    text = PL_PV1_Percent.ToString("#0.0");
                    break;
                case "PV2 PCT":
                    text = PL_PV2_Percent.ToString("#0.0");
                    break;
                case "UNITS":
                    text = PV1Units;
                    number = false;
                    break;
                case "TAG":
                    text = CF_Tag.Trim();
                    number = false;
                    break;
                default:
                    text = "";
                    break;
            }
            int point = number ? text.IndexOf('.') : -1;
            int places = point >= 0 ? text.Length - 1 : text.Length;
            overflow = "";
            if (places <= width)
                return text;
            if (!number)
                return text.Substring(0, width);
            if (!split)
                return new string('-', width);
            overflow = text.Substring(0, point >= text.Length - width ? places - width : text.Length - width);
            return text.Substring(overflow.Length);
        }

        private double convert_source(double value, byte source, bool toBase)
        {
            byte family = 0, units, time = 0;
            double factor = 1;
            switch (source)
            {
                case 0:
                    family = CF_PV1UnitsType;
                    units = CF_PV1DispUnits;
                    time = CF_PV1DispRateTimeUnits;
                    factor = CF_PV1FactorCustomUnits;
                    break;
                case 1:
                    family = CF_PV2UnitsType;
                    units = CF_PV2DispUnits;
                    time = CF_PV2DispRateTimeUnits;
                    factor = CF_PV2FactorCustomUnits;
                    break;
                case 2:
                    units = (byte)(CF_TotalDispUnits & 0x3F);
                    factor = CF_TotalFactorCustomUnits;
                    break;
                case 3:
                    units = (byte)(CF_GTotalDispUnits & 0x3F);
                    factor = CF_GTotalFactorCustomUnits;
                    break;
                case RhtSource:
                    family = 1;
                    units = CF_RhtUnits;
                    break;
                default:
                    return value;
            }
            return toBase ? MeterUnits.ConvertToBase(value, family, units, time, factor)
                : MeterUnits.ConvertFromBase(value, family, units, time, factor);
        }

        // Unit name of a family's code: a custom unit takes its custom name, a rate adds its time base.
        private string units_name(byte family, byte code, string custom, byte time)
        {
            string name = family == 6 ? "CUSTOM" : list_label(family_units(family), code);
            if (name == "CUSTOM")
                name = custom.Trim();
            return family == 5 ? name + "/" + list_label(RateTimeUnits, time) : name;
        }

        private string[] family_units(byte family)
        {
            switch (family)
            {
                case 1: return HeightUnits;
                case 2: return TempUnits;
                case 3: return PressureUnits;
                case 4: return WeightUnits;
                default: return VolumeUnits;
            }
        }

        private static string list_label(string[] list, byte code)
        {
            foreach (string entry in list)
            {
                if (entry.StartsWith(code + "|"))
                    return entry.Substring(entry.IndexOf('|') + 1);
            }
            return "";
        }
    }
}

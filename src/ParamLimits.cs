// Entry limits for every box the form checks, found by the control's Name (get_limit_index).
namespace MeterView_XL
{
    /// <summary>
    /// Holds the entry rules for the form's checked boxes in one array, Limits, with one ParamLimit
    /// per box. Limits is an instance field with an inline initializer, so each ParamLimits object
    /// builds its own copy of the table. Every Name in it is distinct. The reading-label boxes are
    /// all covered by the single "LabelEditField" entry rather than one entry each. Entries are
    /// grouped by screen: input and scale, display, pulse outputs, durations, relays, batch, mA
    /// output, advanced, system and main screen.
    /// </summary>
    public class ParamLimits
    {
        /// <summary>
        /// ParamLimit is a value type, so copying an entry out of Limits into a variable gives an
        /// independent copy. Changing a field of that copy leaves the table unchanged, while
        /// assigning through Limits[i] changes the stored entry.
        /// </summary>
        public struct ParamLimit
        {
            /// <summary>
            /// Holds the control's Name exactly as written in the table, such as "txtKFactor". For
            /// the reading-label boxes it is "LabelEditField".
            /// </summary>
            public string Name;
            /// <summary>
            /// In the table, every "int" entry has SigSrc "0", and every "none" entry has SigSrc
            /// "none" with both limits 0, so the type alone tells text from numbers.
            /// </summary>
            public string ScreenType;   // "double", "float", "int" or "none" (text and unchecked boxes)
            /// <summary>
            /// For example, txtXmitDelay allows 3 characters for a high of 255, and each alarm and
            /// interval duration allows 5 characters for at most 86399.
            /// </summary>
            public int MaxLength;       // characters a key may fill, or the padded length of a text
            /// <summary>
            /// True only on entries that can take feet and inches: the bar graph end points, the
            /// output and relay set and reset points, and the two mA display points.
            /// </summary>
            public bool UseFeetInch;
            /// <summary>
            /// Where SigSrc is a digit, it matches the places of the limits. "6" on txtKFactor fits
            /// its low limit of 0.000001, "4" on txtScaleExpo fits 9.9999, and "1" on txtBypass
            /// fits 99.9.
            /// </summary>
            public string SigSrc;       // a source get_limit/formatDP switch on, or a fixed DP of "0".."9"
            /// <summary>
            /// HighLimit is never below LowLimit in the table. Both set to 0 marks an entry with no
            /// range of its own: either a text or a value whose range is taken elsewhere.
            /// </summary>
            public double HighLimit;    // base units where get_limit converts from base
            /// <summary>
            /// Only the bar graph and mA display points go below zero, down to -99999 against a
            /// high of 99999999. Every other low limit is 0 or positive, such as 0.00001 on the
            /// conversion factors.
            /// </summary>
            public double LowLimit;

            /// <summary>
            /// Stores each argument as given; nothing here checks the order of the limits, the
            /// length or the source string.
            /// </summary>
            public ParamLimit(string name, string screenType, int maxLength, bool useFeetInch, string sigSrc,
                double highLimit, double lowLimit)
            {
                Name = name;
                ScreenType = screenType;
                MaxLength = maxLength;
                UseFeetInch = useFeetInch;
                SigSrc = sigSrc;
                HighLimit = highLimit;
                LowLimit = lowLimit;
            }
        }

        // Output and relay set/reset points and counts take their range from ScrnSup.SS, so their
        // own limits here are unused. Seconds fields are whole numbers (uint, short, byte).
        public ParamLimit[] Limits =
        {
            // input and scale
            new ParamLimit("txtKFactor",               "double", 10, false, "6",         999999,   0.000001),
            new ParamLimit("txtLowGate",               "int",     2, false, "0",         98,       0),
            new ParamLimit("txtHighGate",              "int",     2, false, "0",         99,       1),
            new ParamLimit("txtScaleExpo",             "float",   6, false, "4",         9.9999,   0.1),
            new ParamLimit("txtRHTDiameter",           "float",   8, false, "RHTSrc",    99999,    0),
            new ParamLimit("txtRHTLength",             "float",   8, false, "RHTSrc",    99999,    0),
            new ParamLimit("txtUnitName",              "none",    6, false, "none",      0,        0),
            new ParamLimit("txtPV2UnitName",           "none",    6, false, "none",      0,        0),
            // display
            new ParamLimit("txtDispRateName",          "none",    6, false, "none",      0,        0),
            new ParamLimit("txtDispPV2Name",           "none",    6, false, "none",      0,        0),
            new ParamLimit("txtDispTotalName",         "none",    6, false, "none",      0,        0),
            new ParamLimit("txtDispGTotalName",        "none",    6, false, "none",      0,        0),
            new ParamLimit("txtDispRateConvFactor",    "float",  10, false, "5",         999999,   0.00001),
            new ParamLimit("txtPV2DispRateConvFactor", "float",  10, false, "5",         999999,   0.00001),
            new ParamLimit("txtDispTotalConvFactor",   "float",  10, false, "5",         999999,   0.00001),
            new ParamLimit("txtDispGTotalConvFactor",  "float",  10, false, "5",         999999,   0.00001),
            new ParamLimit("txtTopCustTag",            "none",    6, false, "none",      0,        0),
            new ParamLimit("txtBGScale0",              "double", 10, true,  "PV1Src",    99999999, -99999),
            new ParamLimit("txtBGScale100",            "double", 10, true,  "PV1Src",    99999999, -99999),
            // pulse outputs
            new ParamLimit("txtPOutCount1",            "float",  10, false, "OC1Src",    0,        0),
            new ParamLimit("txtPOutCount2",            "float",  10, false, "OC2Src",    0,        0),
            new ParamLimit("txtPOutSet1",              "double", 10, true,  "OC1Src",    0,        0),
            new ParamLimit("txtPOutReset1",            "double", 10, true,  "OC1Src",    0,        0),
            new ParamLimit("txtPOutSet2",              "double", 10, true,  "OC2Src",    0,        0),
            new ParamLimit("txtPOutReset2",            "double", 10, true,  "OC2Src",    0,        0),
            new ParamLimit("txtPOutOnDelay1",          "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtPOutOffDelay1",         "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtPOutOnDelay2",          "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtPOutOffDelay2",         "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtPOutTimerOn1",          "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtPOutTimerOff1",         "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtPOutTimerOn2",          "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtPOutTimerOff2",         "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtPOutMessage1",          "none",    8, false, "none",      0,        0),
            new ParamLimit("txtPOutMessage2",          "none",    8, false, "none",      0,        0),
            // alarm clock and interval durations (OC1, OC2, relay 1, relay 2), at most a day
            new ParamLimit("txtAlarmDuration1",        "int",     5, false, "0",         86399,    0),
            new ParamLimit("txtAlarmDuration2",        "int",     5, false, "0",         86399,    0),
            new ParamLimit("txtAlarmDuration3",        "int",     5, false, "0",         86399,    0),
            new ParamLimit("txtAlarmDuration4",        "int",     5, false, "0",         86399,    0),
            new ParamLimit("txtIntervalDuration1",     "int",     5, false, "0",         86399,    0),
            new ParamLimit("txtIntervalDuration2",     "int",     5, false, "0",         86399,    0),
            new ParamLimit("txtIntervalDuration3",     "int",     5, false, "0",         86399,    0),
            new ParamLimit("txtIntervalDuration4",     "int",     5, false, "0",         86399,    0),
            // relays
            new ParamLimit("txtROutSet1",              "double", 10, true,  "Rly1Src",   0,        0),
            new ParamLimit("txtROutReset1",            "double", 10, true,  "Rly1Src",   0,        0),
            new ParamLimit("txtROutSet2",              "double", 10, true,  "Rly2Src",   0,        0),
            new ParamLimit("txtROutReset2",            "double", 10, true,  "Rly2Src",   0,        0),
            new ParamLimit("txtROutOnDelay1",          "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtROutOffDelay1",         "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtROutOnDelay2",          "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtROutOffDelay2",         "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtROutTimerOn1",          "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtROutTimerOff1",         "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtROutTimerOn2",          "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtROutTimerOff2",         "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtROutAltTime1",          "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtROutMessage1",          "none",    8, false, "none",      0,        0),
            new ParamLimit("txtROutMessage2",          "none",    8, false, "none",      0,        0),
            new ParamLimit("txtRly1SampleCount",       "float",  10, false, "Samp1Src",  99999999, 0),
            new ParamLimit("txtRly2SampleCount",       "float",  10, false, "Samp2Src",  99999999, 0),
            new ParamLimit("txtRly1SampleTime",        "int",     6, false, "0",         999999,   0),
            new ParamLimit("txtRly2SampleTime",        "int",     6, false, "0",         999999,   0),
            // batch: the presets' upper limit is CF_BatchPresetMax
            new ParamLimit("txtRlyPreset1",            "double", 10, false, "BatchLimit", 99999999, 0),
            new ParamLimit("txtRlyPreclose2",          "double", 10, false, "BatchLimit", 99999999, 0),
            new ParamLimit("txtRlyMaxPreset1",         "double", 10, false, "TotalSrc",  99999999, 0),
            new ParamLimit("txtBatchDelay1",           "int",     6, false, "0",         999999,   0),
            // 4-20 mA output
            new ParamLimit("txtmAOutDisp1",            "float",  10, true,  "mADispSrc", 99999999, -99999),
            new ParamLimit("txtmAOutDisp2",            "float",  10, true,  "mADispSrc", 99999999, -99999),
            new ParamLimit("txtmAOutOutput1",          "float",   6, false, "3",         24,       0),
            new ParamLimit("txtmAOutOutput2",          "float",   6, false, "3",         24,       0),
            // advanced
            new ParamLimit("txtCutoff",                "float",   8, false, "cutoffSrc", 999999,   0),
            new ParamLimit("txtBypass",                "float",   4, false, "1",         99.9,     0),
            new ParamLimit("txtInitialTotal",          "double", 10, false, "TotalSrc",  99999999, 0),
            new ParamLimit("txtInitialGTotal",         "double", 10, false, "GTotalSrc", 99999999, 0),
            // system
            new ParamLimit("txtSystemTag",             "none",   12, false, "none",      0,        0),
            new ParamLimit("txtModbusTag",             "none",   16, false, "none",      0,        0),
            new ParamLimit("txtXmitDelay",             "int",     3, false, "0",         255,      0),
            // main screen: manual mA (0 = auto) and the reading labels, which all share one Name
            new ParamLimit("txtMCmAValue",             "float",   6, false, "3",         24,       0),
            new ParamLimit("LabelEditField",           "none",   16, false, "none",      0,        0),
        };
    }
}

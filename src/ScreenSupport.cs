// ScreenSupport, data model part: the meter's ID, poll readings, configuration fields and model tables.
using System;
using System.Text;

namespace MeterView_XL
{
    public partial class ScreenSupport
    {
        /// <summary>
        /// One entry of a model table. It holds the model string, the name the model is offered by
        /// (PLModelString, empty until set_PL_model fills it), and three feature flags. The
        /// constructor takes the flags in the order totalizer, bar graph, feet-and-inches only.
        /// </summary>
        public class MeterModel
        {
            public string modelString;
            public string PLModelString = "";
            public bool supportsTotalizer;
            public bool supportsBarGraph;
            public bool FtInOnly;

            public MeterModel(string model, bool totalizer, bool barGraph, bool ftIn)
            {
                modelString = model;
                supportsTotalizer = totalizer;
                supportsBarGraph = barGraph;
                FtInOnly = ftIn;
            }
        }

        /// <summary>
        /// Set only by the constructor; it is the form this model works for.
        /// </summary>
        public MVXL_Main MainForm;

        // Buffers the link fills and ConfigData saves and loads whole.
        public byte[] MeterViewHeader = new byte[256];
        /// <summary>
        /// The accessors below read fixed offsets into these arrays, so each array must keep at
        /// least its allocated length. Offsets reach 8 in MeterID, 85 in MeterPoll and 941 in
        /// MeterConfig.
        /// </summary>
        public byte[] MeterID = new byte[20];
        public byte[] MeterPoll = new byte[128];
        public byte[] MeterConfig = new byte[970];
        public byte[] ManualMode = new byte[11];
        public int PagesInMeter = 18;

        // The index in each table is the model number the meter reports in MeterID[2]; index 0 is
        // a custom model and is never offered. PLModelString comes from MVXLDefinitions.txt.
        public MeterModel[] Model_SFT124 =
        {
            new MeterModel("Custom", false, false, false),
            new MeterModel("PD6602", false, false, false),
            new MeterModel("PD6603", false, true, true),
            new MeterModel("PD6604", false, true, false),
            new MeterModel("PD6606", false, false, false),
            new MeterModel("PD6607", false, true, true),
            new MeterModel("PD6608", false, true, false),
            new MeterModel("PD6622", true, false, false),
            new MeterModel("PD6624", true, true, false),
            new MeterModel("PD6626", true, false, false),
            new MeterModel("PD6628", true, true, false)
        };
        public MeterModel[] Model_SFT125 =
        {
            new MeterModel("Custom", false, false, false),
            new MeterModel("PD6907", false, true, true),
            new MeterModel("PD6908", false, true, false),
            new MeterModel("PD6928", true, true, false)
        };
        /// <summary>
        /// Every SFT 133 entry supports the totalizer, including the Custom entry at index 0.
        /// </summary>
        public MeterModel[] Model_SFT133 =
        {
            new MeterModel("Custom", true, false, false),
            new MeterModel("PD6934", true, true, false),
            new MeterModel("PD6938", true, true, false)
        };

        // Names of the source-mask bits of a downloaded log record; bits 3 to 13 match CF_logFlags.
        public string[] LogStatus =
        {
            "Interval", "Log Time", "Key", "Daily", "Hourly", "Power Up", "Total Reset", "Grand Total Reset",
            "OC1", "OC2", "Relay 1", "Relay 2", "Hold", "Unhold", "Time Set", "Log Full"
        };

        /// <summary>
        /// Indexed by the low four bits of an output's status byte, so a byte of 0x13 reads entry
        /// 3, "Alarm On". Codes 0 and 4 both read "Off", and codes 1 and 5 both read "On".
        /// </summary>
        private static readonly string[] OutputState = { "Off", "On", "Alarm Off", "Alarm On", "Off", "On", "Alarm Ack", "Alarm Ack", "Manual Off", "Manual On" };

        // SFT 133 keeps the total and grand total passwords in config block 3, the others in block 1.
        private int PasswordAt = 24;

        /// <summary>
        /// Keeps the form it belongs to. All buffers start zeroed, and PasswordAt starts at 24
        /// until change_meter_map sets it.
        /// </summary>
        public ScreenSupport(MVXL_Main form)
        {
            MainForm = form;
        }

        // ---- ID (MeterID: [1] 0x01, [2] model, [3] SFT, [6] bit 0 locked, [7].[8] firmware version)

        public byte ID_Model { get => MeterID[2]; set => MeterID[2] = value; }
        public byte ID_SFT { get => MeterID[3]; set => MeterID[3] = value; }
        /// <summary>
        /// Only bit 0 of MeterID[6] is tested; the other bits are ignored.
        /// </summary>
        public bool ID_Permlock => (MeterID[6] & 1) != 0;
        /// <summary>
        /// Both bytes are printed as plain decimal numbers, so bytes 2 and 15 read "2.15" and bytes
        /// 2 and 5 read "2.5".
        /// </summary>
        public string ID_Version => MeterID[7] + "." + MeterID[8];

        // ---- Poll (frame A at MeterPoll 0..63, frame B at 64..127; base units, see protocol notes)

        public byte PL_Year => MeterPoll[3];
        /// <summary>
        /// BitConverter follows the host's byte order, so on a little-endian PC byte 4 is the
        /// lowest byte of PL_Seconds. The same holds for every multi-byte value in these buffers.
        /// </summary>
        public uint PL_Seconds => BitConverter.ToUInt32(MeterPoll, 4);
        public float BASE_PV1 => BitConverter.ToSingle(MeterPoll, 10);
        public double BASE_Total => BitConverter.ToDouble(MeterPoll, 14);
        public float BASE_PV2 => BitConverter.ToSingle(MeterPoll, 34);
        /// <summary>
        /// The second argument of conv_from_base is 0 for PV1 and for the max and min readings, 1
        /// for PV2, 2 for the total and 3 for the grand total.
        /// </summary>
        public double PL_PV1 => conv_from_base(BASE_PV1, 0);
        public double PL_PV2 => conv_from_base(BASE_PV2, 1);
        public double PL_Total => conv_from_base(BASE_Total, 2);
        public double PL_GTotal => conv_from_base(BitConverter.ToDouble(MeterPoll, 22), 3);
        public double PL_Max => conv_from_base(BitConverter.ToSingle(MeterPoll, 38), 0);
        public double PL_Min => conv_from_base(BitConverter.ToSingle(MeterPoll, 42), 0);
        /// <summary>
        /// Percent, mA and frequency readings are returned as stored, with no unit conversion.
        /// </summary>
        public float PL_PV1_Percent => BitConverter.ToSingle(MeterPoll, 46);
        public float PL_PV2_Percent => BitConverter.ToSingle(MeterPoll, 50);
        public float PL_mAIn => BitConverter.ToSingle(MeterPoll, 54);
        public float PL_mAOut => BitConverter.ToSingle(MeterPoll, 58);
        /// <summary>
        /// The four output status bytes sit at offsets 30 to 33 of frame A, between the totals and
        /// PV2.
        /// </summary>
        public byte PL_OC1Bits => MeterPoll[30];
        public byte PL_OC2Bits => MeterPoll[31];
        public byte PL_Rly1Bits => MeterPoll[32];
        public byte PL_Rly2Bits => MeterPoll[33];
        public string PL_OC1 => OutputState[PL_OC1Bits & 15];
        public string PL_OC2 => OutputState[PL_OC2Bits & 15];
        public string PL_Relay1 => OutputState[PL_Rly1Bits & 15];
        public string PL_Relay2 => OutputState[PL_Rly2Bits & 15];
        /// <summary>
        /// Relay counters and the input frequency sit in frame B, which starts at offset 64.
        /// </summary>
        public uint PL_Rly1Cycles => BitConverter.ToUInt32(MeterPoll, 66);
        public uint PL_Rly1Runtime => BitConverter.ToUInt32(MeterPoll, 70);
        public uint PL_Rly2Cycles => BitConverter.ToUInt32(MeterPoll, 74);
        public uint PL_Rly2Runtime => BitConverter.ToUInt32(MeterPoll, 78);
        public float PL_FreqIn => BitConverter.ToSingle(MeterPoll, 82);

        // ---- Configuration map (MeterConfig; Apply writes 0..943, 944..959 are read only)
        //
        //    0..23   units, decimal points, scale counts, total display       (all meters)
        //   24..31   total, grand total password                              (SFT 124/125)
        //   32..47   display, keys, mA out, filter, flag bytes                (all meters)
        //   48..55   total, grand total password (SFT 133); tank size (SFT 124/125)
        //   56..111  batch presets, alarm messages                            (all meters)
        //  112..367  PV1 scale, 32 points of input and display floats         (all meters)
        //  368..623  PV2 scale, 32 points (SFT 124/125); SFT 133 has no PV2 and keeps its pulse
        //            input, battery, log and Modbus tag settings at 576..623 (PV2 points 26..31)
        //  624..671  tags, custom unit names, pulse output modes               (all meters)
        //  672..695  output clocks 16..23  (SFT 133)
        //  696..755  times in seconds, 24 bits each                           (all meters)
        //  756..758  RS485 interval (SFT 133)
        //  759..767  relay modes, Modbus slave ID                             (all meters)
        //  768..782  log interval, log times 1..4 (SFT 133)
        //  783       Modbus baud                                              (all meters)
        //  784..843  output clocks 0..15, output intervals 1..4 (SFT 133)
        //  844..943  factors, setpoints (stored as float), pulse factors      (all meters)
        // Texts are fixed-length ASCII: tag and unit names 6, alarm messages 8, system tag 12,
        // Modbus tag 16. Each open collector has one pulse factor; the CF_xxOCnPulseFact names read
        // it in the units of the output's function. An output's alarm flags byte holds red, flash,
        // message and failsafe in bits 0..3 and the reset action in bits 5..7.

        public byte CF_PV1UnitsType { get => MeterConfig[0]; set => MeterConfig[0] = value; }
        public byte CF_PV1ScaleUnits { get => MeterConfig[1]; set => MeterConfig[1] = value; }
        public byte CF_PV1DispUnits { get => MeterConfig[2]; set => MeterConfig[2] = value; }
        public byte CF_PV1ScaleRateTimeUnits { get => MeterConfig[3]; set => MeterConfig[3] = value; }
        public byte CF_PV1DispRateTimeUnits { get => MeterConfig[4]; set => MeterConfig[4] = value; }
        public byte CF_PV1DP { get => MeterConfig[5]; set => MeterConfig[5] = value; }
        public byte CF_PV1Function { get => MeterConfig[6]; set => MeterConfig[6] = value; }
        public byte CF_PV1ScaleCount { get => MeterConfig[7]; set => MeterConfig[7] = value; }
        public byte CF_PV2UnitsType { get => MeterConfig[8]; set => MeterConfig[8] = value; }
        public byte CF_PV2ScaleUnits { get => MeterConfig[9]; set => MeterConfig[9] = value; }
        public byte CF_PV2DispUnits { get => MeterConfig[10]; set => MeterConfig[10] = value; }
        public byte CF_PV2ScaleRateTimeUnits { get => MeterConfig[11]; set => MeterConfig[11] = value; }
        public byte CF_PV2DispRateTimeUnits { get => MeterConfig[12]; set => MeterConfig[12] = value; }
        public byte CF_PV2DP { get => MeterConfig[13]; set => MeterConfig[13] = value; }
        public byte CF_PV2Function { get => MeterConfig[14]; set => MeterConfig[14] = value; }
        public byte CF_PV2ScaleCount { get => MeterConfig[15]; set => MeterConfig[15] = value; }
        public byte CF_PV2Source { get => MeterConfig[16]; set => MeterConfig[16] = value; }
        public byte CF_RhtUnits { get => MeterConfig[17]; set => MeterConfig[17] = value; }
        public byte CF_FtInFractionSel { get => MeterConfig[18]; set => MeterConfig[18] = value; }
        public byte CF_TotalDispUnits { get => MeterConfig[19]; set => MeterConfig[19] = value; }
        public byte CF_TotalDP { get => MeterConfig[20]; set => MeterConfig[20] = value; }
        public byte CF_GTotalDispUnits { get => MeterConfig[21]; set => MeterConfig[21] = value; }
        public byte CF_GTotalDP { get => MeterConfig[22]; set => MeterConfig[22] = value; }
        public byte CF_TopDispSelect { get => MeterConfig[23]; set => MeterConfig[23] = value; }
        /// <summary>
        /// These two accessors read and write at PasswordAt, so change_meter_map must have been
        /// called for the meter's SFT first. Until then they use bytes 24 to 31 even on an SFT 133
        /// meter.
        /// </summary>
        public uint CF_TotalPassword { get => BitConverter.ToUInt32(MeterConfig, PasswordAt); set => Put(PasswordAt, BitConverter.GetBytes(value)); }
        public uint CF_GTotalPassword { get => BitConverter.ToUInt32(MeterConfig, PasswordAt + 4); set => Put(PasswordAt + 4, BitConverter.GetBytes(value)); }
        public byte CF_BottomDispSelect { get => MeterConfig[32]; set => MeterConfig[32] = value; }
        public byte CF_TagDisplaySec { get => MeterConfig[33]; set => MeterConfig[33] = value; }
        public byte CF_UnitsDisplaySec { get => MeterConfig[34]; set => MeterConfig[34] = value; }
        public byte CF_BargraphMode { get => MeterConfig[35]; set => MeterConfig[35] = value; }
        public byte CF_UserF1 { get => MeterConfig[36]; set => MeterConfig[36] = value; }
        public byte CF_UserF2 { get => MeterConfig[37]; set => MeterConfig[37] = value; }
        public byte CF_UserF3 { get => MeterConfig[38]; set => MeterConfig[38] = value; }
        public byte CF_UserDI { get => MeterConfig[39]; set => MeterConfig[39] = value; }
        public byte CF_DacMode { get => MeterConfig[40]; set => MeterConfig[40] = value; }
        public byte CF_DacUnderrange { get => MeterConfig[41]; set => MeterConfig[41] = value; }
        public byte CF_DacOverrange { get => MeterConfig[42]; set => MeterConfig[42] = value; }
        public byte CF_FilterSelection { get => MeterConfig[43]; set => MeterConfig[43] = value; }
        /// <summary>
        /// Byte 44 holds one switch per bit, 0 to 7, and byte 45 continues with bits 0 to 4. Each
        /// setter changes only its own bit and leaves the rest of the byte as it was.
        /// </summary>
        public bool CF_TotalEnable { get => Bit(44, 0); set => Bit(44, 0, value); }
        public bool CF_DualScaleEnable { get => Bit(44, 1); set => Bit(44, 1, value); }
        public bool CF_CommaEnable { get => Bit(44, 2); set => Bit(44, 2, value); }
        public bool CF_BacklightEnable { get => Bit(44, 3); set => Bit(44, 3, value); }
        public bool CF_CutoffEnable { get => Bit(44, 4); set => Bit(44, 4, value); }
        public bool CF_TotalResetEnable { get => Bit(44, 5); set => Bit(44, 5, value); }
        public bool CF_GTotalResetEnable { get => Bit(44, 6); set => Bit(44, 6, value); }
        public bool CF_ExtendedTotal { get => Bit(44, 7); set => Bit(44, 7, value); }
        public bool CF_ExtendedGTotal { get => Bit(45, 0); set => Bit(45, 0, value); }
        public bool CF_SafeTouchDelay { get => Bit(45, 1); set => Bit(45, 1, value); }
        public bool CF_BatchModeAuto { get => Bit(45, 2); set => Bit(45, 2, value); }
        public bool CF_BatchModeCountDown { get => Bit(45, 3); set => Bit(45, 3, value); }
        public bool CF_BatchModeRly2Preclose { get => Bit(45, 4); set => Bit(45, 4, value); }
        public ushort CF_FilterTenthPercent { get => BitConverter.ToUInt16(MeterConfig, 46); set => Put(46, BitConverter.GetBytes(value)); }
        /// <summary>
        /// The tank size at 48 to 55 shares its bytes with the SFT 133 passwords, so on an SFT 133
        /// meter these accessors read password bytes.
        /// </summary>
        public float CF_RhtDiam { get => BitConverter.ToSingle(MeterConfig, 48); set => Put(48, BitConverter.GetBytes(value)); }
        public float CF_RhtLen { get => BitConverter.ToSingle(MeterConfig, 52); set => Put(52, BitConverter.GetBytes(value)); }
        public double CF_BatchPresetMax { get => BitConverter.ToDouble(MeterConfig, 56); set => Put(56, BitConverter.GetBytes(value)); }
        public double CF_Rly1BatchPreset { get => BitConverter.ToDouble(MeterConfig, 64); set => Put(64, BitConverter.GetBytes(value)); }
        public double CF_Rly2BatchPreset { get => BitConverter.ToDouble(MeterConfig, 72); set => Put(72, BitConverter.GetBytes(value)); }
        /// <summary>
        /// On write, an alarm message is cut or padded with spaces to exactly 8 characters. On
        /// read, only trailing zero bytes are trimmed, so padding spaces come back.
        /// </summary>
        public string CF_OC1AlarmMessage { get => Text(80, 8); set => Text(80, 8, value); }
        public string CF_OC2AlarmMessage { get => Text(88, 8); set => Text(88, 8, value); }
        public string CF_Rly1AlarmMessage { get => Text(96, 8); set => Text(96, 8, value); }
        public string CF_Rly2AlarmMessage { get => Text(104, 8); set => Text(104, 8, value); }
        /// <summary>
        /// These settings at 576 to 623 lie inside the PV2 scale block, starting at point 26 (368 +
        /// 8 × 26 = 576). They carry meaning only on SFT 133, as the map notes.
        /// </summary>
        public float CF_PulseKFactor { get => BitConverter.ToSingle(MeterConfig, 576); set => Put(576, BitConverter.GetBytes(value)); }
        public float CF_PulseGain { get => BitConverter.ToSingle(MeterConfig, 580); set => Put(580, BitConverter.GetBytes(value)); }
        public float CF_PulseOffset { get => BitConverter.ToSingle(MeterConfig, 584); set => Put(584, BitConverter.GetBytes(value)); }
        public short CF_PulseLowGate { get => BitConverter.ToInt16(MeterConfig, 588); set => Put(588, BitConverter.GetBytes(value)); }
        public short CF_PulseHighGate { get => BitConverter.ToInt16(MeterConfig, 590); set => Put(590, BitConverter.GetBytes(value)); }
        /// <summary>
        /// CF_logFlags covers the same bytes, 592 and 593, that the single-bit accessors below
        /// test. On a little-endian host, a value of 0x0108 sets bit 3 of byte 592 (CF_SLDaily) and
        /// bit 0 of byte 593 (CF_ELOC1).
        /// </summary>
        public ushort CF_logFlags { get => BitConverter.ToUInt16(MeterConfig, 592); set => Put(592, BitConverter.GetBytes(value)); }
        public bool CF_LogInterval { get => Bit(592, 0); set => Bit(592, 0, value); }
        public bool CF_StopFull { get => Bit(592, 1); set => Bit(592, 1, value); }
        /// <summary>
        /// The log source flags have no setters; they change only through CF_logFlags.
        /// </summary>
        public bool CF_SLDaily => Bit(592, 3);
        public bool CF_SLHourly => Bit(592, 4);
        public bool CF_ELTotalReset => Bit(592, 6);
        public bool CF_ELGTotalReset => Bit(592, 7);
        public bool CF_ELOC1 => Bit(593, 0);
        public bool CF_ELOC2 => Bit(593, 1);
        public bool CF_ELRelay1 => Bit(593, 2);
        public bool CF_ELRelay2 => Bit(593, 3);
        public bool CF_ELHold => Bit(593, 4);
        public byte CF_PulseInType { get => MeterConfig[594]; set => MeterConfig[594] = value; }
        public byte CF_BatBackLightOption { get => MeterConfig[595]; set => MeterConfig[595] = value; }
        public byte CF_BatDispOption { get => MeterConfig[596]; set => MeterConfig[596] = value; }
        public byte CF_BatRS485Option { get => MeterConfig[597]; set => MeterConfig[597] = value; }
        public bool CF_BatIndicator { get => Bit(598, 0); set => Bit(598, 0, value); }
        public bool CF_SensorPowerEnable { get => Bit(598, 1); set => Bit(598, 1, value); }
        public bool CF_ScaleOverride { get => Bit(598, 2); set => Bit(598, 2, value); }
        /// <summary>
        /// CF_ModbusTag spans 600 to 615, which is also inside the SFT 133 area of the PV2 block.
        /// </summary>
        public string CF_ModbusTag { get => Text(600, 16); set => Text(600, 16, value); }
        public string CF_SysTag { get => Text(624, 12); set => Text(624, 12, value); }
        public string CF_Tag { get => Text(636, 6); set => Text(636, 6, value); }
        public string CF_PV1CustomUnits { get => Text(642, 6); set => Text(642, 6, value); }
        public string CF_PV2CustomUnits { get => Text(648, 6); set => Text(648, 6, value); }
        public string CF_TotalCustomUnits { get => Text(654, 6); set => Text(654, 6, value); }
        public string CF_GTotalCustomUnits { get => Text(660, 6); set => Text(660, 6, value); }
        public byte CF_OC1PulseMode { get => MeterConfig[666]; set => MeterConfig[666] = value; }
        public byte CF_OC1AlarmMode { get => MeterConfig[667]; set => MeterConfig[667] = value; }
        public byte CF_OC1AlarmFlags { get => MeterConfig[668]; set => MeterConfig[668] = value; }
        public bool CF_OC1AlarmRed { get => Bit(668, 0); set => Bit(668, 0, value); }
        public bool CF_OC1AlarmFlash { get => Bit(668, 1); set => Bit(668, 1, value); }
        public bool CF_OC1AlarmMessFlag { get => Bit(668, 2); set => Bit(668, 2, value); }
        public bool CF_OC1AlarmFailsafe { get => Bit(668, 3); set => Bit(668, 3, value); }
        public byte CF_OC2PulseMode { get => MeterConfig[669]; set => MeterConfig[669] = value; }
        public byte CF_OC2AlarmMode { get => MeterConfig[670]; set => MeterConfig[670] = value; }
        public byte CF_OC2AlarmFlags { get => MeterConfig[671]; set => MeterConfig[671] = value; }
        public bool CF_OC2AlarmRed { get => Bit(671, 0); set => Bit(671, 0, value); }
        public bool CF_OC2AlarmFlash { get => Bit(671, 1); set => Bit(671, 1, value); }
        public bool CF_OC2AlarmMessFlag { get => Bit(671, 2); set => Bit(671, 2, value); }
        public bool CF_OC2AlarmFailsafe { get => Bit(671, 3); set => Bit(671, 3, value); }
        /// <summary>
        /// Times are 24-bit little-endian second counts placed three bytes apart, so the largest
        /// value is 16777215. A larger uint keeps only its low 24 bits, so 16777216 is stored as 0.
        /// </summary>
        public uint CF_OC1DelayOnSec { get => Sec(696); set => Sec(696, value); }
        public uint CF_OC1DelayOffSec { get => Sec(699); set => Sec(699, value); }
        public uint CF_OC1TimerOnSec { get => Sec(702); set => Sec(702, value); }
        public uint CF_OC1TimerOffSec { get => Sec(705); set => Sec(705, value); }
        public uint CF_OC2DelayOnSec { get => Sec(708); set => Sec(708, value); }
        public uint CF_OC2DelayOffSec { get => Sec(711); set => Sec(711, value); }
        public uint CF_OC2TimerOnSec { get => Sec(714); set => Sec(714, value); }
        public uint CF_OC2TimerOffSec { get => Sec(717); set => Sec(717, value); }
        public uint CF_Rly1DelayOnSec { get => Sec(720); set => Sec(720, value); }
        public uint CF_Rly1DelayOffSec { get => Sec(723); set => Sec(723, value); }
        public uint CF_Rly1TimerOnSec { get => Sec(726); set => Sec(726, value); }
        public uint CF_Rly1TimerOffSec { get => Sec(729); set => Sec(729, value); }
        public uint CF_Rly1SampleTimeSec { get => Sec(732); set => Sec(732, value); }
        public uint CF_Rly2DelayOnSec { get => Sec(735); set => Sec(735, value); }
        public uint CF_Rly2DelayOffSec { get => Sec(738); set => Sec(738, value); }
        public uint CF_Rly2TimerOnSec { get => Sec(741); set => Sec(741, value); }
        public uint CF_Rly2TimerOffSec { get => Sec(744); set => Sec(744, value); }
        public uint CF_Rly2SampleTimeSec { get => Sec(747); set => Sec(747, value); }
        public uint CF_PumpAltSec { get => Sec(750); set => Sec(750, value); }
        public uint CF_BatchAutoDelaySec { get => Sec(753); set => Sec(753, value); }
        public byte CF_Rly1Mode { get => MeterConfig[759]; set => MeterConfig[759] = value; }
        public byte CF_Rly1AlarmMode { get => MeterConfig[760]; set => MeterConfig[760] = value; }
        public byte CF_Rly1AlarmFlags { get => MeterConfig[761]; set => MeterConfig[761] = value; }
        public bool CF_Rly1AlarmRed { get => Bit(761, 0); set => Bit(761, 0, value); }
        public bool CF_Rly1AlarmFlash { get => Bit(761, 1); set => Bit(761, 1, value); }
        public bool CF_Rly1AlarmMessFlag { get => Bit(761, 2); set => Bit(761, 2, value); }
        public bool CF_Rly1AlarmFailsafe { get => Bit(761, 3); set => Bit(761, 3, value); }
        public byte CF_Rly1SampleMode { get => MeterConfig[762]; set => MeterConfig[762] = value; }
        public byte CF_Rly2Mode { get => MeterConfig[763]; set => MeterConfig[763] = value; }
        public byte CF_Rly2AlarmMode { get => MeterConfig[764]; set => MeterConfig[764] = value; }
        public byte CF_Rly2AlarmFlags { get => MeterConfig[765]; set => MeterConfig[765] = value; }
        public bool CF_Rly2AlarmRed { get => Bit(765, 0); set => Bit(765, 0, value); }
        public bool CF_Rly2AlarmFlash { get => Bit(765, 1); set => Bit(765, 1, value); }
        public bool CF_Rly2AlarmMessFlag { get => Bit(765, 2); set => Bit(765, 2, value); }
        public bool CF_Rly2AlarmFailsafe { get => Bit(765, 3); set => Bit(765, 3, value); }
        public byte CF_Rly2SampleMode { get => MeterConfig[766]; set => MeterConfig[766] = value; }
        public byte CF_ModbusSlaveID { get => MeterConfig[767]; set => MeterConfig[767] = value; }
        public byte CF_ModbusBaud { get => MeterConfig[783]; set => MeterConfig[783] = value; }
        public float CF_PV1FactorCustomUnits { get => BitConverter.ToSingle(MeterConfig, 844); set => Put(844, BitConverter.GetBytes(value)); }
        public float CF_PV2FactorCustomUnits { get => BitConverter.ToSingle(MeterConfig, 848); set => Put(848, BitConverter.GetBytes(value)); }
        public float CF_TotalFactorCustomUnits { get => BitConverter.ToSingle(MeterConfig, 852); set => Put(852, BitConverter.GetBytes(value)); }
        public float CF_GTotalFactorCustomUnits { get => BitConverter.ToSingle(MeterConfig, 856); set => Put(856, BitConverter.GetBytes(value)); }
        public float CF_PV1Exponent { get => BitConverter.ToSingle(MeterConfig, 860); set => Put(860, BitConverter.GetBytes(value)); }
        public float CF_Cutoff { get => BitConverter.ToSingle(MeterConfig, 864); set => Put(864, BitConverter.GetBytes(value)); }
        public float CF_BargraphOffset { get => BitConverter.ToSingle(MeterConfig, 868); set => Put(868, BitConverter.GetBytes(value)); }
        public float CF_BargraphGain { get => BitConverter.ToSingle(MeterConfig, 872); set => Put(872, BitConverter.GetBytes(value)); }
        public float CF_DACDisp1 { get => BitConverter.ToSingle(MeterConfig, 876); set => Put(876, BitConverter.GetBytes(value)); }
        public float CF_DACOut1 { get => BitConverter.ToSingle(MeterConfig, 880); set => Put(880, BitConverter.GetBytes(value)); }
        public float CF_DACDisp2 { get => BitConverter.ToSingle(MeterConfig, 884); set => Put(884, BitConverter.GetBytes(value)); }
        public float CF_DACOut2 { get => BitConverter.ToSingle(MeterConfig, 888); set => Put(888, BitConverter.GetBytes(value)); }
        /// <summary>
        /// Set and reset points are stored as float, and the double setters cast on write. A value
        /// such as 12345678.9 therefore comes back as 12345679.
        /// </summary>
        public double CF_OC1Setpoint { get => BitConverter.ToSingle(MeterConfig, 892); set => Put(892, BitConverter.GetBytes((float)value)); }
        public double CF_OC1Resetpoint { get => BitConverter.ToSingle(MeterConfig, 896); set => Put(896, BitConverter.GetBytes((float)value)); }
        public double CF_OC2Setpoint { get => BitConverter.ToSingle(MeterConfig, 900); set => Put(900, BitConverter.GetBytes((float)value)); }
        public double CF_OC2Resetpoint { get => BitConverter.ToSingle(MeterConfig, 904); set => Put(904, BitConverter.GetBytes((float)value)); }
        public double CF_Rly1Setpoint { get => BitConverter.ToSingle(MeterConfig, 908); set => Put(908, BitConverter.GetBytes((float)value)); }
        public double CF_Rly1Resetpoint { get => BitConverter.ToSingle(MeterConfig, 912); set => Put(912, BitConverter.GetBytes((float)value)); }
        public double CF_Rly2Setpoint { get => BitConverter.ToSingle(MeterConfig, 916); set => Put(916, BitConverter.GetBytes((float)value)); }
        public double CF_Rly2Resetpoint { get => BitConverter.ToSingle(MeterConfig, 920); set => Put(920, BitConverter.GetBytes((float)value)); }
        public float CF_Rly1SampCount { get => BitConverter.ToSingle(MeterConfig, 924); set => Put(924, BitConverter.GetBytes(value)); }
        public float CF_Rly2SampCount { get => BitConverter.ToSingle(MeterConfig, 928); set => Put(928, BitConverter.GetBytes(value)); }
        /// <summary>
        /// All five OC1 names read and write the same four bytes at 932, so writing through any one
        /// changes what all five return. The same holds for the OC2 names at 936.
        /// </summary>
        public float CF_PV1OC1PulseFact { get => BitConverter.ToSingle(MeterConfig, 932); set => Put(932, BitConverter.GetBytes(value)); }
        public float CF_PV2OC1PulseFact { get => BitConverter.ToSingle(MeterConfig, 932); set => Put(932, BitConverter.GetBytes(value)); }
        public float CF_TotalOC1PulseFact { get => BitConverter.ToSingle(MeterConfig, 932); set => Put(932, BitConverter.GetBytes(value)); }
        public float CF_GTotalOC1PulseFact { get => BitConverter.ToSingle(MeterConfig, 932); set => Put(932, BitConverter.GetBytes(value)); }
        public float CF_TestOC1PulseFact { get => BitConverter.ToSingle(MeterConfig, 932); set => Put(932, BitConverter.GetBytes(value)); }
        public float CF_PV1OC2PulseFact { get => BitConverter.ToSingle(MeterConfig, 936); set => Put(936, BitConverter.GetBytes(value)); }
        public float CF_PV2OC2PulseFact { get => BitConverter.ToSingle(MeterConfig, 936); set => Put(936, BitConverter.GetBytes(value)); }
        public float CF_TotalOC2PulseFact { get => BitConverter.ToSingle(MeterConfig, 936); set => Put(936, BitConverter.GetBytes(value)); }
        public float CF_GTotalOC2PulseFact { get => BitConverter.ToSingle(MeterConfig, 936); set => Put(936, BitConverter.GetBytes(value)); }
        public float CF_TestOC2PulseFact { get => BitConverter.ToSingle(MeterConfig, 936); set => Put(936, BitConverter.GetBytes(value)); }
        /// <summary>
        /// Parity and transmit delay are single bytes at 940 and 941, the last writable bytes used
        /// here.
        /// </summary>
        public byte CF_ModbusParity { get => MeterConfig[940]; set => MeterConfig[940] = value; }
        public byte CF_ModbusDelay { get => MeterConfig[941]; set => MeterConfig[941] = value; }

        // The tank size is kept in the RHT units; its base unit is the inch.
        public float CF_RhtDiamBase => (float)MeterUnits.ConvertToBase(CF_RhtDiam, 1, CF_RhtUnits, 0, 1f);
        public float CF_RhtLenBase => (float)MeterUnits.ConvertToBase(CF_RhtLen, 1, CF_RhtUnits, 0, 1f);

        // Scale points: point n is an input float at block + 8n and a display float at block + 8n + 4,
        // both as entered (feet and inches are kept in inches, their base unit).
        private const int PV1Scale = 0x70;
        /// <summary>
        /// 0x70 and 0x170 are offsets 112 and 368. With 8 bytes per point and 32 points, each block
        /// spans 256 bytes. For example, point 3 of PV1 has its input at 136 and its display at
        /// 140.
        /// </summary>
        private const int PV2Scale = 0x170;

        /// <summary>
        /// point is not range-checked, so callers keep it within 0 to 31 to stay inside the block.
        /// </summary>
        public void CF_ScaleGetPV1(byte point, out float input, out float display)
        {
            input = BitConverter.ToSingle(MeterConfig, PV1Scale + 8 * point);
            display = CF_ScalePV1Disp(point);
        }

        /// <summary>
        /// Reads the PV2 point through the single-value accessors below, which use the same layout
        /// as PV1.
        /// </summary>
        public void CF_ScaleGetPV2(byte point, out float input, out float display)
        {
            input = CF_ScalePV2In(point);
            display = CF_ScalePV2Disp(point);
        }

        public float CF_ScalePV1Disp(byte point) => BitConverter.ToSingle(MeterConfig, PV1Scale + 8 * point + 4);
        public float CF_ScalePV2In(byte point) => BitConverter.ToSingle(MeterConfig, PV2Scale + 8 * point);
        /// <summary>
        /// The S1 and Base variants are plain aliases of the accessors they call, and they read and
        /// write the same bytes.
        /// </summary>
        public float CF_ScalePV2S1In(byte point) => CF_ScalePV2In(point);
        public float CF_ScalePV2Disp(byte point) => BitConverter.ToSingle(MeterConfig, PV2Scale + 8 * point + 4);
        public void CF_ScaleSetInputPV1(float value, byte point) => Put(PV1Scale + 8 * point, BitConverter.GetBytes(value));
        public void CF_ScaleSetDisplayPV1(float value, byte point) => Put(PV1Scale + 8 * point + 4, BitConverter.GetBytes(value));
        public void CF_ScaleSetDispPV1Base(float value, byte point) => CF_ScaleSetDisplayPV1(value, point);
        public void CF_ScaleSetInputPV2(float value, byte point) => Put(PV2Scale + 8 * point, BitConverter.GetBytes(value));
        public void CF_ScaleSetInputPV2S1(float value, byte point) => CF_ScaleSetInputPV2(value, point);
        public void CF_ScaleSetDisplayPV2(float value, byte point) => Put(PV2Scale + 8 * point + 4, BitConverter.GetBytes(value));
        public void CF_ScaleSetDispPV2Base(float value, byte point) => CF_ScaleSetDisplayPV2(value, point);

        // Time registers are three bytes: hours, minutes, seconds. Day-time registers hold the day
        // (0..6 Sunday..Saturday, 7 every day, 8 week days, 9 off), hours and minutes.
        public void CF_SetTime(string time, int register)
        {
            // The text must have three colon-separated parts, each a number from 0 to 255. Too few
            // parts throws an index exception, and a non-number or out-of-range part throws from
            // byte.Parse; bytes stored before the failing part stay written. For "07:30:05" the
            // register gets 7, 30 and 5.
            string[] part = time.Split(':');
            MeterConfig[register] = byte.Parse(part[0]);
            MeterConfig[register + 1] = byte.Parse(part[1]);
            MeterConfig[register + 2] = byte.Parse(part[2]);
        }

        public string CF_GetTime(int register)
        {
            // Each byte prints with at least two digits, so 7, 30 and 5 read "07:30:05".
            return string.Format("{0:00}:{1:00}:{2:00}", MeterConfig[register], MeterConfig[register + 1], MeterConfig[register + 2]);
        }

        public void CF_SetDayTime(byte day, string time, int register)
        {
            // Only hours and minutes are parsed; any seconds part in the text is ignored, and the
            // day is stored as given.
            string[] part = time.Split(':');
            MeterConfig[register] = day;
            MeterConfig[register + 1] = byte.Parse(part[0]);
            MeterConfig[register + 2] = byte.Parse(part[1]);
        }

        public void CF_GetDayTime(int register, out byte day, out string time)
        {
            day = MeterConfig[register];
            time = string.Format("{0:00}:{1:00}", MeterConfig[register + 1], MeterConfig[register + 2]);
        }

        public void change_meter_map(byte sft)
        {
            // The SFT decides only the password offset here: 133 selects 48, and every other value
            // selects 24.
            PasswordAt = (sft == 133) ? 48 : 24;
        }

        // ---- Models

        public void init_PL_model()
        {
            // Clears the offered name of every model, Custom entries included, so a following run
            // of set_PL_model calls starts with no model offered.
            foreach (MeterModel[] table in new[] { Model_SFT124, Model_SFT125, Model_SFT133 })
            {
                foreach (MeterModel model in table)
                    model.PLModelString = "";
            }
        }

        // A MeterType line of MVXLDefinitions.txt, "model:name", gives a model the name it is offered by.
        public void set_PL_model(string model, string name)
        {
            // Both strings are trimmed before use. A model string found in several tables, such as
            // "Custom", gets the name in each of them, and an unknown model string changes
            // nothing.
            foreach (MeterModel[] table in new[] { Model_SFT124, Model_SFT125, Model_SFT133 })
            {
                foreach (MeterModel entry in table)
                {
                    if (entry.modelString == model.Trim())
                        entry.PLModelString = name.Trim();
                }
            }
        }

        /// <summary>
        /// Returns the model index only when the name belongs to the given SFT's table. Otherwise,
        /// and for an unknown name, it returns 0xFF. The search stops at its first match in the
        /// order 124, 125, 133, so a name given in two families is found only in the first.
        /// </summary>
        public byte get_model_by_name(byte sft, string name)
        {
            byte model;
            byte found;
            if (find_PL_model(name, out found, out model) && found == sft)
                return model;
            return 0xFF;
        }

        /// <summary>
        /// Maps an offered name back to the model string in its table and sets sft and model. An
        /// unknown name returns an empty string with both outputs set to 0.
        /// </summary>
        public string get_PDC_model_name(string name, out byte sft, out byte model)
        {
            if (!find_PL_model(name, out sft, out model))
                return "";
            return model_table(sft)[model].modelString;
        }

        /// <summary>
        /// Runs the same lookup with the outputs swapped: middleByte receives the SFT and
        /// lowestByte the model index.
        /// </summary>
        public string get_TELNODOR_model_name(string name, out byte lowestByte, out byte middleByte)
        {
            return get_PDC_model_name(name, out middleByte, out lowestByte);
        }

        private bool find_PL_model(string name, out byte sft, out byte model)
        {
            foreach (byte family in new byte[] { 124, 125, 133 })
            {
                MeterModel[] table = model_table(family);
                // Index 0, the custom model, is skipped, and empty names never match, so an empty
                // name is never found.
                for (int i = 1; i < table.Length; i++)
                {
                    if (table[i].PLModelString.Length > 0 && table[i].PLModelString == name)
                    {
                        sft = family;
                        model = (byte)i;
                        return true;
                    }
                }
            }
            sft = 0;
            model = 0;
            return false;
        }

        /// <summary>
        /// Any SFT other than 125 or 133, including 0, falls back to the SFT 124 table.
        /// </summary>
        private MeterModel[] model_table(byte sft)
        {
            if (sft == 125)
                return Model_SFT125;
            if (sft == 133)
                return Model_SFT133;
            return Model_SFT124;
        }

        // ---- MeterConfig access

        private void Put(int at, byte[] bytes)
        {
            // Copies the whole array to the given offset. A range that runs past the end of
            // MeterConfig throws instead of writing only part of it.
            Buffer.BlockCopy(bytes, 0, MeterConfig, at, bytes.Length);
        }

        private bool Bit(int at, int bit)
        {
            // For example, bit 2 of a byte holding 0x04 tests true, and bit 0 of the same byte
            // tests false.
            return (MeterConfig[at] & (1 << bit)) != 0;
        }

        private void Bit(int at, int bit, bool on)
        {
            // For example, setting bit 2 on a byte of 0x03 gives 0x07, and clearing bit 0
            // afterwards gives 0x06.
            if (on)
                MeterConfig[at] |= (byte)(1 << bit);
            else
                MeterConfig[at] &= (byte)~(1 << bit);
        }

        private uint Sec(int at)
        {
            // For example, bytes 10, 14 and 0 at at to at + 2 give 10 + 14 × 256 = 3594 seconds.
            return (uint)(MeterConfig[at] | MeterConfig[at + 1] << 8 | MeterConfig[at + 2] << 16);
        }

        private void Sec(int at, uint seconds)
        {
            MeterConfig[at] = (byte)seconds;
            MeterConfig[at + 1] = (byte)(seconds >> 8);
            MeterConfig[at + 2] = (byte)(seconds >> 16);
        }

        private string Text(int at, int length)
        {
            // Trailing zero bytes are trimmed, but trailing spaces stay. Bytes above 127 decode as
            // '?'.
            return Encoding.ASCII.GetString(MeterConfig, at, length).TrimEnd('\0');
        }

        private void Text(int at, int length, string text)
        {
            // PadRight followed by Substring forces exactly length characters. "FLOW" in a 6-byte
            // field is stored as "FLOW" plus two spaces, and "TOTALIZER" as "TOTALI". Characters
            // outside ASCII are written as '?'.
            Put(at, Encoding.ASCII.GetBytes(text.PadRight(length).Substring(0, length)));
        }
    }
}

// Screen layout rows that set_control_state (MVXL_Main.UpdateConfig.cs) applies to controls found by Name.
namespace MeterView_XL
{
    public class DispSets
    {
        public struct DispControl
        {
            public string DDControl;    // control Name; its prefix (txt, lbl, cbo, chk, rad, pan, pic) picks the type
            public bool DDEnable;
            public bool DDVisible;
            public int DDRelX;          // position in the parent and height before scaling; negative keeps the current value
            public int DDRelY;
            public int DDHeight;
            public string DDText;       // new label caption; empty keeps it
        }

        // set_control_state skips a name with no control prefix, so this fills the unused rows of a block.
        private const string Unused = "unused";

        // Blocks: 0x00 process meter, 0x1a process meter with totalizer, 0x34 pulse input meter
        // (26 rows each); 0x4e/0x53 dual scale off/on; 0x58/0x60 totalizer on/off (8 rows each);
        // 0x68/0x69 bar graph shown/hidden.
        public DispControl[] ScreenControl = new DispControl[0x6a];

        public DispSets()
        {
            for (int i = 0; i < ScreenControl.Length; i++)
            {
                ScreenControl[i] = row(Unused, false);
            }
            meter_block(0x00, false);
            meter_block(0x1a, false);
            meter_block(0x34, true);

            // PV2 scale and display; the PV2 display takes the total's place, the two never show together.
            ScreenControl[0x4e] = row("panScale4", false);
            ScreenControl[0x4f] = row("panDispPV2", false);
            ScreenControl[0x53] = row("panScale4", true);
            ScreenControl[0x54] = row("panDispPV2", true, 598, 78);

            total_block(0x58, true);
            total_block(0x60, false);

            ScreenControl[0x68] = row("panDispBG", true);
            ScreenControl[0x69] = row("panDispBG", false);
        }

        // The pulse input meter (SFT133) has k-factor, gates, a clock, a data log, battery settings
        // and a Modbus tag (kept where the other meters keep PV2 scale points 29 and 30).
        private void meter_block(int start, bool pulse)
        {
            string[] pulseOnly =
            {
                "panKFact", "radSelKFact", "lblKFact", "radSelScale", "lblScale", "panGateSettings",
                "panLCDSleep", "panMeterTime", "picClockStat", "panSetTime", "panBattery", "panLogTimeSetup",
                "txtModbusTag"
            };
            int i = start;
            foreach (string name in pulseOnly)
            {
                ScreenControl[i++] = row(name, pulse);
            }
            // These have no handler and would uncheck radSelKFact/radSelScale in their group.
            ScreenControl[i++] = row("radSelScale4", false);
            ScreenControl[i++] = row("lblScale4", false);
            // The pulse meter has its cap-touch option in panBattery; the others show it where the clock would be.
            ScreenControl[i] = pulse ? row("panSafeTBut", false) : row("panSafeTBut", true, 428, 78);
        }

        private void total_block(int start, bool total)
        {
            string[] totalOnly = { "panDispTotal", "panDispGrandTotal", "panTotalReset", "panTotalPW", "panTotalResetBut" };
            for (int i = 0; i < totalOnly.Length; i++)
            {
                ScreenControl[start + i] = row(totalOnly[i], total);
            }
        }

        private static DispControl row(string name, bool shown, int relX = -1, int relY = -1)
        {
            return new DispControl
            {
                DDControl = name,
                DDEnable = shown,
                DDVisible = shown,
                DDRelX = relX,
                DDRelY = relY,
                DDHeight = -1,
                DDText = ""
            };
        }
    }
}

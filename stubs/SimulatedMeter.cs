// Simulated flow meter behind the UsbLibrary stand-in: answers the program's 64-byte requests from its own state and a process it computes as time passes.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace UsbLibrary
{
    /// <summary>
    /// Rates are in base units per second, totals in base units. The process is advanced on each
    /// request, in steps of at most a second, so no timer is needed. Log records are taken every
    /// minute of meter time; the first hundred cover the hundred minutes before start-up.
    /// </summary>
    internal class SimulatedFlowMeter
    {
        public const int VendorId = 0x16D0;
        public const int ProductId = 0x0E0E;

        private const int ConfigSize = 970;
        private const int LogRecordSize = 36;
        private const int LogCapacity = 2122;
        private const double LogInterval = 60.0;
        private const ushort LogIntervalBit = 0x0001;

        private readonly byte[] id = new byte[20];
        private byte[] config = new byte[ConfigSize];
        private readonly byte[] factory;
        private byte[] staged;
        private uint mainPW;

        private readonly Stopwatch elapsed = Stopwatch.StartNew();
        private double t;
        private DateTime clockBase;
        private double clockSetAt;
        private double nextLogAt;

        private double pv1;
        private double pv2;
        private double total;
        private double grandTotal;
        private double max;
        private double min;
        private bool nonResettableGT;
        private readonly bool[] relayOn = new bool[2];
        private readonly uint[] relayCycles = new uint[2];
        private readonly double[] relayRuntime = new double[2];
        private readonly byte[] manual = { 1, 1, 1, 1 };
        private float manualmA;
        private byte mAMode = 1;

        private readonly List<byte[]> log = new List<byte[]>();
        private int readPtr;

        public SimulatedFlowMeter()
        {
            load_default();
            factory = (byte[])config.Clone();

            clockBase = DateTime.Now;
            clockSetAt = 0;
            t = -100 * LogInterval;
            nextLogAt = t + LogInterval;
            compute_values();
            max = min = pv1;
            advance();
        }

        /// <summary>
        /// The configuration and identity come from the shipped default file, in ConfigData's
        /// format. An identity the program does not know is replaced by model 1 of SFT124.
        /// </summary>
        private void load_default()
        {
            string fileName = Path.Combine(Application.StartupPath, "Meter Data", "_MeterDefault.mve");

            if (File.Exists(fileName))
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
                {
                    reader.ReadInt32();
                    for (int i = 0; i < 7; i++)
                    {
                        reader.ReadString();
                    }
                    reader.ReadBytes(256);
                    byte[] fileID = reader.ReadBytes(20);
                    Buffer.BlockCopy(fileID, 0, id, 0, fileID.Length);
                    byte[] fileConfig = reader.ReadBytes(ConfigSize);
                    Buffer.BlockCopy(fileConfig, 0, config, 0, fileConfig.Length);
                }
            }

            id[0] = 0x3F;
            id[1] = 0x01;
            if ((id[3] != 124) && (id[3] != 125) && (id[3] != 133))
            {
                id[3] = 124;
            }
            if (id[2] == 0)
            {
                id[2] = 1;
            }
            if ((id[7] == 0) && (id[8] == 0))
            {
                id[7] = 1;
            }
        }

        public byte[] Handle(byte[] req)
        {
            byte[] reply = new byte[64];
            reply[0] = 0x3F;
            reply[1] = req[1];

            advance();

            switch (req[1])
            {
                case 0x01:
                    Buffer.BlockCopy(id, 0, reply, 0, id.Length);
                    break;

                case 0x02:
                    if (req[2] == 2)
                        poll_page_b(reply);
                    else
                        poll_page_a(reply);
                    break;

                case 0x04:
                    reply[2] = (byte)(accepts(BitConverter.ToUInt32(req, 2)) ? 1 : 0);
                    break;

                case 0x05:
                    if (accepts(BitConverter.ToUInt32(req, 2)))
                        mainPW = BitConverter.ToUInt32(req, 6);
                    else
                        reply[1] = 0;
                    break;

                case 0x08:
                    for (int i = 0, at = req[2] * 16; (i < 48) && (at + i < ConfigSize); i++)
                    {
                        reply[2 + i] = config[at + i];
                    }
                    break;

                case 0x09:
                    // The first frame of a write starts from the active configuration; SAVE
                    // makes the frames written since then active.
                    if (staged == null)
                        staged = (byte[])config.Clone();

                    for (int o = 2; o <= 38; o += 18)
                    {
                        int at = (req[o] | (req[o + 1] << 8)) * 16;
                        if (at + 16 <= ConfigSize)
                            Buffer.BlockCopy(req, o + 2, staged, at, 16);
                    }
                    break;

                case 0x0A:
                    if (accepts(BitConverter.ToUInt32(req, 2)))
                    {
                        if (staged != null)
                            config = staged;
                    }
                    else
                    {
                        reply[1] = 0;
                    }
                    staged = null;
                    break;

                case 0x0C:
                    if (req[2] != 0)
                        relayCycles[0] = relayCycles[1] = 0;
                    if (req[3] != 0)
                        relayRuntime[0] = relayRuntime[1] = 0;
                    break;

                case 0x10:
                    nonResettableGT = req[2] != 0;
                    id[6] = (byte)(nonResettableGT ? (id[6] | 1) : (id[6] & ~1));
                    break;

                case 0x16:
                    total = BitConverter.ToDouble(req, 2);
                    break;

                case 0x17:
                    grandTotal = BitConverter.ToDouble(req, 2);
                    break;

                case 0x18:
                    if (req[2] != 0)
                        total = 0;
                    if ((req[3] != 0) && !nonResettableGT)
                        grandTotal = 0;
                    break;

                case 0x19:
                    if (req[2] != 0)
                        min = pv1;
                    if (req[3] != 0)
                        max = pv1;
                    break;

                case 0x1A:
                    Buffer.BlockCopy(req, 2, manual, 0, 4);
                    manualmA = BitConverter.ToSingle(req, 6);
                    mAMode = req[10];
                    break;

                case 0x1F:
                    id[2] = (byte)(req[2] & 0x1F);
                    id[4] = (byte)(req[2] & 0xE0);
                    id[5] = req[3];
                    break;

                case 0x24:
                    config = (byte[])factory.Clone();
                    staged = null;
                    break;

                case 0x26:
                    clockBase = new DateTime(2000 + req[3], 1, 1).AddSeconds(BitConverter.ToUInt32(req, 4));
                    clockSetAt = t;
                    break;

                case 0x2F:
                    log.Clear();
                    readPtr = 0;
                    break;

                case 0x30:
                case 0x31:
                    // A restart reads from the oldest record; otherwise only records taken since
                    // the last read follow. An empty record (byte 2 = 0) ends the log.
                    if (req[2] != 0)
                        readPtr = 0;
                    if (readPtr < log.Count)
                    {
                        Buffer.BlockCopy(log[readPtr++], 0, reply, 0, LogRecordSize);
                        reply[1] = req[1];
                    }
                    break;
            }

            return reply;
        }

        private bool accepts(uint pw)
        {
            return (mainPW == 0) || (pw == mainPW);
        }

        private void advance()
        {
            double now = elapsed.Elapsed.TotalSeconds;

            while (t < now)
            {
                step(Math.Min(1.0, now - t));
            }
        }

        private void step(double dt)
        {
            t += dt;
            compute_values();

            total += pv1 * dt;
            grandTotal += pv1 * dt;
            max = Math.Max(max, pv1);
            min = Math.Min(min, pv1);

            // Relay 1 is a high alarm and relay 2 a low alarm on the rate.
            switch_relay(0, pv1 > 115.0, dt);
            switch_relay(1, pv1 < 85.0, dt);

            if (t >= nextLogAt)
            {
                add_log_record();
                nextLogAt += LogInterval;
            }
        }

        private void compute_values()
        {
            pv1 = 100.0 + 20.0 * Math.Sin(2.0 * Math.PI * t / 170.0);
            pv2 = 50.0 + 10.0 * Math.Cos(2.0 * Math.PI * t / 300.0);
        }

        private void switch_relay(int relay, bool on, double dt)
        {
            if (on && !relayOn[relay])
                relayCycles[relay]++;
            if (on)
                relayRuntime[relay] += dt;
            relayOn[relay] = on;
        }

        private void add_log_record()
        {
            byte[] record = new byte[LogRecordSize];
            record[0] = 0x3F;
            record[1] = 0x30;
            put_snapshot(record, LogIntervalBit);

            if (log.Count == LogCapacity)
            {
                log.RemoveAt(0);
                if (readPtr > 0)
                    readPtr--;
            }
            log.Add(record);
        }

        /// <summary>
        /// Bytes 2 to 33, shared by the log record and the first poll frame: valid flag, clock,
        /// source mask, rate, total, grand total and the four output states.
        /// </summary>
        private void put_snapshot(byte[] b, ushort mask)
        {
            DateTime now = clockBase.AddSeconds(t - clockSetAt);

            b[2] = 1;
            b[3] = (byte)(now.Year - 2000);
            put(b, 4, BitConverter.GetBytes((uint)(now - new DateTime(now.Year, 1, 1)).TotalSeconds));
            put(b, 8, BitConverter.GetBytes(mask));
            put(b, 10, BitConverter.GetBytes((float)pv1));
            put(b, 14, BitConverter.GetBytes(total));
            put(b, 22, BitConverter.GetBytes(grandTotal));

            b[30] = (byte)((long)total & 1);
            b[31] = (byte)(pv2 > 55.0 ? 1 : 0);
            b[32] = (byte)(relayOn[0] ? 3 : 2);
            b[33] = (byte)(relayOn[1] ? 3 : 2);

            // Manual off and on (2, 3) override an output with Manual Off and Manual On (8, 9).
            for (int i = 0; i < 4; i++)
            {
                if (manual[i] == 2)
                    b[30 + i] = 8;
                else if (manual[i] == 3)
                    b[30 + i] = 9;
            }
        }

        private void poll_page_a(byte[] b)
        {
            float pv1Percent = (float)(pv1 / 150.0 * 100.0);
            float pv2Percent = (float)(pv2 / 100.0 * 100.0);

            put_snapshot(b, 0);
            put(b, 34, BitConverter.GetBytes((float)pv2));
            put(b, 38, BitConverter.GetBytes((float)max));
            put(b, 42, BitConverter.GetBytes((float)min));
            put(b, 46, BitConverter.GetBytes(pv1Percent));
            put(b, 50, BitConverter.GetBytes(pv2Percent));
            put(b, 54, BitConverter.GetBytes(4f + 16f * pv2Percent / 100f));
            put(b, 58, BitConverter.GetBytes(mAMode == 2 ? manualmA : 4f + 16f * pv1Percent / 100f));
        }

        private void poll_page_b(byte[] b)
        {
            put(b, 2, BitConverter.GetBytes(relayCycles[0]));
            put(b, 6, BitConverter.GetBytes((uint)relayRuntime[0]));
            put(b, 10, BitConverter.GetBytes(relayCycles[1]));
            put(b, 14, BitConverter.GetBytes((uint)relayRuntime[1]));
            put(b, 18, BitConverter.GetBytes((float)(10.0 * pv1)));
        }

        private static void put(byte[] b, int at, byte[] value)
        {
            Buffer.BlockCopy(value, 0, b, at, value.Length);
        }
    }
}

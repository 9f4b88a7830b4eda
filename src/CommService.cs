/*
 * Drives all traffic with the meter over either a USB HID device or a serial port, using one
 * System.Timers.Timer as a polling state machine. send_command builds a request in the shared
 * usbTx buffer, sends it through hid_send (or send_meter_config for config writes), sets a wait
 * state and a tick budget, and restarts the timer at 10 ms. Replies arrive through
 * process_rec_date, which copies them into MainForm buffers according to ExpRespType and flags
 * RecDataIn. Each tick then checks that flag and either requests the next block of a multi-block
 * transfer, retries over serial, or falls to HPS_ERROR. At startup the machine probes the serial
 * port with an ID request after two 2 s ticks, unless the HID arrival handler has already forced
 * it to idle; the HID arrival and removal handlers switch the routing flags directly.
 */
using System;
using System.Timers;
using UsbLibrary;

namespace MeterView_XL
{
    /// <summary>
    /// One exchange is in flight at a time: usbTx, ExpRespType, RecDataIndex and RecDataIn describe
    /// it, and a new send_command overwrites all of them.
    /// </summary>
    public class CommService
    {

        /// <summary>
        /// Each HPS_WF_ state waits for the reply type held in ExpRespType and is left on success,
        /// timeout or error. HPS_IDLE is the resting state and is left only when send_command, a
        /// HID device handler or outside code writes the public HIDTimeState.
        /// </summary>
        public enum HIDProcState
        {
            HPS_IDLE = 1, HPS_WF_CONNECT, HPS_CONNECTED, HPS_WF_ID, HPS_WF_LOG, HPS_WF_POLL,
            HPS_WF_CONFIG, HPS_WF_CMD, HPS_WF_SEND_CONFIG, HPS_WF_HID_CONNECT, HPS_TRY_SERIAL, HPS_WF_SERIAL_CONNECT, HPS_ERROR
        }

        /// <summary>
        /// Set ACTIVE by send_command 0x30/0x31 and finished as DONE, CANCEL or FULL by the
        /// HPS_WF_LOG tick; an error or timeout during the download leaves it ACTIVE.
        /// </summary>
        public enum LOG_DL_STAUS { LDS_IDLE, LDS_ACTIVE, LDS_DONE, LDS_CANCEL, LDS_FULL }

        /// <summary>
        /// Chooses how process_rec_date stores the next reply: which MainForm buffer, at what
        /// offset and how many bytes.
        /// </summary>
        private enum HIDRespType { HRT_DEV_INFO = 1, HRT_ID, HRT_POLL, HRT_LOG, HRT_CONFIG, HRT_SEND_CONFIG, HRT_CMD }

        /// <summary>
        /// Handshake between process_rec_date and the timer. FALSE means still waiting and TRUE
        /// means a reply was stored. ERROR means the receive path reported a negative length, which
        /// makes the timer skip the rest of the timeout.
        /// </summary>
        private enum REC_DIN_FLAG { RDI_FALSE, RDI_TRUE, RDI_ERROR }

        private enum PW_STATE
        {
            WriteConfigPW = 1
        }

        /// <summary>
        /// Given VID and PID in check_for_meter_connected; its specified-device events decide
        /// whether traffic goes over USB.
        /// </summary>
        public UsbHidPort HIDLib;

        private readonly MVXL_Main MainForm;
        private readonly System.Timers.Timer HIDTimer;

        /// <summary>
        /// Vendor and product IDs set on HIDLib before each presence check.
        /// </summary>
        private readonly ushort VID = 0x16D0;
        private readonly ushort PID = 0x0E0E;

        /// <summary>
        /// The single outgoing packet buffer; every request starts with 0x3F and the command byte.
        /// Retries resend whatever it holds, so it must not be rebuilt between a send and its
        /// retries. Its 64 bytes cap a send_command payload at 62 bytes.
        /// </summary>
        private readonly byte[] usbTx = new byte[64];

        /// <summary>
        /// Number of bytes copied into CmdResponse. An HRT_CMD reply shorter than this makes
        /// Buffer.BlockCopy throw.
        /// </summary>
        public const int CMD_RESP_SIZE = 0x20;
        public byte[] CmdResponse = new byte[CMD_RESP_SIZE];

        /// <summary>
        /// After the constructor, MeterConnectChange is only ever set true, each time on a flip of
        /// MeterConnected; nothing in this class clears it.
        /// </summary>
        public bool MeterConnected;
        public bool GetMeterID;
        public bool GetMeterPoll;
        public bool GetMeterConfig;
        public bool SendMeterConfig;
        public bool SendCommand;
        public bool TestPassword;
        public bool SetPassword;
        public bool MeterConnectChange;
        public bool WFCommConnect;
        /// <summary>
        /// Routing flags for hid_send. The connect paths here never leave both set, and with
        /// neither set hid_send sends nothing.
        /// </summary>
        public bool UseSerialPort;
        public bool UseHIDPort;
        /// <summary>
        /// Checked by the HPS_WF_LOG tick before anything else, so setting it stops a download at
        /// the next tick even when a block has just arrived; send_command 0x30/0x31 clears it.
        /// </summary>
        public bool CancelLogDL;

        /// <summary>
        /// Length of the packet in usbTx. It is kept after the first send, so retries and follow-up
        /// block requests reuse it.
        /// </summary>
        public byte CmdCount;
        public byte RespCount;

        public int RecSlaveID;
        /// <summary>
        /// Serial sends get RETRY_COUNT (3) and are resent while --RetryCount stays above zero, so
        /// three sends go out in all; USB sends are not resent.
        /// </summary>
        public int RetryCount;
        /// <summary>
        /// Counts accepted log blocks only, unlike MainForm.LogBlockCount, which process_rec_date
        /// bumps on every log reply.
        /// </summary>
        public int LogBlockCount;
        /// <summary>
        /// Ticks left before the current wait state times out.
        /// </summary>
        public int CommandTO;

        public LOG_DL_STAUS LogDLStatus;

        /// <summary>
        /// The timer's Elapsed handler runs on a thread-pool thread, because no SynchronizingObject
        /// is set. It shares this state, RecDataIn and the buffers with send_command and the HID
        /// handlers, and no lock guards them.
        /// </summary>
        public HIDProcState HIDTimeState;

        private HIDRespType ExpRespType;

        public bool MeterIDReady;
        public bool MeterPollReady;
        public bool MeterConfigReady;

        /// <summary>
        /// Byte offset into the destination buffer (MeterPoll, MeterConfig or LogBuffer) for the
        /// next reply; during config writes it is the MeterConfig offset of the block being sent.
        /// </summary>
        private int RecDataIndex;
        private REC_DIN_FLAG RecDataIn;
        /// <summary>
        /// These budgets are counted in timer ticks, not milliseconds. At the 10 ms interval every
        /// wait state uses, SERIAL_TO gives about 1.2 s and USB_TO_TO about 0.5 s.
        /// </summary>
        private const int SERIAL_TO = 120;
        private const int USB_TO_TO = 50;
        public const int RETRY_COUNT = 3;
        private const int SERIAL_RETRY_COUNT = 3;

        private bool RespOK;
        private bool SettSerialCFBlock;


        /// <summary>
        /// Subscribes the HID events and starts the timer at 2 s in HPS_WF_HID_CONNECT, so the HID
        /// arrival handler has time to claim the meter before the serial probe. Later ticks reach
        /// into MainForm.SerialComm, GPFileIO and ScrnSup, so those must be usable by then.
        /// </summary>
        public CommService(MVXL_Main locClass)
        {
            MainForm = locClass;

            HIDLib = new UsbHidPort();
            HIDLib.OnSpecifiedDeviceArrived += HID_OnSpecifiedDeviceArrived;
            HIDLib.OnSpecifiedDeviceRemoved += HID_OnSpecifiedDeviceRemoved;
            HIDLib.OnDeviceArrived += HID_OnDeviceArrived;
            HIDLib.OnDeviceRemoved += HID_OnDeviceRemoved;
            HIDLib.OnDataRecieved += HID_OnDataRecieved;
            HIDLib.OnDataSend += HID_OnDataSend;

            MeterConnected = false;
            MeterConnectChange = false;
            UseHIDPort = false;
            UseSerialPort = false;

            HIDTimeState = HIDProcState.HPS_WF_HID_CONNECT;
            WFCommConnect = true;

            HIDTimer = new System.Timers.Timer();
            HIDTimer.Elapsed += HIDTimer_Tick;
            HIDTimer.Interval = 2000;
            HIDTimer.Start();

        }

        /// <summary>
        /// Starts one exchange and returns false only when its first send fails; the reply is
        /// handled later by the timer and process_rec_date. The first case list sends [0x3F,
        /// command, data[0..count-1]]; 0x09 and 0x89 write MeterConfig in 48-byte packets; 0x80
        /// reads one config block into CmdResponse. Any other value falls to default and returns
        /// true without sending.
        /// </summary>
        public bool send_command(byte locCommand, byte[] data, byte count)
        {
            bool result = true;

            switch (locCommand)
            {
                case 0x01:
                case 0x02:
                case 0x04:
                case 0x05:
                case 0x08:
                case 0x0a:
                case 0x0c:
                case 0x10:
                case 0x16:
                case 0x17:
                case 0x18:
                case 0x19:
                case 0x1a:
                case 0x1f:
                case 0x24:
                case 0x26:
                case 0x2f:
                case 0x30:
                case 0x31:
                    usbTx[0] = 63;
                    usbTx[1] = locCommand;

                    // data must hold at least count bytes and count may be at most 62, or the copy
                    // overruns data or usbTx. Bytes past the payload keep whatever an earlier
                    // packet left there.
                    for (int x = 0; x < count; x++)
                    {
                        usbTx[x + 2] = data[x];
                    }

                    // Packet length is the 2 header bytes plus the payload; for example, count 3
                    // gives 5.
                    CmdCount = (byte)(count + 2);
                    RecDataIn = REC_DIN_FLAG.RDI_FALSE;
                    // Stopping the timer first keeps a tick from running while the wait state,
                    // RecDataIndex and the timeout are only half set; the timer restarts at 10 ms
                    // once all are in place.
                    HIDTimer.Stop();

                    switch (locCommand)
                    {
                        case 0x02:
                            RecDataIndex = 0;
                            ExpRespType = HIDRespType.HRT_POLL;
                            HIDTimeState = HIDProcState.HPS_WF_POLL;
                            break;

                        case 0x08:
                            // Forces the config read to start at row 0 whatever data[0] held; the
                            // HPS_WF_CONFIG tick later writes the following row numbers into this
                            // same byte.
                            usbTx[2] = 0x00; ;
                            RecDataIndex = 0;
                            ExpRespType = HIDRespType.HRT_CONFIG;
                            HIDTimeState = HIDProcState.HPS_WF_CONFIG;
                            break;

                        case 0x01:
                            // The ID reply is stored in ScrnSup.MeterID from offset 0, so
                            // RecDataIndex is left as it is.
                            ExpRespType = HIDRespType.HRT_ID;
                            HIDTimeState = HIDProcState.HPS_WF_ID;
                            break;

                        case 0x30:
                        case 0x31:
                            // Resets both block counters and the status before the first block
                            // arrives; blocks are stored 36 bytes apart in MainForm.LogBuffer from
                            // offset 0.
                            RecDataIndex = 0;
                            MainForm.LogBlockCount = 0;
                            LogDLStatus = LOG_DL_STAUS.LDS_ACTIVE;
                            LogBlockCount = 0;
                            CancelLogDL = false;

                            ExpRespType = HIDRespType.HRT_LOG;
                            HIDTimeState = HIDProcState.HPS_WF_LOG;
                            break;

                        case 0x1A:
                            // The payload comes from ScrnSup.ManualMode[2..10] at the same indexes
                            // instead of from data, giving a fixed 11-byte packet, so ManualMode
                            // must hold at least 11 bytes.
                            for (int x = 2; x < 11; x++)
                            {
                                usbTx[x] = MainForm.ScrnSup.ManualMode[x];
                            }

                            CmdCount = 11;
                            HIDTimeState = HIDProcState.HPS_WF_CMD;
                            ExpRespType = HIDRespType.HRT_CMD;
                            break;

                        default:
                            HIDTimeState = HIDProcState.HPS_WF_CMD;
                            ExpRespType = HIDRespType.HRT_CMD;
                            break;
                    }

                    // Send Command
                    if (hid_send(usbTx, CmdCount) != "Ok")
                    {
                        HIDTimeState = HIDProcState.HPS_ERROR;
                        result = false;
                    }

                    // USB waits USB_TO_TO ticks with no resend, while serial waits SERIAL_TO ticks
                    // and allows resends. Both are set after the send while the timer is still
                    // stopped, so the first tick already sees them.
                    if (UseHIDPort)
                    {
                        CommandTO = USB_TO_TO;
                        RetryCount = 0;
                    }
                    else
                    {
                        CommandTO = SERIAL_TO;
                        RetryCount = RETRY_COUNT;
                    }

                    HIDTimer.Interval = 10;
                    HIDTimer.Start();
                    break;

                // Writes the whole configuration from MeterConfig[0]: send_meter_config builds and
                // sends the first 48-byte packet, and each acknowledged packet makes the
                // HPS_WF_SEND_CONFIG tick send the next one. data and count are not read.
                case 0x09:
                    HIDTimer.Stop();

                    if (UseHIDPort)
                    {
                        CommandTO = USB_TO_TO;
                        RetryCount = 0;
                    }
                    else
                    {
                        CommandTO = SERIAL_TO;
                        RetryCount = RETRY_COUNT;
                    }

                    SettSerialCFBlock = false;
                    RecDataIndex = 0;
                    ExpRespType = HIDRespType.HRT_SEND_CONFIG;

                    if (send_meter_config(RecDataIndex) == "Ok")
                    {
                        HIDTimeState = HIDProcState.HPS_WF_SEND_CONFIG;
                    }
                    else
                    {
                        HIDTimeState = HIDProcState.HPS_ERROR;
                        result = false;
                    }

                    HIDTimer.Interval = 10;
                    HIDTimer.Start();

                    break;

                case 0x89:
                    ///Set Meter Config
                    if (UseHIDPort)
                    {
                        CommandTO = USB_TO_TO;
                        RetryCount = 0;
                    }
                    else
                    {
                        CommandTO = SERIAL_TO;

                        RetryCount = RETRY_COUNT;
                    }


                    // The same write as 0x09 but starting at MeterConfig[704], which is row 44
                    // (704 / 16), so only the blocks from there on are sent.
                    SettSerialCFBlock = true;
                    RecDataIndex = 704;
                    ExpRespType = HIDRespType.HRT_SEND_CONFIG;

                    if (send_meter_config(RecDataIndex) == "Ok")
                    {
                        HIDTimeState = HIDProcState.HPS_WF_SEND_CONFIG;
                    }
                    else
                    {
                        HIDTimeState = HIDProcState.HPS_ERROR;
                        result = false;
                    }

                    break;

                case 0x80:
                    // Sends the config read command byte 0x08 for the single row number in
                    // data[0], but waits as a plain command. The reply's first 32 bytes therefore
                    // land in CmdResponse instead of MeterConfig, and no further blocks are
                    // requested.
                    usbTx[0] = 0x3F;
                    usbTx[1] = 0x08;
                    usbTx[2] = data[0];
                    CmdCount = 3;

                    RecDataIndex = 0;
                    RecDataIn = REC_DIN_FLAG.RDI_FALSE;
                    HIDTimer.Stop();

                    if (UseHIDPort)
                    {
                        CommandTO = USB_TO_TO;
                        RetryCount = 0;
                    }
                    else
                    {
                        CommandTO = SERIAL_TO;
                        RetryCount = RETRY_COUNT;
                    }

                    HIDTimeState = HIDProcState.HPS_WF_CMD;
                    ExpRespType = HIDRespType.HRT_CMD;

                    // Send Command
                    if (hid_send(usbTx, CmdCount) != "Ok")
                    {
                        HIDTimeState = HIDProcState.HPS_ERROR;
                        result = false;
                    }

                    HIDTimer.Interval = 10;
                    HIDTimer.Start();
                    break;

                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Runs one step of the state machine. The timer is stopped on entry and started on exit,
        /// so the next wait counts from the end of this step and uses any Interval set inside it.
        /// The wait states share one pattern: a stored reply moves on, FALSE counts CommandTO down,
        /// and ERROR or a timeout resends over serial or falls to HPS_ERROR.
        /// </summary>
        private void HIDTimer_Tick(object sender, System.EventArgs e)
        {
            string TMessage;

            HIDTimer.Stop();

            switch (HIDTimeState)
            {
                case HIDProcState.HPS_IDLE:
                    // Idle only re-arms at 100 ms; nothing in this step leaves the state.
                    HIDTimer.Interval = 100;
                    break;

                case HIDProcState.HPS_WF_HID_CONNECT:
                    // Reached on the first tick after construction if no HID arrival has set
                    // HPS_IDLE; the serial probe follows one more 2 s tick later.
                    HIDTimer.Interval = 2000;
                    HIDTimeState = HIDProcState.HPS_TRY_SERIAL;
                    break;

                case HIDProcState.HPS_TRY_SERIAL:
                    // Try serial port connection
                    UseSerialPort = false;

                    TMessage = MainForm.SerialComm.init_port();

                    if (TMessage == "Ok")
                    {
                        // Prepares a bare ID request (0x3F, 0x01). MeterID[1] is preset to 0xFF so
                        // the connect check can tell a fresh reply, whose echoed command byte
                        // lands there, from an old one.
                        MainForm.PortStatus = MainForm.SerialComm.COMPort + " is available";
                        usbTx[0] = 0x3F;
                        usbTx[1] = 0x01;
                        CmdCount = 2;
                        HIDTimer.Interval = 10;
                        RetryCount = RETRY_COUNT;
                        CommandTO = SERIAL_TO;
                        MainForm.ScrnSup.MeterID[1] = 0xFF;
                        RecDataIn = REC_DIN_FLAG.RDI_FALSE;
                        ExpRespType = HIDRespType.HRT_ID;
                        // Logged here because this send bypasses hid_send, which does its own
                        // logging.
                        MainForm.GPFileIO.write_commlog("Send ", usbTx, (ushort)(CmdCount));

                        if (!MainForm.SerialComm.send_serial_block(usbTx, CmdCount))
                        {
                            HIDTimeState = HIDProcState.HPS_ERROR;
                        }

                        HIDTimeState = HIDProcState.HPS_WF_SERIAL_CONNECT;
                    }
                    else
                    {
                        // With no usable port the machine idles, and the timer does not repeat the
                        // probe.
                        MainForm.PortStatus = "No connection";
                        WFCommConnect = false;
                        HIDTimeState = HIDProcState.HPS_IDLE;
                    }
                    break;

                case HIDProcState.HPS_WF_SERIAL_CONNECT:
                    // Connected once a reply is stored and its second byte echoes the 0x01 ID
                    // command. A reply with another byte there counts as no reply and runs down
                    // the timeout.
                    if ((RecDataIn == REC_DIN_FLAG.RDI_TRUE) && (MainForm.ScrnSup.MeterID[1] == 1))
                    {
                        MainForm.GPFileIO.write_debuglog("Serial port is connected\r\n");
                        MainForm.PortStatus = "Meter connected via " + MainForm.SerialComm.COMPort;
                        MainForm.FirstReadFlag = 2;
                        HIDTimer.Interval = 100;
                        UseSerialPort = true;
                        UseHIDPort = false;
                        HIDTimeState = HIDProcState.HPS_IDLE;
                        WFCommConnect = false;

                        // MeterConnectChange is raised only on a real change, as in the HID
                        // handlers.
                        if (MeterConnected == false)
                        {
                            MeterConnected = true;
                            MeterConnectChange = true;
                        }

                    }
                    else
                    {
                        // An ERROR report skips the rest of CommandTO and goes straight to a
                        // resend.
                        if (RecDataIn != REC_DIN_FLAG.RDI_ERROR)
                        {
                            if (--CommandTO != 0)
                            {
                                break;
                            }
                        }

                        // Starting from 3, this resends twice, so three ID requests go out before
                        // giving up. The resend again calls SerialComm directly, since
                        // UseSerialPort is still false.
                        if (--RetryCount > 0)
                        {
                            CommandTO = SERIAL_TO;
                            RecDataIn = REC_DIN_FLAG.RDI_FALSE;
                            MainForm.GPFileIO.write_commlog("Send ", usbTx, (ushort)(CmdCount));

                            if (!MainForm.SerialComm.send_serial_block(usbTx, CmdCount))
                            {
                                HIDTimeState = HIDProcState.HPS_ERROR;
                            }
                        }
                        else
                        {
                            // Ends the probe; the HPS_ERROR tick then only moves to idle, because
                            // UseSerialPort was never set.
                            WFCommConnect = false;
                            MainForm.PortStatus = "no connection";
                            HIDTimeState = HIDProcState.HPS_ERROR;
                        }
                    }
                    break;

                case HIDProcState.HPS_WF_ID:
                case HIDProcState.HPS_WF_CMD:
                    // A stored reply ends the wait without checking the echo byte. CommandTO is
                    // pre-decremented, so a budget of 50 times out on the 50th tick.
                    if (RecDataIn == REC_DIN_FLAG.RDI_TRUE)
                    {
                        HIDTimeState = HIDProcState.HPS_IDLE;
                    }
                    else
                    {
                        if (RecDataIn != REC_DIN_FLAG.RDI_ERROR)
                        {
                            if (--CommandTO != 0)
                            {
                                break;
                            }
                        }

                        // Only serial gets resends; USB goes straight to the error path.
                        if (UseSerialPort)
                        {
                            if (--RetryCount > 0)
                            {
                                CommandTO = SERIAL_TO;
                                RecDataIn = REC_DIN_FLAG.RDI_FALSE;

                                if (hid_send(usbTx, CmdCount) != "Ok")
                                {
                                    HIDTimeState = HIDProcState.HPS_ERROR;
                                }

                                break;
                            }
                        }

                        // Marks the failure in CmdResponse[1], where a successful HRT_CMD reply
                        // holds the echoed command byte.
                        CmdResponse[1] = 0xFE;
                        HIDTimeState = HIDProcState.HPS_ERROR;
                    }

                    break;

                case HIDProcState.HPS_WF_LOG:
                    // Downloads the log one 36-byte block per request. It stops when byte 2 of a
                    // block is zero, when 2122 blocks (76,392 bytes of LogBuffer) are reached, or
                    // when CancelLogDL is set.
                    if (CancelLogDL)
                    {
                        MainForm.GPFileIO.write_dbglog("Log cancel", "LogDebug");
                        LogDLStatus = LOG_DL_STAUS.LDS_CANCEL;
                        HIDTimeState = HIDProcState.HPS_IDLE;
                    }
                    else if (RecDataIn == REC_DIN_FLAG.RDI_TRUE)
                    {
                        // Reads the block just stored at RecDataIndex; a zero here is the end
                        // marker, and that block is neither counted nor kept past the next
                        // download.
                        if (MainForm.LogBuffer[RecDataIndex + 2] != 0)
                        {
                            RecDataIndex += 36;
                            LogBlockCount += 1;
                            if (LogBlockCount == 2122)
                            {
                                MainForm.GPFileIO.write_dbglog("Log full", "LogDebug");
                                HIDTimeState = HIDProcState.HPS_IDLE;
                                LogDLStatus = LOG_DL_STAUS.LDS_FULL;
                            }
                            else
                            {
                                MainForm.ShowStatus.update_PB(LogBlockCount);
                                CommandTO = UseSerialPort ? SERIAL_TO : USB_TO_TO;
                                // Follow-up requests carry 0x00 in byte 2 in place of the first
                                // payload byte the download started with.
                                usbTx[2] = 0x00;
                                ExpRespType = HIDRespType.HRT_LOG;
                                RetryCount = RETRY_COUNT;
                                RecDataIn = REC_DIN_FLAG.RDI_FALSE;

                                if (hid_send(usbTx, CmdCount) != "Ok")
                                {
                                    HIDTimeState = HIDProcState.HPS_ERROR;
                                }
                            }
                        }
                        else
                        {
                            TMessage = "Log done records= " + LogBlockCount.ToString();
                            MainForm.GPFileIO.write_dbglog(TMessage, "LogDebug");
                            HIDTimeState = HIDProcState.HPS_IDLE;
                            LogDLStatus = LOG_DL_STAUS.LDS_DONE;
                        }
                    }
                    else
                    {
                        if (RecDataIn != REC_DIN_FLAG.RDI_ERROR)
                        {
                            // Post-decrement, unlike the ID/command wait: a budget of 50 allows 51
                            // ticks and leaves CommandTO at -1, the value written to the debug log
                            // below.
                            if (CommandTO-- != 0)
                            {
                                break;
                            }
                        }

                        MainForm.GPFileIO.write_dbglog("Log Error " + RecDataIn.ToString() + "  " + CommandTO.ToString(), "LogDebug");

                        if (UseSerialPort)
                        {
                            if (--RetryCount > 0)
                            {
                                CommandTO = SERIAL_TO;
                                RecDataIn = REC_DIN_FLAG.RDI_FALSE;

                                if (hid_send(usbTx, CmdCount) != "Ok")
                                {
                                    HIDTimeState = HIDProcState.HPS_ERROR;
                                }
                                break;
                            }
                        }

                        HIDTimeState = HIDProcState.HPS_ERROR;
                    }

                    break;

                case HIDProcState.HPS_WF_POLL:
                    // Poll reads two 64-byte replies. The first lands in MeterPoll[0..63]; a
                    // second request with byte 2 set to 0x02 then lands at MeterPoll[64..127], so
                    // MeterPoll needs at least 128 bytes.
                    if (RecDataIn == REC_DIN_FLAG.RDI_TRUE)
                    {
                        if (RecDataIndex == 0)
                        {
                            CommandTO = UseSerialPort ? SERIAL_TO : USB_TO_TO;
                            RecDataIndex = 64;
                            usbTx[2] = 0x02;
                            ExpRespType = HIDRespType.HRT_POLL;
                            RecDataIn = REC_DIN_FLAG.RDI_FALSE;
                            RetryCount = RETRY_COUNT;

                            if (hid_send(usbTx, CmdCount) != "Ok")
                            {
                                HIDTimeState = HIDProcState.HPS_ERROR;
                            }
                        }
                        else
                        {
                            HIDTimeState = HIDProcState.HPS_IDLE;
                        }
                    }
                    else
                    {
                        if (RecDataIn != REC_DIN_FLAG.RDI_ERROR)
                        {
                            if (CommandTO-- != 0)
                            {
                                break;
                            }
                        }

                        if (UseSerialPort)
                        {
                            if (--RetryCount > 0)
                            {
                                CommandTO = SERIAL_TO;
                                RecDataIn = REC_DIN_FLAG.RDI_FALSE;
                                if (hid_send(usbTx, CmdCount) == "Ok")
                                {
                                    break;
                                }
                                else
                                {
                                    HIDTimeState = HIDProcState.HPS_ERROR;
                                }
                                break;
                            }
                        }

                        HIDTimeState = HIDProcState.HPS_ERROR;
                    }

                    break;

                case HIDProcState.HPS_WF_CONFIG:
                    // Reads MeterConfig in 48-byte blocks, sending row number RecDataIndex / 16
                    // each time. The test runs before the step, so with PagesInMeter = 2 the
                    // blocks at 0, 48, 96 and 144 are read (rows 0, 3, 6, 9) and the reply at 144
                    // ends it: PagesInMeter + 2 blocks in all.
                    if (RecDataIn == REC_DIN_FLAG.RDI_TRUE)
                    {
                        if (RecDataIndex <= (48 * MainForm.ScrnSup.PagesInMeter))
                        {
                            CommandTO = UseSerialPort ? SERIAL_TO : USB_TO_TO;
                            RecDataIndex += 48;
                            usbTx[2] = (byte)(RecDataIndex / 16);
                            ExpRespType = HIDRespType.HRT_CONFIG;
                            RecDataIn = REC_DIN_FLAG.RDI_FALSE;
                            RetryCount = RETRY_COUNT;

                            if (hid_send(usbTx, CmdCount) != "Ok")
                            {
                                HIDTimeState = HIDProcState.HPS_ERROR;
                            }
                        }
                        else
                        {
                            HIDTimeState = HIDProcState.HPS_IDLE;
                        }
                    }
                    else
                    {
                        if (RecDataIn != REC_DIN_FLAG.RDI_ERROR)
                        {
                            if (CommandTO-- != 0)
                            {
                                break;
                            }
                        }

                        if (UseSerialPort)
                        {
                            if (--RetryCount > 0)
                            {
                                CommandTO = SERIAL_TO;
                                RecDataIn = REC_DIN_FLAG.RDI_FALSE;
                                if (hid_send(usbTx, CmdCount) == "Ok")
                                {
                                    break;
                                }
                                else
                                {
                                    HIDTimeState = HIDProcState.HPS_ERROR;
                                }
                                break;
                            }
                        }

                        HIDTimeState = HIDProcState.HPS_ERROR;
                    }

                    break;

                case HIDProcState.HPS_WF_SEND_CONFIG:
                    // Same stepping as the config read, but the next block goes through
                    // send_meter_config, which rebuilds usbTx and resets RecDataIn. The resend
                    // path below sends that last packet again unchanged.
                    if (RecDataIn == REC_DIN_FLAG.RDI_TRUE)
                    {
                        if (RecDataIndex <= (48 * MainForm.ScrnSup.PagesInMeter))
                        {
                            CommandTO = UseSerialPort ? SERIAL_TO : USB_TO_TO;
                            RecDataIndex += 48;
                            RecDataIn = REC_DIN_FLAG.RDI_FALSE;
                            RetryCount = RETRY_COUNT;

                            if (send_meter_config(RecDataIndex) != "Ok")
                            {
                                HIDTimeState = HIDProcState.HPS_ERROR;
                            }
                        }
                        else
                        {
                            HIDTimeState = HIDProcState.HPS_IDLE;
                        }
                    }
                    else
                    {
                        if (RecDataIn != REC_DIN_FLAG.RDI_ERROR)
                        {
                            if (CommandTO-- != 0)
                            {
                                break;
                            }
                        }

                        if (UseSerialPort)
                        {
                            if (--RetryCount > 0)
                            {
                                CommandTO = SERIAL_TO;
                                RecDataIn = REC_DIN_FLAG.RDI_FALSE;
                                if (hid_send(usbTx, CmdCount) == "Ok")
                                {
                                    break;
                                }
                                else
                                {
                                    HIDTimeState = HIDProcState.HPS_ERROR;
                                }
                                break;
                            }
                        }

                        HIDTimeState = HIDProcState.HPS_ERROR;

                    }

                    break;

                case HIDProcState.HPS_ERROR:
                    // On serial, an error is treated as losing the meter: routing and
                    // MeterConnected are cleared, so later hid_send calls go nowhere until a
                    // reconnect. On USB, only the state returns to idle and the connection stays.
                    if (UseSerialPort)
                    {
                        MainForm.GPFileIO.write_debuglog("Serial port removed\r\n");
                        UseSerialPort = false;
                        MainForm.FirstReadFlag = 0;
                        MainForm.PortStatus = "No connection";
                        if (MeterConnected)
                        {
                            MeterConnected = false;
                            MeterConnectChange = true;
                        }
                    }

                    HIDTimeState = HIDProcState.HPS_IDLE;
                    break;
            }

            HIDTimer.Start();
        }

        /// <summary>
        /// Builds a 56-byte write packet from MeterConfig[recOffset..recOffset+47] and sends it
        /// through hid_send. After the header 0x3F, 0x09 come three groups of row number, 0x00 and
        /// 16 data bytes at offsets 2, 20 and 38, with row numbers counting up from recOffset / 16.
        /// Any exception, such as reading past MeterConfig, is returned as a text other than Ok,
        /// which callers treat as failure.
        /// </summary>
        private string send_meter_config(int recOffset)
        {
            int i;
            int index = recOffset;

            try
            {
                var x = (byte)(recOffset / 16);

                // Row 57 is moved back one: recOffset 912 (0 plus 19 steps of 48) sends rows 56 to
                // 58 from MeterConfig[896], repeating row 56 from the packet before. Stepping from
                // 704 never reaches row 57.
                if (x == 57)
                {
                    x--;
                    index -= 16;
                }

                usbTx[0] = 0x3F;
                usbTx[1] = 0x09;
                usbTx[2] = x++;
                usbTx[3] = 0x00;

                for (i = 4; i < 20; i++)
                {
                    usbTx[i] = MainForm.ScrnSup.MeterConfig[index++];
                }

                // i is 20 after the loop, so this writes the second group's row number and 0x00 at
                // offsets 20 and 21.
                usbTx[i++] = x++;
                usbTx[i] = 0x00;

                for (i = 22; i < 38; i++)
                {
                    usbTx[i] = MainForm.ScrnSup.MeterConfig[index++];
                }

                usbTx[i++] = x++;
                usbTx[i] = 0x00;

                for (i = 40; i < 56; i++)
                {
                    usbTx[i] = MainForm.ScrnSup.MeterConfig[index++];
                }

                // Resetting RecDataIn here renews the handshake for every block, including the
                // first one sent from send_command.
                CmdCount = 56;
                ExpRespType = HIDRespType.HRT_SEND_CONFIG;
                RecDataIn = REC_DIN_FLAG.RDI_FALSE;
                return hid_send(usbTx, CmdCount);
            }
            catch (Exception ex)
            {
                return "Config Catch " + ex.Message;

            }
        }

        /// <summary>
        /// Routes one packet by UseHIDPort, then UseSerialPort, and returns Ok or an error text;
        /// callers only compare against Ok. The HID path passes the whole usbTx array to SendData,
        /// so count limits only the log entry and the serial send. The parameter shadows the field
        /// of the same name, and every caller passes that field.
        /// </summary>
        private string hid_send(byte[] usbTx, ushort count)
        {
            string TResult = "Ok";

            MainForm.GPFileIO.write_commlog("Send ", usbTx, count);

            if (UseHIDPort)
            {
                try
                {
                    if (HIDLib.SpecifiedDevice != null)
                    {
                        HIDLib.SpecifiedDevice.SendData(usbTx);
                    }
                    else
                    {
                        TResult = "Send error, No Meter";
                    }
                }
                catch (Exception ex)
                {
                    TResult = "Send Catch " + ex.Message;
                }
            }
            else if (UseSerialPort)
            {
                if (!MainForm.SerialComm.send_serial_block(usbTx, count))
                {
                    TResult = "Send error, No Meter";
                }
            }

            return TResult;
        }

        /// <summary>
        /// Points HIDLib at the meter's vendor and product IDs and asks it to look for the device.
        /// An exception only shows a status message and is not rethrown.
        /// </summary>
        public void check_for_meter_connected()
        {
            try
            {
                HIDLib.VendorId = VID;
                HIDLib.ProductId = PID;
                HIDLib.CheckDevicePresent();
            }
            catch
            {
                MainForm.ShowStatus.show_status("HID Fail?", "HID Connection status", 30);
            }
        }

        private void HID_OnDeviceArrived(object sender, System.EventArgs e)
        {
            MainForm.GPFileIO.write_debuglog("HID Arrived\r\n");
        }

        private void HID_OnDeviceRemoved(object sender, System.EventArgs e)
        {
            MainForm.GPFileIO.write_debuglog("HID Removed\r\n");
        }

        /// <summary>
        /// Takes the meter over USB from any state. Routing switches to HID, and the machine is
        /// forced to idle, which drops a pending serial probe or an exchange in progress.
        /// MeterConnectChange is raised only if the meter was not already connected.
        /// </summary>
        private void HID_OnSpecifiedDeviceArrived(object sender, System.EventArgs e)
        {
            if (MeterConnected == false)
                MeterConnectChange = true;

            MainForm.GPFileIO.write_debuglog("HID Spec Arrived\r\n");
            MainForm.FirstReadFlag = 2;
            MeterConnected = true;
            MainForm.PortStatus = "Meter connected via USB";
            HIDTimeState = HIDProcState.HPS_IDLE;
            HIDTimer.Interval = 100;
            WFCommConnect = false;
            UseHIDPort = true;
            UseSerialPort = false;
        }

        /// <summary>
        /// Drops the USB connection and forces idle. UseSerialPort and WFCommConnect keep their
        /// values, and the timer does not start a new serial probe afterwards.
        /// </summary>
        private void HID_OnSpecifiedDeviceRemoved(object sender, System.EventArgs e)
        {
            if (MeterConnected)
                MeterConnectChange = true;

            MainForm.GPFileIO.write_debuglog("HID Spec Removed\r\n");
            MeterConnected = false;
            MainForm.FirstReadFlag = 0;
            HIDTimeState = HIDProcState.HPS_IDLE;
            MainForm.PortStatus = "No connection";
            UseHIDPort = false;
        }

        private void HID_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            // Passes the whole received array, whose length is never negative, so the error branch
            // of process_rec_date is not reached from here.
            process_rec_date(args.data, args.data.Length);
        }

        /// <summary>
        /// Stores one reply according to ExpRespType and then sets RecDataIn to TRUE for the timer;
        /// a negative dataLen sets ERROR instead and stores nothing. Each type copies from offset 0
        /// except HRT_CONFIG, which skips 2 bytes. The byte counts passed to write_commlog only
        /// limit what is logged.
        /// </summary>
        public void process_rec_date(byte[] data, int dataLen) 
        {
            if (dataLen < 0)
            {
                MainForm.GPFileIO.write_dbglog("Rec Error " + dataLen.ToString(), "LogDebug");
                MainForm.GPFileIO.write_debuglog("Rec error");
                RecDataIn = REC_DIN_FLAG.RDI_ERROR;
                return;
            }

            RespOK = true;

            switch (ExpRespType)
            {
                case HIDRespType.HRT_DEV_INFO:
                    MainForm.GPFileIO.write_commlog("Rec ", data, (ushort)16);
                    if (data[1] != usbTx[1]) { RespOK = false; }
                    break;

                case HIDRespType.HRT_CMD:
                    MainForm.GPFileIO.write_commlog("Rec ", data, (ushort)16);
                    Buffer.BlockCopy(data, 0, CmdResponse, 0, CMD_RESP_SIZE);
                    if (data[1] != usbTx[1]) { RespOK = false; }
                    break;

                case HIDRespType.HRT_SEND_CONFIG:
                    MainForm.GPFileIO.write_commlog("Rec ", data, (ushort)8);
                    if (data[1] != usbTx[1]) { RespOK = false; }
                    break;

                case HIDRespType.HRT_ID:
                    MainForm.GPFileIO.write_commlog("Rec ", data, (ushort)24);
                    if (data[1] != usbTx[1]) { RespOK = false; }

                    // Clamped so that a reply longer than MeterID cannot overrun it.
                    if (dataLen > MainForm.ScrnSup.MeterID.Length)
                    {
                        dataLen = MainForm.ScrnSup.MeterID.Length;
                    }

                    Buffer.BlockCopy(data, 0, MainForm.ScrnSup.MeterID, 0, dataLen);
                    break;

                case HIDRespType.HRT_POLL:
                    MainForm.GPFileIO.write_commlog("Rec ", data, (ushort)64);
                    if (data[1] != usbTx[1]) { RespOK = false; }

                    // At most 64 bytes, placed at the RecDataIndex (0 or 64) set by the poll
                    // steps.
                    if (dataLen > 64)
                    {
                        dataLen = 64;
                    }

                    Buffer.BlockCopy(data, 0, MainForm.ScrnSup.MeterPoll, RecDataIndex, dataLen);

                    break;

                case HIDRespType.HRT_CONFIG:
                    MainForm.GPFileIO.write_commlog("Rec ", data, (ushort)64);
                    if (data[1] != usbTx[1]) { RespOK = false; }

                    // Drops the 2-byte header and keeps at most 48 config bytes; for example, a
                    // 64-byte reply stores its bytes 2..49 at MeterConfig[RecDataIndex].
                    dataLen -= 2;

                    if (dataLen > 48)
                    {
                        dataLen = 48;
                    }

                    Buffer.BlockCopy(data, 2, MainForm.ScrnSup.MeterConfig, RecDataIndex, dataLen);

                    break;

                case HIDRespType.HRT_LOG:
                    MainForm.GPFileIO.write_commlog("Rec " + LogBlockCount.ToString() + " " + CommandTO.ToString(), data, (ushort)36);
                    if (data[1] != usbTx[1]) { RespOK = false; }

                    // MainForm.LogBlockCount also counts the final end-marker reply. The copy
                    // always takes 36 bytes, so a shorter reply makes Buffer.BlockCopy throw.
                    MainForm.LogBlockCount += 1;
                    Buffer.BlockCopy(data, 0, MainForm.LogBuffer, RecDataIndex, 36);
                    break;
            }

            RecDataIn = REC_DIN_FLAG.RDI_TRUE;
        }

        private void HID_OnDataSend(object sender, System.EventArgs e)
        {

        }

    }
}

// The PC serial-port settings dialog and the COM-port link to a meter, built in code.
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace MeterView_XL
{
    /// <summary>
    /// The settings are the last-used COMPort, PBaudRate, PParity, SlaveID and TransmitDelay. On
    /// the wire a request is the slave ID followed by the frame CommService built, sent after the
    /// transmit delay; a reply is the slave ID followed by a 64-byte frame in the USB layout, and
    /// is handed to CommService. Replies for another slave ID are dropped.
    /// </summary>
    public class SerialSupport : Form
    {
        private const int FRAME_SIZE = 64;

        // Same lists and order as the meter's serial settings on the main form, so an index means
        // the same there and here.
        private static readonly string[] BaudRates = { "1200", "2400", "4800", "9600", "19200", "38400", "57600" };
        private static readonly string[] Parities = { "none, 1 stop", "none, 2 stop", "even", "odd" };

        public ComboBox cboSerPort;
        public ComboBox cboSerBaudRate;
        public ComboBox cboSerParity;
        public ComboBox cboSerSlaveID;
        public TextBox txtSerXmitDelay;
        public TextBox txtSerModbusTag;
        private Button butSerOk;
        private Button butSerCancel;

        public string COMPort;

        private readonly MVXL_Main MainForm;
        private readonly CommService CommServ;
        private SerialPort Port;
        private byte SlaveID;
        private int XmitDelay;
        private readonly byte[] RecFrame = new byte[FRAME_SIZE + 1];
        private int RecCount;

        public SerialSupport(MVXL_Main locClass, CommService locComm)
        {
            MainForm = locClass;
            CommServ = locComm;
            COMPort = MainForm.LastUseData.LastData.COMPort;

            Text = "Serial port settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 250);

            cboSerPort = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
            cboSerBaudRate = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cboSerBaudRate.Items.AddRange(BaudRates);
            cboSerParity = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cboSerParity.Items.AddRange(Parities);
            cboSerSlaveID = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            for (int i = 1; i <= 247; i++)
            {
                cboSerSlaveID.Items.Add(i.ToString());
            }
            txtSerXmitDelay = new TextBox();
            // The meter's own tag, shown for reference.
            txtSerModbusTag = new TextBox { ReadOnly = true };

            add_row("port", cboSerPort, 15);
            add_row("baud rate", cboSerBaudRate, 45);
            add_row("parity", cboSerParity, 75);
            add_row("server ID", cboSerSlaveID, 105);
            add_row("transmit delay (millisec)", txtSerXmitDelay, 135);
            add_row("Modbus tag", txtSerModbusTag, 165);

            butSerOk = new Button { Text = "OK", Location = new Point(120, 210), Size = new Size(80, 26) };
            butSerOk.Click += butSerOk_Click;
            butSerCancel = new Button { Text = "Cancel", Location = new Point(205, 210), Size = new Size(80, 26) };
            butSerCancel.Click += (sender, e) => Hide();
            Controls.Add(butSerOk);
            Controls.Add(butSerCancel);
            AcceptButton = butSerOk;
            CancelButton = butSerCancel;

            // The dialog lives as long as the program; closing it only hides it.
            FormClosing += (sender, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        private void add_row(string caption, Control control, int top)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(10, top + 3), Size = new Size(150, 20) });
            control.Location = new Point(165, top);
            control.Size = new Size(120, 24);
            Controls.Add(control);
        }

        public void init_serialcomm()
        {
            LastUsedDataDef settings = MainForm.LastUseData.LastData;

            cboSerPort.Items.Clear();
            cboSerPort.Items.AddRange(SerialPort.GetPortNames());
            cboSerPort.Text = settings.COMPort;
            cboSerBaudRate.SelectedIndex = settings.PBaudRate;
            cboSerParity.SelectedIndex = settings.PParity;
            cboSerSlaveID.SelectedIndex = settings.SlaveID - 1;
            txtSerXmitDelay.Text = settings.TransmitDelay.ToString();
            txtSerModbusTag.Text = MainForm.ScrnSup.CF_ModbusTag;
        }

        /// <summary>
        /// Keeps the settings and, unless a USB meter is connected, has the link probe the port
        /// again with them.
        /// </summary>
        private void butSerOk_Click(object sender, EventArgs e)
        {
            LastUsedDataDef settings = MainForm.LastUseData.LastData;

            settings.COMPort = cboSerPort.Text.Trim();
            settings.PBaudRate = cboSerBaudRate.SelectedIndex;
            settings.PParity = cboSerParity.SelectedIndex;
            settings.SlaveID = cboSerSlaveID.SelectedIndex + 1;
            if (ushort.TryParse(txtSerXmitDelay.Text, out ushort delay))
                settings.TransmitDelay = delay;
            MainForm.LastUseData.write_LastUsed_data();
            Hide();

            if (!CommServ.UseHIDPort)
                CommServ.HIDTimeState = CommService.HIDProcState.HPS_TRY_SERIAL;
        }

        /// <summary>
        /// Opens the last-used port with the last-used settings. Returns "Ok", or why the port could
        /// not be opened. Runs on the link's timer thread.
        /// </summary>
        public string init_port()
        {
            LastUsedDataDef settings = MainForm.LastUseData.LastData;
            COMPort = settings.COMPort;

            try
            {
                if (Port != null)
                {
                    Port.Close();
                    Port = null;
                }

                if (Array.IndexOf(SerialPort.GetPortNames(), COMPort) < 0)
                    return COMPort + " was not found";

                SerialPort port = new SerialPort(COMPort, int.Parse(BaudRates[settings.PBaudRate]),
                    settings.PParity == 2 ? Parity.Even : (settings.PParity == 3 ? Parity.Odd : Parity.None),
                    8, settings.PParity == 1 ? StopBits.Two : StopBits.One);
                // A port with nothing behind it can hold a write forever.
                port.WriteTimeout = 1000;
                port.DataReceived += Port_DataReceived;
                port.ErrorReceived += Port_ErrorReceived;
                port.Open();

                SlaveID = (byte)settings.SlaveID;
                XmitDelay = settings.TransmitDelay;
                Port = port;
                return "Ok";
            }
            catch (Exception ex)
            {
                return COMPort + ": " + ex.Message;
            }
        }

        /// <summary>
        /// After a save has changed the meter's serial settings, the PC port follows them.
        /// </summary>
        public bool change_port()
        {
            LastUsedDataDef settings = MainForm.LastUseData.LastData;

            settings.PBaudRate = (int)MainForm.ScrnSup.CF_ModbusBaud;
            settings.PParity = (int)MainForm.ScrnSup.CF_ModbusParity;
            settings.SlaveID = (int)MainForm.ScrnSup.CF_ModbusSlaveID;
            MainForm.LastUseData.write_LastUsed_data();

            return init_port() == "Ok";
        }

        public bool send_serial_block(byte[] data, ushort count)
        {
            SerialPort port = Port;

            if (port == null)
                return false;

            byte[] frame = new byte[count + 1];
            frame[0] = SlaveID;
            Buffer.BlockCopy(data, 0, frame, 1, count);

            try
            {
                lock (RecFrame)
                {
                    RecCount = 0;
                    port.DiscardInBuffer();
                }
                Thread.Sleep(XmitDelay);
                port.Write(frame, 0, frame.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void Port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort port = (SerialPort)sender;
            byte[] reply = null;

            try
            {
                lock (RecFrame)
                {
                    while ((port.BytesToRead > 0) && (reply == null))
                    {
                        RecFrame[RecCount++] = (byte)port.ReadByte();

                        if (RecCount == RecFrame.Length)
                        {
                            RecCount = 0;
                            if (RecFrame[0] == SlaveID)
                            {
                                reply = new byte[FRAME_SIZE];
                                Buffer.BlockCopy(RecFrame, 1, reply, 0, FRAME_SIZE);
                            }
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // init_port closed this port while it was being read.
                return;
            }

            if (reply != null)
                CommServ.process_rec_date(reply, FRAME_SIZE);
        }

        private void Port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            CommServ.process_rec_date(null, -1);
        }
    }
}

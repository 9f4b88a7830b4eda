// Stand-in for the outside UsbLibrary HID library: only the members the program calls, with a simulated meter as its one device.
using System;

namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class DataRecievedEventArgs : EventArgs
    {
        public byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public class SpecifiedDevice
    {
        private readonly UsbHidPort port;
        private readonly SimulatedFlowMeter meter;

        internal SpecifiedDevice(UsbHidPort port, SimulatedFlowMeter meter)
        {
            this.port = port;
            this.meter = meter;
        }

        /// <summary>
        /// The reply is delivered before this returns, on the caller's thread. The request buffer
        /// is reused by the caller, so the meter works on a copy.
        /// </summary>
        public void SendData(byte[] data)
        {
            byte[] reply;

            lock (meter)
            {
                reply = meter.Handle((byte[])data.Clone());
            }

            port.raise_data_send();
            port.raise_data_recieved(reply);
        }
    }

    public class UsbHidPort
    {
        private const string NoMeterVariable = "MVXL_NO_METER";

        private SimulatedFlowMeter meter;

        public int VendorId { get; set; }
        public int ProductId { get; set; }
        public SpecifiedDevice SpecifiedDevice { get; private set; }

        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        public event EventHandler OnDeviceArrived;
        public event EventHandler OnDeviceRemoved;
        public event DataRecievedEventHandler OnDataRecieved;
        public event EventHandler OnDataSend;

        // The simulated meter raises no window messages, so there is nothing to register for.
        public void RegisterHandle(IntPtr handle)
        {
        }

        public void ParseMessages(ref System.Windows.Forms.Message m)
        {
        }

        /// <summary>
        /// The meter counts as plugged in unless MVXL_NO_METER is 1. It is found only under its
        /// own vendor and product IDs, and keeps its state while it stays attached.
        /// </summary>
        public void CheckDevicePresent()
        {
            bool present = Environment.GetEnvironmentVariable(NoMeterVariable) != "1"
                && VendorId == SimulatedFlowMeter.VendorId
                && ProductId == SimulatedFlowMeter.ProductId;

            if (present)
            {
                if (SpecifiedDevice == null)
                {
                    if (meter == null)
                        meter = new SimulatedFlowMeter();

                    SpecifiedDevice = new SpecifiedDevice(this, meter);
                    OnDeviceArrived?.Invoke(this, EventArgs.Empty);
                }

                OnSpecifiedDeviceArrived?.Invoke(this, EventArgs.Empty);
            }
            else if (SpecifiedDevice != null)
            {
                SpecifiedDevice = null;
                OnDeviceRemoved?.Invoke(this, EventArgs.Empty);
                OnSpecifiedDeviceRemoved?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void raise_data_send()
        {
            OnDataSend?.Invoke(this, EventArgs.Empty);
        }

        internal void raise_data_recieved(byte[] reply)
        {
            OnDataRecieved?.Invoke(this, new DataRecievedEventArgs(reply));
        }
    }
}

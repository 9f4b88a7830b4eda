// PLACEHOLDER skeleton; to be replaced.
namespace UsbLibrary
{
    public class UsbHidPort { }
    public class DataRecievedEventArgs : System.EventArgs { }
}

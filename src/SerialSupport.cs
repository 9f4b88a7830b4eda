// PLACEHOLDER skeleton; to be replaced.
namespace MeterView_XL
{
    public partial class SerialSupport : System.Windows.Forms.Form
    {
        public SerialSupport(MVXL_Main form, CommService comm) { }
    }
}

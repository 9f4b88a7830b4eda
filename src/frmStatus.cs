// PLACEHOLDER skeleton; to be replaced.
namespace MeterView_XL
{
    public partial class frmStatus : System.Windows.Forms.Form
    {
        public frmStatus(MVXL_Main form) { }
    }
}

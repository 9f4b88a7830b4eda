// PLACEHOLDER skeleton; to be replaced.
namespace MeterView_XL
{
    public partial class ScreenSupport
    {
        public ScreenSupport(MVXL_Main form) { }
    }
}

// PLACEHOLDER skeleton; to be replaced.
namespace MeterView_XL
{
    public partial class ParamLimits
    {
        public ParamLimits() { }
    }
}

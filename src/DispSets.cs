// PLACEHOLDER skeleton; to be replaced.
namespace MeterView_XL
{
    public partial class DispSets
    {
        public DispSets() { }
    }
}

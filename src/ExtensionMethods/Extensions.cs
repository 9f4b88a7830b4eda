/*
 * Adds Clamp to any IComparable<T>: a value below min returns min, one above max returns max, else
 * the value itself, so 15.Clamp(0, 10) is 10.
 */
using System;

namespace ExtensionMethods
{
    public static class Extensions
    {
        // Extension method for IComparables
        public static T Clamp<T>(this T val, T min, T max) where T : IComparable<T>
        {
            if (val.CompareTo(min) < 0)
            {
                return min;
            }
            else if (val.CompareTo(max) > 0)
            {
                return max;
            }
            else
            {
                return val;
            }
        }
    }
}

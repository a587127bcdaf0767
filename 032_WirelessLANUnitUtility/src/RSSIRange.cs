/*
 * Holds integer Max and Min bounds, set only through the constructor.
 */
namespace WirelessLANUnitUtility
{
    public class RSSIRange
    {
        public int Max { get; private set; }
        public int Min { get; private set; }

        public RSSIRange(int _max, int _min) { Max = _max; Min = _min; }
    }
}

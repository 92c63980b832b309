/*
 * Declares a plain struct pairing an int, a double and a long.
 */
using VideoNetSDK;

namespace VideoNetSDK
{
    public struct Test1
    {
        public int b;
        public double c;
        public long d;
    }
}

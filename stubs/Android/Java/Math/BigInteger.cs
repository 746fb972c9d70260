// Stand-in for java.math.BigInteger: an integer of any size.
using System.Globalization;

namespace Java.Math
{
    public class BigInteger : Java.Lang.Number
    {
        public BigInteger(string val)
        {
            Value = System.Numerics.BigInteger.Parse(val, CultureInfo.InvariantCulture);
        }

        public System.Numerics.BigInteger Value { get; }

        public override long LongValue()
        {
            // Low 64 bits above long.MaxValue throw OverflowException here, while Java's longValue
            // wraps them into a negative number.
            return (long)(Value & ulong.MaxValue);
        }

        public override string ToString()
        {
            return Value.ToString(CultureInfo.InvariantCulture);
        }
    }
}

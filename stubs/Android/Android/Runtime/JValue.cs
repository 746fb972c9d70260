// Stand-in for Mono.Android's Android.Runtime.JValue: one JNI argument.
using System;

namespace Android.Runtime
{
    public struct JValue
    {
        internal long Value;

        public JValue(IntPtr value)
        {
            Value = value.ToInt64();
        }

        public JValue(long value)
        {
            Value = value;
        }

        public JValue(int value)
        {
            Value = value;
        }

        public JValue(bool value)
        {
            Value = value ? 1 : 0;
        }
    }
}

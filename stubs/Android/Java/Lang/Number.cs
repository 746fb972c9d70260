// Stand-in for Mono.Android's Java.Lang.Number.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public abstract partial class Number : Object
    {
        protected Number()
        {
        }

        protected Number(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public abstract long LongValue();
    }
}

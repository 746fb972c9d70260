// Stand-in for java.lang.Class: the class of a Java object.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public sealed partial class Class : Object
    {
        public Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}

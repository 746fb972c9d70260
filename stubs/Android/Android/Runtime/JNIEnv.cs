// Stand-in for Mono.Android's Android.Runtime.JNIEnv: strings, arrays, references and method calls
// through the handle table of the Java VM stand-in (Java.Interop.JniEnvironment).
using System;
using Java.Interop;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        public static IntPtr NewString(string text)
        {
            return JniEnvironment.NewRef(text);
        }

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string)JniEnvironment.GetJavaObject(value);
            Release(value, transfer);
            return text;
        }

        public static IntPtr NewArray(byte[] array)
        {
            return array == null ? IntPtr.Zero : JniEnvironment.NewRef((byte[])array.Clone());
        }

        public static IntPtr NewArray(long[] array)
        {
            return array == null ? IntPtr.Zero : JniEnvironment.NewRef((long[])array.Clone());
        }

        public static IntPtr NewArray(string[] array)
        {
            return array == null ? IntPtr.Zero : JniEnvironment.NewRef((string[])array.Clone());
        }

        public static IntPtr NewArray<T>(T[] array)
        {
            if (array == null)
            {
                return IntPtr.Zero;
            }

            var copy = new object[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                copy[i] = ToJava(array[i]);
            }

            if (typeof(T) == typeof(byte[]))
            {
                return JniEnvironment.NewRef(Array.ConvertAll(copy, o => (byte[])o));
            }

            return JniEnvironment.NewRef(copy);
        }

        private static object ToJava(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case byte[] bytes:
                    return bytes.Clone();
                case IJavaObject javaObject:
                    return JniEnvironment.GetJavaObject(javaObject.Handle);
                default:
                    return value;
            }
        }

        /// <summary>A managed copy of a Java array; elements of peer types are wrapped in their peers.</summary>
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero)
            {
                return null;
            }

            var source = (Array)JniEnvironment.GetJavaObject(array_ptr);
            Array result = Array.CreateInstance(element_type, source.Length);
            for (int i = 0; i < source.Length; i++)
            {
                object value = source.GetValue(i);
                if (value != null && typeof(IJavaObject).IsAssignableFrom(element_type))
                {
                    value = JniEnvironment.GetOrCreatePeer(JniEnvironment.NewRef(value), JniHandleOwnership.TransferLocalRef, element_type);
                }
                else if (value is byte[] bytes)
                {
                    value = bytes.Clone();
                }

                result.SetValue(value, i);
            }

            Release(array_ptr, transfer);
            return result;
        }

        public static void CopyArray(IntPtr src, byte[] dest)
        {
            var source = (byte[])JniEnvironment.GetJavaObject(src);
            Array.Copy(source, dest, Math.Min(source.Length, dest.Length));
        }

        public static void CopyArray(byte[] src, IntPtr dest)
        {
            var target = (byte[])JniEnvironment.GetJavaObject(dest);
            Array.Copy(src, target, Math.Min(src.Length, target.Length));
        }

        public static void DeleteLocalRef(IntPtr jobject)
        {
            JniEnvironment.DeleteRef(jobject);
        }

        public static void DeleteGlobalRef(IntPtr jobject)
        {
            JniEnvironment.DeleteRef(jobject);
        }

        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            return JniEnvironment.NewRef(JniEnvironment.GetJavaObject(jobject));
        }

        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            object javaObject = JniEnvironment.GetJavaObject(jobject);
            return JniEnvironment.NewRef(new JavaClassRef(JniEnvironment.GetJavaClassName(javaObject)));
        }

        public static IntPtr FindClass(string classname)
        {
            return JniEnvironment.NewRef(new JavaClassRef(classname.Replace('.', '/')));
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            var classRef = (JavaClassRef)JniEnvironment.GetJavaObject(clazz);
            return JniEnvironment.IsInstanceOf(JniEnvironment.GetJavaObject(obj), classRef.Name);
        }

        public static string GetClassNameFromInstance(IntPtr jobject)
        {
            return JniEnvironment.GetJavaClassName(JniEnvironment.GetJavaObject(jobject)).Replace('/', '.');
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature)
        {
            // kls is ignored and the lookup never fails here. JNI resolves the method on that
            // class and fails when it is missing.
            return JniEnvironment.NewRef(new JavaMethodRef { Name = name, Signature = signature });
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : JniEnvironment.NewRef(JniEnvironment.GetJavaObject(value.Handle));
        }

        private static unsafe object Call(IntPtr jobject, IntPtr jmethod, long* args)
        {
            object javaObject = JniEnvironment.GetJavaObject(jobject);
            var method = (JavaMethodRef)JniEnvironment.GetJavaObject(jmethod);
            var parameters = JniEnvironment.ParseParameters(method.Signature, out _);
            var values = new object[parameters.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = JniEnvironment.ToJavaValue(parameters[i], args[i]);
            }

            return JniEnvironment.Call(() => JniEnvironment.CallVirtual(javaObject, method.Name, method.Signature, values));
        }

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod)
        {
            unsafe { return (int)Call(jobject, jmethod, null); }
        }

        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            return (int)Call(jobject, jmethod, (long*)parms);
        }

        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod)
        {
            unsafe { return (bool)Call(jobject, jmethod, null); }
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod)
        {
            unsafe { Call(jobject, jmethod, null); }
        }

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            Call(jobject, jmethod, (long*)parms);
        }

        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod)
        {
            unsafe { return JniEnvironment.NewRef(Call(jobject, jmethod, null)); }
        }

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JniArgumentValue* parms)
        {
            return JniEnvironment.NewRef(Call(jobject, jmethod, (long*)parms));
        }

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
        {
            fixed (JValue* p = parms)
            {
                return JniEnvironment.NewRef(Call(jobject, jmethod, (long*)p));
            }
        }

        private static void Release(IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer != JniHandleOwnership.DoNotTransfer)
            {
                JniEnvironment.DeleteRef(handle);
            }
        }
    }
}

// Stand-in for Java.Interop's JniPeerMembers and its member tables: each call looks up the Java
// class stand-in registered under the JNI type name and runs its C# method for the id
// ("name.(signature)return"), through the handle table of JniEnvironment.
using System;
using Android.Runtime;

namespace Java.Interop
{
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    /// <summary>One JNI argument: a primitive value or an object reference.</summary>
    public struct JniArgumentValue
    {
        internal long Value;

        public JniArgumentValue(IntPtr value)
        {
            Value = value.ToInt64();
        }

        public JniArgumentValue(long value)
        {
            Value = value;
        }

        public JniArgumentValue(int value)
        {
            Value = value;
        }

        public JniArgumentValue(bool value)
        {
            Value = value ? 1 : 0;
        }
    }

    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
    }

    public sealed class JniType
    {
        internal JniType(string name)
        {
            PeerReference = new JniObjectReference(JniEnvironment.NewRef(new JavaClassRef(name)));
        }

        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        private JniType m_JniPeerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        public JniType JniPeerType => m_JniPeerType ??= new JniType(JniPeerTypeName);

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticFields StaticFields { get; }

        /// <summary>The Java class stand-in; a missing one fails like a class not found.</summary>
        internal Type JavaClass
        {
            get
            {
                Type type = JniEnvironment.FindJavaClass(JniPeerTypeName);
                // A missing class throws TypeLoadException here, where JNI FindClass raises Java's
                // NoClassDefFoundError.
                if (type == null)
                {
                    throw new TypeLoadException("Java class not found: " + JniPeerTypeName);
                }

                return type;
            }
        }

        internal static void SplitId(string id, out string name, out string signature)
        {
            int dot = id.IndexOf('.');
            name = id.Substring(0, dot);
            signature = id.Substring(dot + 1);
        }

        internal static JniObjectReference ToReference(object javaObject)
        {
            return new JniObjectReference(JniEnvironment.NewRef(javaObject));
        }
    }

    public sealed class JniInstanceMethods
    {
        private readonly JniPeerMembers m_Members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            m_Members = members;
        }

        /// <summary>Creates the Java object: of this class, also for a managed subclass (declaringType).</summary>
        public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            // declaringType is ignored here; Java.Interop creates the Java class registered for
            // declaringType when it differs from the peer type.
            object[] args = JniEnvironment.ToJavaArgs(constructorSignature, parameters);
            return JniEnvironment.Call(() => JniPeerMembers.ToReference(JniEnvironment.Invoke(m_Members.JavaClass, null, ".ctor", constructorSignature, args)));
        }

        /// <summary>The Java constructor already ran in StartCreateInstance.</summary>
        public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
        }

        private unsafe object Invoke(string id, IJavaPeerable self, JniArgumentValue* parameters)
        {
            JniPeerMembers.SplitId(id, out string name, out string signature);
            object javaObject = JniEnvironment.GetJavaObject(self.PeerReference.Handle);
            object[] args = JniEnvironment.ToJavaArgs(signature, parameters);
            return JniEnvironment.Call(() => JniEnvironment.Invoke(m_Members.JavaClass, javaObject, name, signature, args));
        }

        public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            Invoke(encodedMember, self, parameters);
        }

        public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return JniPeerMembers.ToReference(Invoke(encodedMember, self, parameters));
        }

        public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return JniPeerMembers.ToReference(Invoke(encodedMember, self, parameters));
        }

        public unsafe long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (long)Invoke(encodedMember, self, parameters);
        }

        public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (int)Invoke(encodedMember, self, parameters);
        }

        public unsafe int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (int)Invoke(encodedMember, self, parameters);
        }

        public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            return (bool)Invoke(encodedMember, self, parameters);
        }
    }

    public sealed class JniStaticMethods
    {
        private readonly JniPeerMembers m_Members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            m_Members = members;
        }

        private unsafe object Invoke(string id, JniArgumentValue* parameters)
        {
            JniPeerMembers.SplitId(id, out string name, out string signature);
            object[] args = JniEnvironment.ToJavaArgs(signature, parameters);
            return JniEnvironment.Call(() => JniEnvironment.Invoke(m_Members.JavaClass, null, name, signature, args));
        }

        public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
        {
            return JniPeerMembers.ToReference(Invoke(encodedMember, parameters));
        }

        public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
        {
            Invoke(encodedMember, parameters);
        }

        public unsafe long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters)
        {
            return (long)Invoke(encodedMember, parameters);
        }

        public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters)
        {
            return (bool)Invoke(encodedMember, parameters);
        }
    }

    public sealed class JniInstanceFields
    {
        private readonly JniPeerMembers m_Members;

        internal JniInstanceFields(JniPeerMembers members)
        {
            m_Members = members;
        }

        private System.Reflection.FieldInfo Field(string encodedMember)
        {
            // Only the name before the dot is matched here, while JNI GetFieldID also matches the
            // field's type signature.
            string name = encodedMember.Substring(0, encodedMember.IndexOf('.'));
            var field = m_Members.JavaClass.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            // A missing field throws MissingFieldException here, where JNI GetFieldID raises
            // Java's NoSuchFieldError.
            if (field == null)
            {
                throw new MissingFieldException("No Java field " + m_Members.JniPeerTypeName + "." + encodedMember);
            }

            return field;
        }

        public bool GetBooleanValue(string encodedMember, IJavaPeerable self)
        {
            return (bool)Field(encodedMember).GetValue(JniEnvironment.GetJavaObject(self.PeerReference.Handle));
        }

        public void SetValue(string encodedMember, IJavaPeerable self, bool value)
        {
            Field(encodedMember).SetValue(JniEnvironment.GetJavaObject(self.PeerReference.Handle), value);
        }
    }

    public sealed class JniStaticFields
    {
        private readonly JniPeerMembers m_Members;

        internal JniStaticFields(JniPeerMembers members)
        {
            m_Members = members;
        }

        public JniObjectReference GetObjectValue(string encodedMember)
        {
            // Only the name is matched here, while JNI GetStaticFieldID also matches the type
            // signature.
            string name = encodedMember.Substring(0, encodedMember.IndexOf('.'));
            var field = m_Members.JavaClass.GetField(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy);
            if (field == null)
            {
                throw new MissingFieldException("No Java field " + m_Members.JniPeerTypeName + "." + encodedMember);
            }

            return JniPeerMembers.ToReference(field.GetValue(null));
        }
    }

    /// <summary>Stand-in for the type manager's package registration; the class path is scanned instead.</summary>
    public static class TypeManager
    {
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            for (int i = 0; i + 1 < mappings.Length; i += 2)
            {
                if (mappings[i] == javaType)
                {
                    return mappings[i + 1];
                }
            }

            return null;
        }
    }
}

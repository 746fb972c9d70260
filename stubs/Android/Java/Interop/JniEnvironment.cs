// Stand-in for the Java VM behind Java.Interop: the handle table (JNI references to Java objects),
// the class path (Java classes of the Java library stand-ins, marked with [JavaClass]), the mapping
// of Java classes to their managed peers ([Android.Runtime.Register]) and the calls between both sides.
// Java objects here are plain C# objects: strings, arrays, host stand-in objects and the instances of
// [JavaClass] classes. Java classes are looked up in the loaded assemblies and in the "Stubs.*.dll"
// libraries beside the app (the class path).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>Marks a C# class as the Java class of a Java library stand-in (JNI name, e.g. "com/x/Y").</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// The JNI signature of a Java method or constructor whose parameters are objects that no
    /// Java class stand-in describes (e.g. a Java interface implemented on the managed side).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class JavaSignatureAttribute : Attribute
    {
        public JavaSignatureAttribute(string signature)
        {
            Signature = signature;
        }

        public string Signature { get; }
    }

    /// <summary>java/lang/Throwable on the Java side: what the Java library stand-ins throw.</summary>
    [JavaClass("java/lang/Throwable")]
    public class JavaThrowable : System.Exception
    {
        public JavaThrowable(string message) : base(message)
        {
        }
    }

    /// <summary>java/lang/Class on the Java side: a class reference.</summary>
    internal sealed class JavaClassRef
    {
        public JavaClassRef(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>A method id (GetMethodID): name and signature.</summary>
    internal sealed class JavaMethodRef
    {
        public string Name;
        public string Signature;
    }

    public static class JniEnvironment
    {
        private static readonly object s_Lock = new object();
        private static readonly Dictionary<long, object> s_Handles = new Dictionary<long, object>();
        private static long s_NextHandle = 0x1000;
        private static readonly ConditionalWeakTable<object, WeakReference<IJavaPeerable>> s_Peers = new ConditionalWeakTable<object, WeakReference<IJavaPeerable>>();
        private static readonly Dictionary<string, Type> s_JavaClasses = new Dictionary<string, Type>();
        private static Dictionary<string, List<Type>> s_PeerTypes;
        private static bool s_ClassPathLoaded;

        static JniEnvironment()
        {
            AppDomain.CurrentDomain.AssemblyLoad += (sender, e) => AssemblyLoaded();
        }

        #region Handles

        /// <summary>A new reference to the Java object (IntPtr.Zero for null).</summary>
        public static IntPtr NewRef(object javaObject)
        {
            if (javaObject == null)
            {
                return IntPtr.Zero;
            }

            lock (s_Lock)
            {
                long handle = s_NextHandle++;
                s_Handles[handle] = javaObject;
                return new IntPtr(handle);
            }
        }

        /// <summary>
        /// A reference from a host object to itself as Java object: weak, so that the object can
        /// be collected (its finalizer deletes the reference).
        /// </summary>
        public static IntPtr NewSelfRef(object javaObject)
        {
            return NewRef(new WeakReference(javaObject));
        }

        /// <summary>The Java object a reference points to.</summary>
        public static object GetJavaObject(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }

            lock (s_Lock)
            {
                if (s_Handles.TryGetValue(handle.ToInt64(), out object javaObject))
                {
                    return javaObject is WeakReference self ? self.Target : javaObject;
                }
            }

            throw new ArgumentException("Invalid JNI reference 0x" + handle.ToInt64().ToString("x"));
        }

        public static void DeleteRef(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return;
            }

            lock (s_Lock)
            {
                s_Handles.Remove(handle.ToInt64());
            }
        }

        #endregion

        #region Classes

        /// <summary>The Java class registered under the JNI name, or null.</summary>
        public static Type FindJavaClass(string name)
        {
            lock (s_Lock)
            {
                if (s_JavaClasses.TryGetValue(name, out Type type))
                {
                    return type;
                }
            }

            ScanJavaClasses(AppDomain.CurrentDomain.GetAssemblies());
            lock (s_Lock)
            {
                if (s_JavaClasses.TryGetValue(name, out Type type))
                {
                    return type;
                }
            }

            if (!s_ClassPathLoaded)
            {
                s_ClassPathLoaded = true;
                var loaded = new List<Assembly>();
                foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "Stubs.*.dll"))
                {
                    try
                    {
                        loaded.Add(Assembly.LoadFrom(file));
                    }
                    catch (System.Exception)
                    {
                    }
                }

                ScanJavaClasses(loaded);
                return FindJavaClass(name);
            }

            return null;
        }

        /// <summary>The types of an assembly that load (none of a dynamic one).</summary>
        private static Type[] LoadableTypes(Assembly assembly)
        {
            if (assembly.IsDynamic)
            {
                return Type.EmptyTypes;
            }

            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null).ToArray();
            }
        }

        private static void ScanJavaClasses(IEnumerable<Assembly> assemblies)
        {
            foreach (Assembly assembly in assemblies)
            {
                foreach (Type type in LoadableTypes(assembly))
                {
                    var attribute = type.GetCustomAttribute<JavaClassAttribute>(false);
                    if (attribute != null)
                    {
                        lock (s_Lock)
                        {
                            s_JavaClasses[attribute.Name] = type;
                        }
                    }
                }
            }
        }

        /// <summary>JNI class name of a Java object ("java/lang/String", "[B", ...).</summary>
        public static string GetJavaClassName(object javaObject)
        {
            return GetJniName(javaObject.GetType(), false);
        }

        /// <summary>The JNI name of a C# type as seen from Java (class name, or "[B" for arrays).</summary>
        internal static string GetJniName(Type type, bool asSignature)
        {
            if (type == typeof(void)) return "V";
            if (type == typeof(bool)) return "Z";
            if (type == typeof(sbyte) || type == typeof(byte)) return "B";
            if (type == typeof(char)) return "C";
            if (type == typeof(short)) return "S";
            if (type == typeof(int)) return "I";
            if (type == typeof(long)) return "J";
            if (type == typeof(float)) return "F";
            if (type == typeof(double)) return "D";
            if (type.IsArray)
            {
                return "[" + GetJniName(type.GetElementType(), true);
            }

            string name;
            if (type == typeof(string))
            {
                name = "java/lang/String";
            }
            else if (type == typeof(object))
            {
                name = "java/lang/Object";
            }
            else
            {
                name = null;
                for (Type t = type; t != null && name == null; t = t.BaseType)
                {
                    name = t.GetCustomAttribute<JavaClassAttribute>(false)?.Name
                        ?? t.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                    if (name == null && t.Namespace != null && (t.Namespace.StartsWith("Android") || t.Namespace.StartsWith("Java")))
                    {
                        name = t.Namespace.ToLowerInvariant().Replace('.', '/') + "/" + t.Name;
                    }
                }

                name ??= "java/lang/Object";
            }

            return asSignature ? "L" + name + ";" : name;
        }

        /// <summary>The Java superclass chain of a Java object's class, the class itself first.</summary>
        internal static IEnumerable<string> GetJavaClassChain(object javaObject)
        {
            if (javaObject is JavaClassRef)
            {
                yield return "java/lang/Class";
                yield break;
            }

            for (Type t = javaObject.GetType(); t != null; t = t.BaseType)
            {
                var attribute = t.GetCustomAttribute<JavaClassAttribute>(false);
                if (attribute != null)
                {
                    yield return attribute.Name;
                }
                else if (t == javaObject.GetType() || t == typeof(object))
                {
                    yield return GetJniName(t, false);
                }
            }
        }

        internal static bool IsInstanceOf(object javaObject, string className)
        {
            if (javaObject == null)
            {
                return false;
            }

            Type javaClass = FindJavaClass(className);
            if (javaClass != null)
            {
                return javaClass.IsInstanceOfType(javaObject);
            }

            return GetJavaClassChain(javaObject).Contains(className);
        }

        #endregion

        #region Peers

        /// <summary>The managed peer of a Java object, if one is alive.</summary>
        internal static IJavaPeerable GetPeer(object javaObject)
        {
            if (javaObject != null && s_Peers.TryGetValue(javaObject, out WeakReference<IJavaPeerable> reference) && reference.TryGetTarget(out IJavaPeerable peer))
            {
                return peer;
            }

            return null;
        }

        internal static void SetPeer(object javaObject, IJavaPeerable peer)
        {
            if (javaObject == null || javaObject is string || javaObject is Array)
            {
                return;
            }

            s_Peers.AddOrUpdate(javaObject, new WeakReference<IJavaPeerable>(peer));
        }

        /// <summary>
        /// The managed peer for a Java object: the living one, else a new instance of the managed type
        /// registered for the object's Java class (or a base of it) that fits <paramref name="wanted"/>.
        /// </summary>
        internal static object GetOrCreatePeer(IntPtr handle, JniHandleOwnership transfer, Type wanted)
        {
            object javaObject = GetJavaObject(handle);
            IJavaPeerable peer = GetPeer(javaObject);
            if (peer == null && javaObject is IJavaPeerable self && wanted.IsInstanceOfType(self))
            {
                peer = self;
            }

            if (peer != null && wanted.IsInstanceOfType(peer))
            {
                if (transfer == JniHandleOwnership.TransferLocalRef)
                {
                    DeleteRef(handle);
                }

                return peer;
            }

            Type type = FindPeerType(javaObject, wanted);
            if (type == null)
            {
                throw new InvalidCastException("No managed peer of type " + wanted.FullName + " for Java class " + GetJavaClassName(javaObject));
            }

            return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
        }

        private static Type FindPeerType(object javaObject, Type wanted)
        {
            Dictionary<string, List<Type>> peerTypes = GetPeerTypes();
            foreach (string className in GetJavaClassChain(javaObject))
            {
                if (peerTypes.TryGetValue(className, out List<Type> types))
                {
                    Type type = types.FirstOrDefault(t => wanted.IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface);
                    if (type != null)
                    {
                        return type;
                    }
                }
            }

            if (!wanted.IsAbstract && !wanted.IsInterface)
            {
                return wanted;
            }

            // An interface or abstract class is wrapped by its invoker.
            return wanted.Assembly.GetType(wanted.FullName + "Invoker");
        }

        private static Dictionary<string, List<Type>> GetPeerTypes()
        {
            lock (s_Lock)
            {
                if (s_PeerTypes != null && s_PeerTypes.Count > 0)
                {
                    return s_PeerTypes;
                }
            }

            var peerTypes = new Dictionary<string, List<Type>>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type type in LoadableTypes(assembly))
                {
                    if (!typeof(IJavaObject).IsAssignableFrom(type))
                    {
                        continue;
                    }

                    var attribute = type.GetCustomAttribute<RegisterAttribute>(false);
                    if (attribute != null)
                    {
                        if (!peerTypes.TryGetValue(attribute.Name, out List<Type> list))
                        {
                            peerTypes[attribute.Name] = list = new List<Type>();
                        }

                        list.Add(type);
                    }
                }
            }

            lock (s_Lock)
            {
                s_PeerTypes = peerTypes;
            }

            return peerTypes;
        }

        /// <summary>Forget the peer map so that assemblies loaded later are seen.</summary>
        internal static void AssemblyLoaded()
        {
            lock (s_Lock)
            {
                s_PeerTypes = null;
            }
        }

        #endregion

        #region Calls

        /// <summary>
        /// Java code calling a method on a Java object: a managed subclass peer that overrides the
        /// managed method registered for it is called through its connector (as the generated Java
        /// class of a managed subclass would); otherwise the Java method runs.
        /// </summary>
        public static object CallVirtual(object javaObject, string name, string signature, params object[] args)
        {
            IJavaPeerable peer = GetPeer(javaObject);
            if (peer != null)
            {
                Delegate handler = FindOverrideHandler(peer.GetType(), name, signature);
                if (handler != null)
                {
                    return CallHandler(handler, javaObject, signature, args);
                }
            }

            return Invoke(javaObject.GetType(), javaObject, name, signature, args);
        }

        private static Delegate FindOverrideHandler(Type peerType, string name, string signature)
        {
            for (Type t = peerType; t != null; t = t.BaseType)
            {
                foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var register = method.GetCustomAttribute<RegisterAttribute>(false);
                    if (register == null || register.Name != name || register.Signature != signature || string.IsNullOrEmpty(register.Connector))
                    {
                        continue;
                    }

                    // Only an override in a type that is no binding class needs the managed side.
                    MethodInfo most = peerType.GetMethod(method.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, method.GetParameters().Select(p => p.ParameterType).ToArray(), null);
                    if (most == null || most.DeclaringType == t || most.DeclaringType.GetCustomAttribute<RegisterAttribute>(false) != null)
                    {
                        return null;
                    }

                    string connector = register.Connector.Split(':')[0];
                    MethodInfo getHandler = t.GetMethod(connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                    return (Delegate)getHandler?.Invoke(null, null);
                }
            }

            return null;
        }

        private static object CallHandler(Delegate handler, object javaObject, string signature, object[] args)
        {
            var handles = new List<IntPtr>();
            try
            {
                var callArgs = new List<object> { IntPtr.Zero };
                IntPtr self = NewRef(javaObject);
                handles.Add(self);
                callArgs.Add(self);
                List<string> parameters = ParseParameters(signature, out string returnType);
                for (int i = 0; i < parameters.Count; i++)
                {
                    if (IsReference(parameters[i]))
                    {
                        IntPtr h = NewRef(args[i]);
                        handles.Add(h);
                        callArgs.Add(h);
                    }
                    else
                    {
                        callArgs.Add(args[i]);
                    }
                }

                object result = handler.DynamicInvoke(callArgs.ToArray());
                if (IsReference(returnType))
                {
                    IntPtr h = (IntPtr)result;
                    object value = GetJavaObject(h);
                    DeleteRef(h);
                    return value;
                }

                return result;
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
            finally
            {
                foreach (IntPtr h in handles)
                {
                    DeleteRef(h);
                }
            }
        }

        /// <summary>Calls the Java method (or constructor, name ".ctor") of a Java class with Java values.</summary>
        public static object Invoke(Type javaClass, object javaObject, string name, string signature, object[] args)
        {
            MethodBase method = FindMethod(javaClass, name, signature, javaObject == null && name != ".ctor");
            if (method == null)
            {
                throw new MissingMethodException("No Java method " + GetJniName(javaClass, false) + "." + name + signature);
            }

            try
            {
                if (method is ConstructorInfo constructor)
                {
                    return constructor.Invoke(args);
                }

                return method.Invoke(javaObject, args);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        private static readonly Dictionary<string, MethodBase> s_Methods = new Dictionary<string, MethodBase>();

        private static MethodBase FindMethod(Type javaClass, string name, string signature, bool isStatic)
        {
            string key = javaClass.AssemblyQualifiedName + "|" + name + signature + "|" + isStatic;
            lock (s_Lock)
            {
                if (s_Methods.TryGetValue(key, out MethodBase found))
                {
                    return found;
                }
            }

            MethodBase result = null;
            var flags = BindingFlags.Public | BindingFlags.NonPublic | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            IEnumerable<MethodBase> candidates = name == ".ctor"
                ? javaClass.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                : javaClass.GetMethods(flags | BindingFlags.FlattenHierarchy).Where(m => m.Name == name);
            foreach (MethodBase candidate in candidates)
            {
                Type returnType = candidate is MethodInfo mi ? mi.ReturnType : typeof(void);
                string candidateSignature = candidate.GetCustomAttribute<JavaSignatureAttribute>()?.Signature ?? "(" + string.Concat(candidate.GetParameters().Select(p => GetJniName(p.ParameterType, true))) + ")" + GetJniName(returnType, true);
                if (candidateSignature == signature)
                {
                    result = candidate;
                    break;
                }
            }

            lock (s_Lock)
            {
                s_Methods[key] = result;
            }

            return result;
        }

        /// <summary>The parameter types of a JNI method signature.</summary>
        internal static List<string> ParseParameters(string signature, out string returnType)
        {
            var parameters = new List<string>();
            int i = signature.IndexOf('(') + 1;
            while (signature[i] != ')')
            {
                int start = i;
                while (signature[i] == '[')
                {
                    i++;
                }

                if (signature[i] == 'L')
                {
                    i = signature.IndexOf(';', i);
                }

                i++;
                parameters.Add(signature.Substring(start, i - start));
            }

            returnType = signature.Substring(i + 1);
            return parameters;
        }

        internal static bool IsReference(string type)
        {
            return type.StartsWith("L") || type.StartsWith("[");
        }

        /// <summary>Turns JNI argument values into the Java values of the signature's parameters.</summary>
        internal static unsafe object[] ToJavaArgs(string signature, JniArgumentValue* args)
        {
            List<string> parameters = ParseParameters(signature, out _);
            var values = new object[parameters.Count];
            for (int i = 0; i < parameters.Count; i++)
            {
                values[i] = ToJavaValue(parameters[i], args[i].Value);
            }

            return values;
        }

        internal static object ToJavaValue(string type, long raw)
        {
            switch (type)
            {
                case "Z": return raw != 0;
                case "B": return (sbyte)raw;
                case "C": return (char)raw;
                case "S": return (short)raw;
                case "I": return (int)raw;
                case "J": return raw;
                case "F": return BitConverter.Int32BitsToSingle((int)raw);
                case "D": return BitConverter.Int64BitsToDouble(raw);
                default: return GetJavaObject(new IntPtr(raw));
            }
        }

        /// <summary>
        /// Runs a call into Java; a Java exception comes back as its managed peer (as the runtime
        /// raises a Java exception on the managed side).
        /// </summary>
        internal static T Call<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (JavaThrowable throwable)
            {
                IntPtr handle = NewRef(throwable);
                var managed = (System.Exception)GetOrCreatePeer(handle, JniHandleOwnership.TransferLocalRef, typeof(Java.Lang.Throwable));
                throw managed;
            }
        }

        #endregion
    }
}

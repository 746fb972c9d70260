// Java side of com.solletro.wormapi (emulated signing device): the library's SWIG enums.
using System;
using System.Linq;
using System.Reflection;
using Java.Interop;

namespace Stubs.Tse.Wormapi
{
    /// <summary>A Java enum constant with its SWIG value.</summary>
    public abstract class SwigEnum
    {
        protected SwigEnum(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public int Value { get; }

        public int swigValue()
        {
            return Value;
        }

        public override string ToString()
        {
            return Name;
        }

        protected static T[] All<T>() where T : SwigEnum
        {
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(T)).Select(f => (T)f.GetValue(null)).ToArray();
        }

        protected static T ByValue<T>(int value) where T : SwigEnum
        {
            T found = All<T>().FirstOrDefault(e => e.Value == value);
            if (found == null)
            {
                throw new JavaThrowable("No enum " + typeof(T).Name + " with value " + value);
            }

            return found;
        }

        protected static T ByName<T>(string name) where T : SwigEnum
        {
            T found = All<T>().FirstOrDefault(e => e.Name == name);
            if (found == null)
            {
                throw new JavaThrowable("No enum constant " + typeof(T).Name + "." + name);
            }

            return found;
        }
    }

    [JavaClass("com/solletro/wormapi/WormInitializationState")]
    public sealed class WormInitializationState : SwigEnum
    {
        public static readonly WormInitializationState WORM_INIT_UNINITIALIZED = new WormInitializationState("WORM_INIT_UNINITIALIZED", 0);
        public static readonly WormInitializationState WORM_INIT_INITIALIZED = new WormInitializationState("WORM_INIT_INITIALIZED", 1);
        public static readonly WormInitializationState WORM_INIT_DECOMMISSIONED = new WormInitializationState("WORM_INIT_DECOMMISSIONED", 2);

        private WormInitializationState(string name, int value) : base(name, value)
        {
        }

        public static WormInitializationState swigToEnum(int value) => ByValue<WormInitializationState>(value);
        public static WormInitializationState valueOf(string name) => ByName<WormInitializationState>(name);
        public static WormInitializationState[] values() => All<WormInitializationState>();
    }

    [JavaClass("com/solletro/wormapi/WormUserId")]
    public sealed class WormUserId : SwigEnum
    {
        public static readonly WormUserId WORM_USER_UNAUTHENTICATED = new WormUserId("WORM_USER_UNAUTHENTICATED", TseDevice.UserUnauthenticated);
        public static readonly WormUserId WORM_USER_ADMIN = new WormUserId("WORM_USER_ADMIN", TseDevice.UserAdmin);
        public static readonly WormUserId WORM_USER_TIME_ADMIN = new WormUserId("WORM_USER_TIME_ADMIN", TseDevice.UserTimeAdmin);

        private WormUserId(string name, int value) : base(name, value)
        {
        }

        public static WormUserId swigToEnum(int value) => ByValue<WormUserId>(value);
        public static WormUserId valueOf(string name) => ByName<WormUserId>(name);
        public static WormUserId[] values() => All<WormUserId>();
    }

    [JavaClass("com/solletro/wormapi/WormEntryType")]
    public sealed class WormEntryType : SwigEnum
    {
        public static readonly WormEntryType WORM_ENTRY_TYPE_TRANSACTION = new WormEntryType("WORM_ENTRY_TYPE_TRANSACTION", TseLogEntry.TypeTransaction);
        public static readonly WormEntryType WORM_ENTRY_TYPE_SYSTEM_LOG_MESSAGE = new WormEntryType("WORM_ENTRY_TYPE_SYSTEM_LOG_MESSAGE", TseLogEntry.TypeSystem);
        public static readonly WormEntryType WORM_ENTRY_TYPE_SE_AUDIT_LOG_MESSAGE = new WormEntryType("WORM_ENTRY_TYPE_SE_AUDIT_LOG_MESSAGE", 2);

        private WormEntryType(string name, int value) : base(name, value)
        {
        }

        public static WormEntryType swigToEnum(int value) => ByValue<WormEntryType>(value);
        public static WormEntryType valueOf(string name) => ByName<WormEntryType>(name);
        public static WormEntryType[] values() => All<WormEntryType>();
    }

    [JavaClass("com/solletro/wormapi/WormTseFirmwareUpdate")]
    public sealed class WormTseFirmwareUpdate : SwigEnum
    {
        public static readonly WormTseFirmwareUpdate WORM_FW_1_1_0_USB = new WormTseFirmwareUpdate("WORM_FW_1_1_0_USB", 0);
        public static readonly WormTseFirmwareUpdate WORM_FW_NONE = new WormTseFirmwareUpdate("WORM_FW_NONE", 1);

        private WormTseFirmwareUpdate(string name, int value) : base(name, value)
        {
        }
    }
}

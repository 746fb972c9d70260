// Stand-in for android.os.Bundle.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        public void PutByteArray(string key, byte[] value) => m_Values[key] = value;

        public byte[] GetByteArray(string key) => m_Values.TryGetValue(key, out var v) ? v as byte[] : null;
    }
}

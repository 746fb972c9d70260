// Stand-in for android.content.ContentValues: named values of a row to insert.
using System.Collections.Generic;

namespace Android.Content
{
    public class ContentValues : Java.Lang.Object
    {
        private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>();

        public void Put(string key, string value)
        {
            m_Values[key] = value;
        }

        public string GetAsString(string key)
        {
            return m_Values.TryGetValue(key, out var value) ? value : null;
        }
    }
}

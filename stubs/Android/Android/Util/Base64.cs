// Stand-in for android.util.Base64: decoding of Base64 text.
namespace Android.Util
{
    public enum Base64Flags
    {
        Default = 0,
    }

    public static class Base64
    {
        public static byte[] Decode(string str, Base64Flags flags)
        {
            return System.Convert.FromBase64String(str);
        }
    }
}

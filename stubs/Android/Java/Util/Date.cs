// Stand-in for java.util.Date: an instant in milliseconds since 1970-01-01 UTC.
namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
        public Date(long date)
        {
            Time = date;
        }

        public long Time { get; }
    }
}

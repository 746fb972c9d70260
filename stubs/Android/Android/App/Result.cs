// Stand-in for android.app.Activity's result codes.
namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1,
    }
}

// Stand-in for android.os.Bundle.
namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }
}

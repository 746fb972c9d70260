// Stand-in for android.telephony.TelephonyManager: this machine has no phone.
namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
    }
}

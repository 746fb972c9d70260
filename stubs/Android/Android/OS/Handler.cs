// Stand-in for android.os.Handler: handles the messages sent to it.
namespace Android.OS
{
    public partial class Handler : Java.Lang.Object
    {
        public Handler()
        {
        }

        public virtual void HandleMessage(Message msg)
        {
        }
    }
}

// Stand-in for android.os.Message: a message with a code, data and a reply address.
namespace Android.OS
{
    public sealed partial class Message : Java.Lang.Object
    {
        private Message()
        {
        }

        public int What { get; set; }

        public Messenger ReplyTo { get; set; }

        public Bundle Data { get; set; } = new Bundle();

        public static Message Obtain(Handler h, int what, int arg1, int arg2)
        {
            return new Message() { What = what };
        }
    }
}

// Stand-in for android.os.Message: a message with a code, two arguments, data and a reply address.
namespace Android.OS
{
    public sealed partial class Message : Java.Lang.Object
    {
        private Message()
        {
        }

        public Handler Target { get; set; }

        public int What { get; set; }

        public int Arg1 { get; set; }

        public int Arg2 { get; set; }

        public Messenger ReplyTo { get; set; }

        public Bundle Data { get; set; } = new Bundle();

        public static Message Obtain(Handler h, int what, int arg1, int arg2)
        {
            return new Message() { Target = h, What = what, Arg1 = arg1, Arg2 = arg2 };
        }
    }
}

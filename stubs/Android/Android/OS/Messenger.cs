// Stand-in for android.os.Messenger: sends messages to a handler, here or in a bound service.
namespace Android.OS
{
    public sealed partial class Messenger : Java.Lang.Object
    {
        private readonly Handler m_Target;

        public Messenger(Handler target)
        {
            m_Target = target;
        }

        public Messenger(IBinder target)
        {
            m_Target = ((MessengerBinder)target).Target;
        }

        public IBinder Binder => new MessengerBinder(m_Target);

        public void Send(Message message)
        {
            // This runs HandleMessage at once, whereas Android queues the message.
            m_Target.HandleMessage(message);
        }

        private sealed class MessengerBinder : Java.Lang.Object, IBinder
        {
            public MessengerBinder(Handler target)
            {
                Target = target;
            }

            public Handler Target { get; }
        }
    }
}

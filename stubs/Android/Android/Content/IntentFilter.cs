// Stand-in for android.content.IntentFilter: the actions a receiver is registered for.
using System.Collections.Generic;

namespace Android.Content
{
    public partial class IntentFilter : Java.Lang.Object
    {
        internal List<string> Actions { get; } = new List<string>();

        public IntentFilter(string action)
        {
            Actions.Add(action);
        }

        public void AddAction(string action)
        {
            Actions.Add(action);
        }
    }
}

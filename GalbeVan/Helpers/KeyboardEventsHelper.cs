using System;

namespace GalbeVan.Helpers
{
    /// <summary>Hands the keys of a hardware keyboard (or a keyboard-wedge scanner) on to the pages that listen.</summary>
    public class KeyboardEventsHelper
    {
        public static KeyboardEventsHelper Instance { get; } = new KeyboardEventsHelper();

        public event EventHandler<string> KeyReceived;

        public event EventHandler EnterPressed;

        public void AddKey(string key)
        {
            KeyReceived?.Invoke(this, key);
        }

        public void EnterReceived()
        {
            EnterPressed?.Invoke(this, EventArgs.Empty);
        }
    }
}

using System;
using System.Text;

namespace GalbeVan.Waiterkey
{
    /// <summary>Collects the characters that a waiter-key reader types; Enter ends one key code.</summary>
    public class WaiterkeyInputHandler
    {
        private readonly StringBuilder m_Buffer = new StringBuilder();

        public static WaiterkeyInputHandler Instance { get; } = new WaiterkeyInputHandler();

        /// <summary>Raised with the key code when Enter ends a non-empty sequence.</summary>
        public event EventHandler<string> WaiterkeyReceived;

        public void AddKey(string key)
        {
            lock (m_Buffer)
                m_Buffer.Append(key);
        }

        public void EnterReceived()
        {
            string code;
            lock (m_Buffer)
            {
                code = m_Buffer.ToString();
                m_Buffer.Clear();
            }
            if (code.Length > 0)
                WaiterkeyReceived?.Invoke(this, code);
        }
    }
}

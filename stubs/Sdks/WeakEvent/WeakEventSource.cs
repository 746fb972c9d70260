// Stand-in for the WeakEvent package: an event source that holds its subscribers weakly.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace WeakEvent
{
    /// <summary>
    /// Unlike the package, this stub has no Raise, so subscribers are never called.
    /// </summary>
    public class WeakEventSource<TEventArgs>
    {
        private readonly List<(WeakReference Target, MethodInfo Method)> m_Handlers = new List<(WeakReference, MethodInfo)>();

        public void Subscribe(EventHandler<TEventArgs> handler)
        {
            lock (m_Handlers)
            {
                m_Handlers.RemoveAll(h => h.Target != null && !h.Target.IsAlive);
                m_Handlers.Add((handler.Target == null ? null : new WeakReference(handler.Target), handler.Method));
            }
        }

        public void Unsubscribe(EventHandler<TEventArgs> handler)
        {
            lock (m_Handlers)
            {
                int i = m_Handlers.FindIndex(h => h.Method == handler.Method && (h.Target == null ? handler.Target == null : h.Target.Target == handler.Target));
                if (i >= 0)
                    m_Handlers.RemoveAt(i);
            }
        }
    }
}

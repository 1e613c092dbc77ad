/*
 * Replaces the helper assembly Fendavel.MSystemHlp (stubs/): the subscriber list behind the
 * relays' public event fields. Subscribing is the list's own Add. SyncRaiseGenericEvent calls each
 * handler in turn on the caller's thread; RaiseGenericEvent starts each on the thread pool and
 * returns at once.
 */
using System;
using System.Collections.Generic;

namespace Fendavel.MSystemHlp
{
    public class GenericEventHandlerList<T> : List<EventHandler<T>> where T : EventArgs
    {
        public void SyncRaiseGenericEvent(object sender, T e)
        {
            foreach (EventHandler<T> handler in ToArray())
            {
                handler(sender, e);
            }
        }

        public void RaiseGenericEvent(object sender, T e)
        {
            foreach (EventHandler<T> handler in ToArray())
            {
                handler.BeginInvoke(sender, e, null, null);
            }
        }
    }
}

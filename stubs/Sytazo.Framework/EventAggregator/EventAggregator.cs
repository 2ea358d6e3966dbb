// Stand-in for the vendor framework: a process-wide publish/subscribe hub keyed by message name.
using System;
using System.Collections.Generic;

namespace Sytazo.EventAggregator
{
    /// <summary>
    /// Delivers a published message to every handler subscribed to its key, in subscription order,
    /// on the publishing thread.
    /// </summary>
    public class EventAggregator
    {
        private readonly object _sync = new object();
        private readonly Dictionary<string, List<EventHandler>> _handlers = new Dictionary<string, List<EventHandler>>();

        /// <summary>
        /// Adds a handler for the key; it gets the publisher's sender.
        /// </summary>
        public void Subscribe(string key, EventHandler handler)
        {
            lock (_sync)
            {
                if (!_handlers.TryGetValue(key, out var list))
                {
                    list = new List<EventHandler>();
                    _handlers[key] = list;
                }

                list.Add(handler);
            }
        }

        /// <summary>
        /// Removes a handler added for the key; one that was not added is ignored.
        /// </summary>
        public void Unsubscribe(string key, EventHandler handler)
        {
            lock (_sync)
            {
                if (_handlers.TryGetValue(key, out var list))
                {
                    list.Remove(handler);
                }
            }
        }

        /// <summary>
        /// Calls the key's handlers with the given sender; a key nobody subscribed to does nothing.
        /// </summary>
        public void Publish(string key, object sender = null)
        {
            EventHandler[] handlers;
            lock (_sync)
            {
                if (!_handlers.TryGetValue(key, out var list))
                {
                    return;
                }

                handlers = list.ToArray();
            }

            foreach (var handler in handlers)
            {
                handler(sender, EventArgs.Empty);
            }
        }
    }
}

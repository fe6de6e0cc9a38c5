/*
 * Keeps listeners by event name or by event id, plain handlers and handlers that take the event,
 * and calls those of an event when it is dispatched. dispatch and dispatchEvent do the same.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Ralvoro.Google.Billing
{
    /// <summary>
    /// Listeners are kept under the name or id they were added with, so a string key and an int key
    /// never meet: a listener added for id 5 is not called when "5" is dispatched.
    /// </summary>
    public class BillingEventDispatcher : MonoBehaviour, BillingIDispatcher
    {
        /// <summary>
        /// Each list keeps its handlers in the order they were added and allows duplicates, so a
        /// handler added twice runs twice per dispatch.
        /// </summary>
        private Dictionary<object, List<Delegate>> md_listeners = new Dictionary<object, List<Delegate>>();

        public void addEventListener(string eventName, EventHandlerFunction handler) { f_Add(eventName, handler); }

        public void addEventListener(int eventID, EventHandlerFunction handler) { f_Add(eventID, handler); }

        public void addEventListener(string eventName, DataEventHandlerFunction handler) { f_Add(eventName, handler); }

        public void addEventListener(int eventID, DataEventHandlerFunction handler) { f_Add(eventID, handler); }

        public void removeEventListener(string eventName, EventHandlerFunction handler) { f_Remove(eventName, handler); }

        public void removeEventListener(int eventID, EventHandlerFunction handler) { f_Remove(eventID, handler); }

        public void removeEventListener(string eventName, DataEventHandlerFunction handler) { f_Remove(eventName, handler); }

        public void removeEventListener(int eventID, DataEventHandlerFunction handler) { f_Remove(eventID, handler); }

        public void dispatchEvent(int eventID) { f_Dispatch(eventID, null); }

        public void dispatchEvent(int eventID, object data) { f_Dispatch(eventID, data); }

        public void dispatchEvent(string eventName) { f_Dispatch(eventName, null); }

        public void dispatchEvent(string eventName, object data) { f_Dispatch(eventName, data); }

        public void dispatch(int eventID) { f_Dispatch(eventID, null); }

        public void dispatch(int eventID, object data) { f_Dispatch(eventID, data); }

        public void dispatch(string eventName) { f_Dispatch(eventName, null); }

        public void dispatch(string eventName, object data) { f_Dispatch(eventName, data); }

        /// <summary>
        /// Drops every listener of every event, whether it was added by name or by id.
        /// </summary>
        public void clearEvents()
        {
            md_listeners.Clear();
        }

        private void f_Add(object _key, Delegate _handler)
        {
            if (!md_listeners.ContainsKey(_key))
                md_listeners[_key] = new List<Delegate>();
            md_listeners[_key].Add(_handler);
        }

        private void f_Remove(object _key, Delegate _handler)
        {
            // List.Remove takes out only the first match, so one of two equal handlers stays; an
            // unknown key or handler does nothing, and a list that becomes empty stays in the
            // dictionary.
            if (md_listeners.ContainsKey(_key))
                md_listeners[_key].Remove(_handler);
        }

        private void f_Dispatch(object _key, object _data)
        {
            if (!md_listeners.ContainsKey(_key))
                return;

            // The loop runs over a copy, so a handler may add or remove listeners of this event
            // while it runs; those changes count from the next dispatch.
            foreach (Delegate handler in md_listeners[_key].ToArray())
            {
                // Any handler that is not a plain one is taken to be a data handler. Each data
                // handler gets its own CEvent, named by the key's text; id 7, for example, gives
                // the name "7".
                if (handler is EventHandlerFunction)
                    ((EventHandlerFunction)handler)();
                else
                    ((DataEventHandlerFunction)handler)(new CEvent(_key.ToString(), _data));
            }
        }
    }
}

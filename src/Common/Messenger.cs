/*
 * Keeps one combined delegate for each event name: adding combines a handler onto it, and removing
 * takes one off and drops the name when none is left. Broadcast casts the stored delegate to the
 * callback shape that matches its arguments and calls it. A broadcast whose shape differs from the
 * listeners' shape therefore does nothing.
 */
using System;
using System.Collections.Generic;

namespace CommonCommand
{
    public delegate void Callback();
    public delegate void Callback<T>(T arg);
    public delegate void Callback1(object arg1, object arg2, object arg3);

    /// <summary>
    /// Named events between parts of the client. A listener is removed by target and method, so a new
    /// delegate made from the same method takes off the one that was added.
    /// </summary>
    public static class Messenger
    {
        static readonly Dictionary<string, Delegate> listeners = new Dictionary<string, Delegate>();

        public static void AddListener(string eventType, Callback handler) => Add(eventType, handler);
        public static void AddListener<T>(string eventType, Callback<T> handler) => Add(eventType, handler);
        public static void AddListener(string eventType, Callback1 handler) => Add(eventType, handler);

        public static void RemoveListener(string eventType, Callback handler) => Remove(eventType, handler);
        public static void RemoveListener<T>(string eventType, Callback<T> handler) => Remove(eventType, handler);
        public static void RemoveListener(string eventType, Callback1 handler) => Remove(eventType, handler);

        /// <summary>
        /// With no listeners, Get gives null and the broadcast does nothing.
        /// </summary>
        public static void Broadcast(string eventType) => (Get(eventType) as Callback)?.Invoke();
        public static void Broadcast<T>(string eventType, T arg) => (Get(eventType) as Callback<T>)?.Invoke(arg);
        public static void Broadcast(string eventType, object arg1, object arg2, object arg3) => (Get(eventType) as Callback1)?.Invoke(arg1, arg2, arg3);

        static Delegate Get(string eventType) => listeners.TryGetValue(eventType, out var d) ? d : null;

        /// <summary>
        /// Adding the same handler twice puts it in the chain twice, so one broadcast calls it
        /// twice.
        /// </summary>
        static void Add(string eventType, Delegate handler) => listeners[eventType] = Delegate.Combine(Get(eventType), handler);

        static void Remove(string eventType, Delegate handler)
        {
            // Delegate.Remove takes off the last matching occurrence; a handler that was never
            // added leaves the chain unchanged.
            var rest = Delegate.Remove(Get(eventType), handler);
            if (rest == null) listeners.Remove(eventType);
            else listeners[eventType] = rest;
        }
    }
}

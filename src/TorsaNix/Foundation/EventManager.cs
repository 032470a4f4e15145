using System;
using System.Collections.Concurrent;
using TorsaNix.Utils;

namespace TorsaNix.Foundation
{
    /// <summary>
    /// Calls queued from any thread run later on the main thread, when CoreApplication's Update
    /// pumps the queue. A null delegate (an event with no handler) is ignored.
    /// </summary>
    public class EventManager
    {
        private const string _kModuleName = "EventManager";

        private readonly ConcurrentQueue<Action> _queue = new ConcurrentQueue<Action>();

        public static EventManager Instance { get; private set; }

        public EventManager()
        {
            Instance = this;
        }

        public void QueueEvent(Action action)
        {
            if (action != null)
            {
                _queue.Enqueue(action);
            }
        }

        public void QueueEvent<T>(Action<T> action, T arg)
        {
            if (action != null)
            {
                _queue.Enqueue(() => action(arg));
            }
        }

        public void QueueEvent<T1, T2>(Action<T1, T2> action, T1 arg1, T2 arg2)
        {
            if (action != null)
            {
                _queue.Enqueue(() => action(arg1, arg2));
            }
        }

        /// <summary>
        /// Runs the calls queued before this pump; calls they queue wait for the next one.
        /// </summary>
        public void Update()
        {
            for (int count = _queue.Count; count > 0 && _queue.TryDequeue(out Action action); count--)
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    GalterixLogger.LogException(ex, _kModuleName);
                }
            }
        }
    }
}

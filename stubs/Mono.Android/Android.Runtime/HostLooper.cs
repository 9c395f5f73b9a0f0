// Stand-in for the Android host: the main (UI) thread's looper and its SynchronizationContext.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.Runtime
{
    /// <summary>
    /// The one UI thread: runs posted messages in due-time order, in real time. Awaits in code
    /// running on it resume on it through its SynchronizationContext. An exception escaping a
    /// message goes to AndroidHost (the app's crash path).
    /// </summary>
    internal sealed class HostLooper
    {
        sealed class Message
        {
            internal long Due;
            internal long Sequence;
            internal Action Action;
        }

        readonly object _lock = new object();
        readonly List<Message> _queue = new List<Message>();
        readonly Stopwatch _clock = Stopwatch.StartNew();
        readonly Thread _thread;
        long _sequence;
        bool _running;
        bool _stopped;

        internal HostLooper()
        {
            _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        internal bool IsCurrentThread
        {
            get { return Thread.CurrentThread == _thread; }
        }

        long Now
        {
            get { return _clock.ElapsedMilliseconds; }
        }

        internal void Post(Action action, long delayMillis = 0)
        {
            lock (_lock)
            {
                Message message = new Message { Due = Now + Math.Max(0, delayMillis), Sequence = _sequence++, Action = action };
                int index = _queue.FindIndex(m => m.Due > message.Due);
                _queue.Insert(index < 0 ? _queue.Count : index, message);
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>
        /// True when no message runs and none is due now (later ones may wait in the queue).
        /// </summary>
        internal bool IsIdle
        {
            get
            {
                lock (_lock)
                {
                    return _stopped || (!_running && (_queue.Count == 0 || _queue[0].Due > Now));
                }
            }
        }

        internal void Stop()
        {
            lock (_lock)
            {
                _stopped = true;
                _queue.Clear();
                Monitor.PulseAll(_lock);
            }
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext(this));
            while (true)
            {
                Message message;
                lock (_lock)
                {
                    while (true)
                    {
                        if (_stopped)
                        {
                            return;
                        }

                        if (_queue.Count > 0 && _queue[0].Due <= Now)
                        {
                            message = _queue[0];
                            _queue.RemoveAt(0);
                            _running = true;
                            break;
                        }

                        Monitor.Wait(_lock, _queue.Count > 0 ? (int)Math.Max(1, _queue[0].Due - Now) : Timeout.Infinite);
                    }
                }

                try
                {
                    message.Action();
                }
                catch (Exception ex)
                {
                    AndroidHost.OnUncaughtException(ex);
                }
                finally
                {
                    lock (_lock)
                    {
                        _running = false;
                        Monitor.PulseAll(_lock);
                    }
                }
            }
        }

        sealed class UiSynchronizationContext : SynchronizationContext
        {
            readonly HostLooper _looper;

            internal UiSynchronizationContext(HostLooper looper)
            {
                _looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _looper.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_looper.IsCurrentThread)
                {
                    d(state);
                    return;
                }

                using (ManualResetEventSlim done = new ManualResetEventSlim())
                {
                    Exception error = null;
                    _looper.Post(() =>
                    {
                        try
                        {
                            d(state);
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                        finally
                        {
                            done.Set();
                        }
                    });
                    done.Wait();
                    if (error != null)
                    {
                        throw error;
                    }
                }
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}

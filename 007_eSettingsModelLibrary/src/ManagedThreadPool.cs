/*
 * Runs queued callbacks on a fixed set of fifteen background threads created when the pool type is
 * first used. QueueUserWorkItem puts a callback, its state and an optional follow-up callback on a
 * shared queue under the queue's SyncRoot lock, then raises a counting semaphore. Idle workers
 * sleep on that semaphore and take items from the queue in arrival order. EmptyQueue drops pending
 * items and resets the semaphore. Semaphore is a small counting semaphore built on Monitor wait
 * and pulse.
 */
using System;
using System.Collections;
using System.Threading;

namespace eSettings.Model.Library
{
    public class Semaphore
    {
        private int _count;

        public Semaphore()
            : this(1)
        {
        }

        public Semaphore(int count)
        {
            if (count < 0)
            {
                throw new ArgumentException("Semaphore must have a count of at least 0.", "count");
            }
            _count = count;
        }

        public void AddOne()
        {
            V();
        }

        public void WaitOne()
        {
            P();
        }

        /// <summary>
        /// Blocks while the count is zero or less, rechecking after each wake, then takes one unit;
        /// the loop matters because a woken thread may find the unit already taken.
        /// </summary>
        public void P()
        {
            lock (this)
            {
                while (_count <= 0)
                {
                    Monitor.Wait(this);
                }
                _count--;
            }
        }

        /// <summary>
        /// Adds one unit and wakes a single waiter, so each V lets at most one blocked P proceed.
        /// </summary>
        public void V()
        {
            lock (this)
            {
                _count++;
                Monitor.Pulse(this);
            }
        }

        /// <summary>
        /// Sets the count directly and wakes no one; threads already waiting stay blocked until a
        /// later V.
        /// </summary>
        public void Reset(int count)
        {
            lock (this)
            {
                _count = count;
            }
        }
    }

    public class ManagedThreadPool
    {
        private class WaitingCallback
        {
            private WaitCallback _callback;
            private object _state;
            private WaitCallback _postexec;
            public WaitingCallback(WaitCallback callback,
            object state, WaitCallback postexec)
            {
                _callback = callback;
                _state = state;
                _postexec = postexec;
            }
            public WaitCallback Callback
            {
                get { return _callback; }
            }
            public object State
            {
                get { return _state; }
            }
            public WaitCallback Postexec
            {
                get { return _postexec; }
            }
        }

        private const int _maxWorkerThreads = 15;

        /// <summary>
        /// Shared FIFO of WaitingCallback items; every access locks its SyncRoot.
        /// </summary>
        private static Queue _waitingCallbacks;
        private static Semaphore _workerThreadNeeded;
        private static ArrayList _workerThreads;
        /// <summary>
        /// Number of workers currently running a callback, changed only through Interlocked.
        /// </summary>
        private static int _inUseThreads;

        static ManagedThreadPool()
        {
            _waitingCallbacks = new Queue();
            _workerThreads = new ArrayList();
            _inUseThreads = 0;
            _workerThreadNeeded = new Semaphore(0);

            for (int i = 0; i < _maxWorkerThreads; i++)
            {
                Thread worker = new Thread(new ThreadStart(ProcessQueuedItems));
                // Workers use the parent of the creating thread's UI culture, for example en when
                // that culture is en-US.
                worker.CurrentUICulture = Thread.CurrentThread.CurrentUICulture.Parent; 
                _workerThreads.Add(worker);
                worker.Name = "ManagedPoolThread #" + i.ToString();
                // Background threads do not keep the process alive at exit.
                worker.IsBackground = true;
                worker.Start();
            }
        }

        public static void QueueUserWorkItem(WaitCallback callback)
        {
            QueueUserWorkItem(callback, null, null);
        }

        public static void QueueUserWorkItem(WaitCallback callback, object state)
        {
            QueueUserWorkItem(callback, state, null);
        }

        public static void QueueUserWorkItem(WaitCallback callback,
        object state, WaitCallback postexec)
        {
            WaitingCallback waiting = new WaitingCallback(callback, state, postexec);
            lock (_waitingCallbacks.SyncRoot)
            {
                _waitingCallbacks.Enqueue(waiting);
            }
            // Raised after the enqueue so the worker it wakes finds the item. Example: three items
            // queued while all workers wait raise the count to 3 and wake three workers, one item
            // each.
            _workerThreadNeeded.AddOne();
        }

        public static void EmptyQueue()
        {
            lock (_waitingCallbacks.SyncRoot)
            {
                try
                {
                    // States of pending items that are IDisposable are disposed because their
                    // callbacks will never run; exceptions are swallowed so the queue is still
                    // cleared.
                    foreach (Object obj in _waitingCallbacks)
                    {
                        WaitingCallback wc = (WaitingCallback)obj;
                        if (wc.State is IDisposable)
                        {
                            ((IDisposable)wc.State).Dispose();
                        }
                    }
                }
                catch
                {
                }
                _waitingCallbacks.Clear();
                // Resetting to 0 keeps workers from waking for removed items; a worker that still
                // wakes finds the queue empty and waits again.
                _workerThreadNeeded.Reset(0);
            }
        }

        public static int MaxThreads
        {
            get { return _maxWorkerThreads; }
        }

        public static int ActiveThreads
        {
            get { return _inUseThreads; }
        }

        public static int WaitingCallbacks
        {
            get
            {
                int count;
                lock (_waitingCallbacks.SyncRoot)
                {
                    count = _waitingCallbacks.Count;
                }
                return count;
            }
        }

        private static void ProcessQueuedItems()
        {
            while (true)
            {
                WaitingCallback callback = null;
                // The queue is checked before waiting, so items queued while the thread was busy
                // are taken without a semaphore wait.
                while (callback == null)
                {
                    lock (_waitingCallbacks.SyncRoot)
                    {
                        if (_waitingCallbacks.Count > 0)
                        {
                            try
                            {
                                callback = (WaitingCallback)_waitingCallbacks.Dequeue();
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (callback == null)
                    {
                        _workerThreadNeeded.WaitOne();
                    }
                }
                try
                {
                    try
                    {
                        Interlocked.Increment(ref _inUseThreads);
                        if (callback.Callback != null)
                        {
                            callback.Callback(callback.State);
                        }
                        // Postexec runs after Callback with the same state, and only if Callback
                        // did not throw.
                        if (callback.Postexec != null)
                        {
                            callback.Postexec(callback.State);
                        }
                    }
                    catch (Exception e)
                    {
                        // A callback exception is written to the trace output and the worker keeps
                        // taking items; the finally block still lowers the in-use count.
                        System.Diagnostics.Trace.WriteLine(e.ToString());
                    }
                }
                finally
                {
                    Interlocked.Decrement(ref _inUseThreads);
                }
            }
        }
    }
}

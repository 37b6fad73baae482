/*
 * Runs queued jobs on a fixed set of worker threads. QueueUserWorkItem wraps a callback, its state
 * and an optional follow-up step, queues them and adds one to a semaphore. Each worker dequeues
 * under the queue's SyncRoot lock, runs the callback and then the follow-up with the same state,
 * and waits on the semaphore when the queue is empty. All state is static and is set up once in
 * the static constructor, which also starts every worker.
 */
using System;
using System.Threading;
using System.Collections;

using log4net;
using log4net.Config;

namespace eSettings.Model.Library.Threading
{
	public class ManagedThreadPool 
	{
		/// <summary>
		/// Every thread starts at type initialisation and none is added later, so this is also the
		/// size MaxThreads reports.
		/// </summary>
		private const int _maxWorkerThreads = 15;

		private static readonly ILog logger = LogManager.GetLogger("eSettingLogger");
		
		private static Queue _waitingCallbacks;

		private static Semaphore _workerThreadNeeded;

		private static ArrayList _workerThreads;

		/// <summary>
		/// Changed only through Interlocked by the workers; it counts those between taking an item
		/// and finishing it.
		/// </summary>
		private static int _inUseThreads;
		/// <summary>
		/// Initialise if need the static object of the pool.
		/// </summary>
		static ManagedThreadPool()
		{
			// Configuration of the log.
			XmlConfigurator.Configure();

			// We create the queue of callbacks.
			_waitingCallbacks = new Queue();
			// We create the list of worker threads.
			_workerThreads = new ArrayList();
			_inUseThreads = 0;
			// We create the semaphore to manage the state of idle threads.
			_workerThreadNeeded = new Semaphore(0);

			// Each thread is a background thread, so running or queued jobs do not keep the
			// process alive once foreground threads end.
			for(int i=0; i<_maxWorkerThreads; i++)
			{
				// Creation of the new thread.
				Thread workerThread = new Thread(new ThreadStart(ProcessQueuedItems));
				// Uses the parent of the UI culture of whichever thread triggers type
				// initialisation, so under fr-FR the workers run under fr.
				workerThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture.Parent;

				// Add it to the pool.
				_workerThreads.Add(workerThread);
				// Define the Name.
				workerThread.Name = "ManagedPoolThread #" + i.ToString();
				// Define the Type.
				workerThread.IsBackground = true;

				// Started !.			
				workerThread.Start();
			}
		}
		
		/// <summary>
		/// Waiting work of the thread.
		/// </summary>
		private class WaitingCallback
		{
			/// <summary>
			/// Delegate to start the queued Thread.
			/// </summary>
			private WaitCallback _callback;

			/// <summary>
			/// State of the Thread.
			/// </summary>
			private object _state;

			/// <summary>
			/// Delegate to the finishing treatment.
			/// </summary>
			private WaitCallback _postexec;

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="callback">callback method to call when executing the work item</param>
			/// <param name="state">Info passed in when calling the ProcessQueueUserWorkItem method</param>
			/// <param name="postexec">Method to call after the callback method is complete</param>
			public WaitingCallback(WaitCallback callback, object state, WaitCallback postexec)
			{
				this._callback = callback;
				this._state = state;
				this._postexec = postexec;
			}

			/// <summary>
			/// Delegate to start the queued Thread.
			/// </summary>
			public WaitCallback Callback
			{
				get{return this._callback;}
			}

			/// <summary>
			/// State of the Thread.
			/// </summary>
			public object State
			{
				get{return this._state;}
			}

			/// <summary>
			/// Delegate to the finishing treatment.
			/// </summary>
			public WaitCallback Postexec
			{
				get{return this._postexec;}
			}
		}


		/// <summary>
		/// Queues the specified user work. For more information, see see QueueUserWorkItem in MSDN.
		/// </summary>
		/// <param name="callback">callback to queue</param>
		public static void QueueUserWorkItem(WaitCallback callback)
		{
			QueueUserWorkItem(callback, null);
		}

		/// <summary>
		/// Queues the specified user work. For more information, see see QueueUserWorkItem in MSDN.
		/// </summary>
		/// <param name="callback">callback to queue</param>
		/// <param name="state">Information needed to process the task</param>
		public static void QueueUserWorkItem(WaitCallback callback, object state)
		{
			QueueUserWorkItem(callback, state, null);
		}

		/// <summary>
		/// Queues the specified user work. For more information, see see QueueUserWorkItem in MSDN.
		/// </summary>
		/// <param name="callback">callback to queue</param>
		/// <param name="state">Information needed to process the task</param>
		/// <param name="postexec">Called after the callback method is complete</param>
		public static void QueueUserWorkItem(WaitCallback callback, object state, WaitCallback postexec)
		{
			// Creation of the associated object.
			WaitingCallback item = new WaitingCallback(callback, state, postexec);

			// The item is enqueued before AddOne, so a worker woken by the semaphore finds the
			// item already queued.
			lock(_waitingCallbacks.SyncRoot) 
			{
				// Placement in the queue.
				_waitingCallbacks.Enqueue(item);
			}

			// tell a thread it has something to process
			_workerThreadNeeded.AddOne();
		}


		/// <summary>
		/// Clear the queued Work Item Queue.
		/// </summary>
		public static void EmptyQueue()
		{
			// Disposing, clearing and resetting all run under the queue lock, so no worker can
			// dequeue part way through. The count goes to 0 to match the empty queue.
			lock(_waitingCallbacks.SyncRoot) 
			{
				try
				{
					// A Dispose that throws ends this loop, so states later in the queue are not
					// disposed, but the queue is still cleared.
					foreach(object obj in _waitingCallbacks)
					{
						WaitingCallback callback = (WaitingCallback) obj;

						if(callback.State is IDisposable)
						{
							((IDisposable) (callback.State)).Dispose();
						}
					}
				}
				catch
				{
					// Do not analyze the eventual error of disposable.
				}

				// Clear the callbacks list.
				_waitingCallbacks.Clear();
				// Reset the semaphore.
				_workerThreadNeeded.Reset(0);
			}
		}


		/// <summary>
		/// Returns the number of proccessing work item threads in the pool
		/// </summary>
		public static int MaxThreads
		{
			get{return _maxWorkerThreads;}
		}


		/// <summary>
		/// Returns the number of active proccessing work item threads in the pool
		/// </summary>
		public static int ActiveThreads
		{
			get{return _inUseThreads;}
		}


		/// <summary>
		/// Queued the waiting callbacks.
		/// </summary>
		public static int WaitingCallbacks 
		{
			get 
			{
				lock(_waitingCallbacks.SyncRoot) 
				{
					return _waitingCallbacks.Count;
				}
			}
		}


		/// <summary>
		/// Process the method of callback Thread.
		/// </summary>
		private static void ProcessQueuedItems()
		{
			WaitingCallback item;

			while(true)
			{	
				item = null;
					
				// A worker can take an item without consuming a semaphore count, so the count can
				// run ahead of the queue. A wake-up that then finds nothing loops back and waits
				// again.
				while(item == null)
				{
					// Locking
					lock(_waitingCallbacks.SyncRoot) 
					{
						if (_waitingCallbacks.Count > 0)
						{
							try
							{
								// Take a waiting callback.
								item = (WaitingCallback) _waitingCallbacks.Dequeue();
							}
							catch 
							{
							}
						}
					}
						
					// nothing in the queue wait to be fired again.
					if (item == null)
					{	
						_workerThreadNeeded.WaitOne();
					}		
				}
					
				try 
				{
					// We indicate that the thread is busy.
					Interlocked.Increment(ref _inUseThreads);
					// A null Callback is skipped but Postexec still runs; Postexec is skipped when
					// Callback throws.
					if (item.Callback != null)
					{
						item.Callback(item.State);
					}

					if (item.Postexec != null)
					{
						item.Postexec(item.State);
					}
				}			
				catch(Exception ex) 
				{
					// The exception is logged at debug level and the finally block decrements the
					// busy count. This worker then goes on to the next queued item.
					logger.Debug("[ManagedThreadPool]: throw exception", ex);
				}
				finally 
				{
					// We indicate that the thraed is available.
					Interlocked.Decrement(ref _inUseThreads);
				}
			}
		}
	}
}

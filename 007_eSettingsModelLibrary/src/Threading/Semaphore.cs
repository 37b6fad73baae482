/*
 * Counting semaphore built on its own instance's monitor. P (WaitOne) blocks until the count is
 * positive and takes one, V (AddOne) adds one and wakes a single waiter, and Reset overwrites the
 * count.
 */
using System;
using System.Threading;

namespace eSettings.Model.Library.Threading
{
	/// <summary>
	/// Classs de gestion des compteurs de processus en cours d'execution.
	/// </summary>
	public class Semaphore
	{
		private int _count;

		/// <summary>
		/// Constructeur.
		/// </summary>
		public Semaphore()
			: this(1)
		{
		}

		/// <summary>
		/// Constructeur.
		/// </summary>
		public Semaphore(int count)
		{
			// Zero is allowed and makes the first P block until some V is called; the
			// parameterless constructor starts at 1.
			if (count < 0)
				throw new ArgumentException("Semaphore must have a count of at least 0.", "count");
			_count = count;
		}

		/// <summary>
		/// Increases the count on the semaphore by 1.
		/// </summary>
		public void AddOne()
		{
			V();
		}

		/// <summary>
		/// Blocks the current thread until the semaphore receives a signal.
		/// </summary>
		public void WaitOne()
		{
			P();
		}

		/// <summary>
		/// Blocks the current thread until the semaphore receives a signal.
		/// </summary>
		/// <remarks>
		/// As in speak UNIX, Petit P (to take). 
		/// It tends to decrate the value of a semaphore
		/// </remarks>
		public void P()
		{
			lock (this) 
			{
				// The loop rechecks after each wake-up because another thread may take the count
				// before this one gets the lock back.
				while (_count <= 0)
				{
					Monitor.Wait(this);
				}
				_count--;
			}
		}

		/// <summary>
		/// Exits the semaphore.
		/// </summary>
		/// <remarks>
		/// As in speak UNIX, all R (release).
		/// It tends to incrémenter the value of a semaphore
		/// </remarks>
		public void V()	{    
			lock (this) 
			{			
				_count++;
	
				// Advice a any thread of the semaphore
				// that the semaphore can be released
				Monitor.Pulse(this);
			}
		}


		/// <summary>
		/// Reset the current semaphore
		/// </summary>
		public void Reset(int count)
		{
			lock (this) 
			{			
				// Reset does not Pulse, so raising the count this way leaves threads already
				// blocked in P waiting until a later V.
				_count = count;
			}
		}
	}
}

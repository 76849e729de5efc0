namespace Google.Maps.Util
{
  using System;
  using System.Collections.Generic;

  using System.Threading;
  using UnityEngine;

  /// <summary>
  /// WorkQueue is an asynchronous queue that runs arbitrary delegates one after
  /// another on a dedicated consumer thread.
  /// </summary>
  internal sealed class WorkQueue
  {
    private readonly object QueueLock = new object();
    private readonly object PendingLock = new object();
    private readonly Queue<Delegate> Queue = new Queue<Delegate>();
    private int NumPending = 0;

    /// <summary>
    /// Instantiates a worker queue, which immediately starts up a consumer.
    /// </summary>
    public WorkQueue()
    {
      new Thread(Run) { IsBackground = true }.Start();
    }

    public delegate void Delegate();

    /// <summary>
    /// Enqueues a unit of work and then signals the consumer that it's time to start.
    /// </summary>
    /// <param name="work">. The delegate to run asynchronously.</param>
    public void Do(Delegate work)
    {
      lock (this.QueueLock)
      {
        this.Queue.Enqueue(work);
        // NumPending is increased while QueueLock is still held, so WaitUntilDone cannot see zero
        // between the enqueue and the count.
        Monitor.Pulse(QueueLock);

        lock (this.PendingLock)
        {
          this.NumPending++;
        }
      }
    }
    /// <summary>
    /// The consumer loop: waits for work on the queue, dequeues a delegate
    /// and runs it.
    /// </summary>
    private void Run()
    {
      while (true)
      {
        Delegate work;
        lock (this.QueueLock)
        {
          while (this.Queue.Count == 0)
          {
            // Wait sits inside a loop so that a spurious wakeup, or a pulse already consumed,
            // leads back to waiting rather than dequeuing from an empty queue.
            Monitor.Wait(this.QueueLock);
          }
          work = this.Queue.Dequeue();
        }

        // Exceptions thrown by a work item are swallowed, so one failing delegate neither ends the
        // consumer thread nor stops NumPending from dropping.
        try
        {
          work();
        }
        catch (Exception)
        {
        }

        lock (this.PendingLock)
        {
          // PulseAll wakes every thread blocked in WaitUntilDone; each one re-checks the count
          // itself.
          this.NumPending--;
          Monitor.PulseAll(PendingLock);
        }
      }
    }

    /// <summary>
    /// WaitUntilDone waits until every request in the queue has been processed. Threads calling
    /// WaitUntilDone block while there are work items left to complete.
    /// </summary>
    public void WaitUntilDone()
    {
      while (true)
      {
        lock (this.PendingLock)
        {
          if (this.NumPending == 0)
          {
            break;
          }
          // Wait releases PendingLock while blocked; the loop re-checks the count after each
          // pulse.
          Monitor.Wait(this.PendingLock);
        }
      }
    }

    /// <summary>
    /// Result of an asynchronous delegate that can be waited on from a coroutine,
    /// with an optional timeout.
    /// </summary>
    public class Result<T> : CustomYieldInstruction
    {
      public Result()
      {
      }

      public Result(TimeSpan? timeout)
      {
        if (timeout.HasValue)
        {
          // The deadline is measured from the moment of construction, not from the first time the
          // result is polled.
          this.Deadline = DateTime.Now + timeout;
        }
      }

      public bool TimedOut
      {
        get;
        private set;
      }

      public override bool keepWaiting
      {
        get
        {
          // A result that has timed out stops waiting with Value still at its default; a value
          // that arrives later is still stored, but TimedOut stays true.
          if (this.Done == 0)
          {
            if (!this.Deadline.HasValue || DateTime.Now < this.Deadline)
            {
              return true;
            }
            this.TimedOut = true;
          }
          lock (this.Lock)
          {
            return false;
          }
        }
      }

      private readonly DateTime? Deadline;

      int Done = 0;
      private readonly object Lock = new object();
      public T Value;

      public void SetValue(T value)
      {
        lock (this.Lock)
        {
          // Done is set before Value inside the lock. Taking the same lock in keepWaiting makes a
          // reader that saw Done wait until Value has been written.
          Interlocked.Increment(ref this.Done);
          this.Value = value;
        }
      }
    }
  }
}

// Stand-in part: the phone's main (UI) thread. One looper thread runs every callback of the app;
// its SynchronizationContext brings the app's awaits back to it, and its TaskScheduler is the
// current one while a callback runs (so `new Task(...).Start()` from a callback queues here too).
// It knows when the app is idle: nothing queued, nothing running, no network request in flight and
// no async void method of the app still running, except those waiting for the user.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace AndroidStub
{
    public sealed class Looper : SynchronizationContext, IDisposable
    {
        readonly Queue<Task> queue = new Queue<Task>();
        readonly LooperScheduler scheduler;
        readonly Thread thread;
        int operations, running;
        long executed;
        bool stopped;

        // An exception escaped a callback of the app.
        public event Action<Exception> Crashed;

        public static Looper Main { get; internal set; }

        public Looper(CultureInfo culture)
        {
            scheduler = new LooperScheduler(this);
            thread = new Thread(() =>
            {
                CultureInfo.CurrentCulture = culture;
                CultureInfo.CurrentUICulture = culture;
                SetSynchronizationContext(this);
                Loop();
            }) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public bool IsMainThread => Thread.CurrentThread == thread;

        public void Post(Action action) => Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None, scheduler);

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsMainThread) { d(state); return; }
            var task = Task.Factory.StartNew(() => d(state), CancellationToken.None, TaskCreationOptions.None, scheduler);
            task.Wait();
        }

        // Runs an action on the main thread and waits for it (for the driver).
        // An exception it throws is the app's crash (recorded); the caller then gets the default.
        public T Invoke<T>(Func<T> func)
        {
            if (IsMainThread || stopped) return func();
            Task<T> task;
            // Runs in the main thread's own execution context: under the driver's, the app would lose the phone's culture (en-IN).
            using (ExecutionContext.SuppressFlow()) task = Task.Factory.StartNew(func, CancellationToken.None, TaskCreationOptions.None, scheduler);
            try { if (!task.Wait(TimeSpan.FromSeconds(30))) throw new TimeoutException("the phone's main thread has been blocked for 30 s (" + State + ")"); }
            catch (AggregateException) { return default; }
            return task.Result;
        }

        public void Invoke(Action action) => Invoke(() => { action(); return 0; });

        public override SynchronizationContext CreateCopy() => this;
        public override void OperationStarted() => Interlocked.Increment(ref operations);
        public override void OperationCompleted() => Interlocked.Decrement(ref operations);

        void Enqueue(Task task)
        {
            lock (queue)
            {
                if (stopped) return;
                queue.Enqueue(task);
                Monitor.PulseAll(queue);
            }
        }

        void Loop()
        {
            while (true)
            {
                Task task;
                lock (queue)
                {
                    while (queue.Count == 0 && !stopped) Monitor.Wait(queue);
                    if (stopped) return;
                    task = queue.Dequeue();
                    running = 1;
                }
                try
                {
                    scheduler.Run(task);
                    if (task.IsFaulted) Crash(task.Exception.InnerException);
                }
                finally
                {
                    lock (queue) { running = 0; executed++; Monitor.PulseAll(queue); }
                }
            }
        }

        void Crash(Exception e)
        {
            Console.Error.WriteLine("crash on the main thread: " + e);
            Device.Record("crash: " + e.GetType().Name + ": " + e.Message);
            Crashed?.Invoke(e);
        }

        bool Quiet(out long mark)
        {
            lock (queue)
            {
                mark = executed;
                return stopped || queue.Count == 0 && running == 0 && Device.Busy == 0
                    && Volatile.Read(ref operations) <= Device.WaitingForUser;
            }
        }

        // What keeps the phone busy (for the time-out message).
        public string State
        {
            get { lock (queue) return $"queued {queue.Count}, running {running}, async operations {operations}, network {Device.Busy}, waiting for user {Device.WaitingForUser}"; }
        }

        // Waits until the app has settled: quiet, and still quiet a moment later with nothing run in between.
        public bool WaitUntilIdle(TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            while (DateTime.UtcNow < end)
            {
                if (Quiet(out var mark))
                {
                    Thread.Sleep(25);
                    if (Quiet(out var again) && again == mark) return true;
                }
                else Thread.Sleep(5);
            }
            return false;
        }

        public void Dispose()
        {
            lock (queue) { stopped = true; queue.Clear(); Monitor.PulseAll(queue); }
        }

        sealed class LooperScheduler : TaskScheduler
        {
            readonly Looper looper;
            public LooperScheduler(Looper looper) { this.looper = looper; }
            public void Run(Task task) => TryExecuteTask(task);
            protected override void QueueTask(Task task) => looper.Enqueue(task);
            protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) => !taskWasPreviouslyQueued && looper.IsMainThread && TryExecuteTask(task);
            protected override IEnumerable<Task> GetScheduledTasks() { lock (looper.queue) return looper.queue.ToArray(); }
            public override int MaximumConcurrencyLevel => 1;
        }
    }
}

/*
 * Helpers for running asynchronous work from blocking code and for running work on single-threaded
 * apartment (STA) threads. RunSync pushes a task onto the thread pool and blocks for its result.
 * The StartSTATask variants run a plain delegate on a fresh STA thread and expose the outcome as a
 * task. The StartSTATaskInvoke variants also install StaSynchronizationContext, so awaits inside
 * the delegate come back to that thread, and StartSTATaskResult blocks on them. The Invoke methods
 * run an action on a dispatcher's thread or on a new STA thread when the current thread is not
 * suitable.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Sage.EdiPostFront.OAuthProviders.Helpers
{
    public static class AsyncUtil
    {
        /// <summary>
        /// The delegate starts on a thread-pool thread under TaskScheduler.Default, so its awaits
        /// don't try to resume on the caller's context while the caller is blocked in GetResult.
        /// Unwrap turns the Task&lt;Task&gt; from StartNew into the inner task. GetResult rethrows
        /// that task's exception directly rather than wrapped in AggregateException.
        /// </summary>
        public static void RunSync(Func<Task> task)
        {
            _taskFactory
              .StartNew(task)
              .Unwrap()
              .GetAwaiter()
              .GetResult();
        }

        public static TResult RunSync<TResult>(Func<Task<TResult>> task)
        {
            return _taskFactory
              .StartNew(task)
              .Unwrap()
              .GetAwaiter()
              .GetResult();
        }

        /// <summary>
        /// The scheduler is explicitly the default one, so StartNew never picks up a custom
        /// TaskScheduler.Current from a calling task.
        /// </summary>
        private static readonly TaskFactory _taskFactory = new
          TaskFactory(CancellationToken.None,
              TaskCreationOptions.None,
              TaskContinuationOptions.None,
              TaskScheduler.Default);

        /// <summary>
        /// Each call starts a new foreground STA thread that runs action once and returns without
        /// waiting. The returned task completes when action returns, or faults with its exception.
        /// </summary>
        public static Task StartSTATask(Action action)
        {
            var tcs = new TaskCompletionSource<object>();
            var thread = new Thread(() =>
            {
                try
                {
                    action();
                    tcs.SetResult(null);
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });
            // Apartment state can only be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return tcs.Task;
        }
        public static Task<TResult> StartSTATask<TResult>(Func<TResult> function)
        {
            var tcs = new TaskCompletionSource<TResult>();
            var thread = new Thread(() =>
            {
                try
                {
                    TResult result = function();
                    tcs.SetResult(result);
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return tcs.Task;
        }

        /// <summary>
        /// The loop of an STA thread made by StartSTATaskInvoke: it runs what is posted to it, in order, until
        /// Complete. It stands where the WPF dispatcher loop stood, which Mono's WindowsBase doesn't run.
        /// </summary>
        private sealed class StaSynchronizationContext : SynchronizationContext
        {
            private readonly System.Collections.Concurrent.BlockingCollection<Tuple<SendOrPostCallback, object>> _queue = new System.Collections.Concurrent.BlockingCollection<Tuple<SendOrPostCallback, object>>();

            /// <summary>
            /// Only Post is overridden; Send keeps the base behaviour of running the callback at
            /// once on the calling thread.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                _queue.Add(Tuple.Create(d, state));
            }

            /// <summary>
            /// After this, Run finishes the items already queued and then returns; a later Post
            /// throws, because the collection no longer accepts additions.
            /// </summary>
            public void Complete()
            {
                _queue.CompleteAdding();
            }

            /// <summary>
            /// Blocks the calling thread and runs callbacks one at a time in queue order. It
            /// returns only after Complete has been called and the queue is empty.
            /// </summary>
            public void Run()
            {
                foreach (var item in _queue.GetConsumingEnumerable())
                {
                    item.Item1(item.Item2);
                }
            }
        }

        /// <summary>
        /// Gives the thread a dispatcher loop so awaits inside the function resume on this same
        /// STA thread. The loop is shut down once the function finishes.
        /// </summary>
        public static Task StartSTATaskInvoke(Func<Task> function)
        {
            var tcs = new TaskCompletionSource<object>();
            var thread = new Thread(() =>
            {
                var context = new StaSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                // The async lambda runs as a void callback. Continuations that capture this
                // context are posted back to the queue and run on this thread. The task's outcome
                // is set before Complete, while the loop is still running.
                context.Post(async _ =>
                {
                    try
                    {
                        await function();
                        tcs.SetResult(null);
                    }
                    catch (Exception e)
                    {
                        tcs.SetException(e);
                    }
                    // Ends the loop after either outcome, which lets Run return and the thread
                    // exit.
                    context.Complete();
                }, null);
                // Blocks until the completion queued above; without it, continuations on this thread
                // would never run.
                context.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return tcs.Task;
        }
        public static Task<TResult> StartSTATaskInvoke<TResult>(Func<Task<TResult>> function)
        {
            var tcs = new TaskCompletionSource<TResult>();
            var thread = new Thread(() =>
            {
                var context = new StaSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                context.Post(async _ =>
                {
                    try
                    {
                        TResult result = await function();
                        tcs.SetResult(result);
                    }
                    catch (Exception e)
                    {
                        tcs.SetException(e);
                    }
                    context.Complete();
                }, null);
                context.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return tcs.Task;
        }

        /// <summary>
        /// Blocks the caller until the STA work finishes; a failure reaches the caller as an
        /// AggregateException.
        /// </summary>
        public static void StartSTATaskResult(Func<Task> function)
        {
            Task task = StartSTATaskInvoke(function);

            task.Wait();
            if (task.Exception != null)
            {
                throw task.Exception;
            }
        }
        public static TResult StartSTATaskResult<TResult>(Func<Task<TResult>> function)
        {
            Task<TResult> task = StartSTATaskInvoke<TResult>(function);

            task.Wait();
            if (task.IsFaulted)
            {
                if (task.Exception != null)
                {
                    throw task.Exception;
                }
                else
                {
                    return default(TResult);
                }
            }
            else
            {
                return task.Result;
            }
        }

        /// <summary>
        /// CheckAccess is true only on the dispatcher's own thread, where action runs directly.
        /// From any other thread, Dispatcher.Invoke runs it on the dispatcher's thread and blocks
        /// until it finishes.
        /// </summary>
        public static void Invoke(DispatcherObject window, Action action)
        {
            if (!window.Dispatcher.CheckAccess())
            {
                window.Dispatcher.Invoke(action);
                return;
            }

            action();
        }
        /// <summary>
        /// On a non-STA thread, starts a background STA thread that runs action and then pumps a
        /// dispatcher loop, and returns that thread at once. On an STA thread, action runs inline
        /// and null is returned.
        /// </summary>
        public static Thread Invoke(Action action)
        {
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                var thread = new Thread(() =>
                {
                    action();
                    // Keeps the thread alive to process dispatcher work queued by action, until
                    // that dispatcher is shut down.
                    System.Windows.Threading.Dispatcher.Run();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                return thread;
            }
            else
            {
                action();
                return null;
            }
        }
    }
}

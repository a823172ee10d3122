/*
 * A task that runs its work delegate in the constructor and again on each Retry, which first
 * clears the state, error and result. The work, at once or later, ends the task with Finish or
 * FinishSuccessfully, which sets the state and then calls the pending callbacks.
 * NotifyWhenFinished calls back at once when the task is already finished, and otherwise queues
 * the callback.
 */
using System;

namespace RalneVan.Impl
{
    /// <summary>
    /// Runs its work when made and again on Retry; the work ends it with Finish or
    /// FinishSuccessfully.
    /// </summary>
    public class BasicTask<T> : ITask<T> where T : class
    {
        private readonly Action<BasicTask<T>> _work;
        private Action<ITask<T>> _callbacks;

        public bool Finished { get; private set; }
        public bool Success { get; private set; }
        public string ErrorMessage { get; private set; }
        public T Result { get; private set; }

        public BasicTask(Action<BasicTask<T>> work)
        {
            _work = work;
            // Synchronous work can finish the task before the constructor returns.
            _work(this);
        }

        public void Retry()
        {
            Finished = false;
            Success = false;
            ErrorMessage = null;
            Result = null;
            _work(this);
        }

        public void Finish(bool success, string errorMessage)
        {
            Success = success;
            ErrorMessage = errorMessage;
            // Finished is set before any callback runs, so callbacks see the final state.
            Finished = true;
            // Each callback is called once; a retry needs them registered again.
            var callbacks = _callbacks;
            // The list is cleared before the call, so a callback that retries and registers again,
            // as the auto-retry does, adds to a fresh list.
            _callbacks = null;
            if (callbacks != null) callbacks(this);
        }

        public void FinishSuccessfully(T result)
        {
            Result = result;
            Finish(true, null);
        }

        public ITask<T> NotifyWhenFinished(Action<ITask<T>> callback)
        {
            if (Finished) callback(this);
            else _callbacks += callback;
            return this;
        }

        ITask ITask.NotifyWhenFinished(Action<ITask> callback)
        {
            // The untyped callback is wrapped so that both interfaces share one callback list.
            return NotifyWhenFinished(task => callback(task));
        }
    }
}

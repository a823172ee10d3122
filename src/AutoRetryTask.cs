using RalneVan.Impl;

namespace RalneVan
{
    /// <summary>
    /// Retries the given task once when it fails, then finishes with its outcome.
    /// </summary>
    internal class AutoRetryTask<T> : BasicTask<T> where T : class
    {
        public AutoRetryTask(ITask<T> task)
            : base(self => Follow(task, self, true))
        {
        }

        private static void Follow(ITask<T> task, BasicTask<T> self, bool retryIfFailed)
        {
            task.NotifyWhenFinished(t =>
            {
                if (t.Success) self.FinishSuccessfully(t.Result);
                else if (!retryIfFailed) self.Finish(false, t.ErrorMessage);
                else
                {
                    t.Retry();
                    Follow(t, self, false);
                }
            });
        }
    }
}

/*
 * Task contracts for asynchronous work, with typed results and progress, and extensions built on
 * them.
 */
using System;
using UnityEngine;

namespace RalneVan
{
    public interface ITask
    {
        bool Finished { get; }
        bool Success { get; }
        string ErrorMessage { get; }
        void Retry();
        ITask NotifyWhenFinished(Action<ITask> callback);
    }

    public interface ITask<T> : ITask where T : class
    {
        T Result { get; }
        ITask<T> NotifyWhenFinished(Action<ITask<T>> callback);
    }

    public interface IProgressTask<T> : ITask<T> where T : class
    {
        /// <summary>
        /// From 0 to 1.
        /// </summary>
        float Progress { get; }
    }

    public static class TaskExtensions
    {
        public static bool IsFailed(this ITask task)
        {
            // An unfinished task is never failed; only a finished one without success counts.
            return task.Finished && !task.Success;
        }

        public static ITask<T> RetryIfFailed<T>(this ITask<T> task) where T : class
        {
            // Returns a new AutoRetryTask wrapping the given task rather than changing it.
            return new AutoRetryTask<T>(task);
        }
    }
}

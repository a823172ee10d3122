/*
 * Checks RetryIfFailed with synchronous work, so both tries run before the call returns: a failed
 * first try then success, and two failures ending with the second error.
 */
using RalneVan;
using RalneVan.Impl;
using Xunit;

public class TaskTests
{
    [Fact]
    public void RetryIfFailedSucceedsOnSecondTry()
    {
        var tries = 0;
        var task = new BasicTask<string>(t =>
        {
            if (++tries == 1) t.Finish(false, "first try failed");
            else t.FinishSuccessfully("done");
        }).RetryIfFailed();

        Assert.Equal(2, tries);
        Assert.True(task.Finished);
        Assert.True(task.Success);
        Assert.Equal("done", task.Result);
    }

    [Fact]
    public void RetryIfFailedFailsWithSecondError()
    {
        var tries = 0;
        ITask finished = null;
        var task = new BasicTask<string>(t => t.Finish(false, "try " + ++tries + " failed")).RetryIfFailed();
        // The task has already finished here, so the callback runs at once.
        task.NotifyWhenFinished(t => finished = t);

        Assert.Equal(2, tries);
        Assert.Same(task, finished);
        Assert.True(task.IsFailed());
        Assert.Equal("try 2 failed", task.ErrorMessage);
    }
}

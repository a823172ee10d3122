/*
 * Drives the message queue by hand, calling Start and then Update in a loop, and checks its named
 * game object, the play-mode guard, the order of work within a frame, the pause, resume and quit
 * events, and file loading through the background WWW reader. The queue instance is static and
 * shared, so each test that adds handlers removes them in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using RalneVan;
using RalneVan.Impl;
using UnityEngine;
using Xunit;

public class MessageQueueTests
{
    private static MessageQueue CreateQueue()
    {
        MessageQueue.CreateMessageQueue();
        MessageQueue.Instance.Start();
        return MessageQueue.Instance;
    }

    private static void UpdateUntil(Func<bool> done)
    {
        // At most 500 frames of 10 ms, about five seconds, so a load that never ends lets the loop
        // stop and the assertions fail instead of hanging.
        for (var frame = 0; frame < 500 && !done(); frame++)
        {
            MessageQueue.Instance.Update();
            Thread.Sleep(10);
        }
    }

    [Fact]
    public void CreateMessageQueueReusesNamedObject()
    {
        var queue = CreateQueue();

        Assert.Same(GameObject.Find("net.ralnevan.MessageQueue"), queue.gameObject);
        // A second call finds the object by name and must keep the same instance.
        MessageQueue.CreateMessageQueue();
        Assert.Same(queue, MessageQueue.Instance);
    }

    [Fact]
    public void CreateMessageQueueOutsidePlayModeLogsError()
    {
        var queue = CreateQueue();
        Application.isPlaying = false;
        try
        {
            // Outside play mode the call logs this exact line and leaves the existing instance in
            // place.
            Assert.Equal("Error: CreateMessageQueue() called in editor mode!" + Environment.NewLine, LogTests.Capture(MessageQueue.CreateMessageQueue));
            Assert.Same(queue, MessageQueue.Instance);
        }
        finally
        {
            Application.isPlaying = true;
        }
    }

    [Fact]
    public void UpdateRunsActionsThenNextFrameItemsThenEventUpdate()
    {
        var queue = CreateQueue();
        var order = new List<string>();
        Action onUpdate = () => order.Add("update");
        queue.EventUpdate += onUpdate;
        try
        {
            queue.ScheduleNextFrame(() => order.Add("next frame"));
            queue.PostAction(() =>
            {
                order.Add("posted");
                queue.PostAction(() => order.Add("posted by action"));
            });
            queue.Update();
            // One Update runs the posted action, plus the action it posts, before EventUpdate; the
            // next-frame item waits for the following Update.
            Assert.Equal(new[] { "posted", "posted by action", "update" }, order);
            order.Clear();
            queue.Update();
            Assert.Equal(new[] { "next frame", "update" }, order);
        }
        finally
        {
            queue.EventUpdate -= onUpdate;
        }
    }

    [Fact]
    public void PauseResumeAndQuitRaiseTheirEvents()
    {
        var queue = CreateQueue();
        var events = new List<string>();
        Action onPause = () => events.Add("pause");
        Action onResume = () => events.Add("resume");
        Action onDestroy = () => events.Add("destroy");
        queue.EventPause += onPause;
        queue.EventResume += onResume;
        queue.EventDestroy += onDestroy;
        try
        {
            queue.OnApplicationPause(true);
            // ApplicationPaused follows the last pause flag passed in.
            Assert.True(MessageQueue.ApplicationPaused);
            queue.OnApplicationPause(false);
            Assert.False(MessageQueue.ApplicationPaused);
            queue.OnApplicationQuit();
            Assert.Equal(new[] { "pause", "resume", "destroy" }, events);
        }
        finally
        {
            queue.EventPause -= onPause;
            queue.EventResume -= onResume;
            queue.EventDestroy -= onDestroy;
        }
    }

    [Fact]
    public void LoadFileEndsWithTheFileBytes()
    {
        CreateQueue();
        var path = Path.GetTempFileName();
        // The bytes are only compared back, so their values don't matter.
        var bytes = new byte[] { 137, 80, 78, 71 };
        File.WriteAllBytes(path, bytes);
        try
        {
            var texture = new BasicTask<Texture2D>(t => WwwAsyncLoader.LoadFile(path, t));
            var bundle = new BasicTask<AssetBundle>(t => WwwAsyncLoader.LoadFile(path, t));
            // A relative path must load too; the error message is passed so a failure shows why.
            var relative = new BasicTask<Texture2D>(t => WwwAsyncLoader.LoadFile(Path.GetRelativePath(Directory.GetCurrentDirectory(), path), t));
            // Reading happens in the background, so the task can't finish until Update calls come.
            Assert.False(texture.Finished);
            UpdateUntil(() => texture.Finished && bundle.Finished && relative.Finished);

            Assert.True(texture.Success);
            Assert.Equal(bytes, texture.Result.bytes);
            Assert.True(bundle.Success);
            Assert.Equal(bytes, bundle.Result.bytes);
            Assert.True(relative.Success, relative.ErrorMessage);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void LoadFileOfMissingFileFailsAtOnce()
    {
        CreateQueue();
        var task = new BasicTask<Texture2D>(t => WwwAsyncLoader.LoadFile("/no/such/file.png", t));

        // A missing local file fails during construction, with no Update needed.
        Assert.True(task.IsFailed());
        Assert.Equal("File not found", task.ErrorMessage);
    }

    [Fact]
    public void LoadOfUnreadableUrlHandsOnError()
    {
        CreateQueue();
        WWW loaded = null;
        // The WWW reaches the callback even when reading fails, leaving the error check to the
        // caller.
        WwwAsyncLoader.Load("file:///no/such/file.png", www => loaded = www);
        UpdateUntil(() => loaded != null);

        Assert.NotNull(loaded);
        Assert.False(string.IsNullOrEmpty(loaded.error));
    }
}

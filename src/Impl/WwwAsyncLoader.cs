using System.IO;
using UnityEngine;

namespace RalneVan.Impl
{
    public class WwwAsyncLoader
    {
        private readonly WWW _www;
        private readonly System.Action<WWW> _resultHandler;

        private WwwAsyncLoader(string url, System.Action<WWW> handler)
        {
            _resultHandler = handler;
            _www = new WWW(url);
            // The first check runs on the next Update after this one; the object stays alive only
            // through the scheduled delegate.
            MessageQueue.Instance.ScheduleNextFrame(CheckContentLoaded);
        }

        public static void Load(string url, System.Action<WWW> handler)
        {
            new WwwAsyncLoader(url, handler);
        }

        public static void LoadFile(string filePath, BasicTask<Texture2D> task)
        {
            if (!File.Exists(filePath))
            {
                // A missing file fails the task at once on the calling thread, without going
                // through the queue.
                task.Finish(false, "File not found");
                return;
            }
            Load("file://" + Path.GetFullPath(filePath), task);
        }

        private static void Load(string url, BasicTask<Texture2D> task)
        {
            Load(url, www =>
            {
                if (!string.IsNullOrEmpty(www.error))
                {
                    Log.E("Download from url failed: " + www.error);
                    MessageQueue.Instance.PostAction(() => task.Finish(false, www.error));
                    return;
                }
                MessageQueue.Instance.PostAction(() => task.FinishSuccessfully(www.texture));
            });
        }

        public static void LoadFile(string filePath, BasicTask<AssetBundle> task)
        {
            if (!File.Exists(filePath))
            {
                task.Finish(false, "File not found");
                return;
            }
            Load("file://" + Path.GetFullPath(filePath), task);
        }

        private static void Load(string url, BasicTask<AssetBundle> task)
        {
            Load(url, www =>
            {
                if (!string.IsNullOrEmpty(www.error))
                {
                    Log.E("Download from url failed: " + www.error);
                    MessageQueue.Instance.PostAction(() => task.Finish(false, www.error));
                    return;
                }
                MessageQueue.Instance.PostAction(() => task.FinishSuccessfully(www.assetBundle));
            });
        }

        private void CheckContentLoaded()
        {
            if (_www.isDone)
            {
                // The handler, and the task completion it posts, are queued into the same action
                // queue that Update is draining, so both run later in that same Update.
                MessageQueue.Instance.PostAction(() => _resultHandler.Invoke(_www));
                return;
            }
            MessageQueue.Instance.ScheduleNextFrame(CheckContentLoaded);
        }
    }
}

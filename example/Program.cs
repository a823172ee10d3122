using System.Linq;
using System.Threading;
using RalneVan;
using RalneVan.Impl;
using UnityEngine;

/// <summary>
/// Plays Unity's part and a game's: loads each file named on the command line as a texture.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        MessageQueue.CreateMessageQueue();
        MessageQueue.Instance.Start();
        var tasks = args.Select(path => new BasicTask<Texture2D>(t => WwwAsyncLoader.LoadFile(path, t))).ToList();
        while (tasks.Any(t => !t.Finished))
        {
            MessageQueue.Instance.Update();
            Thread.Sleep(16);
        }
        for (var i = 0; i < args.Length; i++)
        {
            if (tasks[i].Success) Log.D("{0}: loaded {1} bytes", args[i], tasks[i].Result.bytes.Length);
            else Log.E("{0}: {1}", args[i], tasks[i].ErrorMessage);
        }
        MessageQueue.Instance.OnApplicationQuit();
    }
}

// A plain stand-in for Unity's engine, not the engine: only the members that the SDK calls.
// There is no frame loop; whoever hosts the code calls MessageQueue's Start, Update,
// OnApplicationPause and OnApplicationQuit, as Unity would.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer,
        WindowsEditor,
        LinuxEditor
    }

    /// <summary>
    /// Set by the host; a run starts playing, in the Linux editor.
    /// </summary>
    public static class Application
    {
        public static bool isPlaying { get; set; } = true;
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxEditor;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public class Object
    {
        public static void DontDestroyOnLoad(Object target)
        {
            // There are no scenes to unload, so every object already lives on.
        }

        public static implicit operator bool(Object exists)
        {
            return exists != null;
        }
    }

    public class GameObject : Object
    {
        private static readonly List<GameObject> Objects = new List<GameObject>();
        private readonly List<Component> _components = new List<Component>();

        public string name { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            lock (Objects) Objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            lock (Objects) return Objects.Find(x => x.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return _components.Find(x => x is T) as T;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Texture2D
    {
        public byte[] bytes { get; private set; }

        public Texture2D(byte[] bytes)
        {
            this.bytes = bytes;
        }
    }

    public class AssetBundle
    {
        public byte[] bytes { get; private set; }

        public AssetBundle(byte[] bytes)
        {
            this.bytes = bytes;
        }
    }

    /// <summary>
    /// Reads its URL (file:// or http://) in the background; error is null on success.
    /// </summary>
    public class WWW
    {
        private volatile bool _isDone;
        private byte[] _bytes;

        public bool isDone { get { return _isDone; } }
        public string error { get; private set; }
        public Texture2D texture { get { return new Texture2D(_bytes); } }
        public AssetBundle assetBundle { get { return new AssetBundle(_bytes); } }

        public WWW(string url)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    using (var client = new WebClient()) _bytes = client.DownloadData(url);
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                _isDone = true;
            });
        }
    }
}

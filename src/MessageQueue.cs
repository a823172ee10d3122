/*
 * Single Unity component that runs queued actions on the main thread and relays application pause,
 * resume, quit and per-frame events to subscribers. Any thread may post through the locked queues,
 * and Update drains them once per frame. CreateMessageQueue must run in play mode before Instance
 * is used, otherwise Instance stays null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RalneVan
{
    [HideInInspector]
    public class MessageQueue : MonoBehaviour
    {
        private static MessageQueue _instance;
        private static bool _applicationPaused;
        private Action _eventPause;
        private Action _eventResume;
        private Action _eventDestroy;
        private Action _eventUpdate;

        public event Action EventPause
        {
            add
            {
                _eventPause += value;
            }
            remove
            {
                _eventPause -= value;
            }
        }

        public event Action EventResume
        {
            add
            {
                _eventResume += value;
            }
            remove
            {
                _eventResume -= value;
            }
        }

        public event Action EventDestroy
        {
            add
            {
                _eventDestroy += value;
            }
            remove
            {
                _eventDestroy -= value;
            }
        }

        public event Action EventUpdate
        {
            add
            {
                _eventUpdate += value;
            }
            remove
            {
                _eventUpdate -= value;
            }
        }

        private readonly Queue<Action> _actions = new Queue<Action>();
        /// <summary>
        /// Actions waiting for the next frame; Update moves them to the main queue only after
        /// draining it.
        /// </summary>
        private readonly Queue<Action> _nextFrame = new Queue<Action>();
        private readonly object _locker = new object();

        public static MessageQueue Instance
        {
            get { return _instance; }
        }

        public static bool ApplicationPaused
        {
            get { return _applicationPaused; }
        }

        public void PostAction(Action action)
        {
            lock (_locker)
            {
                _actions.Enqueue(action);
            }
        }

        public void ScheduleNextFrame(Action action)
        {
            lock (_locker)
            {
                _nextFrame.Enqueue(action);
            }
        }

        public void Start()
        {
            Log.D("MessageQueue created");
            // Keeps the queue object across scene loads.
            DontDestroyOnLoad(gameObject);
        }

        public void OnApplicationPause(bool pauseStatus)
        {
            _applicationPaused = pauseStatus;
            if (_applicationPaused)
            {
                // The delegate is copied to a local before the null check, so the call uses the
                // list as it was at that moment.
                var handler = _eventPause;
                if (handler != null) handler();
            }
            else
            {
                var handler = _eventResume;
                if (handler != null) handler();
            }
        }

		public void OnApplicationQuit()
		{
			var handler = _eventDestroy;
			if (handler != null) handler();
		}  

        public void Update()
        {
            while (true)
            {
                Action action;
                lock (_locker)
                {
                    if (_actions.Count == 0)
                    {
                        // The lock is released before each action runs, so an action can post more
                        // work; those posts land in the same drain and run this frame.
                        break;
                    }
                    action = _actions.Dequeue();
                }
                // An exception thrown here leaves Update, so the remaining actions, the next-frame
                // move and EventUpdate wait for a later frame.
                action();
            }

            // Moved after the drain so a next-frame action scheduled now, even from inside the
            // drain, runs in the following Update, not this one.
            lock (_locker)
            {
                while (_nextFrame.Count > 0) _actions.Enqueue(_nextFrame.Dequeue());
            }

            var handler = _eventUpdate;
            if (handler != null) handler();
        }

        public static void CreateMessageQueue()
        {
			if (Application.isPlaying)
			{
				var messageQueueName = "net.ralnevan.MessageQueue";
				// An existing object with this name is reused and given the component if it lacks
				// one, so repeated calls do not create duplicates.
				var go = GameObject.Find(messageQueueName);

				if (!go)
				{
					go = new GameObject(messageQueueName);
					_instance = go.AddComponent<MessageQueue>();
				}
				else
				{
					_instance = go.GetComponent<MessageQueue>();
					if (!_instance) _instance = go.AddComponent<MessageQueue>();
				}
			}
            else
                Log.E("CreateMessageQueue() called in editor mode!");
		}
    }
}

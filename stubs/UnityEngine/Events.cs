// Stand-in for the Unity engine, not Unity itself: events and their listeners.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    /// <summary>The listeners set in the editor (persistent) run first and survive RemoveAllListeners;
    /// those added with AddListener don't.</summary>
    public class UnityEvent
    {
        readonly List<UnityAction> persistent = new List<UnityAction>();
        readonly List<UnityAction> runtime = new List<UnityAction>();

        /// <summary>Host side: a listener wired in the editor.</summary>
        public void AddPersistentListener(UnityAction call) { persistent.Add(call); }

        public void AddListener(UnityAction call) { runtime.Add(call); }
        public void RemoveAllListeners() { runtime.Clear(); }

        public void Invoke()
        {
            foreach (UnityAction call in persistent.ToArray()) if (call != null) call();
            foreach (UnityAction call in runtime.ToArray()) if (call != null) call();
        }
    }
}

using UnityEngine;

namespace EscapeEngine
{
    /// <summary>
    /// Instance is the live T: the one whose Awake ran, else a new object named after T with T
    /// added. It is cleared when that object is destroyed.
    /// </summary>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>, new()
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                    new GameObject(typeof(T).Name).AddComponent<T>();
                return instance;
            }
        }

        /// <summary>
        /// A subclass calls this first, so its own start-up can already read Instance.
        /// </summary>
        protected virtual void Awake()
        {
            instance = (T)this;
        }

        protected virtual void OnDestroy()
        {
            if (instance == this)
                instance = null;
        }
    }
}

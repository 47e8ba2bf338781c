/*
 * Two singleton bases. One lazily constructs a plain class on first access. The other is for
 * MonoBehaviours: the first component to run Awake registers itself, and any later duplicate
 * destroys its own component.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// <note>
    /// 不继承自monobehaviour的单件 
    /// </note>
    /// </summary>
    public class Singleton<T> where T : new()
    {
        private static T _g_instance;
        public static T instance
        {
            get
            {
                // Constructed on first read through the public parameterless constructor that the
                // new() constraint requires of T.
                if (_g_instance == null)
                    _g_instance = new T();

                return _g_instance;
            }
        }
        protected Singleton()
        {
            
        }
    }

    /// <summary>
    ///  继承自monobehaviour的单件模式
    /// </summary>
    public class SingletonMonoBehaviour<T> : MonoBehaviour where T:MonoBehaviour
    {
        static T instance;

        /// <summary>
        /// Overrides should call the base so that registration and the duplicate check still run.
        /// </summary>
        protected virtual void Awake()
        {
            if (instance == null)
            {
                instance = this as T;
            }
            CheckInstance();
        }

        void OnDestroy()
        {
            // Only the registered component clears the slot, so destroying a duplicate leaves the
            // original in place.
            if (instance == this) instance = null;
        }

        protected bool CheckInstance()
        {
            if (this == Instance)
            {
                return true;
            }
            Debug.LogWarningFormat((typeof(T)).Name + " Already Awaked !!! ");
            // Removes just this component; its GameObject stays.
            Destroy(this);
            return false;
        }

        public static T Instance
        {
            get
            {
                // Outside play mode a missing instance returns null silently; IsValid checks for
                // it without logging.
                if (instance == null && Application.isPlaying)
                {
                    Debug.LogError(typeof(T) + " is null");
                }
                return instance;
            }
        }
        public static bool IsValid()
        {
            return instance != null;
        }
    }
}

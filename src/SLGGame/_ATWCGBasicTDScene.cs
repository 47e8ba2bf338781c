/*
 * Generic base that gives each scene type T one shared instance, created with new T() the first
 * time instance is read.
 */
using UnityEngine;
using UnityEngine.UI;
using Entitas;

namespace SLGGame
{
    public abstract class _ATWCGBasicTDScene<T> : _AWCGBasicTDScene where T : _AWCGBasicTDScene, new()
    {
        private static T _g_instance = null;

        protected _ATWCGBasicTDScene()
        {
        }


        public static T instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new T();
                }
                return _g_instance;
            }
        }
    } //end of class T
} //end of namespace

//end of file

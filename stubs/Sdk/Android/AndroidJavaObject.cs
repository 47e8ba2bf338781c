// Stand-in for Unity's Android Java bridge (AndroidJavaObject, AndroidJavaClass, AndroidJavaException): calls reach the Java classes of the stand-in device (AndroidDevice); a class or member the device lacks throws as on a device without it.
using System;

namespace UnityEngine
{
    public class AndroidJavaException : Exception
    {
        public AndroidJavaException(string message) : base(message) { }
    }

    public class AndroidJavaObject : IDisposable
    {
        internal readonly AndroidDevice.JavaObject _m_object;

        internal AndroidJavaObject(AndroidDevice.JavaObject _object)
        {
            _m_object = _object;
        }

        public void Call(string methodName, params object[] args)
        {
            _m_object.invoke(methodName, args ?? new object[0]);
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return _convert<ReturnType>(_m_object.invoke(methodName, args ?? new object[0]), methodName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            _m_object.javaClass.invokeStatic(methodName, args ?? new object[0]);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return _convert<ReturnType>(_m_object.javaClass.invokeStatic(methodName, args ?? new object[0]), methodName);
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return _convert<FieldType>(_m_object.javaClass.getStatic(fieldName), fieldName);
        }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, where Dispose releases the Java object that the
        /// wrapper refers to.
        /// </summary>
        public void Dispose()
        {
        }

        private static T _convert<T>(object _value, string _member)
        {
            if (_value == null)
                return default(T);
            if (_value is AndroidDevice.JavaObject _javaObject)
                _value = new AndroidJavaObject(_javaObject);
            if (_value is T _typed)
                return _typed;
            try
            {
                return (T)Convert.ChangeType(_value, typeof(T));
            }
            catch (Exception)
            {
                throw new AndroidJavaException("java.lang.ClassCastException: " + _member + " returned " + _value.GetType().Name + ", not " + typeof(T).Name);
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(AndroidDevice.findClass(className).classObject)
        {
        }
    }
}

// Stand-in for Unity's engine: only what src/Signature.cs calls. Where Unity goes through JNI,
// this reaches the C# objects of stubs/Android.cs by reflection.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor, Android }

    public static class Application
    {
        /// <summary>
        /// A writable field that defaults to the editor here, whereas in Unity it is a read-only
        /// property reporting the running platform.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
    }

    public class AndroidJavaObject
    {
        readonly object target;
        readonly Type type;

        internal AndroidJavaObject(object target, Type type)
        {
            this.target = target;
            this.type = type;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Wrap<T>(type.GetMethod(methodName).Invoke(target, args));
        }

        public T Get<T>(string fieldName)
        {
            return Wrap<T>(type.GetField(fieldName).GetValue(target));
        }

        public T GetStatic<T>(string fieldName)
        {
            return Wrap<T>(type.GetField(fieldName).GetValue(null));
        }

        static T Wrap<T>(object value)
        {
            if (value != null && typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(value, value.GetType());
            if (value != null && typeof(T) == typeof(AndroidJavaObject[]))
                return (T)(object)((Array)value).Cast<object>().Select(Wrap<AndroidJavaObject>).ToArray();
            return (T)value;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(null, Type.GetType(className)) { }
    }
}

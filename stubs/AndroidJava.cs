// Stand-in for Unity's bridge to the phone's Java side: AndroidJavaClass finds the stand-in of a Java
// class by its full name (a C# class of that name in this assembly) and calls its members by name.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected readonly Type type;
        readonly object instance;

        internal AndroidJavaObject(object instance) { this.instance = instance; type = instance?.GetType(); }
        protected AndroidJavaObject(Type type) { this.type = type; }

        public T Call<T>(string methodName, params object[] args) => Wrap<T>(Invoke(instance, methodName, args));
        public void Dispose() { }

        protected object Invoke(object target, string methodName, object[] args)
        {
            var flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            var method = type.GetMethods(flags).First(m => m.Name == methodName && m.GetParameters().Length == args.Length
                && m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a) || a is IConvertible && p.ParameterType.IsPrimitive).All(ok => ok));
            var converted = method.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a) ? a : Convert.ChangeType(a, p.ParameterType)).ToArray();
            return method.Invoke(target, converted);
        }

        protected static T Wrap<T>(object value) =>
            typeof(T) == typeof(AndroidJavaObject) && !(value is AndroidJavaObject) ? (T)(object)new AndroidJavaObject(value) : (T)value;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(typeof(AndroidJavaClass).Assembly.GetType(className, true)) { }

        public void CallStatic(string methodName, params object[] args) => Invoke(null, methodName, args);
        public T CallStatic<T>(string methodName, params object[] args) => Wrap<T>(Invoke(null, methodName, args));
        public T GetStatic<T>(string fieldName) => Wrap<T>(type.GetField(fieldName).GetValue(null));
    }
}

namespace com.unity3d.player
{
    /// <summary>Stand-in for the engine's Android activity holder: currentActivity, and UnitySendMessage,
    /// which delivers a message to the named object's method on the next frame, as Unity does.</summary>
    public static class UnityPlayer
    {
        public sealed class Activity { public Window getWindow() => window; readonly Window window = new Window(); }
        public sealed class Window { }

        public static readonly Activity currentActivity = new Activity();

        public static void UnitySendMessage(string objectName, string methodName, string message) =>
            UnityEngine.Engine.NextFrame(() =>
            {
                var target = UnityEngine.GameObject.Find(objectName);
                if (target) target.SendMessage(methodName, message);
            });
    }
}

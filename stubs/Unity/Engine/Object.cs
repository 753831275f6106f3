// Stand-in for the Unity editor (UnityEngine part): Object, ScriptableObject, SerializeField, Debug, Application, Screen.
using System;
using System.IO;

namespace UnityEngine {
    public class Object {
        public string name { get; set; } = "";
        public override string ToString() => $"{name} ({GetType().FullName})";
    }

    public class ScriptableObject : Object {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type) => (ScriptableObject)Activator.CreateInstance(type, true);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    /// <summary>Own: where every printing part of the stand-in writes its lines.</summary>
    public static class Stand_In_Log {
        public static TextWriter output = Console.Out;
        public static void write(string line) {
            output.WriteLine(line);
            output.Flush();
        }
    }

    public static class Debug {
        public static void Log(object message) => Stand_In_Log.write("[log] " + message);
        public static void LogError(object message) => Stand_In_Log.write("[error] " + message);
        /// <summary>
        /// Unity also logs the stack trace, but this stub writes only the exception's type name and
        /// message.
        /// </summary>
        public static void LogException(Exception exception) => Stand_In_Log.write("[exception] " + exception.GetType().Name + ": " + exception.Message);
    }

    public static class Application {
        public static string dataPath { get; private set; } = Path.Combine(Directory.GetCurrentDirectory(), "Assets").Replace('\\', '/');
        public static string unityVersion => "2022.3.22f1";
        /// <summary>Own: the host sets the project's Assets folder.</summary>
        public static void set_data_path(string path) => dataPath = path.Replace('\\', '/');
    }

    public static class Screen {
        /// <summary>
        /// Unity's Screen.width and Screen.height are read-only, but here both can be set, and they
        /// start at fixed values.
        /// </summary>
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }
}

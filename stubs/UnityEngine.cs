// Stand-in for the Unity engine: only the members NotificationManager calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }
        /// <summary>
        /// Only sets a flag in this stub; Unity actually removes the object.
        /// </summary>
        public static void Destroy(Object target) { ((GameObject)target).destroyed = true; }
    }

    public class GameObject : Object {
        public bool kept, destroyed;
    }

    public class MonoBehaviour : Object {
        public GameObject gameObject = new GameObject();

        public static void print(object message) { System.Console.WriteLine(message); }

        // How the engine reaches Awake, Start, OnApplicationPause and OnApplicationQuit.
        public void SendMessage(string methodName, object value = null)
        {
            // A missing method makes this throw, unlike Unity, which only logs an error.
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public struct Color32 {
        public Color32(byte r, byte g, byte b, byte a) { }
    }

    // Values last from run to run as key=value lines in PlayerPrefs.txt.
    public static class PlayerPrefs {
        const string path = "PlayerPrefs.txt";

        static Dictionary<string, string> Load()
        {
            if (!File.Exists(path))
                return new Dictionary<string, string>();
            return File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Load().GetValueOrDefault(key, defaultValue);
        }

        public static void SetString(string key, string value)
        {
            var prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }
}

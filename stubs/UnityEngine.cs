// Stand-in for the Unity engine: only the members that the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Transform parent;
    }

    public class GameObject
    {
        static readonly List<GameObject> all = new();
        readonly List<Component> components = new();
        public string name;
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);

        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (var c in components)
            {
                var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m == null) continue;
                m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, value == null ? null : new[] { value }, null);
                received = true;
            }
            // When no component has the method, this stub throws, while Unity logs an error and
            // goes on.
            if (!received) throw new MissingMethodException(name, methodName);
        }

        // "A/B" is the object B whose parent is A.
        public static GameObject Find(string path) => all.Find(g => ("/" + g.FullPath).EndsWith("/" + path));

        string FullPath => transform.parent == null ? name : transform.parent.gameObject.FullPath + "/" + name;
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
    }

    public enum SystemLanguage { Italian, English, French, German, Spanish, ChineseSimplified, Unknown }

    public static class Application
    {
        public static int targetFrameRate;
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        /// <summary>
        /// Here this is the current directory, which the tests change on each start; Unity gives a
        /// fixed folder per application.
        /// </summary>
        public static string persistentDataPath => Directory.GetCurrentDirectory();

        // By the UI culture's language: "Chinese (Simplified)" is ChineseSimplified.
        public static SystemLanguage systemLanguage =>
            Enum.TryParse(CultureInfo.CurrentUICulture.Parent.EnglishName.Replace(" (", "").Replace(")", ""), out SystemLanguage l) ? l : SystemLanguage.Unknown;
    }

    public static class Debug
    {
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color32 color;
    }

    public class InputField : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement { }

// Stand-in for the UnityEngine API (not Unity): only the members that src/ calls, run by EngineStandIn.Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using EngineStandIn;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void DontDestroyOnLoad(Object target)
        {
            var owner = target as GameObject ?? (target as Component)?.gameObject;
            if (owner != null)
                owner.persistent = true;
        }

        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        internal bool persistent;

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
        }

        /// <summary>
        /// Creates and returns a new empty object when no object has that name; Unity returns null
        /// instead.
        /// </summary>
        public static GameObject Find(string name) => Engine.Find(name) ?? new GameObject(name);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        /// <summary>
        /// Looks only on this object, whereas Unity also searches its children.
        /// </summary>
        public T GetComponentInChildren<T>() => GetComponent<T>();

        internal Component GetComponent(Type type)
        {
            var found = Components.FirstOrDefault(type.IsInstanceOfType);
            // Adds a missing engine component on demand, whereas Unity's GetComponent returns
            // null.
            return found ?? (Engine.IsEngineType(type) ? AddComponent(type) : null);
        }

        internal Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            component.name = name;
            Components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;

        public void SetBool(string name, bool value)
        {
            if (GetBool(name) != value)
                Engine.Print("Animator " + gameObject.name + "." + name + ": " + value);
            bools[name] = value;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        bool muted;

        public bool mute
        {
            get => muted;
            set
            {
                if (muted != value)
                    Engine.Print("AudioSource " + gameObject.name + " mute: " + value);
                muted = value;
            }
        }

        /// <summary>
        /// Plays nothing, whereas Unity plays the clip once.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            name = "Texture2D " + width + "x" + height;
        }
    }

    public class Sprite : Object
    {
        /// <summary>
        /// Ignores rect and pivot and names the sprite after the texture.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { name = texture.name };
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Vector2
    {
        public float x, y;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1f, 0f, 0f, 1f);
        public static Color green => new Color(0f, 1f, 0f, 1f);
        public static Color white => new Color(1f, 1f, 1f, 1f);

        public override string ToString()
        {
            // Prints names for the three preset colours, whereas Unity's ToString always gives
            // RGBA values.
            if (Equals(red)) return "red";
            if (Equals(green)) return "green";
            if (Equals(white)) return "white";
            return FormattableString.Invariant($"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})");
        }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Coroutine : YieldInstruction
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    // Keeps its values in a file (FilePath), so a saved key is there at the next start.
    public static class PlayerPrefs
    {
        public static string FilePath = "playerprefs.json";
        static Dictionary<string, JsonElement> values;

        static Dictionary<string, JsonElement> Values =>
            values ??= File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                : new Dictionary<string, JsonElement>();

        public static void Reload() => values = null;

        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : defaultValue;

        public static string GetString(string key) =>
            Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : "";

        public static void SetInt(string key, int value) => Set(key, value);

        public static void SetString(string key, string value) => Set(key, value);

        static void Set<T>(string key, T value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
            // Writes the whole file on every set, whereas Unity keeps changes in memory until
            // PlayerPrefs.Save is called or the application quits.
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("Log: " + message);
    }

    public static class Random
    {
        public static int Range(int min, int max) => Engine.Rng.Next(min, max);

        public static float Range(float min, float max) => min + (float)Engine.Rng.NextDouble() * (max - min);
    }

    public static class Time
    {
        /// <summary>
        /// A writable field that Engine sets to a fixed 0.1 each frame, whereas Unity's is a
        /// read-only property measured every frame.
        /// </summary>
        public static float deltaTime;
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Engine.RequestLevel(index);

        /// <summary>
        /// Prints the URL instead of opening it.
        /// </summary>
        public static void OpenURL(string url) => Engine.Print("URL opened: " + url);
    }

    public enum KeyCode
    {
        Escape
    }

    // No keyboard is attached to the stand-in: no key is ever held.
    public static class Input
    {
        public static bool GetKey(KeyCode key) => false;
    }

    public static class Mathf
    {
        public static int Min(int a, int b) => Math.Min(a, b);

        public static float Min(float a, float b) => Math.Min(a, b);
    }
}

namespace UnityEngine.EventSystems
{
    // Ranking.cs names this namespace and calls nothing in it.
    internal class EventSystem
    {
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        Color current = Color.white;

        public Color color
        {
            get => current;
            set
            {
                if (!current.Equals(value))
                    EngineStandIn.Engine.Print(GetType().Name + " " + gameObject.name + " colour: " + value);
                current = value;
            }
        }
    }

    public class Text : Graphic
    {
        string current;

        public string text
        {
            get => current;
            set
            {
                if (current != value)
                    EngineStandIn.Engine.Print("Text " + gameObject.name + ": " + value);
                current = value;
            }
        }
    }

    public class Image : Graphic
    {
        Sprite current;

        public Sprite sprite
        {
            get => current;
            set
            {
                if (current != value)
                    EngineStandIn.Engine.Print("Image " + gameObject.name + ": " + (value?.name ?? "none"));
                current = value;
            }
        }
    }

    public class Selectable : Behaviour
    {
        bool current = true;

        public bool interactable
        {
            get => current;
            set
            {
                if (current != value)
                    EngineStandIn.Engine.Print(GetType().Name + " " + gameObject.name + " interactable: " + value);
                current = value;
            }
        }
    }

    public class Button : Selectable
    {
    }

    // What is typed shows in the field's text component, as in Unity.
    public class InputField : Selectable
    {
        string current = "";

        public string text
        {
            get => current;
            set => GetComponent<Text>().text = current = value;
        }
    }
}

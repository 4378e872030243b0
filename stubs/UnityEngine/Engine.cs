// Stand-in for the Unity engine's player loop (not Unity): loads scenes from the start's table,
// wires them as the Inspector would, calls Awake/Start/Update, runs coroutines on a game clock and
// prints each change a player would see.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace EngineStandIn
{
    public static class Engine
    {
        public const float FrameTime = 0.1f;
        public static Func<int, Type[]> Scenes = n => Type.EmptyTypes;
        public static TextWriter Output = Console.Out;
        public static readonly List<string> Lines = new List<string>();
        public static System.Random Rng = new System.Random();
        public static float Clock { get; private set; }
        public static int LoadedLevel { get; private set; } = -1;

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static int pendingLevel = -1;

        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        class Routine
        {
            public MonoBehaviour Owner;
            public IEnumerator Body;
            public float ResumeAt;
        }

        public static void Print(string line)
        {
            Lines.Add(line);
            Output.WriteLine(line);
        }

        public static void Reset(int seed)
        {
            Objects.Clear();
            routines.Clear();
            Lines.Clear();
            pendingLevel = -1;
            LoadedLevel = -1;
            Clock = 0f;
            Rng = new System.Random(seed);
        }

        internal static bool IsEngineType(Type type) => type.Assembly == typeof(Component).Assembly;

        internal static GameObject Find(string name) => Objects.FirstOrDefault(o => o.name == name);

        public static IEnumerable<MonoBehaviour> Behaviours =>
            Objects.SelectMany(o => o.Components).OfType<MonoBehaviour>();

        public static MonoBehaviour FindBehaviour(string className) =>
            Behaviours.LastOrDefault(b => b.GetType().Name == className);

        internal static void RequestLevel(int level) => pendingLevel = level;

        /// <summary>
        /// Runs Awake and then Start on the new components during the load itself, whereas Unity
        /// delays Start until just before a component's first Update.
        /// </summary>
        public static void LoadLevel(int level)
        {
            foreach (var gone in Objects.Where(o => !o.persistent).ToList())
                Objects.Remove(gone);
            routines.RemoveAll(r => !Objects.Contains(r.Owner.gameObject));
            LoadedLevel = level;
            Print("Scene " + level + " loaded");

            var added = new List<MonoBehaviour>();
            foreach (var type in Scenes(level))
                added.Add((MonoBehaviour)new GameObject(type.Name).AddComponent(type));
            foreach (var behaviour in added)
                Wire(behaviour);
            foreach (var behaviour in added)
                Call(behaviour, "Awake");
            foreach (var behaviour in added)
                Call(behaviour, "Start");
        }

        /// <summary>
        /// Unity keeps only the references that were set in the editor; this stub fills every null
        /// public or SerializeField Unity object field itself. A MonoBehaviour field gets the last
        /// loaded behaviour of its type. A Component field gets the component on an object named
        /// after the field, created if absent. Other object types, and null slots in object arrays,
        /// get new placeholders. GameObject fields stay null.
        /// </summary>
        static void Wire(MonoBehaviour behaviour)
        {
            for (var type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (var field in type.GetFields(Any | BindingFlags.DeclaredOnly))
                {
                    if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null)
                        continue;
                    var fieldType = field.FieldType;
                    if (fieldType.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(fieldType.GetElementType()))
                    {
                        var array = (Array)field.GetValue(behaviour);
                        for (int i = 0; array != null && i < array.Length; i++)
                            if (array.GetValue(i) == null)
                                array.SetValue(Placeholder(fieldType.GetElementType(), field.Name + "[" + i + "]"), i);
                    }
                    else if (field.GetValue(behaviour) != null || !typeof(UnityEngine.Object).IsAssignableFrom(fieldType))
                        continue;
                    else if (typeof(MonoBehaviour).IsAssignableFrom(fieldType))
                        field.SetValue(behaviour, Behaviours.LastOrDefault(fieldType.IsInstanceOfType));
                    else if (typeof(Component).IsAssignableFrom(fieldType))
                        field.SetValue(behaviour, GameObject.Find(field.Name).GetComponent(fieldType));
                    else if (fieldType != typeof(GameObject))
                        field.SetValue(behaviour, Placeholder(fieldType, field.Name));
                }
            }
        }

        static UnityEngine.Object Placeholder(Type type, string name)
        {
            var placeholder = (UnityEngine.Object)Activator.CreateInstance(type, true);
            placeholder.name = name;
            return placeholder;
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            var info = behaviour.GetType().GetMethod(method, Any, null, Type.EmptyTypes, null);
            if (info != null)
                Guard(() => info.Invoke(behaviour, null));
        }

        public static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null)
                    e = e.InnerException;
                var frame = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
                Print("Exception: " + e.GetType().Name + ": " + e.Message + " " + frame);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { Owner = owner, Body = body };
            routines.Add(routine);
            Advance(routine);
            return new Coroutine();
        }

        /// <summary>
        /// Any yield other than WaitForSeconds, a yielded Coroutine included, resumes at the next
        /// Frame, whereas Unity waits for a yielded Coroutine to finish.
        /// </summary>
        static void Advance(Routine routine)
        {
            bool more = false;
            Guard(() => more = routine.Body.MoveNext());
            if (!more)
                routines.Remove(routine);
            else if (routine.Body.Current is WaitForSeconds wait)
                routine.ResumeAt = Clock + wait.seconds;
            else
                routine.ResumeAt = Clock + FrameTime / 2;
        }

        public static void Frame()
        {
            Clock += FrameTime;
            Time.deltaTime = FrameTime;
            foreach (var behaviour in Behaviours.ToList())
                if (Objects.Contains(behaviour.gameObject))
                    Call(behaviour, "Update");
            foreach (var routine in routines.ToList())
                if (routines.Contains(routine) && routine.ResumeAt <= Clock + 0.0001f)
                    Advance(routine);
            if (pendingLevel >= 0)
            {
                int level = pendingLevel;
                pendingLevel = -1;
                LoadLevel(level);
            }
        }

        public static void Wait(float seconds)
        {
            for (float end = Clock + seconds - 0.0001f; Clock < end;)
                Frame();
        }
    }
}

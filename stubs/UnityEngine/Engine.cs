// Stand-in for the Unity engine: objects, components, messages, coroutines, frames and scenes.
// Only what the game's scripts and its start call; not Unity's own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The player loop: the scenes in build order, the objects of the active scene, one call a frame.</summary>
    public static class Engine
    {
        public const double step = 1.0 / 60;
        public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static double time, realtime;
        internal static int active = -1, pending = -1;

        /// <summary>A new run: fresh clocks and settings, the scene built and its first frame run.</summary>
        public static void Boot(int scene)
        {
            time = realtime = 0;
            Time.timeScale = 1;
            Screen.orientation = default;
            quit = false;
            Load(scene);
            Frame();
        }

        /// <summary>One frame; the player's input comes after the Start messages, as Unity's event system does.</summary>
        public static void Frame(Action input = null)
        {
            realtime += step;
            Time.deltaTime = (float)step * Time.timeScale;
            time += Time.deltaTime;
            foreach (var script in Scripts())
                if (!script.started && script.gameObject.activeInHierarchy)
                {
                    script.started = true;
                    script.Send("Start");
                }
            input?.Invoke();
            foreach (var script in Scripts())
                if (script.started && script.gameObject.activeInHierarchy)
                    script.Send("Update");
            foreach (var routine in routines.ToList())
                if (routines.Contains(routine) && time >= routine.resumeAt - 1e-9)
                    Resume(routine);
            if (pending >= 0)
                Load(pending);
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        static void Load(int scene)
        {
            pending = -1;
            objects.Clear();
            routines.Clear();
            active = scene;
            scenes[scene].build();
        }

        /// <summary>Awake for each script that is active in the hierarchy for the first time.</summary>
        internal static void Wake()
        {
            foreach (var script in Scripts())
                if (!script.awoken && script.gameObject.activeInHierarchy)
                {
                    script.awoken = true;
                    script.Send("Awake");
                }
        }

        internal static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext() || !routine.owner.gameObject.activeInHierarchy)
            {
                routines.Remove(routine);
                return;
            }
            routine.resumeAt = time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            if (!routines.Contains(routine))
                routines.Add(routine);
        }
    }

    internal class Routine
    {
        public MonoBehaviour owner;
        public IEnumerator body;
        public double resumeAt;
    }

    public class GameObject
    {
        public readonly string name;
        public readonly GameObject parent;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            if (value)
                Engine.Wake();
            else
                Engine.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Engine.Wake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>The first object of that name that is active in the hierarchy, or null.</summary>
        public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Routine { owner = this, body = routine });

        /// <summary>Calls the message by name, private or public, as Unity does.</summary>
        internal void Send(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}

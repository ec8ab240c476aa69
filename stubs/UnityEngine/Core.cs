// Stand-in for the Unity engine: time, screen, application, log, random numbers, colours, sound and
// attributes. Only what the game's scripts and its start call; not Unity's own code.
using System;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>0 stops scaled time: deltaTime and WaitForSeconds.</summary>
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public enum ScreenOrientation { Portrait, LandscapeLeft }

    public static class Screen
    {
        public static ScreenOrientation orientation;
    }

    public static class Application
    {
        /// <summary>Stands in for the system browser.</summary>
        public static void OpenURL(string url) => Console.WriteLine("open " + url);
        public static void Quit() => Engine.quit = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int minInclusive, int maxExclusive) => source.Next(minInclusive, maxExclusive);
    }

    /// <summary>Resumes a coroutine after this much scaled time.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    /// <summary>A blank placeholder: a name and a length in seconds, no samples.</summary>
    public class AudioClip
    {
        public string name;
        public float length;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        double end;
        /// <summary>Plays for the clip's length of real time.</summary>
        public void Play() => end = Engine.realtime + clip.length;
        public bool isPlaying => Engine.realtime < end;
    }

    public class TextMesh : Component
    {
        public string text;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }
}

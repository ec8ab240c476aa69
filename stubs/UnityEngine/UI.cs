// Stand-in for the Unity engine: UI components, a button's click event and scene loading.
// Only what the game's scripts and its start call; not Unity's own code.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color;
    }

    /// <summary>A blank placeholder for art.</summary>
    public class Image : Component { }

    public struct ColorBlock
    {
        public Color normalColor, pressedColor, highlightedColor;
    }

    public class Button : Component
    {
        public ColorBlock colors = new ColorBlock { normalColor = Color.white };
        /// <summary>A locked button takes no tap.</summary>
        public bool interactable = true;
        public readonly Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() => listeners.ForEach(call => call());
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    /// <summary>A load waits for the end of the frame; the scenes are Engine.scenes.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pending = Engine.scenes.FindIndex(s => s.name == sceneName);
        public static void LoadScene(int sceneBuildIndex) => Engine.pending = sceneBuildIndex;
        public static Scene GetActiveScene() => new Scene { name = Engine.scenes[Engine.active].name, buildIndex = Engine.active };
    }
}

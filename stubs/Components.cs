// Stand-in for Unity's components and services (UnityEngine): just the members the game calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public Vector3 position
        {
            get => transform.position;
            set => transform.position = value;
        }
    }

    public class Collider : Component
    {
        public float radius = 0.5f;
    }

    public class Animator : Component
    {
        public void SetTrigger(string trigger) => Engine.Log($"{name} trigger {trigger}");
    }

    public class Camera : Component
    {
        public float orthographicSize = 5;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volume) => Engine.Log($"sound {clip.name} at {volume}");
    }

    // Editor drawing: nothing to do outside the editor.
    public static class Gizmos
    {
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    public class HideInInspector : Attribute { }

    public static class Application
    {
        public static string identifier = "com.example.game";

        public static void OpenURL(string url) => Engine.Log("open " + url);
    }

    // Kept as key=value lines in PlayerPrefs.txt in the working directory.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> prefs;

        static Dictionary<string, int> Prefs => prefs ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new();

        public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            Prefs[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Prefs.Clear();
            Save();
        }

        static void Save() => File.WriteAllLines(FileName, Prefs.Select(pair => pair.Key + "=" + pair.Value));
    }
}

namespace UnityEngine.UI
{
    class Image { }
}

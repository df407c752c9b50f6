// Stand-in for Unity's services: Time (a fixed step a frame), Debug (the console), PlayerPrefs
// (kept in memory), Application (scenes through Engine) and Input (what the host sets
// for one frame).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// A fixed 0.02 s every frame here; in Unity deltaTime is the measured length of the last
        /// frame.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        // 0 when the key was never saved.
        public static int GetInt(string key)
        {
            return saved.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        /// <summary>
        /// Always LinuxPlayer in this stub; Unity reports the platform the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static string loadedLevelName { get; internal set; }

        // Takes effect at the end of the frame.
        public static void LoadLevel(int index)
        {
            Engine.pending = index;
        }

        public static void LoadLevel(string name)
        {
            LoadLevel(Engine.scenes.FindIndex(scene => scene.name == name));
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public enum TouchPhase
    {
        Began,
        Ended
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static KeyCode keyDown;
        public static bool mouseDown, mouseUp;
        public static Vector3 mousePosition;

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseUp;
        }
    }
}

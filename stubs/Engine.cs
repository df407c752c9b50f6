// Stand-in for Unity's player loop and scene loading: the least the host needs to build a scene and
// run frames. Each frame calls Start once for each script of an active object, then the frame's
// events (what the host gives: mouse, hits, messages), then Update; then a level that was asked for
// is loaded, and time moves on by a fixed step. Statics stay across loads, as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
        internal static int pending = -1;

        public static void Frame(Action events = null)
        {
            foreach (MonoBehaviour script in objects.ToList().SelectMany(o => o.scripts))
            {
                if (script.gameObject.active && !script.started)
                {
                    script.started = true;
                    script.Call("Start", null);
                }
            }
            events?.Invoke();
            foreach (MonoBehaviour script in objects.ToList().SelectMany(o => o.scripts))
            {
                if (script.gameObject.active && script.started)
                {
                    script.Call("Update", null);
                }
            }
            Input.touches = new Touch[0];
            Input.keyDown = KeyCode.None;
            Input.mouseDown = Input.mouseUp = false;
            if (pending >= 0)
            {
                Load(pending);
            }
            Time.time += Time.deltaTime;
        }

        // Drops the scene's objects and builds the scene of that index.
        public static void Load(int index)
        {
            pending = -1;
            objects.Clear();
            Application.loadedLevelName = scenes[index].name;
            Debug.Log("loaded scene " + scenes[index].name);
            scenes[index].build();
        }
    }
}

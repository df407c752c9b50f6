// Stand-in for Unity's animation, sound and GUI parts. No renderer and no sound device: a texture
// or a clip is a name, a sound played is printed, and a clip plays for its length over its speed.
// A GUITexture's hit test checks the screen rectangle (pixelInset) that the scene gives it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length;
    }

    public class AnimationState
    {
        public float speed = 1;
        public float length;
    }

    public class Animation : Component
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        float playedAt;

        public AnimationState this[string name] => states.GetValueOrDefault(name);

        public void AddClip(AnimationClip clip, string newName)
        {
            states[newName] = new AnimationState { length = clip.length };
        }

        public void Play(string animation)
        {
            playing = animation;
            playedAt = Time.time;
        }

        public void CrossFade(string animation)
        {
            Play(animation);
        }

        public bool IsPlaying(string name)
        {
            AnimationState state = this[name];
            return name == playing && state != null && Time.time < playedAt + state.length / state.speed;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("sound " + clip.name);
        }
    }

    public class Texture2D : Object
    {
    }

    public class Material : Object
    {
        public Texture2D mainTexture;
    }

    public class GUITexture : Component
    {
        public Texture2D texture;
        public Rect pixelInset;

        public bool HitTest(Vector2 screenPosition)
        {
            return pixelInset.Contains(screenPosition);
        }
    }

    public class GUIText : Component
    {
        public string text;
    }
}

// Stand-in for the Unity engine's renderers, audio, animation, 2D physics and uGUI components:
// Animator, AudioSource, AudioClip, Sprite, SpriteRenderer, Collider2D, and UnityEngine.UI Text,
// Image, Button, Outline, Shadow. They keep their values; a Text prints each change of its text
// as the line "[path] text", which is what the player would read on the screen.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object { }

    public sealed class Sprite : Object { }

    public sealed class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;
        public void Play() { }
        public void Stop() { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public sealed class Animator : Behaviour
    {
        public float speed { get; set; } = 1;
        public void SetBool(string name, bool value) { }
        public void Stop() { }
    }

    public sealed class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1);
        public int sortingOrder { get; set; }
    }

    public class Collider2D : Behaviour { }
}

namespace UnityEngine.UI
{
    public sealed class Text : Behaviour
    {
        string value = "";

        public string text
        {
            get => value;
            set
            {
                if (this.value == value) return;
                this.value = value;
                Console.WriteLine("[" + gameObject.Path + "] " + value);
            }
        }
        public Color color { get; set; } = new Color(0, 0, 0);
        public int fontSize { get; set; } = 14;
    }

    public sealed class Image : Behaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1);
    }

    public sealed class Button : Behaviour { }

    public class Shadow : Behaviour { }

    public sealed class Outline : Shadow { }
}

// src/ imports UnityEngine.EventSystems but uses nothing from it; the namespace needs a type to exist.
namespace UnityEngine.EventSystems { internal static class Placeholder { } }

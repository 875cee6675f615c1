// Stand-in for the Unity engine, written for this game's scripts: not Unity's code.
// Camera, sprites, text, sound and the inspector attributes; there is no screen or speaker,
// so what would be seen or heard is printed.
using System;

namespace UnityEngine
{
    public class Camera : Component
    {
        public static Camera main
        {
            get { return FindObjectOfType<Camera>(); }
        }

        // The stand-in's screen points are world points.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }

        // The camera looks along +z at the room, which lies at z = 0.
        internal override string Look()
        {
            return transform.position.z < 0 ? "sees the room" : "sees nothing";
        }
    }

    public class SpriteRenderer : Component
    {
        public Bounds bounds;
    }

    public class TextMesh : Component
    {
        public string text = "";

        internal override string Look()
        {
            return text;
        }
    }

    public class AudioClip : Object
    {
        public string name;
        public float length;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume;
        public float pitch;
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Show("sound: " + clip.name);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines)
        {
        }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}

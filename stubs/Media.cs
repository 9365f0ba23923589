// Stand-in for the Unity engine: audio, animator, renderer and textures (blank placeholders).
using System.Collections.Generic;

namespace UnityEngine
{
    // A blank placeholder with no samples: only a name and a length in seconds.
    public class AudioClip : Object
    {
        public readonly float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        float endTime = -1f;

        public bool isPlaying => clip != null && Time.time < endTime - 0.0001f;

        public void Play() => Play(0);

        // The delay is counted in samples at 44.1 kHz.
        public void Play(ulong delay)
        {
            if (clip == null) return;
            endTime = Time.time + delay / 44100f + clip.length;
            Engine.Report(name + " plays " + clip.name);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;

        /// <summary>
        /// This stub accepts and stores any parameter name, unlike Unity, which warns and ignores
        /// names its controller does not define.
        /// </summary>
        public void SetBool(string name, bool value)
        {
            if (GetBool(name) == value) return;
            bools[name] = value;
            Engine.Report(this.name + " " + name + " = " + (value ? "true" : "false"));
        }
    }

    public class Texture : Object { }

    // A blank placeholder.
    public class Texture2D : Texture
    {
        public Texture2D(string name) { this.name = name; }
    }

    public class Material
    {
        readonly Renderer owner;
        Texture texture;
        internal Material(Renderer owner) => this.owner = owner;

        public Texture mainTexture
        {
            get => texture;
            set
            {
                if (texture == value) return;
                texture = value;
                Engine.Report(owner.name + " texture " + value?.name);
            }
        }
    }

    public class Renderer : Component
    {
        Material mat;
        public Material material => mat ?? (mat = new Material(this));
    }
}

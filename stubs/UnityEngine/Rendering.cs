// Stand-in for the Unity engine: Renderer, Material, Texture2D, TextMesh, ParticleSystem and Rigidbody.
// Nothing is drawn; these keep the state that src/ sets, so the host can show it.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A blank placeholder with a name.</summary>
    public class Texture2D : Object { }

    public class Material : Object
    {
        public Texture2D mainTexture;
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material() { }

        public Material(Material source)
        {
            name = source.name;
            mainTexture = source.mainTexture;
            colors = new Dictionary<string, Color>(source.colors);
        }

        public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }

        /// <summary>The colour set under that name; clear black where none was.</summary>
        public Color GetColor(string propertyName)
        {
            Color color;
            return colors.TryGetValue(propertyName, out color) ? color : new Color(0f, 0f, 0f, 0f);
        }

        public IEnumerable<KeyValuePair<string, Color>> namedColors { get { return colors; } }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material assigned;
        bool ownCopy;

        /// <summary>
        /// Reading gives this renderer its own copy of the assigned material, made on the first read
        /// after each assignment, so changing it leaves the shared material as it is.
        /// </summary>
        public Material material {
            get {
                if (!ownCopy && assigned != null) {
                    assigned = new Material(assigned) { name = assigned.name + " (Instance)" };
                    ownCopy = true;
                }
                return assigned;
            }
            set {
                assigned = value;
                ownCopy = false;
            }
        }

        /// <summary>The material as it stands, without making a copy.</summary>
        public Material sharedMaterial { get { return assigned; } }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Rigidbody : Component
    {
        public bool freezeRotation;
    }
}

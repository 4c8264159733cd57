// Stand-in of the Unity engine (not on this machine): art, sound, particles, cameras, colliders and
// the UI, with only the members the game's scripts call. Nothing is drawn or heard: the host reads
// what they hold.
namespace UnityEngine
{
    public class Sprite : Object
    {
        /// <summary>The host's placeholder art.</summary>
        public Sprite(string name) { this.name = name; }
    }

    public class Font : Object
    {
        public Font(string name) { this.name = name; }
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        Material ownMaterial;
        public Material material { get { return ownMaterial ?? (ownMaterial = new Material { name = name }); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public bool flipX;
    }

    public class AudioSource : Behaviour
    {
        /// <summary>How often Play was called, for the host to show.</summary>
        public int playCount;
        public bool isPlaying;
        public void Play() { playCount++; isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Camera : Behaviour { }

    public class Collider2D : Behaviour { }

    public class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
    // As in Unity, a Graphic is a MonoBehaviour (through UIBehaviour), so it runs coroutines.
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        Material ownMaterial;
        public Material material { get { return ownMaterial ?? (ownMaterial = new Material { name = name }); } }
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class RawImage : Graphic { }

    public class Button : Behaviour { }
}

// Stand-in for the Unity engine (UnityEngine): the built-in components, the camera and physics ray casts.
// Nothing is rendered or played: components keep the state the scripts set, so that it can be printed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool b; return bools.TryGetValue(name, out b) && b; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        /// <summary>The clips played, most recent last (nothing is heard).</summary>
        public readonly List<string> Played = new List<string>();
        public bool isPlaying;
        /// <summary>
        /// Unlike Unity, where a clip plays at the source's volume, the clip is only recorded and
        /// nothing is heard.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { Played.Add(clip == null ? "(none)" : clip.name); }
        /// <summary>
        /// The volume is ignored in this stub, unlike Unity, which scales the one-shot by it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volume) { PlayOneShot(clip); }
        /// <summary>
        /// isPlaying is a plain field here, so it stays true until Pause is called, unlike Unity,
        /// where it turns false by itself when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
    }

    public static class AudioListener { public static bool pause; }

    public class Collider : Component
    {
        public bool enabled = true;
        /// <summary>The box's extent in x and z (the board lies in the x-z plane, seen from above).</summary>
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class BoxCollider : Collider { }

    public class BoxCollider2D : Behaviour { }

    /// <summary>A camera looking straight down on the x-z plane: a screen point (x, y) is the world point (x, z).</summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindWithTag("MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            // The camera's rotation and projection are ignored, unlike Unity, which projects
            // through the camera's view.
            return new Ray(new Vector3(position.x, transform.position.y, position.y), new Vector3(0, -1, 0));
        }
    }

    public static class Physics
    {
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance)
        {
            // Only a collider's x-z box under the ray's origin counts, and the ray's direction is
            // ignored. Results are sorted nearest first, unlike Unity, where RaycastAll gives no
            // fixed order.
            return Engine.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>())
                .Where(c => c.enabled && Math.Abs(c.transform.position.x - ray.origin.x) <= c.size.x / 2
                            && Math.Abs(c.transform.position.z - ray.origin.z) <= c.size.z / 2)
                .Select(c => new RaycastHit { collider = c, distance = ray.origin.y - c.transform.position.y })
                .Where(h => h.distance >= 0 && h.distance <= maxDistance)
                .OrderBy(h => h.distance).ToArray();
        }

        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            RaycastHit[] hits = RaycastAll(ray, float.PositiveInfinity);
            hit = hits.FirstOrDefault();
            return hits.Length > 0;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, name = texture == null ? "" : texture.name };
        }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; name = ""; }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        /// <summary>A blank (black) PNG of the texture's size: the stand-in renders nothing.</summary>
        public byte[] EncodeToPNG()
        {
            var raw = new List<byte>();
            for (int y = 0; y < height; y++) { raw.Add(0); raw.AddRange(new byte[width * 3]); }
            var png = new List<byte> { 137, 80, 78, 71, 13, 10, 26, 10 };
            png.AddRange(Chunk("IHDR", BigEndian(width).Concat(BigEndian(height)).Concat(new byte[] { 8, 2, 0, 0, 0 }).ToArray()));
            var packed = new System.IO.MemoryStream();
            using (var z = new System.IO.Compression.ZLibStream(packed, System.IO.Compression.CompressionLevel.Fastest, true)) z.Write(raw.ToArray(), 0, raw.Count);
            png.AddRange(Chunk("IDAT", packed.ToArray()));
            png.AddRange(Chunk("IEND", new byte[0]));
            return png.ToArray();
        }

        static byte[] BigEndian(int v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }

        static IEnumerable<byte> Chunk(string type, byte[] data)
        {
            byte[] body = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            uint crc = 0xFFFFFFFF;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            return BigEndian(data.Length).Concat(body).Concat(BigEndian((int)~crc));
        }
    }
}

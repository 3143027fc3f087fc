// Stand-in for UnityEngine (Unity engine), headless: asset types (text assets, blank art placeholders).
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] m_pBytes;

        public TextAsset(string text)
        {
            m_pBytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
        }

        internal TextAsset(byte[] bytes)
        {
            m_pBytes = bytes;
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(m_pBytes); }
        }

        public byte[] bytes
        {
            get { return (byte[])m_pBytes.Clone(); }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class Texture : Object
    {
        internal int m_iWidth;
        internal int m_iHeight;

        public int width
        {
            get { return m_iWidth; }
        }

        public int height
        {
            get { return m_iHeight; }
        }
    }

    /// <summary>A blank image of a given size (no pixels are kept: nothing is drawn).</summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            m_iWidth = width;
            m_iHeight = height;
        }
    }

    public class RenderTexture : Texture
    {
        /// <summary>
        /// The depth argument is ignored here, whereas Unity uses it for the depth buffer's bit
        /// count.
        /// </summary>
        public RenderTexture(int width, int height, int depth)
        {
            m_iWidth = width;
            m_iHeight = height;
        }
    }

    public sealed class Sprite : Object
    {
        private Texture2D m_pTexture;

        public Texture2D texture
        {
            get { return m_pTexture; }
        }

        /// <summary>
        /// The rect and pivot are ignored here, whereas Unity's sprite keeps both and uses them for
        /// its region and origin.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            Sprite s = new Sprite();
            s.m_pTexture = texture;
            s.name = texture == null ? string.Empty : texture.name;
            return s;
        }
    }

    /// <summary>A silent clip of a given length (seconds).</summary>
    public sealed class AudioClip : Object
    {
        internal float m_fLength;

        public float length
        {
            get { return m_fLength; }
        }
    }

    /// <summary>Holds colour, texture offset and named float properties; nothing is drawn.</summary>
    public class Material : Object
    {
        private Color m_vColor = Color.white;
        private Vector2 m_vMainTextureOffset;
        private readonly Dictionary<string, float> m_pFloats = new Dictionary<string, float>();

        internal Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            m_vColor = source.m_vColor;
            m_vMainTextureOffset = source.m_vMainTextureOffset;
            foreach (KeyValuePair<string, float> pair in source.m_pFloats)
            {
                m_pFloats[pair.Key] = pair.Value;
            }
        }

        public Color color
        {
            get { return m_vColor; }
            set { m_vColor = value; }
        }

        public Vector2 mainTextureOffset
        {
            get { return m_vMainTextureOffset; }
            set { m_vMainTextureOffset = value; }
        }

        public void SetFloat(string name, float value)
        {
            m_pFloats[name] = value;
        }

        public float GetFloat(string name)
        {
            float f;
            return m_pFloats.TryGetValue(name, out f) ? f : 0f;
        }
    }

    /// <summary>
    /// This type, Keyframe and AnimationCurve are empty here, whereas Unity's versions hold clip
    /// data, key times and values, and curve keys.
    /// </summary>
    public sealed class AnimationClip : Object
    {
    }

    public struct Keyframe
    {
    }

    public class AnimationCurve
    {
    }

    /// <summary>Web download type; only named by the xLua registration (no network in this build).</summary>
    public sealed class WWW
    {
    }
}

// Stand-in for UnityEngine (Unity engine), headless: renderers, camera projection, skybox (nothing is drawn).
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        [SerializeField]
        private Material m_SharedMaterial;
        [SerializeField]
        private bool m_Enabled = true;
        private Material m_pInstanceMaterial;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>The material shared with other renderers (as set in the prefab description).</summary>
        public Material sharedMaterial
        {
            get { return m_SharedMaterial; }
            set
            {
                m_SharedMaterial = value;
                m_pInstanceMaterial = null;
            }
        }

        /// <summary>This renderer's own copy of the shared material, made on first access, as Unity does.</summary>
        public Material material
        {
            get
            {
                if (m_pInstanceMaterial == null)
                {
                    m_pInstanceMaterial = m_SharedMaterial != null ? new Material(m_SharedMaterial) : new Material();
                    m_pInstanceMaterial.name = (m_SharedMaterial != null ? m_SharedMaterial.name : "Default-Material") + " (Instance)";
                    m_SharedMaterial = m_pInstanceMaterial;
                }
                return m_pInstanceMaterial;
            }
            set
            {
                m_SharedMaterial = value;
                m_pInstanceMaterial = value;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    /// <summary>The camera's sky; the game only looks it up.</summary>
    public sealed class Skybox : Behaviour
    {
    }

    /// <summary>A perspective camera; its projection is plain maths on a 1920x1080 screen (or its target texture).</summary>
    public sealed class Camera : Behaviour
    {
        internal const int ScreenWidth = 1920;
        internal const int ScreenHeight = 1080;

        [SerializeField]
        private float m_FieldOfView = 60f;
        [SerializeField]
        private RenderTexture m_TargetTexture;

        public RenderTexture targetTexture
        {
            get { return m_TargetTexture; }
            set { m_TargetTexture = value; }
        }

        public int pixelWidth
        {
            get { return m_TargetTexture != null ? m_TargetTexture.width : ScreenWidth; }
        }

        public int pixelHeight
        {
            get { return m_TargetTexture != null ? m_TargetTexture.height : ScreenHeight; }
        }

        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.SceneObjects())
                {
                    if (go.CompareTag("MainCamera") && go.activeInHierarchy)
                    {
                        Camera c = go.GetComponent<Camera>();
                        if (c != null && c.enabled)
                        {
                            return c;
                        }
                    }
                }
                return null;
            }
        }

        private float TanHalfFov
        {
            get { return (float)Math.Tan(m_FieldOfView * 0.5f * Math.PI / 180.0); }
        }

        /// <summary>Screen pixels of a world point; z is the distance in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float fW = pixelWidth;
            float fH = pixelHeight;
            float fAspect = fW / fH;
            float fZ = local.z == 0f ? 1e-6f : local.z;
            float fX = local.x / (fZ * TanHalfFov * fAspect);
            float fY = local.y / (fZ * TanHalfFov);
            return new Vector3((fX + 1f) * 0.5f * fW, (fY + 1f) * 0.5f * fH, local.z);
        }

        /// <summary>The world point at screen pixel (x, y) and distance z in front of the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float fW = pixelWidth;
            float fH = pixelHeight;
            float fAspect = fW / fH;
            float fX = (position.x / fW * 2f - 1f) * position.z * TanHalfFov * fAspect;
            float fY = (position.y / fH * 2f - 1f) * position.z * TanHalfFov;
            return transform.position + transform.rotation * new Vector3(fX, fY, position.z);
        }
    }
}

namespace UnityEngine
{
    /// <summary>A terrain tree component; the game only names it (SharedTreeList).</summary>
    public sealed class Tree : Component
    {
    }
}

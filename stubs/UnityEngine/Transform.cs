// Stand-in for UnityEngine (Unity engine), headless: Transform hierarchy and RectTransform.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform m_pParent;
        internal readonly List<Transform> m_pChildren = new List<Transform>();
        [SerializeField]
        private Vector3 m_LocalPosition = Vector3.zero;
        [SerializeField]
        private Quaternion m_LocalRotation = Quaternion.identity;
        [SerializeField]
        private Vector3 m_LocalScale = Vector3.one;

        internal Transform()
        {
        }

        /// <summary>Puts another Transform (RectTransform) in this one's place on its object.</summary>
        internal void ReplaceWith(Transform other)
        {
            other.m_pGameObject = m_pGameObject;
            other.m_LocalPosition = m_LocalPosition;
            other.m_LocalRotation = m_LocalRotation;
            other.m_LocalScale = m_LocalScale;
            other.m_pParent = m_pParent;
            other.m_pChildren.AddRange(m_pChildren);
            foreach (Transform child in m_pChildren)
            {
                child.m_pParent = other;
            }
            if (!ReferenceEquals(m_pParent, null))
            {
                int i = m_pParent.m_pChildren.IndexOf(this);
                m_pParent.m_pChildren[i] = other;
            }
            int iComp = m_pGameObject.m_pComponents.IndexOf(this);
            m_pGameObject.m_pComponents[iComp] = other;
            m_pGameObject.m_pTransform = other;
            m_pChildren.Clear();
            m_pParent = null;
            m_bDestroyed = true;
        }

        // ---- hierarchy ----

        public Transform parent
        {
            get { return m_pParent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, null) && ReferenceEquals(m_pParent, null))
            {
                return;
            }
            if (ReferenceEquals(p, m_pParent))
            {
                return;
            }
            for (Transform t = p; !ReferenceEquals(t, null); t = t.m_pParent)
            {
                if (ReferenceEquals(t, this))
                {
                    Debug.LogError("SetParent: cannot parent " + name + " under its own child");
                    return;
                }
            }
            Vector3 vPos = position;
            Quaternion qRot = rotation;
            Vector3 vScale = lossyScale;
            bool bActiveBefore = m_pGameObject.activeInHierarchy;
            if (!ReferenceEquals(m_pParent, null))
            {
                m_pParent.m_pChildren.Remove(this);
            }
            m_pParent = p;
            if (!ReferenceEquals(p, null))
            {
                p.m_pChildren.Add(this);
            }
            Engine.ParentChanged(m_pGameObject);
            if (worldPositionStays)
            {
                position = vPos;
                rotation = qRot;
                Vector3 vParentScale = ReferenceEquals(p, null) ? Vector3.one : p.lossyScale;
                m_LocalScale = new Vector3(Div(vScale.x, vParentScale.x), Div(vScale.y, vParentScale.y), Div(vScale.z, vParentScale.z));
            }
            bool bActiveAfter = m_pGameObject.activeInHierarchy;
            if (bActiveBefore != bActiveAfter)
            {
                Engine.HierarchyActiveChanged(m_pGameObject, bActiveAfter);
            }
        }

        private static float Div(float a, float b)
        {
            return b == 0f ? a : a / b;
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (!ReferenceEquals(t.m_pParent, null))
                {
                    t = t.m_pParent;
                }
                return t;
            }
        }

        public int childCount
        {
            get { return m_pChildren.Count; }
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_pChildren.Count)
            {
                throw new UnityException("Transform child out of bounds");
            }
            return m_pChildren[index];
        }

        /// <summary>Finds a descendant by path "A/B/C" (names of direct children at each step); ".." goes up.</summary>
        public Transform Find(string n)
        {
            if (n == null)
            {
                return null;
            }
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0 || part == ".")
                {
                    continue;
                }
                if (part == "..")
                {
                    t = t.m_pParent;
                }
                else
                {
                    Transform found = null;
                    foreach (Transform child in t.m_pChildren)
                    {
                        if (child.name == part)
                        {
                            found = child;
                            break;
                        }
                    }
                    t = found;
                }
                if (ReferenceEquals(t, null))
                {
                    return null;
                }
            }
            return t;
        }

        public IEnumerator GetEnumerator()
        {
            return m_pChildren.ToArray().GetEnumerator();
        }

        // ---- local values ----

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return m_LocalRotation; }
            set { m_LocalRotation = value; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        // ---- world values ----

        public Vector3 position
        {
            get
            {
                if (ReferenceEquals(m_pParent, null))
                {
                    return m_LocalPosition;
                }
                return m_pParent.TransformPoint(m_LocalPosition);
            }
            set
            {
                if (ReferenceEquals(m_pParent, null))
                {
                    m_LocalPosition = value;
                }
                else
                {
                    m_LocalPosition = m_pParent.InverseTransformPoint(value);
                }
            }
        }

        public Quaternion rotation
        {
            get
            {
                if (ReferenceEquals(m_pParent, null))
                {
                    return m_LocalRotation;
                }
                return m_pParent.rotation * m_LocalRotation;
            }
            set
            {
                if (ReferenceEquals(m_pParent, null))
                {
                    m_LocalRotation = value;
                }
                else
                {
                    m_LocalRotation = Quaternion.Inverse(m_pParent.rotation) * value;
                }
            }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        /// <summary>
        /// In this stub the lossy scale is only the component-wise product of local scales up the
        /// parent chain, with rotations ignored. Unity derives it from the full world matrix, so
        /// the two differ under a rotated, non-uniformly scaled parent.
        /// </summary>
        public Vector3 lossyScale
        {
            get
            {
                if (ReferenceEquals(m_pParent, null))
                {
                    return m_LocalScale;
                }
                return Vector3.Scale(m_pParent.lossyScale, m_LocalScale);
            }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        /// <summary>
        /// This stub scales the point by the lossy scale, rotates it by the world rotation and then
        /// adds the world position. It does not multiply each parent's matrix in turn as Unity
        /// does, so results differ from Unity when rotated and non-uniformly scaled ancestors are
        /// nested.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = rotation * Vector3.Scale(lossyScale, p);
            return position + v;
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(rotation) * (p - position);
            Vector3 s = lossyScale;
            return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
        }

        public Vector3 TransformDirection(Vector3 d)
        {
            return rotation * d;
        }

        // ---- movement ----

        public void Translate(Vector3 translation)
        {
            Translate(translation, Space.Self);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            if (relativeTo == Space.World)
            {
                position = position + translation;
            }
            else
            {
                position = position + TransformDirection(translation);
            }
        }

        public void Rotate(Vector3 eulers)
        {
            Rotate(eulers, Space.Self);
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self)
            {
                m_LocalRotation = m_LocalRotation * q;
            }
            else
            {
                rotation = q * rotation;
            }
        }

        public void Rotate(Vector3 axis, float angle)
        {
            Rotate(axis, angle, Space.Self);
        }

        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            if (relativeTo == Space.Self)
            {
                m_LocalRotation = m_LocalRotation * q;
            }
            else
            {
                rotation = q * rotation;
            }
        }

    }

    public sealed class RectTransform : Transform
    {
        [SerializeField]
        private Vector2 m_SizeDelta = new Vector2(100f, 100f);
        [SerializeField]
        private Vector3 m_AnchoredPosition3D = Vector3.zero;

        internal RectTransform()
        {
        }

        public Vector2 sizeDelta
        {
            get { return m_SizeDelta; }
            set { m_SizeDelta = value; }
        }

        /// <summary>
        /// This stub keeps its own anchored position and copies it into localPosition, with anchors
        /// and pivot ignored. Writing localPosition directly leaves this value unchanged. In Unity,
        /// the anchored position is always derived from the local position, anchors and pivot.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get { return new Vector2(m_AnchoredPosition3D.x, m_AnchoredPosition3D.y); }
            set
            {
                m_AnchoredPosition3D = new Vector3(value.x, value.y, m_AnchoredPosition3D.z);
                localPosition = new Vector3(value.x, value.y, localPosition.z);
            }
        }

        public Vector3 anchoredPosition3D
        {
            get { return m_AnchoredPosition3D; }
            set
            {
                m_AnchoredPosition3D = value;
                localPosition = value;
            }
        }

    }
}

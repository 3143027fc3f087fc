// Stand-in for UnityEngine (Unity engine), headless: GameObject with components, active state, Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_pComponents = new List<Component>();
        internal Transform m_pTransform;
        internal bool m_bActiveSelf = true;
        internal bool m_bIsAsset;
        internal bool m_bDontDestroyOnLoad;
        private string m_sTag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false, false)
        {
        }

        public GameObject(string name, params Type[] components) : this(name, false, false)
        {
            foreach (Type t in components)
            {
                AddComponent(t);
            }
        }

        internal GameObject(string sName, bool bAsset, bool bRectTransform)
        {
            this.name = sName;
            m_bIsAsset = bAsset;
            m_pTransform = bRectTransform ? new RectTransform() : new Transform();
            m_pTransform.m_pGameObject = this;
            m_pComponents.Add(m_pTransform);
            Engine.Register(this);
        }

        public Transform transform
        {
            get { return m_pTransform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public string tag
        {
            get { return m_sTag; }
            // This stub keeps any string as the tag and turns null into "Untagged". Unity throws
            // instead when the tag is not defined in the project's tag list.
            set { m_sTag = value ?? "Untagged"; }
        }

        /// <summary>
        /// This stub stores any int. Unity accepts only layers 0 to 31 and logs an error for any
        /// other value.
        /// </summary>
        public int layer { get; set; }

        public bool activeSelf
        {
            get { return m_bActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (!m_bActiveSelf || m_bDestroyed)
                {
                    return false;
                }
                Transform parent = m_pTransform.m_pParent;
                return ReferenceEquals(parent, null) || parent.m_pGameObject.activeInHierarchy;
            }
        }

        public bool CompareTag(string sTag)
        {
            return m_sTag == sTag;
        }

        public void SetActive(bool value)
        {
            if (m_bActiveSelf == value)
            {
                return;
            }
            bool bBefore = activeInHierarchy;
            m_bActiveSelf = value;
            bool bAfter = activeInHierarchy;
            if (bBefore != bAfter)
            {
                Engine.HierarchyActiveChanged(this, bAfter);
            }
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type t in new Type[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (t != null && GetComponent(t) == null)
                    {
                        AddComponent(t);
                    }
                }
            }
            Component c = CreateComponent(componentType);
            Engine.ComponentAdded(c);
            return c;
        }

        /// <summary>Creates and attaches a component without running its lifecycle (prefab building).</summary>
        internal Component CreateComponent(Type componentType)
        {
            if (!typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                throw new ArgumentException("AddComponent: " + componentType + " is not a component type");
            }
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType == typeof(RectTransform) && !(m_pTransform is RectTransform))
                {
                    m_pTransform.ReplaceWith(new RectTransform());
                }
                return m_pTransform;
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_pGameObject = this;
            m_pComponents.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_pComponents)
            {
                if (!c.m_bDestroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in m_pComponents)
            {
                if (!c.m_bDestroyed && c is T)
                {
                    list.Add((T)(object)c);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (includeInactive || activeInHierarchy || m_bIsAsset)
            {
                Component c = GetComponent(type);
                if (c != null)
                {
                    return c;
                }
            }
            foreach (Transform child in m_pTransform.m_pChildren)
            {
                if (!includeInactive && !child.m_pGameObject.m_bActiveSelf)
                {
                    continue;
                }
                Component c = child.m_pGameObject.GetComponentInChildren(type, includeInactive);
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        // ---- find ----

        /// <summary>Finds an active object by name, or by path "Root/Child/..." from a root object.</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            if (name.Contains("/"))
            {
                string sPath = name.TrimStart('/');
                int iSlash = sPath.IndexOf('/');
                string sRoot = iSlash < 0 ? sPath : sPath.Substring(0, iSlash);
                foreach (GameObject root in Engine.RootObjects())
                {
                    if (root.name != sRoot || !root.activeInHierarchy)
                    {
                        continue;
                    }
                    if (iSlash < 0)
                    {
                        return root;
                    }
                    Transform t = root.transform.Find(sPath.Substring(iSlash + 1));
                    if (t != null && t.gameObject.activeInHierarchy)
                    {
                        return t.gameObject;
                    }
                }
                return null;
            }
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (go.name == name && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }
    }
}

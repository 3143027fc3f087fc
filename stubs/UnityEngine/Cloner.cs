// Stand-in for UnityEngine (Unity engine), headless: Instantiate copies a hierarchy and its serialised fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Instantiate as Unity does it: the hierarchy is copied with each component's serialised fields
    /// (public, [SerializeField], and any field a prefab description set); references to objects
    /// inside the copied hierarchy are re-pointed to the copy, others are kept. Lists, arrays and
    /// [Serializable] classes are copied; other reference fields keep the new component's own value.
    /// The copy's root is named "&lt;name&gt;(Clone)", then wakes up (Awake, OnEnable) if active.
    /// </summary>
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent, bool bWorldSpace, Vector3 vPos, Quaternion qRot, bool bPositioned)
        {
            if (Object.IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (!ReferenceEquals(srcComp, null))
            {
                srcGo = srcComp.m_pGameObject;
            }
            if (ReferenceEquals(srcGo, null))
            {
                Material mat = original as Material;
                if (!ReferenceEquals(mat, null))
                {
                    // Only the colour, texture offset and float properties carry over, because
                    // this Material holds nothing else; Unity's copy also keeps the shader and
                    // every other property.
                    Material copy = new Material(mat);
                    copy.name = mat.name + "(Clone)";
                    return copy;
                }
                // Any other Object that is not a GameObject or Component, such as a texture,
                // throws here, whereas Unity can instantiate any Object.
                throw new NotSupportedException("Instantiate of " + original.GetType().Name + " is not supported");
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CloneObject(srcGo, map);
            root.name = srcGo.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                Component src = pair.Key as Component;
                if (src != null)
                {
                    CopyFields(src, pair.Value, src.m_pPrefabFields, map);
                    ((Component)pair.Value).m_pPrefabFields = src.m_pPrefabFields;
                }
            }

            Vector3 vWorldPos = srcGo.m_pTransform.position;
            Quaternion qWorldRot = srcGo.m_pTransform.rotation;
            if (!ReferenceEquals(parent, null))
            {
                root.m_pTransform.m_pParent = parent;
                parent.m_pChildren.Add(root.m_pTransform);
                Engine.ParentChanged(root);
            }
            if (bPositioned)
            {
                root.m_pTransform.position = vPos;
                root.m_pTransform.rotation = qRot;
            }
            else if (bWorldSpace && !ReferenceEquals(parent, null))
            {
                root.m_pTransform.position = vWorldPos;
                root.m_pTransform.rotation = qWorldRot;
            }
            Engine.HierarchyCreated(root);
            if (!ReferenceEquals(srcComp, null))
            {
                return map[srcComp];
            }
            return root;
        }

        private static GameObject CloneObject(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name, false, src.m_pTransform is RectTransform);
            go.m_bActiveSelf = src.m_bActiveSelf;
            go.tag = src.tag;
            go.layer = src.layer;
            map[src] = go;
            map[src.m_pTransform] = go.m_pTransform;
            foreach (Component c in src.m_pComponents)
            {
                if (c is Transform || c.m_bDestroyed)
                {
                    continue;
                }
                map[c] = go.CreateComponent(c.GetType());
            }
            foreach (Transform child in src.m_pTransform.m_pChildren)
            {
                GameObject childCopy = CloneObject(child.m_pGameObject, map);
                childCopy.m_pTransform.m_pParent = go.m_pTransform;
                go.m_pTransform.m_pChildren.Add(childCopy.m_pTransform);
                Engine.ParentChanged(childCopy);
            }
            return go;
        }

        internal static bool IsSerialized(FieldInfo f, HashSet<string> pExtra)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized || f.IsLiteral)
            {
                return false;
            }
            if (f.IsPublic || f.IsDefined(typeof(SerializeField), true))
            {
                return true;
            }
            return pExtra != null && pExtra.Contains(f.Name);
        }

        /// <summary>Copies the serialised fields of src onto dst (same type).</summary>
        internal static void CopyFields(object src, object dst, HashSet<string> pExtra, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerialized(f, pExtra))
                    {
                        continue;
                    }
                    object value;
                    if (TryCopyValue(f.GetValue(src), f.FieldType, map, out value))
                    {
                        f.SetValue(dst, value);
                    }
                }
            }
        }

        private static bool TryCopyValue(object v, Type type, Dictionary<Object, Object> map, out object result)
        {
            result = null;
            if (v == null)
            {
                return !typeof(Delegate).IsAssignableFrom(type);
            }
            Type vt = v.GetType();
            if (vt.IsValueType || v is string)
            {
                result = v;
                return true;
            }
            Object o = v as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                result = map.TryGetValue(o, out mapped) ? mapped : o;
                return true;
            }
            if (vt.IsArray)
            {
                Array src = (Array)v;
                Type et = vt.GetElementType();
                Array dst = Array.CreateInstance(et, src.Length);
                for (int i = 0; i < src.Length; i++)
                {
                    object e;
                    if (!TryCopyValue(src.GetValue(i), et, map, out e))
                    {
                        return false;
                    }
                    dst.SetValue(e, i);
                }
                result = dst;
                return true;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = vt.GetGenericArguments()[0];
                IList dst = (IList)Activator.CreateInstance(vt);
                foreach (object item in (IList)v)
                {
                    object e;
                    if (!TryCopyValue(item, et, map, out e))
                    {
                        return false;
                    }
                    dst.Add(e);
                }
                result = dst;
                return true;
            }
            if ((vt.IsDefined(typeof(SerializableAttribute), false) || v is Events.UnityEventBase) && !typeof(Delegate).IsAssignableFrom(vt) && !(v is IDictionary))
            {
                object dst = Activator.CreateInstance(vt, true);
                CopyFields(v, dst, null, map);
                result = dst;
                return true;
            }
            return false;
        }
    }
}

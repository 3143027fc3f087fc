/*
 * Base scene object that caches its Transform in Start and carries a short id, which stays -1
 * until assigned.
 */
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class BaseObject : MonoBehaviour
{
    [HideInInspector]
    public Transform m_pTransform;

    public short m_iId = -1;

    public BaseObject()
    {

    }

    /// <summary>
    /// 启动方法
    /// </summary>
    public virtual void Start()
    {
        m_pTransform = transform;
    }
}

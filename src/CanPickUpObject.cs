/*
 * Scene object that can be carried; it records the holding unit in m_pHoldLifeObject.
 */
using UnityEngine;

public class CanPickUpObject : BaseObject
{
    public LifeObject m_pHoldLifeObject;

    public CanPickUpObject()
    {

    }
    /// <summary>
    /// 启动方法
    /// </summary>
    public override void Start()
    {
        base.Start();
    }
}

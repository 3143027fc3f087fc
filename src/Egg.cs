/*
 * Moves a thrown egg forward at 10 units per second. On reaching a life object within
 * GameConst.HitTolerance on the XZ plane, it sends ClimbDown to a target in the InTree state or
 * Stun to any other, through SynchronizeTriggerToOthers. It then removes itself from Match's egg
 * list and destroys itself, and leaving the floor bounds does the same.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;


[Hotfix]
[LuaCallCSharp]
public class Egg : CanPickUpObject
{
    public EEggType m_eEggType;

    public byte m_iEggSubType;

    public bool m_bThrow;

    public override void Start()
    {
        base.Start();
        Match.Instance.m_pEggList.Add(this);
    }

    private void Update()
    {
        if (!m_bThrow)
        {
            return;
        }
        Vector3 xZPostion = Utility.GetXZPostion(m_pTransform);
        for (int i = 0; i < Match.Instance.m_pAllLifeObjectList.Count; i++)
        {
            LifeObject lifeObject = Match.Instance.m_pAllLifeObjectList[i];
            // The life object currently holding the egg is never hit by it.
            if (lifeObject == m_pHoldLifeObject)
            {
                continue;
            }
            // Compares squared distances, so no square root is taken; e.g. with a tolerance of 1,
            // a target 0.8 away gives 0.64 < 1 and is hit.
            if (!(Vector3.SqrMagnitude(Utility.GetXZPostion(lifeObject.m_pTransform) - xZPostion) < GameConst.HitTolerance * GameConst.HitTolerance))
            {
                continue;
            }
            string state = lifeObject.CurrentState();
            // Targets already in the Death state are passed over.
            if (state == EAnimatorState.Death.ToString())
            {
                continue;
            }
            if (state == EAnimatorState.InTree.ToString())
            {
                lifeObject.SynchronizeTriggerToOthers(EAnimatorState.ClimbDown.ToString(), new object[0]);
            }
            else
            {
                lifeObject.SynchronizeTriggerToOthers(EAnimatorState.Stun.ToString(), new object[0]);
            }
            Match.Instance.m_pEggList.Remove(this);
            Destroy(base.gameObject);
        }
        if (xZPostion.x < (0f - GameConst.HalfFloorWidth) || xZPostion.x > GameConst.HalfFloorWidth || xZPostion.y < (0f - GameConst.HalfFloorHeight) || xZPostion.y > GameConst.HalfFloorHeight)
        {
            Match.Instance.m_pEggList.Remove(this);
            Destroy(base.gameObject);
        }
        m_pTransform.position += m_pTransform.forward * Time.deltaTime * 10f;
    }
}

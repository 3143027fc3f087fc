/*
 * Start stores this object as Match.Instance.m_pPot, replacing any earlier one.
 */
using BehaviorDesigner.Runtime;
using UnityEngine;

public class Pot : BaseObject
{
    public bool m_bAlive;

    public override void Start()
    {
        base.Start();
        Match.Instance.m_pPot = this;
    }
}

/*
 * Behavior tree condition that succeeds while the unit's skill B cooldown counter is above zero,
 * meaning the skill is still cooling down; a value of zero or below gives Failure.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Random = System.Random;
namespace BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class IsInCDSkillB : BaseConditional
    {
        public IsInCDSkillB()
        {

        }

        public override TaskStatus OnUpdate()
        {
            if (m_pLifeObject.m_pCurrentData.m_fSkillBTimeCD > 0)
            {
                return TaskStatus.Success;
            }
            return TaskStatus.Failure;
        }
	}
}

/*
 * Behavior tree condition that succeeds while the unit's skill A cooldown counter is above zero,
 * meaning the skill is still cooling down; a value of zero or below gives Failure.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Random = System.Random;
namespace BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class IsInCDSkillA : BaseConditional
    {
        public IsInCDSkillA()
        {

        }

        public override TaskStatus OnUpdate()
        {
            if (m_pLifeObject.m_pCurrentData.m_fSkillATimeCD > 0)
            {
                return TaskStatus.Success;
            }
            return TaskStatus.Failure;
        }
	}
}

/*
 * Random condition whose odds rise with the unit's bravery; each outcome is held for Duration
 * seconds before a new roll.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;
using Random = System.Random;
namespace BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class SuccessAffectByBrave : BaseConditional
    {
        public SharedInt MaxProbability = 2;
        public SharedInt MinProbability = 4;
        public SharedFloat Duration = 3f;

        protected float m_fDurationTime = 0f;

        private TaskStatus m_ePreResult;

        public SuccessAffectByBrave()
        {

        }

        public override TaskStatus OnUpdate()
        {
            // While m_ePreResult is Inactive the cached result is skipped and a roll is forced.
            if (m_ePreResult != TaskStatus.Inactive && Time.time - m_fDurationTime < Duration.Value) return m_ePreResult;
            m_fDurationTime = Time.time;
            // Mathf.Lerp clamps m_fAIBrave to 0..1 and the int cast truncates. Brave 0 gives
            // Range(0,4), a 1 in 4 chance; brave 1 gives Range(0,2), a 1 in 2 chance.
            if (UnityEngine.Random.Range(0,(int) Mathf.Lerp(MinProbability.Value , MaxProbability.Value, m_pLifeObject.m_fAIBrave)) ==0)
            {
                m_ePreResult = TaskStatus.Success;
                return TaskStatus.Success;
            }
            m_ePreResult = TaskStatus.Failure;
            return TaskStatus.Failure;
        }
	}
}

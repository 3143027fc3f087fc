/*
 * Random condition whose success chance grows with the unit's AILevel. A result is kept for
 * Duration seconds, one by default, so the tree does not re-roll every tick.
 */
using System;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using XLua;
using Random = System.Random;
namespace BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class SuccessAffectByLevel : BaseConditional
    {
        /// <summary>
        /// 最高概率(moba在释放技能的时候AI liveObject level越高越容易受影响，这里定义为现在所在的level( 0 < level < 1),根据level 值 判断在 (minchance-maxchance)之间取值)
        /// </summary>
        public SharedInt MaxProbability = 1;
        /// <summary>
        /// 最低概率
        /// </summary>
        public SharedInt MinProbability = 4;

        /// <summary>
        /// 持续时间
        /// </summary>
        public SharedFloat Duration = 1f;

        protected float m_fDurationTime = 0f;

        private TaskStatus m_ePreResult;
        public SuccessAffectByLevel()
        {

        }

        public override TaskStatus OnUpdate()
        {

            // An Inactive previous result means no roll has been made yet, so the cache is
            // bypassed.
            if (m_ePreResult != TaskStatus.Inactive && Time.time - m_fDurationTime < Duration.Value) return m_ePreResult;
            m_fDurationTime = Time.time;
            // The upper bound is exclusive. Level 0 gives Range(0,4), a 1 in 4 chance; level 0.5
            // gives 2.5, truncated to 2, a 1 in 2 chance; level 1 gives Range(0,1), which returns
            // 0 every time, so success is certain.
            if (UnityEngine.Random.Range(0,(int) Mathf.Lerp(MinProbability.Value , MaxProbability.Value, m_pLifeObject.AILevel)) ==0)
            {
                m_ePreResult = TaskStatus.Success;
                return TaskStatus.Success;
            }
            m_ePreResult = TaskStatus.Failure;
            return TaskStatus.Failure;
        }
	}
}

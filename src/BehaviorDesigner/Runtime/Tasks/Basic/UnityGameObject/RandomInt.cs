/*
 * Writes a random integer between min and max into storeValue and reports Success on every update;
 * OnReset leaves all three shared fields as they are.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject
{
    [TaskCategory("Math")]
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class RandomInt : Action
    {
        public SharedInt min;
        public SharedInt max;
        [RequiredField]
        public SharedInt storeValue;

        public override TaskStatus OnUpdate()
        {
            // Unity's integer Random.Range excludes max, so min 1 and max 5 yields 1 to 4.
            storeValue.Value = Random.Range(min.Value, max.Value);
            return TaskStatus.Success;
        }

        public override void OnReset()
        {

        }
    }
}

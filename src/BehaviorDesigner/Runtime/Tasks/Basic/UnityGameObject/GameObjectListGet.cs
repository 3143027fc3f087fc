/*
 * Behavior tree action that copies the element at the shared index of the shared list into
 * storeValue and then succeeds.
 */
using BehaviorDesigner.Runtime;
using XLua;

namespace BehaviorDesigner.Runtime.Tasks.Basic.UnityGameObject
{
	[Hotfix(HotfixFlag.Stateless), XLua.LuaCallCSharp(XLua.GenFlag.No)]
	[TaskCategory("List")]
	public class GameObjectListGet : Action
	{
		public SharedInt index;
		public SharedGameObjectList list;
		[RequiredField]
		public SharedGameObject storeValue;

        public override TaskStatus OnUpdate()
        {
			// No range check is made here, so the index must lie within the list.
			storeValue.Value = list.Value[index.Value];
			return TaskStatus.Success;
        }

        public override void OnReset()
        {
		}
	}
}

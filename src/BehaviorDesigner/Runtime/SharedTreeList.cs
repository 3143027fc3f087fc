/*
 * Shared behavior tree variable for a list of Tree; a plain List converts implicitly by being
 * wrapped.
 */
using UnityEngine;
using System.Collections.Generic;

namespace BehaviorDesigner.Runtime
{
	[System.Serializable]
	public class SharedTreeList : SharedVariable<List<Tree>>
	{
		public static implicit operator SharedTreeList(List<Tree> value) { return new SharedTreeList { mValue = value }; }
	}
}

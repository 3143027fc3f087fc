/*
 * Behavior tree shared variable holding a list of ints; the implicit conversion wraps the given
 * list without copying it.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[System.Serializable]
	public class SharedIntList : SharedVariable<System.Collections.Generic.List<int>>
	{
		public static implicit operator SharedIntList(System.Collections.Generic.List<int> value) { return new SharedIntList { mValue = value }; }
	}
}

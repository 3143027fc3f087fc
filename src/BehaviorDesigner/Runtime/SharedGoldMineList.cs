/*
 * Behavior tree shared variable holding a list of Mine; the implicit conversion wraps the given
 * list instance.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[System.Serializable]
	public class SharedGoldMineList : SharedVariable<System.Collections.Generic.List<Mine>>
	{
		public static implicit operator SharedGoldMineList(System.Collections.Generic.List<Mine> value) { return new SharedGoldMineList { mValue = value }; }
	}
}

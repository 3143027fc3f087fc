/*
 * Behavior tree shared variable holding a LifeObject list so tasks can share one list; the
 * implicit conversion wraps the given list itself.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	[System.Serializable]
	public class SharedLifeObjectList : SharedVariable<System.Collections.Generic.List<LifeObject>>
	{
		public static implicit operator SharedLifeObjectList(System.Collections.Generic.List<LifeObject> value) { return new SharedLifeObjectList { mValue = value }; }
	}
}

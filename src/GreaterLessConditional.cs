/*
 * Base holding shared lower and upper distance bounds for distance conditions.
 */
using BehaviorDesigner.Runtime;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class GreaterLessConditional : BaseConditional
{
    public SharedFloat DistanceGreater;
    public SharedFloat DistanceLess;
}

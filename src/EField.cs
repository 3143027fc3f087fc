/// <summary>
/// The CurrentData value that a SynchronizeCurrentData RPC carries.
/// </summary>
public enum EField
{
    Attack,
    ThrowSpeed,
    AttackAngle,
    AttackDistance,
    Speed,
    Acceleration,
    Stamina,
    Honey,
}

/// <summary>
/// Animator state and trigger names; only the names are used.
/// </summary>
public enum EAnimatorState
{
    Move,
    SkillA,
    SkillB,
    SkillC,
    Stun,
    Death,
    Grow,
    Fly,
    InTree,
    ClimbUp,
    ClimbDown,
    Recieve,
}

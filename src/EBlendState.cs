/// <summary>
/// Animator blend parameter names, also sent as a byte; the default is BlendLocomotion.
/// </summary>
public enum EBlendState
{
    BlendLocomotion,
    BlendLocomotionZero,
    BlendSkillA,
    BlendStun,
}

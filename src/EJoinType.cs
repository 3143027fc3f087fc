/// <summary>
/// How the lobby is joining a match; only None is used.
/// </summary>
public enum EJoinType
{
    None,
}

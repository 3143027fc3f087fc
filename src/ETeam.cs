/// <summary>
/// A side in the match. Sent as a byte, so the values are fixed.
/// </summary>
public enum ETeam
{
    None = 0,
    TeamA = 1,
    TeamB = 2,
}

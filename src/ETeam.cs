/// <summary>
/// A side in the match. Sent as a byte, and mushroom teams are written as 1 and 2, so the
/// values are fixed.
/// </summary>
public enum ETeam
{
    None = 0,
    TeamA = 1,
    TeamB = 2,
}

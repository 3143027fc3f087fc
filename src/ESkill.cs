/// <summary>
/// Hero skills, in the order GameConst gives them to the heroes; the name is also the icon's
/// resource name under UI/.
/// </summary>
public enum ESkill
{
    KnightFist,
    Grenade,
    GoBallistic,
    CrabStorage,
    PassMushroom,
    EatMushroom,
    BackFist,
    Gale,
    BlowMushroom,
    LandMine,
    Burrow,
    Detonate,
    Summon,
    Track,
    Boost,
    BlackBall,
    Fly,
    Stealth,
    Villa,
}

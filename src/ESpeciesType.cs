/// <summary>
/// Hero species. RTManager picks bots by casting 1..6 in this order, and HeroPanel skips the
/// Null and Count bounds when it walks all values.
/// </summary>
public enum ESpeciesType
{
    Null = 0,
    Witch = 1,
    Fanner = 2,
    SneakerDinosaurs = 3,
    ToyBricks = 4,
    CrabMan = 5,
    BrownBear = 6,
    Count,
}

/// <summary>
/// Egg kinds; Match spawns a random one of 1..4 and sends it as a byte.
/// </summary>
public enum EEggType
{
    Egg1 = 1,
    Egg2 = 2,
    Egg3 = 3,
    Egg4 = 4,
}

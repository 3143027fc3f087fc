/// <summary>
/// A mushroom starts as a spore and matures after its life time.
/// </summary>
public enum EMushroomState
{
    Spore,
    Maturation,
}

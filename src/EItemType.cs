/// <summary>
/// Pickable items; the name is the prefab name under Environment/.
/// </summary>
public enum EItemType
{
    None,
    Coin,
    Exp,
    Spore,
}

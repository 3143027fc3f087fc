/// <summary>
/// Panels opened through UISceneManager; each name is the prefab name under UI/.
/// </summary>
public enum UIType
{
    GuidePanel,
    HeroPanel,
    ShopPanel,
    SystemPanel,
    MatchResultPanel,
    MatchSettlePanel,
}

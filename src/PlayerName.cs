/// <summary>
/// Names given to the bots that fill a match.
/// </summary>
public class PlayerName
{
    private static readonly string[] m_pAINameArray =
    {
        "Momo", "Kiki", "Pudding", "Biscuit", "Pepper", "Maple", "Nugget", "Pickle", "Sprout", "Waffle",
    };

    public static string[] AIName()
    {
        return m_pAINameArray;
    }
}

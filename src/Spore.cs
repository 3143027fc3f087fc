/// <summary>
/// Item whose Start sets its type to EItemType.Spore; Update does nothing.
/// </summary>
public class Spore : Item
{
    public override void Start()
    {
        base.Start();
        m_eItemType = EItemType.Spore;
    }

    private void Update()
    {
    }
}

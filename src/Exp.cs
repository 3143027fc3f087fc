/*
 * Item whose Start sets its type to EItemType.Exp; Update does nothing.
 */
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Exp : Item
{
    public override void Start()
    {
        base.Start();
        m_eItemType = EItemType.Exp;
    }

    private void Update()
    {
    }
}

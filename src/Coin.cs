/*
 * A coin item that marks its item type as Coin after base setup and spins each frame.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp, Hotfix]
public class Coin : Item
{
    public override void Start()
    {
        base.Start();
        this.m_eItemType = EItemType.Coin;
    }

    private void Update()
    {
        this.m_pTransform.Rotate(Vector3.up, 1f);
    }
}

using UnityEngine;
public class Item :BaseObject
{
    public EItemType m_eItemType;

    public Item()
    {

    }
    /// <summary>
    /// 启动方法
    /// </summary>
    public override void Start()
    {
        base.Start();
        // Registers with the match on Start; the id is then built from the item's cell, so two
        // items in one cell share an id.
        SingletonComponent<Match>.Instance.m_pItemList.Add(this);
        this.m_iId = Utility.CellConvertToId(Utility.GetCellPostion(this.m_pTransform));
    }
    // Update is called once per frame
    void Update () {
		
	}
}

using UnityEngine;

//地图节点
public class ScenePos
{
	//按钮状态
	public ButtonStatus m_pButtonStatus;
	//占用物体
	public GameObject m_pOccupyObject;
	//动画时间
	public float m_fAnimTime;
	//X坐标
	public int m_iX;
	//Y坐标
	public int m_iY;
}

/*
 * Holds a public flag that DisablePanel sets to true; the other handlers do nothing.
 */
using UnityEngine;

public class AnimationReceiver : MonoBehaviour
{
	public bool m_bDisablePanel;
	public AnimationReceiver()
	{
	}

	public void EnablePanel()
	{
	}

	public void DisablePanel()
	{
		this.m_bDisablePanel = true;
	}

	public void StartSinking()
	{
	}
}

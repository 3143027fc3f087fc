/*
 * Shows the win or lose banner. InitArgs marks the match as ended and reads args[0] as a bool,
 * true for victory. Closing the panel hands over to InGamePanel to show the settlement.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class MatchResultPanel : UIBase
{
    public GameObject m_pVictory;
    public GameObject m_pDefeat;

    public override void DisablePanel()
    {
        base.DisablePanel();
        SingletonComponent<InGamePanel>.Instance.ShowMatchSettleForSeconds();
    }

    public override void InitArgs(params object[] args)
    {
        base.InitArgs(args);

        RTManager.Instance.m_eMatchState = EMatchState.End;
        if ((bool)args[0])
        {
            m_pVictory.SetActive(true);
            m_pDefeat.SetActive(false);
        }
        else
        {
            m_pVictory.SetActive(false);
            m_pDefeat.SetActive(true);
        }
    }

    public MatchResultPanel()
    {
    }
}

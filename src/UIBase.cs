/*
 * Base behaviour for UI panels. It plays the Animator states "Enable" when a panel is opened and
 * "Disable" when it is closed, and hands hiding to UISceneManager, which tracks panels by
 * m_eUIType.
 */
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class UIBase : MonoBehaviour
{
    /// <summary>
    /// UISceneManager sets this when it creates the panel. DisablePanel then uses it as the key for
    /// hiding.
    /// </summary>
    public UIType m_eUIType;

    [HideInInspector]
    public Animator m_pAnim;

    /// <summary>
    /// Finds the Animator on first use and reuses it. The panel's GameObject therefore needs an
    /// Animator component.
    /// </summary>
    public Animator Anim
    {
        get
        {
            if (m_pAnim == null)
                m_pAnim = GetComponent<Animator>();
            return m_pAnim;
        }
    }
    
    /// <summary>
    /// The arguments are ignored here. Subclasses receive what ShowSignalSurface passes on each
    /// show.
    /// </summary>
    public virtual void InitArgs(params object[] args)
    {
        Anim.Play(Animator.StringToHash("Enable"));
    }
    
    public virtual void OnClose()
    {
        // These three panel types close without the button click sound.
        if (m_eUIType != UIType.SystemPanel && m_eUIType != UIType.MatchResultPanel && m_eUIType != UIType.MatchSettlePanel)
        {
            UISceneManager.Instance.PlayAudio(ESoundType.ButtonClick);
        }
        Anim.Play(Animator.StringToHash("Disable"));
    }
    
    public virtual void EnablePanel()
    {
    }
    
    /// <summary>
    /// Deactivates the panel through the manager's table. If no manager exists, it only logs an
    /// error.
    /// </summary>
    public virtual void DisablePanel()
    {
        if (UISceneManager.Instance != null)
        {
            UISceneManager.Instance.HideSingleSurface(m_eUIType);
            return;
        }
        Debug.LogError("UISceneManager.Instance = null");
    }
}

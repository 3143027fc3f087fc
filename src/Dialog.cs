/*
 * Modal dialog. On Start it labels its buttons with translated text, forwards Yes/No clicks to
 * delegates the caller sets, and plays a "Disable" animation on close. DisablePanel hides the
 * object, and EnablePanel is an empty hook for subclasses.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class Dialog : MonoBehaviour
{
    public Text m_pContentText;

    public GameObject m_pYesButton;
    public GameObject m_pNoButton;
    public GameObject m_pConfirmButton;
    [HideInInspector]
    public Animator m_pAnim;
    public Text m_pYesText;
    public Text m_pNoText;
    public Text m_pConfirmText;

    /// <summary>
    /// Must be assigned before the matching button is clicked, since Yes and No invoke them
    /// directly.
    /// </summary>
    public Action m_pYes;
    public Action m_pNo;

    void Start()
    {
        m_pYesText.text = Translation.Yes;
        m_pNoText.text = Translation.No;
        m_pConfirmText.text = Translation.Confirm;
    }

    /// <summary>
    /// Fetches the Animator on first use and caches it in m_pAnim.
    /// </summary>
    public Animator Anim
    {
        get
        {
            if (m_pAnim == null)
            {
                m_pAnim = GetComponent<Animator>();
            }
            return m_pAnim;
        }
    }

    public virtual void OnClose()
    {
        // Plays by hash of the state name, so the Animator needs a state called "Disable".
        Anim.Play(Animator.StringToHash("Disable"));
    }

    public void Yes()
    {
        m_pYes();
    }

    public void No()
    {
        m_pNo();
    }

    public virtual void EnablePanel()
    {

    }

    public virtual void DisablePanel()
    {
        gameObject.SetActive(false);
    }
}

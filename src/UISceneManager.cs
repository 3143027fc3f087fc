/*
 * Creates UI panels, keeps track of them by UIType, and parents them under a scene object named
 * "UIRoot". It also owns three shared widgets: a floating text, a dialog and the UI audio source.
 * ShowSignalSurface loads the prefab "UI/<type name>" the first time a panel is shown and reuses
 * it afterwards. HideSingleSurface only deactivates a panel, so hidden panels are kept for reuse.
 * Update animates the floating text that ShowFlowText sets up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class UISceneManager : SingletonComponent<UISceneManager>
{
    /// <summary>
    /// Holds one entry per UIType. If a panel is destroyed, its entry compares equal to null in
    /// Unity and is replaced the next time that type is shown.
    /// </summary>
    public Dictionary<UIType, UIBase> m_pActiveUI = new Dictionary<UIType, UIBase>();

    private Transform m_pUIRoot;

    private Text m_pFlowText;

    private Dialog m_pDialog;

    public AudioClip m_pButtonDownSound;

    [HideInInspector]
    public AudioSource m_pAudioSource;

    /// <summary>
    /// Stays true while the floating text is still rising. Update clears it when
    /// m_fFlowTextJumpTime runs out.
    /// </summary>
    private bool m_bJumpText;

    private float m_fFlowTextJumpTime;

    /// <summary>
    /// ShowFlowTextWithColor stores its colour here. ShowFlowText applies it only when bColor is
    /// true.
    /// </summary>
    private Color m_vTextColor = Color.white;
    
    /// <summary>
    /// Looks up the object named "UIRoot" once and caches it. That object must exist, or the
    /// .transform access throws.
    /// </summary>
    public Transform GetUIRoot()
    {
        if (m_pUIRoot == null)
        {
            m_pUIRoot = GameObject.Find("UIRoot").transform;
        }
        return m_pUIRoot;
    }
    
    public void PlayAudio(ESoundType eSoundType)
    {
        // The audio source is taken lazily from UIRoot, so that object needs an AudioSource
        // component.
        if (m_pAudioSource == null)
        {
            m_pUIRoot = GetUIRoot();
            m_pAudioSource = m_pUIRoot.GetComponent<AudioSource>();
        }
        // Only ButtonClick sets a clip. Any other type replays whatever clip the source last held.
        if (eSoundType == ESoundType.ButtonClick)
        {
            m_pAudioSource.clip = m_pButtonDownSound;
        }
        m_pAudioSource.loop = false;
        m_pAudioSource.Play();
    }
    
    public void ShowSignalSurface(UIType eUIType, params object[] args)
    {
        bool bCached = m_pActiveUI.ContainsKey(eUIType);
        UIBase pUIBase = null;
        if (bCached)
        {
            pUIBase = m_pActiveUI[eUIType];
        }
        // Returns early only when a live panel is already active. A cached but inactive panel
        // continues on: it is reactivated and receives InitArgs again.
        if (bCached && pUIBase != null && pUIBase.gameObject.activeSelf)
        {
            return;
        }
        // Runs on the first show, or when the cached panel was destroyed. In that case bCached is
        // true and pUIBase is null, so the entry is overwritten instead of Add throwing on a
        // duplicate key.
        if (pUIBase == null)
        {
            GameObject pPanelObject = UnityEngine.Object.Instantiate<GameObject>(ResourcesManager.Load<GameObject>("UI/" + eUIType.ToString()), Vector3.zero, Quaternion.identity);
            RectTransform pRectTransform = pPanelObject.transform.GetComponent<RectTransform>();
            // Setting transform.parent keeps the world position, which changes local layout
            // values. Saving those values and restoring them after the move keeps the prefab's own
            // scale, size and anchoring.
            Vector3 localScale = pRectTransform.localScale;
            Vector2 sizeDelta = pRectTransform.sizeDelta;
            Vector2 anchoredPosition3D = pRectTransform.anchoredPosition3D;
            Vector2 anchoredPosition = pRectTransform.anchoredPosition;
            pPanelObject.transform.parent = GetUIRoot();
            pRectTransform.localScale = localScale;
            pRectTransform.sizeDelta = sizeDelta;
            pRectTransform.anchoredPosition3D = anchoredPosition3D;
            pRectTransform.anchoredPosition = anchoredPosition;
            pUIBase = pPanelObject.GetComponent<UIBase>();
            pUIBase.m_eUIType = eUIType;
            if (bCached)
            {
                m_pActiveUI[eUIType] = pUIBase;
            }
            else
            {
                m_pActiveUI.Add(eUIType, pUIBase);
            }
        }
        pUIBase.gameObject.SetActive(true);
        pUIBase.InitArgs(args);
    }
    
    /// <summary>
    /// Creates the text object once and reuses it. Each call resets the text, colour and position,
    /// then restarts the rise.
    /// </summary>
    public void ShowFlowText(string sText, bool bColor = false)
    {
        if (m_pFlowText == null)
        {
            m_pFlowText = UnityEngine.Object.Instantiate<GameObject>(ResourcesManager.Load<GameObject>("UI/FlowText")).GetComponent<Text>();
        }
        m_pFlowText.text = sText;
        if (bColor)
        {
            m_pFlowText.color = m_vTextColor;
        }
        else
        {
            m_pFlowText.color = Color.white;
        }
        m_pFlowText.transform.localPosition = Vector3.zero;
        RectTransform pRectTransform = m_pFlowText.GetComponent<RectTransform>();
        Vector2 sizeDelta = pRectTransform.sizeDelta;
        Vector2 anchoredPosition3D = pRectTransform.anchoredPosition3D;
        Vector2 anchoredPosition = pRectTransform.anchoredPosition;
        m_pFlowText.transform.parent = GetUIRoot();
        pRectTransform.localScale = Vector3.one;
        pRectTransform.sizeDelta = sizeDelta;
        pRectTransform.anchoredPosition3D = anchoredPosition3D;
        pRectTransform.anchoredPosition = anchoredPosition;
        // Update moves the text 80 units per second, so this one second lifts it about 80 units.
        m_fFlowTextJumpTime = 1f;
        m_bJumpText = true;
    }
    
    public void ShowFlowTextWithColor(string sText, Color vColor)
    {
        m_vTextColor = vColor;
        ShowFlowText(sText, true);
    }
    
    /// <summary>
    /// With no pNoCallBack, only the confirm button is shown. With one, the yes and no buttons are
    /// shown instead. A null pYesCallBack becomes the dialog's OnClose, so confirming still closes
    /// it.
    /// </summary>
    public void ShowDialog(string sText, Action pYesCallBack = null, Action pNoCallBack = null)
    {
        if (m_pDialog == null)
        {
            m_pDialog = UnityEngine.Object.Instantiate<GameObject>(ResourcesManager.Load<GameObject>("UI/Dialog")).GetComponent<Dialog>();
        }
        m_pDialog.gameObject.SetActive(true);
        m_pDialog.m_pYes = pYesCallBack;
        m_pDialog.m_pNo = pNoCallBack;
        if (pNoCallBack == null)
        {
            m_pDialog.m_pYesButton.SetActive(false);
            m_pDialog.m_pNoButton.SetActive(false);
            m_pDialog.m_pConfirmButton.SetActive(true);
        }
        else
        {
            m_pDialog.m_pYesButton.SetActive(true);
            m_pDialog.m_pNoButton.SetActive(true);
            m_pDialog.m_pConfirmButton.SetActive(false);
        }
        if (pYesCallBack == null)
        {
            m_pDialog.m_pYes = new Action(m_pDialog.OnClose);
        }
        m_pDialog.m_pContentText.text = sText;
        RectTransform pRectTransform = m_pDialog.GetComponent<RectTransform>();
        Vector3 localScale = pRectTransform.localScale;
        Vector2 sizeDelta = pRectTransform.sizeDelta;
        Vector2 anchoredPosition3D = pRectTransform.anchoredPosition3D;
        Vector2 anchoredPosition = pRectTransform.anchoredPosition;
        m_pDialog.transform.parent = GetUIRoot();
        pRectTransform.localScale = localScale;
        pRectTransform.sizeDelta = sizeDelta;
        pRectTransform.anchoredPosition3D = anchoredPosition3D;
        pRectTransform.anchoredPosition = anchoredPosition;
        m_pDialog.Anim.Play(Animator.StringToHash("Enable"));
    }
    
    public void HideDialog()
    {
        m_pDialog.OnClose();
    }
    
    /// <summary>
    /// While time remains, this moves the floating text upward and returns. On the first frame
    /// after the time runs out, it stops the rise and reparents the text under the manager's own
    /// transform.
    /// </summary>
    private void Update()
    {
        if (m_pFlowText == null)
        {
            return;
        }
        if (m_bJumpText)
        {
            if (m_fFlowTextJumpTime > 0f)
            {
                m_fFlowTextJumpTime -= Time.deltaTime;
                m_pFlowText.transform.Translate(Vector3.up * Time.deltaTime * 80f);
                return;
            }
            m_bJumpText = false;
            m_pFlowText.transform.parent = base.transform;
        }
    }
    
    /// <summary>
    /// Only deactivates the panel, so its entry stays in the table for reuse. Types that were never
    /// shown are ignored.
    /// </summary>
    public void HideSingleSurface(UIType eUIType)
    {
        if (m_pActiveUI.ContainsKey(eUIType))
        {
            m_pActiveUI[eUIType].gameObject.SetActive(false);
        }
    }
    
    public void Notification(UIType eUIType, params object[] args)
    {
        if (m_pActiveUI.ContainsKey(eUIType))
        {
            return;
        }
    }
}

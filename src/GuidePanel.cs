/*
 * On Start, fills the guide text with the translated GameConst.GuideText; Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using Msg;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class GuidePanel : UIBase
{
    public Text m_pGuideText;

    void Start()
    {
        m_pGuideText.text = Translation.ConvertLanguage(GameConst.GuideText);
    }

    private void Update()
    {

    }
}

/*
 * Supplies UI strings in simplified Chinese, traditional Chinese or English, chosen by one static
 * language setting. Init reads the device language and stores it in m_eSystemLanguage. Every
 * static property getter then compares that field and returns the matching literal, falling
 * through to English for any other value, including None before Init runs. ConvertLanguage applies
 * the same choice to strings that carry all three texts separated by '|'. The XLua attributes
 * expose the type to Lua and let hotfix patches replace its members.
 */
using XLua;
using System;
using UnityEngine;

/// <summary>
/// Although it derives from Singleton, every text lookup is static; only Init needs an instance,
/// and it writes shared static state.
/// </summary>
[LuaCallCSharp, Hotfix]
public class Translation : Singleton<Translation>
{
    /// <summary>
    /// Every getter has this shape: simplified Chinese first, traditional Chinese second, and
    /// English as the fallback, so a None setting before Init still yields English text.
    /// </summary>
    public static string CoinNotEnough
    {
        get
        {
            // The field is reread on each access, so text fetched after Init follows the device
            // language, while text stored by a caller before Init stays English.
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "金币不够";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "金幣不夠";
            }
            return "Coin Not Enough";
        }
    }

    /// <summary>
    /// Each getter returns a string literal, and C# interns literals, so repeated reads allocate
    /// nothing.
    /// </summary>
    public static string BuySuccess
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "购买成功";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "購買成功";
            }
            return "Successful  purchase";
        }
    }

    public static string BuyFailure
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "购买失败";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "購買失敗";
            }
            return "Failed purchase";
        }
    }

    /// <summary>
    /// Composite format string whose {0} the caller fills: with English active,
    /// string.Format(BuyHeroWarning, "X") gives "Do you want to buy X". The traditional text has a
    /// space before {0} and the simplified text does not.
    /// </summary>
    public static string BuyHeroWarning
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "是否购买{0}？";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "是否購買 {0}？";
            }
            return "Do you want to buy {0}";
        }
    }

    /// <summary>
    /// Also a format string: with English active, formatting 50 into {0} yields "Coin  + 50",
    /// keeping the literal's two spaces.
    /// </summary>
    public static string RewardCoin
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "金币  + {0}";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "金幣  + {0}";
            }
            return "Coin  + {0}";
        }
    }

    /// <summary>
    /// Close and Open are plain labels; each depends only on the language field, not on any state
    /// of what is being opened or closed.
    /// </summary>
    public static string Close
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "关闭";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "關閉";
            }
            return "Close";
        }
    }

    public static string Open
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "打开";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "打開";
            }
            return "Open";
        }
    }

    /// <summary>
    /// Inside Translation, the simple name Coin resolves to this string property rather than to the
    /// Coin item class, so code here must write the class as global::Coin.
    /// </summary>
    public static string Coin
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "金币";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "金幣";
            }
            return "Coin";
        }
    }

    /// <summary>
    /// Only picks the language of the network-failure text; the caller decides when to show it.
    /// </summary>
    public static string NotReachable
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "网络连接失败";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "網絡連接失敗";
            }
            return "Network connection failure";
        }
    }

    /// <summary>
    /// Unlike NotReachable, this text reports losing a connection to the server rather than failing
    /// to connect.
    /// </summary>
    public static string BreakConnect
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "和服务器断开连接";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "和服務器斷開連接";
            }
            return "Disconnect the connection with the server";
        }
    }

    public static string WaitRoundEnd
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "等待回合结束";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "等待回合結束";
            }
            return "Wait round end";
        }
    }

    public static string MushroomNull
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "没有蘑菇";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "沒有蘑菇";
            }
            return "No mushroom";
        }
    }

    public static string AboveMushroom
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "需要站到蓝色蘑菇上";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "需要站到藍色蘑菇上";
            }
            return "Need to stand on the blue mushroom";
        }
    }

    public static string LadderIntegral
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "天梯积分";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "天梯積分";
            }
            return "Ladder integral";
        }
    }

    /// <summary>
    /// Unlike RewardCoin, this string has no {0} slot: the amount 1 is part of the literal in all
    /// three languages, so the shown gain is one whatever the caller passes around it.
    /// </summary>
    public static string ExperienceAdd
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "经验 + 1";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "經驗 + 1";
            }
            return "Experience + 1";
        }
    }

    /// <summary>
    /// All three texts end with a hint to retry later.
    /// </summary>
    public static string ServerFull
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "服务器爆满，稍后重试";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "服務器爆滿，稍後重試";
            }
            return "Full server, please try again later";
        }
    }

    public static string GetCompensateMushroom
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "获得了补偿蘑菇";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "獲得了補償蘑菇";
            }
            return "Got the compensatory mushroom";
        }
    }

    public static string RegisterFailure
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "注册失败";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "注冊失敗";
            }
            return "Registration failed";
        }
    }

    public static string LoginFailure
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "登录失败";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "登錄失敗";
            }
            return "Login failure";
        }
    }

    public static string UserNamePasswordNull
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "用户名或密码为空";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "用戶名或密碼爲空";
            }
            return "Username or password is empty";
        }
    }

    /// <summary>
    /// The two Chinese texts add advice to restart the client after repeated failures; the English
    /// fallback carries only the short failure message.
    /// </summary>
    public static string QuestFailure
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "请求失败，如果多次失败请重启客户端";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "請求失敗，如果多次失敗請重啓客戶端";
            }
            return "Request failed";
        }
    }

    /// <summary>
    /// UserName, Password, Login and Register are field and button labels that take no arguments
    /// and hold no placeholders.
    /// </summary>
    public static string UserName
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "用户名";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "用戶名";
            }
            return "User Name";
        }
    }

    public static string Password
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "密码";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "密碼";
            }
            return "Password";
        }
    }

    public static string Login
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "登录";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "登錄";
            }
            return "Login";
        }
    }

    public static string Register
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "注册";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "注冊";
            }
            return "Register";
        }
    }

    public static string OnlineGame
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "在线匹配";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "在線匹配";
            }
            return "Online Game";
        }
    }

    /// <summary>
    /// Several getters from here on, such as Sound, Shop, Hero, InUse, Matching, Yes and No, return
    /// identical text for both Chinese settings, yet each still tests both values before the
    /// English fallback.
    /// </summary>
    public static string Sound
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "音效";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "音效";
            }
            return "Sound";
        }
    }

    /// <summary>
    /// Each literal holds a fixed contact address after space padding, so changing the address
    /// means editing all three literals.
    /// </summary>
    public static string ContactEmail
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "联系邮箱           contact@mail.example";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "聯系郵箱           contact@mail.example";
            }
            return "Contact Email     contact@mail.example";
        }
    }

    public static string Shop
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "商店";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "商店";
            }
            return "Shop";
        }
    }

    public static string RationalConsumption
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "理性消费";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "理性消費";
            }
            return "Rational Consumption";
        }
    }

    public static string Hero
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "英雄";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "英雄";
            }
            return "Hero";
        }
    }

    public static string InUse
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "使用中";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "使用中";
            }
            return "In Use";
        }
    }

    public static string Select
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "选择";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "選擇";
            }
            return "Select";
        }
    }

    public static string Buy
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "购买";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "購買";
            }
            return "Buy";
        }
    }

    public static string Matching
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "匹配中";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "匹配中";
            }
            return "Matching";
        }
    }

    /// <summary>
    /// WeDestroyedHouse and WeLostHouse are worded from the local team's side; which one to show is
    /// up to the caller.
    /// </summary>
    public static string WeDestroyedHouse
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "我们摧毁了一个房子";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "我們摧毀了壹個房子";
            }
            return "We destroyed a house";
        }
    }

    public static string WeLostHouse
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "我们失去了一个房子";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "我們失去了壹個房子";
            }
            return "We lost a house";
        }
    }

    public static string Yes
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "是";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "是";
            }
            return "Yes";
        }
    }

    public static string No
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "否";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "否";
            }
            return "No";
        }
    }

    public static string Confirm
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "确定";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "確定";
            }
            return "Confirm";
        }
    }

    public static string MatchOver
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "比赛结束";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "比賽結束";
            }
            return "Match Over";
        }
    }

    /// <summary>
    /// {0} is a number of seconds. The Chinese texts phrase it as an estimated wait for other
    /// players, while the English text phrases it as the time until the game starts.
    /// </summary>
    public static string MatchingRival
    {
        get
        {
            if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
            {
                return "等待其他玩家，预计需要{0}秒";
            }
            if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
            {
                return "等待其他玩家，預計需要{0}秒";
            }
            return "After {0} seconds the game starts";
        }
    }

    /// <summary>
    /// Maps Application.systemLanguage to the three supported settings: Chinese and
    /// ChineseSimplified give Chinese, ChineseTraditional gives ChineseTraditional, and every other
    /// language gives English. After it runs, the field is never None. Although it is an instance
    /// method, it writes static state, so one call sets the language for every getter; calling it
    /// again recomputes the same value.
    /// </summary>
    public void Init()
    {
        // Comparing the enum names as strings gives the same outcome as comparing the values,
        // since these members have distinct names; each ToString call builds a string.
        if (Application.systemLanguage.ToString() == SystemLanguage.Chinese.ToString() ||
            Application.systemLanguage.ToString() == SystemLanguage.ChineseSimplified.ToString())
        {
            m_eSystemLanguage = Translation.ESystemLanguage.Chinese;
        }
        else if (Application.systemLanguage.ToString() == SystemLanguage.ChineseTraditional.ToString())
        {
            m_eSystemLanguage = Translation.ESystemLanguage.ChineseTraditional;
        }
        else
        {
            // Any unlisted language, including SystemLanguage.Unknown, falls back to English.
            m_eSystemLanguage = Translation.ESystemLanguage.English;
        }
    }

    /// <summary>
    /// Picks one segment of a string holding all three texts separated by '|': index 0 for
    /// simplified Chinese, 1 for traditional Chinese, and 2 for English and for None. Example:
    /// "A|B|C" gives "A" under Chinese, "B" under ChineseTraditional and "C" otherwise; segments
    /// past the third are ignored. A null input throws NullReferenceException.
    /// </summary>
    public static string ConvertLanguage(string sContent)
    {
        if (m_eSystemLanguage == Translation.ESystemLanguage.Chinese)
        {
            // Split keeps empty segments, so "|B|C" returns an empty string under Chinese; an
            // input with no '|' returns the whole string here.
            return sContent.Split(new char[]
            {
                '|'
            })[0];
        }
        // This branch needs at least one '|', because "A" splits into a single element and index 1
        // throws IndexOutOfRangeException.
        if (m_eSystemLanguage == Translation.ESystemLanguage.ChineseTraditional)
        {
            return sContent.Split(new char[]
            {
                '|'
            })[1];
        }
        // None also lands here, so a call before Init picks the English segment; "A|B" has only
        // two segments, and index 2 throws IndexOutOfRangeException.
        return sContent.Split(new char[]
        {
            '|'
        })[2];
    }

    /// <summary>
    /// Starts as None until Init runs; it is static, so every getter and ConvertLanguage read this
    /// one shared value without needing an instance.
    /// </summary>
    public static Translation.ESystemLanguage m_eSystemLanguage = Translation.ESystemLanguage.None;

    /// <summary>
    /// None is the default value 0 and means Init has not run. The getters test only Chinese and
    /// ChineseTraditional, so None and English produce the same text.
    /// </summary>
    public enum ESystemLanguage
    {
        None,
        Chinese,
        English,
        ChineseTraditional
    }
}

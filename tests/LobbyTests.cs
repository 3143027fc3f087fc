/*
 * Drives the lobby panels through the same text commands a user's clicks become: every test starts
 * from the constructor's boot and registration, so it begins in the lobby with a new player
 * holding no coins. A test sets player data or the store's answer, clicks through a panel with
 * Run, then checks what the show command printed, the live objects found by path, or the
 * PlayerData singleton. Counts of logged exceptions are compared with the count at the test's
 * start, since the constructor's boot and registration may already have logged some.
 */
using LeanCloud;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// The lobby and its panels as a user reaches them: the start boots, a new player registers, then
/// the test clicks through the panels with the start's commands.
/// </summary>
public class LobbyTests : GameRun
{
    /// <summary>
    /// Cells ends with a slash so a species name can be appended, giving one hero cell such as
    /// Cells + "Fanner".
    /// </summary>
    private const string Hero = "UIRoot/HeroPanel(Clone)";
    private const string Cells = Hero + "/ScrollView/Container/HeroItem(Clone)/";

    /// <summary>
    /// Run is used instead of Act so the registration's output is not checked here; the tests
    /// themselves assert what the lobby shows.
    /// </summary>
    public LobbyTests() : base("lobby")
    {
        Boot(m_sData, false);
        Run(RegisterLines("lobby"));
    }

    /// <summary>
    /// The store's paid answer is reset before the base cleanup, so a test that set it paid does
    /// not leave the next test's shop paying.
    /// </summary>
    public override void Dispose()
    {
        StandardPurchasingModule.TestAnswerPaid(false);
        base.Dispose();
    }

    /// <summary>
    /// An object that exists but has an inactive parent counts as hidden, which is how a closed
    /// panel or dialog is told apart from an open one.
    /// </summary>
    private static bool Shown(string sPath)
    {
        GameObject pObject = EngineHost.Find(sPath);
        return pObject != null && pObject.activeInHierarchy;
    }

    [Fact]
    public void LobbyShowsCoinsLadderScoreAndTheSixHeroModels()
    {
        Singleton<PlayerData>.Instance.Coin = 120;
        string sShown = Run("wait 0.1", "show");

        Assert.Contains("Coin \"120\"", sShown);
        Assert.Contains("LadderIntegral \"Ladder integral  0\"", sShown);
        foreach (string sModel in new string[] { "BrownBear(Clone)", "SneakerDinosaurs(Clone)", "ToyBricks(Clone)", "Witch(Clone)",
                                                 "UIRoot/LobbyPanel/LobbyAnimation/CrabMan/CrabMan(Clone)",
                                                 "UIRoot/LobbyPanel/LobbyAnimation/Fanner/Fanner(Clone)" })
        {
            Assert.True(Shown(sModel), sModel);
        }
        Assert.False(Shown("UIRoot/LoginPanel"));
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void HeroPanelListsTheSixHeroesWithNamePriceAndSkillTexts()
    {
        int iExceptions = EngineHost.ExceptionCount;
        string sShown = Run("click UIRoot/LobbyPanel/Hero", "wait 1", "show " + Hero);

        foreach (string sName in new string[] { "Crab", "Fan", "Dinosaurs", "BricksMan", "Witch" })
        {
            Assert.Contains("Name \"" + sName + "\"", sShown);
        }
        // Split on a marker returns one more piece than there are occurrences, so six pieces minus
        // one means six hero cells.
        Assert.Equal(6, sShown.Split("HeroItem(Clone)").Length - 1);
        Assert.Contains("Price \"1500  Coin\"", sShown);
        Assert.Contains("Text \"BearBoxing Move faster, more damage\"", sShown);
        Assert.Contains("Text \"Stealth Stealth for a moment\"", sShown);
        Assert.Contains("In Use", sShown);
        Assert.Equal(iExceptions, EngineHost.ExceptionCount);
    }

    [Fact]
    public void AFreeHeroMissingFromTheHeldHeroesIsSelectedWithoutABuyDialog()
    {
        Singleton<PlayerData>.Instance.m_pHoldingHeroHashSet = new System.Collections.Generic.HashSet<string>() { "CrabMan" };
        Singleton<PlayerData>.Instance.InUseSpeciesType = ESpeciesType.CrabMan;
        Run("click UIRoot/LobbyPanel/Hero", "wait 1", "click " + Cells + "BrownBear", "wait 1");

        Assert.False(Shown("UIRoot/Dialog(Clone)"));
        Assert.Equal(ESpeciesType.BrownBear, Singleton<PlayerData>.Instance.InUseSpeciesType);
    }

    [Fact]
    public void BuyingAnAffordableHeroAsksTakesThePriceAndTheSelectedHeroStaysInUseAfterANewLogin()
    {
        Singleton<PlayerData>.Instance.Coin = 250;
        string sShown = Run("click UIRoot/LobbyPanel/Hero", "wait 1", "click " + Cells + "Fanner", "show UIRoot/Dialog(Clone)");
        Assert.Contains("Content \"Do you want to buy Fan\"", sShown);
        Assert.Equal(250, Singleton<PlayerData>.Instance.Coin);

        Run("click UIRoot/Dialog(Clone)/Yes", "wait 1");
        Assert.Equal(50, Singleton<PlayerData>.Instance.Coin);
        Assert.Contains("Fanner", Singleton<PlayerData>.Instance.m_pHoldingHeroHashSet);
        // After the purchase the cell's label reads Select, and a second click on the same cell
        // puts the hero in use.
        Assert.Equal("Select", EngineHost.Find(Cells + "Fanner/Text").GetComponent<UnityEngine.UI.Text>().text);

        Run("click " + Cells + "Fanner", "wait 1");
        Assert.Equal(ESpeciesType.Fanner, Singleton<PlayerData>.Instance.InUseSpeciesType);

        Boot(m_sData, false);
        Run("wait 1");
        Assert.False(Shown("UIRoot/LoginPanel"));
        Assert.Equal(50, Singleton<PlayerData>.Instance.Coin);
        Assert.Contains("Fanner", Singleton<PlayerData>.Instance.m_pHoldingHeroHashSet);
        Assert.Equal(ESpeciesType.Fanner, Singleton<PlayerData>.Instance.InUseSpeciesType);
    }

    [Fact]
    public void BuyingAHeroThePlayerCannotAffordShowsTheNotEnoughCoinsText()
    {
        string sShown = Run("click UIRoot/LobbyPanel/Hero", "wait 1", "click " + Cells + "Witch", "show UIRoot/FlowText(Clone)");

        Assert.Contains("\"Coin Not Enough\"", sShown);
        Assert.False(Shown("UIRoot/Dialog(Clone)"));
        Assert.Equal(0, Singleton<PlayerData>.Instance.Coin);
        Assert.DoesNotContain("Witch", Singleton<PlayerData>.Instance.m_pHoldingHeroHashSet);
    }

    [Fact]
    public void ShopBuyButtonLeavesTheCoinsAsTheyWereWhenTheStoreAnswersUnpaid()
    {
        string sShown = Run("click UIRoot/LobbyPanel/Shop", "wait 1", "click UIRoot/ShopPanel(Clone)/CoinType2", "show UIRoot/ShopPanel(Clone)");

        Assert.Contains("Text \"Coin x 3000\"", sShown);
        Assert.Contains("GotCoin \"0\"", sShown);
        Assert.Equal(0, Singleton<PlayerData>.Instance.Coin);
    }

    [Fact]
    public void ShopBuyButtonAddsThreeThousandSavedCoinsWhenTheStoreAnswersPaid()
    {
        StandardPurchasingModule.TestAnswerPaid(true);
        Run("click UIRoot/LobbyPanel/Shop", "wait 1", "click UIRoot/ShopPanel(Clone)/CoinType2");

        Assert.Equal(3000, Singleton<PlayerData>.Instance.Coin);
        Assert.Equal(3000, AVUser.CurrentUser.Get<int>(GameConst.Coin));
    }

    [Fact]
    public void SystemPanelSoundButtonMutesAndUnmutes()
    {
        AudioSource pMusic = Camera.main.GetComponent<AudioSource>();
        AudioSource pClick = EngineHost.Find("UIRoot").GetComponent<AudioSource>();
        Run("click UIRoot/LobbyPanel/System", "wait 1", "click UIRoot/SystemPanel(Clone)/Sound");
        Assert.Equal("1", PlayerPrefs.GetString("Mute"));
        Assert.False(pMusic.enabled);
        Assert.False(pClick.enabled);
        Assert.Contains("Text \"Open\"", Run("show UIRoot/SystemPanel(Clone)/Sound"));

        Run("click UIRoot/SystemPanel(Clone)/Sound");
        Assert.Equal(string.Empty, PlayerPrefs.GetString("Mute"));
        Assert.True(pMusic.enabled);
        Assert.True(pClick.enabled);
        Assert.Contains("Text \"Close\"", Run("show UIRoot/SystemPanel(Clone)/Sound"));
    }

    [Fact]
    public void GuidePanelShowsTheGuideTextInThePlayersLanguage()
    {
        EngineHost.Language = SystemLanguage.ChineseSimplified;
        Boot(m_sData, false);
        string sShown = Run("wait 1", "click UIRoot/LobbyPanel/Guide", "wait 1", "show UIRoot/GuidePanel(Clone)");

        Assert.Contains("Guide \"如何获胜？", sShown);
    }

    [Fact]
    public void EachPanelClosesWithItsCloseButton()
    {
        int iExceptions = EngineHost.ExceptionCount;
        foreach (string sPanel in new string[] { "Hero", "Shop", "System", "Guide" })
        {
            string sPath = "UIRoot/" + sPanel + "Panel(Clone)";
            Run("click UIRoot/LobbyPanel/" + sPanel, "wait 1");
            Assert.True(Shown(sPath), sPath);
            Run("click " + sPath + "/Close", "wait 1");
            Assert.False(Shown(sPath), sPath);
        }
        Assert.Equal(iExceptions, EngineHost.ExceptionCount);
    }
}

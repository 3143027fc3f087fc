/*
 * Runs registration and sign-in through the login form with the start's commands, against an
 * account file and PlayerPrefs kept in the test's own folder. The constructor only points storage
 * at that folder, so each test decides what exists before it boots: an account made by SignUp,
 * saved prefs, or nothing. After a click and a short wait, a test either checks the lobby and the
 * saved name, token and player data, or uses AssertFormBackWith to check that the form came back
 * with a given message. Exception counts are checked as absolute zeros, since no boot happens
 * before the test's own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LeanCloud;
using UnityEngine;
using Xunit;

/// <summary>
/// Registering and logging in through the login panel, as a user does it from the start: the
/// account service's file and PlayerPrefs live in a temp folder per test.
/// </summary>
public class LoginTests : GameRun
{
    private const string Panel = "UIRoot/LoginPanel";

    /// <summary>
    /// No boot here, unlike the lobby tests, so a test can create an account or set PlayerPrefs
    /// first.
    /// </summary>
    public LoginTests() : base("login")
    {
        UseData(m_sData);
    }

    /// <summary>An account made before the test, with saved coins, ladder score and heroes.</summary>
    private void SignUp(string sName, string sPassword)
    {
        AVUser pUser = new AVUser();
        pUser.Username = sName;
        pUser.Password = sPassword;
        pUser[GameConst.Coin] = 120;
        pUser[GameConst.LadderIntegral] = 400;
        pUser[GameConst.Hero] = new List<string>() { "BrownBear", "CrabMan" };
        // The sign-up task is not awaited, so it must already have completed successfully when
        // this line runs.
        Assert.True(pUser.SignUpAsync().IsCompletedSuccessfully);
    }

    /// <summary>The form is still up, both buttons usable again, and the flow text says sText.</summary>
    private static void AssertFormBackWith(string sText)
    {
        // Two leading spaces mark LoginPanel as a direct child of UIRoot in the show output, and
        // the [button] tags show that both buttons are usable again.
        string sShown = Run("show UIRoot");
        Assert.Contains("  LoginPanel" + Environment.NewLine, sShown);
        Assert.Contains("Login [button]" + Environment.NewLine, sShown);
        Assert.Contains("Register [button]" + Environment.NewLine, sShown);
        Assert.Contains("FlowText(Clone) \"" + sText + "\"", sShown);
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void RegisteringClosesTheFormAndTheLobbyShowsTheNewPlayer()
    {
        Boot(m_sData, false);
        Run(FormLines("ann", "secret"));
        Run("click " + Panel + "/Register", "wait 2");

        string sShown = Run("show UIRoot");
        Assert.DoesNotContain("LoginPanel", sShown);
        Assert.Contains("Coin \"0\"", sShown);
        Assert.Contains("LadderIntegral \"Ladder integral  0\"", sShown);
        Assert.Equal("ann", Singleton<PlayerData>.Instance.m_sPlayerName);
        Assert.Equal(ESpeciesType.BrownBear, Singleton<PlayerData>.Instance.InUseSpeciesType);
        Assert.Contains("BrownBear", Singleton<PlayerData>.Instance.m_pHoldingHeroHashSet);
        Assert.Equal("ann", PlayerPrefs.GetString("PlayerName"));
        // The new name must be in the account service's file, and the saved session token must be
        // the current user's token.
        Assert.Contains("\"ann\"", File.ReadAllText(AVUser.StoragePath));
        // The password is not kept on the device; the sign-in's session token is.
        Assert.DoesNotContain("secret", File.ReadAllText(Path.Combine(m_sData, "PlayerPrefs.json")));
        Assert.Equal(AVUser.CurrentUser.SessionToken, PlayerPrefs.GetString("SessionToken"));
        Assert.Equal(0, EngineHost.ExceptionCount);

        // The next start signs in by itself with the saved name and session token.
        Boot(m_sData, false);
        sShown = Run("show UIRoot");
        Assert.DoesNotContain("LoginPanel", sShown);
        Assert.Equal("ann", Singleton<PlayerData>.Instance.m_sPlayerName);
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void LoggingInClosesTheFormAndTheLobbyShowsTheSavedData()
    {
        SignUp("bea", "secret");
        Boot(m_sData, false);
        Run(FormLines("bea", "secret"));
        Run("click " + Panel + "/Login", "wait 2");

        string sShown = Run("show UIRoot");
        Assert.DoesNotContain("LoginPanel", sShown);
        Assert.Contains("Coin \"120\"", sShown);
        Assert.Contains("LadderIntegral \"Ladder integral  400\"", sShown);
        Assert.Contains("CrabMan", Singleton<PlayerData>.Instance.m_pHoldingHeroHashSet);
        Assert.Equal("bea", PlayerPrefs.GetString("PlayerName"));
        // A login saves the name and session token but leaves the Password key empty.
        Assert.Equal(string.Empty, PlayerPrefs.GetString("Password"));
        Assert.Equal(AVUser.CurrentUser.SessionToken, PlayerPrefs.GetString("SessionToken"));
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void AWrongPasswordShowsLoginFailure()
    {
        SignUp("bea", "secret");
        Boot(m_sData, false);
        Run(FormLines("bea", "wrong"));
        // Half a second is enough for the failure to come back before the form is checked.
        Run("click " + Panel + "/Login", "wait 0.5");

        AssertFormBackWith("Login failure");
    }

    [Fact]
    public void ATakenNameShowsRegistrationFailed()
    {
        SignUp("bea", "secret");
        Boot(m_sData, false);
        Run(FormLines("bea", "other"));
        Run("click " + Panel + "/Register", "wait 0.5");

        AssertFormBackWith("Registration failed");
        // The failed registration must leave the existing account intact: it still signs in with
        // its first password and keeps its 120 coins.
        Assert.Equal(120, AVUser.LogInAsync("bea", "secret").Result.Get<int>(GameConst.Coin));
    }

    /// <summary>
    /// The two cases are an empty password and an empty name; either one must stop the registration
    /// before any account file is written.
    /// </summary>
    [Theory]
    [InlineData("ann", "")]
    [InlineData("", "secret")]
    public void AnEmptyFieldShowsNameOrPasswordEmpty(string sName, string sPassword)
    {
        Boot(m_sData, false);
        Run(FormLines(sName, sPassword));
        Run("click " + Panel + "/Register", "wait 0.5");

        AssertFormBackWith("Username or password is empty");
        Assert.False(File.Exists(AVUser.StoragePath));
    }

    [Fact]
    public void AWrongSavedSessionTokenShowsTheForm()
    {
        // The saved name matches an existing account, but the saved token is not its session
        // token, so the automatic sign-in at boot must fail and leave the form with its background
        // and Login button.
        SignUp("bea", "secret");
        PlayerPrefs.SetString("PlayerName", "bea");
        PlayerPrefs.SetString("SessionToken", "old");
        Boot(m_sData, false);

        string sShown = Run("show " + Panel);
        Assert.Contains("  BG" + Environment.NewLine, sShown);
        Assert.Contains("Login [button]" + Environment.NewLine, sShown);
        Assert.Equal(0, EngineHost.ExceptionCount);
    }
}

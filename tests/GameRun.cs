using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using LeanCloud;
using Start;
using UnityEngine;
using Xunit;

/// <summary>
/// What the tests that run the game as a user does share: a temp data folder per test (deleted
/// after it, with the engine, Photon, the language and the account file put back), a start of the
/// program on saved data as a fresh process, and the start's commands that register a player and
/// start a quick match.
/// </summary>
public abstract class GameRun : IDisposable
{
    /// <summary>The test's own data folder, made for it in the temp folder.</summary>
    protected readonly string m_sData;

    private readonly string m_sUsers = AVUser.StoragePath;

    protected GameRun(string sName)
    {
        m_sData = Path.Combine(Path.GetTempPath(), sName + "-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(m_sData);
        EngineHost.Language = SystemLanguage.English;
    }

    public virtual void Dispose()
    {
        EngineHost.Reset();
        PhotonNetwork.ResetForTests();
        EngineHost.Language = null;
        AVUser.StoragePath = m_sUsers;
        if (Directory.Exists(m_sData))
        {
            Directory.Delete(m_sData, true);
        }
    }

    /// <summary>Points PlayerPrefs and the account service's file at sData.</summary>
    protected static void UseData(string sData)
    {
        EngineHost.DataDirectory = sData;
        AVUser.StoragePath = Path.Combine(sData, "LeanCloudUsers.json");
    }

    /// <summary>
    /// A start of the program on the saved data in sData, as a fresh process: the engine forgotten
    /// (and Photon, with bPhoton), Random seeded with iSeed when one is given, no player data and
    /// no login yet, then the boot scene.
    /// </summary>
    protected static void Boot(string sData, bool bPhoton, int? iSeed = null)
    {
        EngineHost.Reset();
        if (bPhoton)
        {
            PhotonNetwork.ResetForTests();
        }
        if (iSeed.HasValue)
        {
            UnityEngine.Random.InitState(iSeed.Value);
        }
        UseData(sData);
        typeof(Singleton<PlayerData>).GetField("m_pInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        LoginPanel.m_bLoginComplete = false;
        Scenes.Boot();
    }

    /// <summary>Runs the start's commands in turn; returns what they printed.</summary>
    protected static string Run(params string[] pLines)
    {
        StringWriter pOut = new StringWriter();
        foreach (string sLine in pLines)
        {
            Commands.Run(sLine, pOut);
        }
        return pOut.ToString();
    }

    /// <summary>Runs the start's commands in turn; each must be known and act.</summary>
    protected static void Act(params string[] pLines)
    {
        foreach (string sLine in pLines)
        {
            StringWriter pOut = new StringWriter();
            Assert.True(Commands.Run(sLine, pOut), sLine);
            // A command other than show prints only when it could not act.
            Assert.True(pOut.ToString().Length == 0, sLine + ": " + pOut);
        }
    }

    /// <summary>The commands that type a name and a password into the login form.</summary>
    protected static string[] FormLines(string sName, string sPassword)
    {
        return new string[] { "type UIRoot/LoginPanel/PlayerName " + sName, "type UIRoot/LoginPanel/Password " + sPassword };
    }

    /// <summary>The commands that register a new player sName (password "secret") and wait for the lobby.</summary>
    protected static string[] RegisterLines(string sName)
    {
        string[] pForm = FormLines(sName, "secret");
        return new string[] { pForm[0], pForm[1], "click UIRoot/LoginPanel/Register", "wait 2" };
    }

    /// <summary>
    /// The commands that start a quick match from the lobby: one press of its match button (the
    /// boot has connected), then a wait of fWait seconds.
    /// </summary>
    protected static string[] MatchLines(float fWait)
    {
        return new string[] { "click UIRoot/LobbyPanel/Match", "wait " + fWait.ToString(CultureInfo.InvariantCulture) };
    }
}

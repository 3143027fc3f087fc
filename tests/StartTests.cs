using System;
using System.IO;
using Start;
using UnityEngine;
using Xunit;

/// <summary>The program's start, as a user sees it: nothing saved, so the login form is shown.</summary>
public class StartTests
{
    [Fact]
    public void StartShowsTheLoginFormWithItsLabels()
    {
        EngineHost.Reset();
        string sData = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid().ToString("N"));
        EngineHost.DataDirectory = sData;
        EngineHost.Language = SystemLanguage.English;
        LoginPanel.m_bLoginComplete = false;
        try
        {
            Scenes.Boot();
            StringWriter pOut = new StringWriter();
            Commands.Run("show UIRoot/LoginPanel", pOut);

            string sShown = pOut.ToString();
            Assert.Contains("PlayerNameLabel \"User Name:\"", sShown);
            Assert.Contains("PlayerName [input \"\"]", sShown);
            Assert.Contains("PasswordLabel \"Password:\"", sShown);
            Assert.Contains("Login [button]" + Environment.NewLine + "    Text \"Login\"", sShown);
            Assert.Contains("Register [button]" + Environment.NewLine + "    Text \"Register\"", sShown);
            Assert.Equal(0, EngineHost.ExceptionCount);
        }
        finally
        {
            EngineHost.Language = null;
            if (Directory.Exists(sData))
            {
                Directory.Delete(sData, true);
            }
        }
    }
}

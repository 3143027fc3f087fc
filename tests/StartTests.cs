/*
 * Both tests boot the program through GameRun and drive it with text commands via Run. One checks
 * the login panel's printed tree, and the other checks that RTManager.Instance keeps its first
 * object.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The program's start, as a user sees it: nothing saved, so the login form is shown.</summary>
public class StartTests : GameRun
{
    public StartTests() : base("start")
    {
    }

    [Fact]
    public void StartShowsTheLoginFormWithItsLabels()
    {
        Boot(m_sData, false);
        string sShown = Run("show UIRoot/LoginPanel");

        Assert.Contains("PlayerNameLabel \"User Name:\"", sShown);
        Assert.Contains("PlayerName [input \"\"]", sShown);
        Assert.Contains("PasswordLabel \"Password:\"", sShown);
        // A button's text is printed as a child line, indented four spaces under the button, so
        // the newline and indent must match exactly.
        Assert.Contains("Login [button]" + Environment.NewLine + "    Text \"Login\"", sShown);
        Assert.Contains("Register [button]" + Environment.NewLine + "    Text \"Register\"", sShown);
        Assert.Equal(0, EngineHost.ExceptionCount);
    }

    [Fact]
    public void ASecondGameServerManagerLeavesTheFirstInPlace()
    {
        Boot(m_sData, false);
        RTManager pFirst = RTManager.Instance;
        new GameObject("RTManager").AddComponent<RTManager>();
        // The wait lets frames pass before Instance is compared.
        Run("wait 0.1");

        Assert.Same(pFirst, RTManager.Instance);
    }
}

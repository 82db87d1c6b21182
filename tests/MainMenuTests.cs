/*
 * Drives the main menu's buttons from a fresh start and checks the scene each one opens and the
 * party a new game sets.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MainMenuTests
{
    [Fact]
    public void TheCreditsOpenAndCloseAndNewGameStartsTheTutorialParty()
    {
        Start();
        Assert.Equal("MainMenu", Engine.ActiveScene);
        Assert.False(Shows("CreditsText"));
        Run("click Credits");
        Assert.True(Shows("CreditsText"));
        Run("click CloseCredits");
        Assert.False(Shows("CreditsText"));
        // initDebug fills the party first, so the checks below show that NewGame replaces it with
        // the one-member tutorial party.
        GameDataParty.initDebug();
        Run("click NewGame");
        Assert.Equal("Trump", GameDataParty.playerName[0]);
        Assert.Equal(new[] { 0, 10, 10, 10 }, GameDataParty.partyIDBattle);
        Assert.Equal("Prologue01", Engine.ActiveScene);
    }

    [Fact]
    public void TheOtherMapButtonsReachTheirMaps()
    {
        Start();
        Run("click LoadMap2");
        Assert.Equal("Prologue03", Engine.ActiveScene);
        // Each return to the menu goes straight through the engine, followed by a short wait
        // before the next click.
        Engine.LoadScene("MainMenu");
        Run("wait 0.1\nclick LoadDebugMap");
        Assert.Equal("WorldmapDebug", Engine.ActiveScene);
        Engine.LoadScene("MainMenu");
        Run("wait 0.1\nclick LoadMap(1)");
        Assert.Equal("Prologue01", Engine.ActiveScene);
    }
}

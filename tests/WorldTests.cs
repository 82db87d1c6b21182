using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The world jobs, played through the example's scenes and commands.
public class WorldTests
{
    public WorldTests() { Start(); }

    [Fact]
    public void NewGameArrivesAtTheStartOfPrologue01()
    {
        Run("click NewGame");
        Assert.Equal("Prologue01", Engine.ActiveScene);
        Assert.Equal(new Vector3(0, 0, 0), Hero());
        Assert.Equal("Prologue01", GameDataParty.activeWorldmap);
    }

    [Fact]
    public void ANewGameAfterAPlayedGameStartsAtTheMapsStart()
    {
        NewGameTo(16);
        Run(Interact);
        Assert.Equal("Battlescene", Engine.ActiveScene);
        // a lost fight ends in the main menu
        Engine.LoadScene("MainMenu");
        Run("wait 0.1\nclick NewGame");
        Assert.Equal(new Vector3(0, 0, 0), Hero());
    }

    [Fact]
    public void TheHeroWalksByKeysAndByTouch()
    {
        Run("click NewGame");
        GameObject.Find("WorldGameloop").GetComponent<RandomEncounter>().encounterChance = 0;
        Run(Walk(-3, 0));
        Assert.Equal(-3f, Hero().x, 1);
        Run("press ButtonDown\nwait 1\nrelease ButtonDown");
        Assert.InRange(Hero().y, -4.7f, -4.4f);
        // After a touch press the keys are no longer read.
        Run(Walk(-3, 0));
        Assert.Equal(-3f, Hero().x, 1);
    }

    [Fact]
    public void TheOldMovementScriptWalksByKeysAndTouchOnPrologue02()
    {
        Run("click LoadMap(2)");
        Assert.Equal("Prologue02", Engine.ActiveScene);
        Run(Walk(2, 0, 5));
        Assert.Equal(2f, Hero().x, 1);
        Run("press ButtonLeft\nwait 1\nrelease ButtonLeft");
        Assert.InRange(Hero().x, -3.2f, -2.9f);
    }

    [Fact]
    public void AMapChangeArrivesAtTheEntryForTheMapLeft()
    {
        Run("click NewGame");
        GameObject.Find("WorldGameloop").GetComponent<RandomEncounter>().encounterChance = 0;
        Run(Walk(32, 0) + Walk(0, -8.6f));
        Assert.Equal("Prologue02", Engine.ActiveScene);
        Assert.True((Hero() - new Vector3(0, 3, 0)).magnitude < 0.2f);
        Run(Walk(0, 1.6f, 5));
        Assert.Equal("Prologue01", Engine.ActiveScene);
        Assert.True((Hero() - new Vector3(32, -7, 0)).magnitude < 0.2f);
    }

    [Fact]
    public void TheLoadingScreenIsHiddenUntilAMapChangeShowsIt()
    {
        Run("click NewGame");
        Transform panel = GameObject.Find("PanelLoadingscreen").transform;
        Assert.Equal(0f, panel.localScale.x);
        Find<MapchangeTrigger>("ToPrologue10").changeMap();
        Assert.Equal(1f, panel.localScale.x);
        Run("wait 0.1");
        Assert.Equal("Prologue10", Engine.ActiveScene);
    }

    [Fact]
    public void ATalkGoesThroughItsPages()
    {
        NewGameTo(4);
        Run(Interact);
        Assert.True(Shows("Welcome to the capital"));
        Assert.True(Find<Game>("WorldGameloop").PanelGuiRect.localScale.x == 0);
        Run("click AcceptButton");
        Assert.True(Shows("swamp is deep"));
        Run("click AcceptButton");
        Assert.True(Shows("good luck with the wall"));
        Run("click OkayButton");
        Assert.False(Shows("good luck"));
        Assert.True(Find<Game>("WorldGameloop").PanelGuiRect.localScale.x == 1);
    }

    [Fact]
    public void AChestGivesItsItemsOnceThenLint()
    {
        NewGameTo(8);
        Run(Interact);
        Assert.True(Shows("You found: 2x Small Potion HP"));
        Assert.Equal(2, GameDataBackpack.potion_hp_small);
        Run("click OkayButton\n" + Interact);
        Assert.True(Shows("You found: 1x Lint"));
        Assert.Equal(2, GameDataBackpack.potion_hp_small);
        Assert.True(GameDataTriggerChests.wasAlreadyActivated[1]);
    }

    [Fact]
    public void AChestThatVanishesOnceOpened()
    {
        NewGameTo(12);
        Run(Interact + "\nclick OkayButton");
        Assert.Equal(1, GameDataBackpack.smellingSalts);
        Assert.Null(GameObject.Find("ChestOnce"));
    }

    [Fact]
    public void AFightFromTheWorldReturnsToWhereItStarted()
    {
        NewGameTo(16);
        Vector3 before = Hero();
        Run(Interact);
        Assert.Equal("Battlescene", Engine.ActiveScene);
        Win();
        Run("click ButtonContinue");
        Assert.Equal("Prologue01", Engine.ActiveScene);
        Assert.Equal(before, Hero());
    }

    /// <summary>Attacks the first living monster each party turn until the victory panel shows.</summary>
    public static void Win()
    {
        for (int turn = 0; turn < 30 && !Shows("CoinsEarned"); turn++)
        {
            BattlesceneGameLoop loop = Find<BattlesceneGameLoop>("BattleLogic");
            if (Find<UnityEngine.UI.Button>("Button_Attack").interactable)
            {
                int target = Enumerable.Range(4, 6).First(slot => loop.combatantNotDeadYet[slot]);
                Run("click Button_Attack\nclick ButtonSlotID[" + target + "]");
            }
            Run("wait 1");
        }
    }
}

/*
 * Plays the world scenes through the example host as a player would. Tests click menu buttons,
 * hold axes for timed walks, press the touch buttons and wait, then check the hero's position, the
 * static game data and the panels' scales, where 0 across means hidden and 1 means shown. Most
 * tests begin with NewGameTo, which turns random encounters off and stands the hero below a chosen
 * NPC. Fights are won through Win and left through ButtonContinue.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The world's features, played through the example's scenes and commands.
public class WorldTests
{
    /// <summary>
    /// A cleared log and a new temporary savegame folder for each test, since the game data is
    /// shared between tests.
    /// </summary>
    public WorldTests() { Start(); }

    [Fact]
    public void NewGameArrivesAtTheStartOfPrologue01()
    {
        Run("click NewGame");
        Assert.Equal("Prologue01", Engine.ActiveScene);
        // A new game puts the hero at the map's origin and records Prologue01 as the active map.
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
        // At speed 4.5 the 3-unit walk holds the key for about 0.67 s and ends near x -3.
        Assert.Equal(-3f, Hero().x, 1);
        Run("press ButtonDown\nwait 1\nrelease ButtonDown");
        // One second on the touch button moves the hero about 4.5 units down.
        Assert.InRange(Hero().y, -4.7f, -4.4f);
        // After a touch press the keys are no longer read.
        Run(Walk(-3, 0));
        // The second key walk leaves x where it was, because keys are no longer read after a touch
        // press.
        Assert.Equal(-3f, Hero().x, 1);
    }

    [Fact]
    public void TheOldMovementScriptWalksByKeysAndTouchOnPrologue02()
    {
        Run("click LoadMap(2)");
        Assert.Equal("Prologue02", Engine.ActiveScene);
        Run(Walk(2, 0, 5));
        // This map's walk uses speed 5. One second on the left touch button then takes the hero
        // from x 2 to about -3.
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
        // 32 right and 8.6 down reach the exit into Prologue02, and the hero arrives at (0, 3).
        Assert.Equal("Prologue02", Engine.ActiveScene);
        Assert.True((Hero() - new Vector3(0, 3, 0)).magnitude < 0.2f);
        Run(Walk(0, 1.6f, 5));
        Assert.Equal("Prologue01", Engine.ActiveScene);
        // Walking 1.6 up from there leaves Prologue02 and arrives at (32, -7) in Prologue01, the
        // entry that belongs to the map just left.
        Assert.True((Hero() - new Vector3(32, -7, 0)).magnitude < 0.2f);
    }

    [Fact]
    public void TheLoadingScreenIsHiddenUntilAMapChangeShowsIt()
    {
        Run("click NewGame");
        Transform panel = GameObject.Find("PanelLoadingscreen").transform;
        Assert.Equal(0f, panel.localScale.x);
        Find<MapchangeTrigger>("ToPrologue10").changeMap();
        // changeMap shows the loading screen at once, but the scene only switches once time has
        // passed.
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
        // The world GUI is hidden during a talk and shown again after Okay.
        Assert.True(Find<Game>("WorldGameloop").PanelGuiRect.localScale.x == 0);
        Run("click AcceptButton");
        Assert.True(Shows("swamp is deep"));
        Run("click AcceptButton");
        Assert.True(Shows("good luck with the wall"));
        Run("click OkayButton");
        Assert.False(Shows("good luck"));
        Assert.True(Find<Game>("WorldGameloop").PanelGuiRect.localScale.x == 1);
        // each numbered button keeps its own page
        Run(Interact + "\nclick AcceptButton\nclick DeclineButton");
        // A second talk reaches a different page through Decline than the first talk reached
        // through Accept.
        Assert.True(Shows("Alligators live in it"));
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
        // The second opening gives only lint and leaves the potions at 2, with the chest's flag at
        // index 1 set.
        Assert.Equal(2, GameDataBackpack.potion_hp_small);
        Assert.True(GameDataTriggerChests.wasAlreadyActivated[1]);
    }

    [Fact]
    public void AChestThatVanishesOnceOpened()
    {
        NewGameTo(12);
        Run(Interact + "\nclick OkayButton");
        Assert.Equal(1, GameDataBackpack.smellingSalts);
        // After its salt is taken, this chest is gone from the scene.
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
        // After the fight the hero stands exactly where the interaction started.
        Assert.Equal(before, Hero());
    }

    [Fact]
    public void CareWonAndCareLostThenTheButtonGivesTheResultAction()
    {
        NewGameTo(20);
        Run(Interact + "\nclick CareButton\nclick CareButton\nclick CareButton\nclick CareButton\nclick CareButton\nclick CareButton");
        // Six presses win the care game, and a seventh press closes its panel.
        Assert.True(Shows("He feels much better."));
        Run("click CareButton");
        Assert.Equal(0f, GameObject.Find("PanelCare").transform.localScale.x);
        Run(Interact + "\nwait 6");
        // Doing nothing for 6 s loses the game, and the button then closes the panel as well.
        Assert.True(Shows("You did not care enough."));
        Run("click CareButton");
        Assert.Equal(0f, GameObject.Find("PanelCare").transform.localScale.x);
    }

    [Fact]
    public void TheSecondCareGamesFirstPressOnlyRaisesTheBar()
    {
        NewGameTo(20);
        Run(Interact + "\nwait 6\nclick CareButton");
        Run(Interact + "\nclick CareButton");
        Assert.Equal(1f, GameObject.Find("PanelCare").transform.localScale.x);
        // In the game after a lost one, the first press keeps the panel open and only raises the
        // bar to about 0.55 to 0.61 across.
        Assert.InRange(GameObject.Find("Bar").transform.localScale.x, 0.55f, 0.61f);
    }

    [Fact]
    public void TheShopSellsWhatThePartyCanPay()
    {
        NewGameTo(24);
        GameDataBackpack.partyCoins = 30;
        Run(Interact);
        Assert.True(Shows("Coins: 30"));
        // With 30 coins shopButton[3] is off, so the click on it below buys nothing.
        Assert.False(Find<UnityEngine.UI.Button>("shopButton[3]").interactable);
        Run("click shopButton[0]\nclick shopButton[3]");
        Assert.Equal(20, GameDataBackpack.partyCoins);
        Assert.Equal(1, GameDataBackpack.potion_hp_small);
        Assert.Equal(0, GameDataBackpack.dietcola);
        // The potion from shopButton[0] costs 10, leaving 20, and at 20 coins shopButton[1] turns
        // off.
        Assert.False(Find<UnityEngine.UI.Button>("shopButton[1]").interactable);
        Run("click ShopCloseButton");
        Assert.Equal(1f, Find<Game>("WorldGameloop").PanelGuiRect.localScale.x);
    }

    [Fact]
    public void AQuestTalkFinishesItsQuestAndStartsTheQuestCutscene()
    {
        NewGameTo(36);
        Run(Interact + "\nclick AcceptButton\nwait 0.1");
        Assert.True(GameDataCampaign.questIsDone[0]);
        Assert.NotNull(GameObject.Find("Girl(Clone)"));
        Run("wait 2");
        Assert.Null(GameObject.Find("Girl(Clone)"));
        // The cutscene's spawned actor is removed within 2 s, and the world GUI comes back.
        Assert.Equal(1f, Find<Game>("WorldGameloop").PanelGuiRect.localScale.x);
    }

    [Fact]
    public void TheTwoStepCutscenePlaysOnceAndLeavesPenceToJoin()
    {
        NewGameTo(0);
        Run(Walk(0, -11.3f) + "wait 2");
        Assert.True(Shows("Over here!"));
        Run("click AcceptButton\nclick AcceptButton\nwait 0.1");
        PrefabSpawner spawner = Find<PrefabSpawner>("WorldGameloop");
        // The cutscene has spawned three actors, and actor 2's waypoint walker is the one on its
        // own object.
        Assert.Equal(3, spawner.spawnCounter);
        Assert.Equal("PenceNormal(Clone)", spawner.actor[0].name);
        Assert.Equal("Mexican(Clone)", spawner.actor[2].name);
        Assert.Same(spawner.actor[2].GetComponent<WalkerWaypoint>(), spawner.walkerWaypoint[2]);
        Run("wait 3");
        Assert.Null(GameObject.Find("Mexican(Clone)"));
        Assert.Equal(1f, Find<Game>("WorldGameloop").PanelGuiRect.localScale.x);
        // not replayed when the zone is entered again
        Run(Walk(0, 3) + Walk(0, -3) + "wait 1");
        // Entering the zone again does not replay the cutscene, so actor 2 does not return.
        Assert.Null(GameObject.Find("Mexican(Clone)"));
        // Pence can be talked to and joins
        Run(Walk(-1, -2.5f) + Interact + "\nclick AcceptButton");
        Assert.True(GameDataParty.playerIsActivePartyMember[1]);
        // Accepting the spawned member's offer puts member 1 into battle slot 1 and sets quest 6,
        // and the actor is removed 0.1 s later.
        Assert.Equal(1, GameDataParty.partyIDBattle[1]);
        Assert.True(GameDataCampaign.questIsDone[6]);
        Run("wait 0.1");
        Assert.Null(GameObject.Find("PenceNormal(Clone)"));
    }

    [Fact]
    public void TheTimedCutsceneEndsInAFightAndLeavesBloodstains()
    {
        NewGameTo(8);
        Run(Walk(0, -11.3f) + "wait 4");
        Assert.Equal("Battlescene", Engine.ActiveScene);
        // Standing 4 s in this zone ends the cutscene in a fight and sets flag 5. The bloodstain
        // is searched in the engine's object list after the return.
        Assert.True(GameDataTriggerChests.wasAlreadyActivated[5]);
        Win();
        Run("click ButtonContinue");
        Assert.Equal("Prologue01", Engine.ActiveScene);
        Assert.Contains(Engine.Objects, o => o.name == "Bloodstain(Clone)");
    }

    [Fact]
    public void TriggerDestroyRemovesTheBarrier()
    {
        NewGameTo(16);
        Assert.NotNull(GameObject.Find("Barrier"));
        Run(Walk(0, -11.3f));
        // Crossing the trigger zone below x 16 removes the barrier.
        Assert.Null(GameObject.Find("Barrier"));
    }

    [Fact]
    public void TheSlideshowShowsItsSlidesThenGivesControlBack()
    {
        NewGameTo(24);
        Run(Walk(0, -11.3f));
        Assert.True(Shows("Once upon a time"));
        Run("click SlideshowButton");
        Assert.True(Shows("Then the wall was built."));
        Run("click SlideshowButton");
        Assert.False(Shows("wall was built"));
        // Each click moves on one slide. After the last one the slideshow closes and the world GUI
        // is shown again.
        Assert.Equal(1f, Find<Game>("WorldGameloop").PanelGuiRect.localScale.x);
    }

    [Fact]
    public void ATouchReleaseCanStartARandomEncounterButNotDuringATalk()
    {
        NewGameTo(4);
        RandomEncounter encounter = Find<RandomEncounter>("WorldGameloop");
        encounter.encounterChance = 100;
        // The first touch release is followed within 0.4 s by a talk, and no fight starts even at
        // a chance of 100.
        Run("press ButtonLeft\nrelease ButtonLeft\n" + Interact + "\nwait 1");
        Assert.Equal("Prologue01", Engine.ActiveScene);
        Run("click OkayButton\npress ButtonRight\nrelease ButtonRight\nwait 1");
        // With the talk closed, the next touch release starts a random fight, and the log names
        // the map whose battle list was loaded.
        Assert.Equal("Battlescene", Engine.ActiveScene);
        Assert.Contains(Log, line => line.Contains("Loading Battles for Map: Prologue01"));
    }

    [Fact]
    public void SaveThenLoadFromTheWorldAndFromTheMainMenu()
    {
        NewGameTo(8);
        Run(Interact + "\nclick OkayButton\nclick ButtonSave");
        Vector3 saved = Hero();
        Run(Walk(-4, 0));
        GameDataBackpack.potion_hp_small = 0;
        Run("click ButtonLoad");
        // Loading in the world restores the saved position and backpack, which undoes the walk and
        // the zeroed potions.
        Assert.Equal(saved, Hero());
        Assert.Equal(2, GameDataBackpack.potion_hp_small);
        GameDataBackpack.potion_hp_small = 0;
        GameDataTriggerChests.wasAlreadyActivated[1] = false;
        Engine.LoadScene("MainMenu");
        Run("wait 0.1\nclick LoadGame");
        Assert.Equal("Prologue01", Engine.ActiveScene);
        Assert.Equal(saved, Hero());
        Assert.Equal(2, GameDataBackpack.potion_hp_small);
        // Loading from the main menu restores the scene, the position, the potions and the chest
        // flag cleared above.
        Assert.True(GameDataTriggerChests.wasAlreadyActivated[1]);
    }

    [System.Serializable]
    class Foreign { public string name = "not a savegame"; }

    [Fact]
    public void AForeignSavegameIsRefused()
    {
        Run("click NewGame");
#pragma warning disable SYSLIB0011
        using (FileStream file = File.Create(Path.Combine(Saves, "SavegameParty.covfefe")))
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(file, new Foreign());
#pragma warning restore SYSLIB0011
        // An object of another type is written under the party savegame's name. Loading must log
        // the refusal and leave the party data untouched.
        GameDataParty.playerName[0] = "Trump";
        Run("click ButtonLoad");
        Assert.Contains(Log, line => line.Contains("SerializationException") && line.Contains("Unexpected type in savegame"));
        Assert.Equal("Trump", GameDataParty.playerName[0]);
    }

    [Fact]
    public void DealVisionShowsTheHintsForThreeSeconds()
    {
        NewGameTo(4);
        Assert.False(Shows("Text GuiDealVisionText(Clone): Citizen"));
        Run("click ButtonDealVision");
        Assert.True(Shows("Text GuiDealVisionText(Clone): Citizen"));
        Run("wait 2.8");
        Assert.True(Shows("Text GuiDealVisionText(Clone): Citizen"));
        Run("wait 0.3");
        // The hint is still shown at 2.8 s and gone by 3.1 s, so it lasts about three seconds.
        Assert.False(Shows("Text GuiDealVisionText(Clone): Citizen"));
    }

    [Fact]
    public void TheRandomWalkerAndTheWaypointWalkerMove()
    {
        Run("click NewGame");
        Vector3 wanderer = GameObject.Find("Wanderer").transform.position;
        Run("wait 1.5");
        // at its speed of 3
        Assert.InRange((GameObject.Find("Wanderer").transform.position - wanderer).magnitude, 4.3f, 4.7f);
        Assert.InRange(GameObject.Find("Guard").transform.position.x, -16f, -15f);
        Run("wait 3");
        // back from waypoint 21 (x -10) towards waypoint 20 (x -20)
        Assert.InRange(GameObject.Find("Guard").transform.position.x, -15.5f, -13.5f);
        // the patrol's six waypoints outnumber its five animations
        Assert.True(Find<WalkerWaypoint>("Patrol").hasReachedLastWaypoint);
        // The patrol stops at its last waypoint, x -25.
        Assert.Equal(-25f, GameObject.Find("Patrol").transform.position.x, 0);
    }

    [Fact]
    public void TheWalkersMexicanAIIsInjuredAndActsAtRandom()
    {
        Run("click NewGame");
        Mexican_AI ai = Find<Mexican_AI>("Wanderer");
        ai.injured(5);
        // injured(5) leaves 25, so the walker starts with 30 life.
        Assert.Equal(25, ai.life);
        for (int i = 0; i < 20; i++)
        {
            ai.random_act_in_battle();
            // Every draw stays from 0 to 5.
            Assert.InRange(ai.randomNumber, 0, 5);
        }
    }

    [Fact]
    public void StoryTalksSetTheirFlags()
    {
        NewGameTo(-4);
        // Bye leaves the offer untaken.
        Run(Interact + "\nclick OkayButton");
        Assert.False(GameDataCampaign.questIsDone[3]);
        Run(Interact + "\nclick AcceptButton");
        // Okay leaves quest 3 open, and accepting on a second talk sets it.
        Assert.True(GameDataCampaign.questIsDone[3]);
        Run(Walk(-4, 0) + Interact + "\nclick AcceptButton");
        Assert.True(GameDataCampaign.questIsDone[7]);
        Run(Walk(-4, 0) + Interact + "\nclick AcceptButton");
        Assert.True(GameDataParty.playerCastMagic_0[0]);
        Run(Walk(-4, 0) + Interact);
        // This talk sets quest 9 only on Accept, not when it opens.
        Assert.False(GameDataCampaign.questIsDone[9]);
        Run("click AcceptButton");
        Assert.True(GameDataCampaign.questIsDone[9]);
    }

    [Fact]
    public void MerkelJoinsThePartyOnPrologue10()
    {
        Run("click NewGame");
        GameObject.Find("WorldGameloop").GetComponent<RandomEncounter>().encounterChance = 0;
        Run(Walk(40, 0) + Walk(0, -8.6f));
        Assert.Equal("Prologue10", Engine.ActiveScene);
        Run(Walk(4, 0, 5) + Interact);
        Assert.True(Shows("Shall I join you?"));
        Run("click AcceptButton");
        // Accepting puts member 3 into battle slot 2, makes it active and sets quest 10.
        Assert.Equal(3, GameDataParty.partyIDBattle[2]);
        Assert.True(GameDataParty.playerIsActivePartyMember[3]);
        Assert.True(GameDataCampaign.questIsDone[10]);
    }

    [Fact]
    public void AQuestFightMarksItsQuestOnVictory()
    {
        NewGameTo(32);
        Run(Interact + "\nclick AcceptButton");
        Assert.Equal("Battlescene", Engine.ActiveScene);
        Assert.Equal("killedFeardemon", GameDataMonsters.questName);
        // This NPC's fight carries its quest name and a first monster with its own animation.
        Assert.Equal("SicklyShadow", GameDataMonsters.monsterAnimation[0]);
        Assert.Equal("Average Mexican", GameDataMonsters.monsterName[1]);
        Win();
        Run("click ButtonContinue");
        Assert.True(GameDataCampaign.questIsDone[4]);
    }

    [Fact]
    public void AFightWithoutAQuestMarksNoQuest()
    {
        NewGameTo(32);
        Run(Interact + "\nclick OkayButton\n" + Walk(-4, 0) + Interact + "\nclick AcceptButton");
        Assert.Equal("Battlescene", Engine.ActiveScene);
        Win();
        Run("click ButtonContinue");
        // Declining the first NPC and fighting the one 4 units left starts a fight with no quest,
        // so quest 4 stays open.
        Assert.False(GameDataCampaign.questIsDone[4]);
    }

    [Fact]
    public void ACareQuestWonLeadsToItsQuestFight()
    {
        NewGameTo(44);
        // Accepting starts the care game, and seven presses carry it on into the quest fight.
        Run(Interact + "\nclick AcceptButton\nclick CareButton\nclick CareButton\nclick CareButton\nclick CareButton\nclick CareButton\nclick CareButton\nclick CareButton");
        Assert.Equal("Battlescene", Engine.ActiveScene);
        Win();
        Run("click ButtonContinue");
        Assert.True(GameDataCampaign.questIsDone[1]);
    }

    [Fact]
    public void TheDebugNpcsTalk()
    {
        NewGameTo(-24);
        Run(Interact);
        Assert.True(Shows("No me gusta"));
        Run("click OkayButton" + "\n" + Walk(-12, 0) + Interact);
        Assert.True(Shows("Welcome to the capital"));
        Run("click OkayButton" + "\n" + Walk(4, 0) + Interact);
        // The third NPC reads a 4-entry dialogue from JSON instead of the capital greeting.
        Assert.Equal(4, Find<PanelDialogue>("PanelDialogue").dialogueFromJson.Length);
        Assert.False(Shows("Welcome to the capital"));
    }

    [Fact]
    public void TheDebugNpcsStartTheTutorialAndTheFightAgainstSix()
    {
        NewGameTo(-28);
        Run(Interact);
        Assert.Equal("Battlescene", Engine.ActiveScene);
        // This fight fills monster index 5, so six monsters take part.
        Assert.Equal("El Kartoffel", GameDataMonsters.monsterName[5]);
        // Start resets the log and the savegame folder halfway through, so the second new game
        // begins clean.
        Start();
        NewGameTo(-20);
        Run(Interact);
        Assert.Equal("Tutorial01", Engine.ActiveScene);
    }
}

/*
 * Plays whole battles through the example host. Each test starts a fresh game through the
 * constructor, walks to an NPC, starts the fight, then clicks battle buttons and waits seconds of
 * game time while reading the static game data and the BattlesceneGameLoop on "BattleLogic".
 * Combatant slots 0 to 3 hold the party and slots 4 to 9 the monsters, and the tests read monster
 * index 0 as the one in slot 4. Whether the party may act is read from whether the attack button
 * is clickable.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

// The battle, from a fight started in the world to its end.
public class BattleTests
{
    /// <summary>
    /// Each test gets a cleared log and its own savegame folder, because the game data lives in
    /// static fields that every test shares.
    /// </summary>
    public BattleTests() { Start(); }

    /// <summary>
    /// The loop is looked up on every use rather than kept, so each read sees the battle scene that
    /// is active at that moment.
    /// </summary>
    static BattlesceneGameLoop Loop { get { return Find<BattlesceneGameLoop>("BattleLogic"); } }

    /// <summary>
    /// The attack button is clickable only while a party member may act, and it turns off while a
    /// submenu is open.
    /// </summary>
    static bool PartyTurn { get { return Find<Button>("Button_Attack").interactable; } }

    /// <summary>A new game, set up by the test, and a fight with the NPC at (x, 4).</summary>
    static void Fight(float x, System.Action setUp = null)
    {
        NewGameTo(x);
        // setUp runs after the walk and before the interaction, so any party or backpack change
        // made there is in place when the fight reads the data.
        if (setUp != null) setUp();
        Run(Interact);
        Assert.Equal("Battlescene", Engine.ActiveScene);
    }

    // The monster in slot 4 plays the clip as if its AI had picked it this turn.
    static void MonsterPlays(int clip) { Loop.CombatantPrefabManager.animationControlScript[4].AnimationForceNumber(clip); }

    [Fact]
    public void AFightStartsWithThePartyAndTheMonstersFromTheData()
    {
        Fight(16);
        Assert.Equal("Average Mexican", GameDataMonsters.monsterName[1]);
        Assert.Equal(20, GameDataMonsters.monsterCurrentHP[1]);
        // Slot 0 is the one-member starting party, and slots 4 and 5 are the two monsters of the
        // NPC at 16; every other slot is empty.
        bool[] alive = { true, false, false, false, true, true, false, false, false, false };
        Assert.Equal(alive, Loop.combatantNotDeadYet);
        Assert.True(Shows("Text Player_0_HP: HP: 90/90"));
        Assert.True(PartyTurn);
    }

    [Fact]
    public void AnAttackLowersTheMonstersHpShowsTheNumberAndPassesTheTurn()
    {
        Fight(16);
        // Picking slot 4 attacks it, and 0.6 s lets the hit land and show its floating number.
        Run("click Button_Attack\nclick ButtonSlotID[4]\nwait 0.6");
        // The monster starts at 20 HP, so a hit of 21 or 22 leaves it at -1 or -2. The expected
        // floating text is built from that same number.
        int damage = 20 - GameDataMonsters.monsterCurrentHP[0];
        Assert.InRange(damage, 21, 22);
        Assert.True(Shows("Text FloatingText(Clone): " + damage));
        // After 1.5 s more the struck monster is marked dead and the turn has passed to the other
        // monster.
        Run("wait 1.5");
        Assert.False(Loop.combatantNotDeadYet[4]);
        Assert.False(PartyTurn);
        Run("wait 2");
        // Two seconds later the second monster has hit member 0 once, for 2 to 4 points, and the
        // party may act again.
        Assert.InRange(GameDataParty.playerCurrentHP[0], 86, 88);
        Assert.True(PartyTurn);
    }

    [Fact]
    public void AMonsterThatMovesFirstPlaysItsTurn()
    {
        // The fight from the NPC at 52 opens with a monster's turn, so the party's buttons start
        // off, and 3 s covers that turn.
        Fight(52);
        Assert.False(PartyTurn);
        Run("wait 3");
        Assert.True(GameDataParty.playerCurrentHP[0] < 90);
        Assert.True(PartyTurn);
    }

    [Fact]
    public void APotionHealsAndLeavesOneFewer()
    {
        // Two small potions, and member 0 starts at 50 of 90 HP.
        Fight(16, () => { GameDataBackpack.potion_hp_small = 2; GameDataParty.playerCurrentHP[0] = 50; });
        Run("click Button_Item\nclick itemButton[0]");
        // While an item is being aimed, the monster slot's button is not shown, so the potion can
        // only go to the party.
        Assert.False(Shows("Button ButtonSlotID[4]"));
        Run("click ButtonSlotID[0]\nwait 0.6");
        // One small potion heals 20, taking 50 to 70, and the stock drops from 2 to 1.
        Assert.Equal(70, GameDataParty.playerCurrentHP[0]);
        Assert.Equal(1, GameDataBackpack.potion_hp_small);
        Run("wait 1.5");
        // Using an item spends the turn just as an attack does.
        Assert.False(PartyTurn);
    }

    [Fact]
    public void SmellingSaltsReviveAFallenMember()
    {
        Fight(16, () =>
        {
            GameDataBackpack.smellingSalts = 1;
            GameDataParty.playerIsActivePartyMember[1] = true;
            GameDataParty.partyIDBattle[1] = 1;
            // Member 1 is put into battle slot 1 with 0 HP, so it enters the fight already fallen.
            GameDataParty.playerCurrentHP[1] = 0;
        });
        Assert.False(Loop.combatantNotDeadYet[1]);
        // The fight may open with a monster's turn, and two seconds let that turn finish first.
        if (!PartyTurn) Run("wait 2");
        Run("click Button_Item\nclick itemButton[4]\nclick ButtonSlotID[1]\nwait 0.6");
        Assert.True(Loop.combatantNotDeadYet[1]);
        // The revived member comes back with 15 HP, and the only salt is used up.
        Assert.Equal(15, GameDataParty.playerCurrentHP[1]);
        Assert.Equal(0, GameDataBackpack.smellingSalts);
    }

    [Fact]
    public void TrumpsBladeStrikesAMonsterAndEndsTheTurn()
    {
        // Member 0 is given the first spell before the fight reads the party.
        Fight(16, () => GameDataParty.playerCastMagic_0[0] = true);
        Run("click Button_Special");
        Assert.True(Shows("Text spellText[0]: The Best Blade / 1 AP"));
        Run("click spellButton[0]\nclick ButtonSlotID[4]\nwait 0.6");
        // The 1 AP cost leaves 1, so the member started this fight with 2.
        Assert.Equal(1, GameDataParty.playerCurrentMP[0]);
        // One cast takes the 20-HP monster in slot 4 below zero.
        Assert.True(GameDataMonsters.monsterCurrentHP[0] < 0);
        Run("wait 1.5");
        Assert.False(PartyTurn);
    }

    [Fact]
    public void MerkelsPartySpellHealsEveryoneWithoutATarget()
    {
        Fight(16, () =>
        {
            GameDataParty.playerIsActivePartyMember[3] = true;
            GameDataParty.partyIDBattle[2] = 3;
            GameDataParty.playerCurrentHP[0] = 30;
            // Member 3 joins in battle slot 2. It and member 0 both start hurt, so the heal can be
            // seen on each.
            GameDataParty.playerCurrentHP[3] = 10;
        });
        // Turns pass, attacking slot 4 while it lives and slot 5 after that, until battle slot 2
        // is the acting player; ten rounds cap the loop.
        for (int turn = 0; turn < 10 && Loop.actingPlayer != 2; turn++)
        {
            if (PartyTurn) Run("click Button_Attack\nclick ButtonSlotID[" + (Loop.combatantNotDeadYet[4] ? 4 : 5) + "]");
            Run("wait 2");
        }
        Run("click Button_Special\nclick spellButton[0]");
        // The shown lines list slot buttons with this prefix, and none appear, so the party spell
        // asks for no target.
        Assert.DoesNotContain(Show(), line => line.StartsWith("> Button ButtonSlotID"));
        Run("wait 0.6");
        Assert.Equal(12, GameDataParty.playerCurrentMP[3]);
        // The spell heals 30, taking member 3 from 10 to 40, and costs MP, leaving 12. Member 0
        // only has to end at 70 or more, because monsters may strike him during the loop.
        Assert.Equal(40, GameDataParty.playerCurrentHP[3]);
        Assert.True(GameDataParty.playerCurrentHP[0] >= 70);
    }

    [Fact]
    public void TheBackButtonReturnsToTheActions()
    {
        Fight(16);
        Run("click Button_Item");
        Assert.False(PartyTurn);
        Run("click Button_Back");
        // Back hides the item panel by scaling it to 0 across and makes the attack button
        // clickable again.
        Assert.Equal(0f, GameObject.Find("PanelItems").transform.localScale.x);
        Assert.True(PartyTurn);
    }

    [Fact]
    public void TheChargingMonsterChargesTwiceThenStrikesAndTheGameIsOver()
    {
        // The monster of the NPC at 56 acts first and announces its charge within 0.6 s.
        Fight(56);
        Run("wait 0.6");
        Assert.True(Shows("Text Infotext: Charging Bull charges..."));
        for (int turn = 0; turn < 2; turn++)
        {
            Run("wait 2");
            Assert.True(PartyTurn);
            // While it charges, member 0 keeps all 90 HP. Each round the party attacks slot 4 and
            // then waits 2.5 s.
            Assert.Equal(90, GameDataParty.playerCurrentHP[0]);
            Run("click Button_Attack\nclick ButtonSlotID[4]\nwait 2.5");
        }
        Run("wait 1");
        // After the second charge the strike takes member 0 far below zero.
        Assert.True(GameDataParty.playerCurrentHP[0] < -9000);
        Run("wait 2");
        // The death picture shows 2 s later, and 6 s after that the game is back in the main menu.
        Assert.True(Shows("Sprite GuiYouDied"));
        Run("wait 6");
        Assert.Equal("MainMenu", Engine.ActiveScene);
    }

    [Fact]
    public void VictoryGivesCoinsXpAndALevelThenReturnsToTheWorld()
    {
        Fight(16);
        // Win attacks the first living monster each party turn until the result panel shows.
        Win();
        Assert.True(Shows("Text CoinsEarned: Coins: 0 + 30 = 30"));
        // The 30 coins are added to 0, and member 0 reaches level 2 with 20 experience.
        Assert.True(Shows("Text Player0XP: Gained a level!"));
        Assert.Equal(30, GameDataBackpack.partyCoins);
        Assert.Equal(2, GameDataParty.playerLevel[0]);
        Assert.Equal(20, GameDataParty.playerExperience[0]);
        Run("click ButtonContinue");
        // Continue returns to the map the fight came from.
        Assert.Equal("Prologue01", Engine.ActiveScene);
    }

    [Fact]
    public void AMonsterSpellHitsThroughItsSpellEffect()
    {
        Fight(48);
        // Clip 5 sets off the events the host registered for that clip, and 1.1 s lets them fire.
        MonsterPlays(5);
        Run("wait 1.1");
        // willpower 6 twice, less Trump's defence 4
        Assert.Equal(82, GameDataParty.playerCurrentHP[0]);
        // The cast costs MP, leaving the monster at 2.
        Assert.Equal(2, GameDataMonsters.monsterCurrentMP[0]);
        // Trump's own defence buff, here stronger than the spell, leaves him unhurt.
        Loop.buffDefense[0] = 20;
        // With its timer at 9 the buff is still running when the second cast lands, so member 0
        // stays at 82.
        Loop.timerBuffDefense[0] = 9;
        MonsterPlays(5);
        Run("wait 1.1");
        Assert.Equal(82, GameDataParty.playerCurrentHP[0]);
    }

    [Fact]
    public void FakeNewsTurnsTheMonstersMoveIntoItsFakeNewsClip()
    {
        Fight(60);
        MonsterPlays(5);
        Run("wait 1.1");
        // Clip 5 of this NPC's monster is turned into the fake news clip, which records the
        // trigger at index 0 and still hurts member 0.
        Assert.True(Loop.CombatantPrefabManager.enemyAi[4].fakeNewsWasTriggered[0]);
        Assert.True(GameDataParty.playerCurrentHP[0] < 90);
        Run("wait 1.5");
        // The party gets its turn back 1.5 s later.
        Assert.True(PartyTurn);
    }

    [Fact]
    public void ABrutalKillCostsTrumpAnApAndEndsInGameOver()
    {
        Fight(64);
        MonsterPlays(5);
        Run("wait 3");
        // The kill takes member 0 from 2 AP to 1 and leaves him dead.
        Assert.Equal(1, GameDataParty.playerCurrentMP[0]);
        Assert.False(Loop.combatantNotDeadYet[0]);
        Run("wait 7");
        // With the only member down, 7 s more lead back to the main menu.
        Assert.Equal("MainMenu", Engine.ActiveScene);
    }

    [Fact]
    public void TheBattleDialogueContinuesAndCloses()
    {
        Fight(60);
        // Clip 6 opens the battle dialogue and the press conference info text.
        MonsterPlays(6);
        Run("wait 0.6");
        Assert.True(Shows("Text PresentDialogue: Let me explain what you really saw."));
        Assert.True(Shows("Text Infotext: The Spin Doctor calls a press conference"));
        Run("click AcceptButton");
        Assert.True(Shows("Text PresentDialogue: Nothing. You saw nothing."));
        Run("click OkayButton");
        // Accept turns to the next page, and Okay closes the panel by scaling it to 0 across.
        Assert.Equal(0f, GameObject.Find("PanelDialogue").transform.localScale.x);
    }

    static void ToPrologue10()
    {
        Run("click NewGame");
        GameObject.Find("WorldGameloop").GetComponent<RandomEncounter>().encounterChance = 0;
        // From the start, 40 right and then 8.6 down reach the change into Prologue10. The
        // encounter chance is 0, so no random fight cuts the walk short.
        Run(Walk(40, 0) + Walk(0, -8.6f));
        Assert.Equal("Prologue10", Engine.ActiveScene);
    }

    [Fact]
    public void TheMerkelFightEndsThroughFinishHer()
    {
        ToPrologue10();
        // On Prologue10 the walk is timed at speed 5, and declining this NPC starts the fight.
        Run(Walk(4, 0, 5) + Interact + "\nclick DeclineButton");
        Assert.Equal("Battlescene", Engine.ActiveScene);
        // Battle slot 2 holds 10, the value a new game puts in its unused slots, so member 3 has
        // not joined for this fight.
        Assert.Equal(10, GameDataParty.partyIDBattle[2]);
        Win();
        Run("wait 2");
        Assert.False(Shows("CoinsEarned"));
        Assert.True(Shows("Button ButtonFinishHer"));
        // After the win the result panel waits for FinishHer; clicking it and waiting 4.5 s bring
        // the panel up.
        Run("click ButtonFinishHer\nwait 4.5");
        Assert.True(Shows("CoinsEarned"));
    }

    [Fact]
    public void TheThreeWaveFightEndsInVictory()
    {
        ToPrologue10();
        Run(Walk(8, 0, 5) + Interact + "\nclick AcceptButton");
        Assert.Equal("Obama Demon", GameDataMonsters.monsterName[3]);
        Win();
        // Win stops as soon as the next wave's scene loads, so presentRound reads 1 after the
        // first wave and 2 after the second.
        Assert.Equal(1, GameDataMonsters.presentRound);
        Assert.Equal("Bodyguard", GameDataMonsters.monsterName[1]);
        Win();
        Assert.Equal(2, GameDataMonsters.presentRound);
        Win();
        // The third Win ends at the result panel, and Continue returns to the map of the fight.
        Assert.True(Shows("CoinsEarned"));
        Run("click ButtonContinue");
        Assert.Equal("Prologue10", Engine.ActiveScene);
    }
}

/*
 * Registers the battle scene's builder and the battle prefabs. Each combatant prefab gets a
 * renderer, an animator whose clips call named methods at set times, and the same control, command
 * and AI components, with any per-monster AI settings applied last. The Battlescene builder lays
 * out the canvas panels and buttons, then adds the BattleLogic components at the end. Its button
 * listeners go through the local loop variable, which is read when a button is clicked rather than
 * when it is wired. Register must run before the scene or any of these prefabs can be built by
 * name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

// The scene "Battlescene" as the battle scripts find it, its prefabs, and the events of their clips.
static class BattleScene
{
    /// <summary>
    /// Item ids in the order of the item buttons: button i uses entry i. The item loop reads
    /// indexes 0 to 6, so this array must keep at least seven entries.
    /// </summary>
    static readonly string[] itemNames = { "potion_hp_small", "potion_hp_medium", "potion_mp_small", "potion_mp_medium", "smellingSalts", "dietpill", "dietcola" };

    public static void Register()
    {
        Engine.RegisterScene("Battlescene", Battlescene);

        // The party: attack (1), item (4), spell (5), brutally killed (13), resurrected (14), "Finish her!" (8).
        Actor("TrumpNormal", null, a =>
        {
            Party(a);
            // On top of the shared party events, clip 5 attacks and then returns to idle, clip 8
            // only returns to idle, and clip 14 ends the turn at 0.5 before idling at 1.
            a.AddEvent(5, 0.5f, "Attack");
            a.AddEvent(5, 1f, "animationBackToIdle");
            a.AddEvent(8, 1f, "animationBackToIdle");
            a.AddEvent(14, 0.5f, "endFuckingTurn");
            a.AddEvent(14, 1f, "animationBackToIdle");
        });
        // This member gets only the events from Party.
        Actor("Pence", null, Party);
        // Merkel is party member and foe: as a foe she attacks, and her clip 99 ends the Merkel fight.
        Actor("Merkel", null, a =>
        {
            Party(a);
            // Party sets no clip 5 events, so here clip 5 heals the party instead of attacking.
            a.AddEvent(5, 0.5f, "healParty");
            a.AddEvent(5, 1f, "animationBackToIdle");
            a.AddEvent(99, 1f, "PlayerWinEndScreen");
        });
        // No clip events, but the prefab still gets every component that Actor adds.
        Actor("SicklyShadow", null, a => { });

        // The monsters: the clips the AI picks (1, 5, 6, 7) and the fake-news clips (8 to 10).
        Monster("MexicanAverage", null, (1, "Attack", null));
        Monster("Reporter", null, (1, "Attack", null), (5, "EnemyFireSpell01", null));
        Monster("Drone", null, (1, "harmParty", null), (5, "EnemyDroneAttackOneSpell", null), (6, "EnemyDroneAttackAllSpell", null), (7, "EnemySpearAttackSpell", null));
        // The AI is set up for a charge: action 6 charges, action 7 is the charge attack, and 2
        // charges are needed. Clip 6 calls BuffStat with the arguments "Attack", 5 and 2.
        Monster("Bull", ai => { ai.hasChargeAttack = true; ai.idChargingAction = 6; ai.idChargeAttack = 7; ai.needsCharges = 2; },
            (1, "Attack", null), (6, "BuffStat", new object[] { "Attack", 5, 2 }), (7, "SavageAttack", null));
        // numberOfFakeNews 3 matches the three fake-news clips 8, 9 and 10. Clip 6 runs three
        // calls at the same 0.5 mark, in this order: a message, the dialogue, then the end of the
        // turn.
        Monster("SpinDoctor", ai => { ai.useFakeNewsSuccessively = true; ai.numberOfFakeNews = 3; },
            (1, "EnemyHealAll", null), (5, "undoTurnWithFakeNews", null), (6, "displayMessage", new object[] { "The Spin Doctor calls a press conference" }),
            (6, "startDialogue", new object[] { "BattleSpinDoctor" }), (6, "endFuckingTurn", null), (7, "EnemyFireSpell02", null),
            (8, "Attack", null), (9, "harmParty", null), (10, "EnemyFireSpell02", null));
        Monster("Executioner", null, (1, "Attack", null), (5, "brutalInstaKillTarget", null));
        Monster("ObamaDemon", null, (1, "Attack", null));

        // A UI text object; its control component is added after the Text it works on.
        Engine.RegisterPrefab("Battlescene/FloatingText", go =>
        {
            go.AddComponent<RectTransform>();
            go.AddComponent<CanvasRenderer>();
            go.AddComponent<Text>();
            go.AddComponent<FloatingTextControl>();
        });
        // Clips 1, 2, 5 and 7 call InflictDamage and clip 6 calls InflictDamageWholeParty, all at
        // 0.5. All five of these clips then call StartEffect with argument 0 at 0.8, so the damage
        // call comes first on every clip.
        Engine.RegisterPrefab("Battlescene/SpellEffects", go =>
        {
            Animator a = go.AddComponent<Animator>();
            go.AddComponent<SpellEffectControl>();
            foreach (int effect in new[] { 1, 2, 5, 7 }) a.AddEvent(effect, 0.5f, "InflictDamage");
            a.AddEvent(6, 0.5f, "InflictDamageWholeParty");
            foreach (int effect in new[] { 1, 2, 5, 6, 7 }) a.AddEvent(effect, 0.8f, "StartEffect", 0);
        });
        Engine.RegisterPrefab("Battlescene/BattleTargetEffects", go =>
        {
            go.AddComponent<Animator>();
            go.AddComponent<AnimationTargetEffectsControl>();
        });
    }

    /// <summary>
    /// Events shared by the party prefabs. The attack and item clips call their action at 0.5 and
    /// return to idle at 1. Clip 13 gets no idle event here.
    /// </summary>
    static void Party(Animator a)
    {
        a.AddEvent(1, 0.5f, "Attack");
        a.AddEvent(1, 1f, "animationBackToIdle");
        a.AddEvent(4, 0.5f, "useItem");
        a.AddEvent(4, 1f, "animationBackToIdle");
        a.AddEvent(13, 0.5f, "brutalInstaKillTryResurrect");
    }

    /// <summary>
    /// Registers the prefab "Battlescene/Battle" plus the animation name. The builder lambda, not
    /// Actor itself, creates the components. The clip events are added to the Animator before
    /// AnimationControl is added. The editor callback runs last, once EnemyAI exists; a null editor
    /// leaves the AI at its defaults.
    /// </summary>
    static void Actor(string animation, System.Action<EnemyAI> editor, System.Action<Animator> clips)
    {
        Engine.RegisterPrefab("Battlescene/Battle" + animation, go =>
        {
            go.AddComponent<Renderer>();
            clips(go.AddComponent<Animator>());
            go.AddComponent<AnimationControl>();
            go.AddComponent<BattleCommands>();
            EnemyAI ai = go.AddComponent<EnemyAI>();
            if (editor != null) editor(ai);
        });
    }

    // Each clip calls its actions half a second in and goes back to idle at its end.
    static void Monster(string animation, System.Action<EnemyAI> editor, params (int clip, string method, object[] args)[] events)
    {
        // Null arguments become an empty array, so AddEvent always gets an argument array. For
        // example, the Reporter's (1, Attack) and (5, EnemyFireSpell01) give clips 1 and 5 one
        // call each at 0.5.
        Actor(animation, editor, a =>
        {
            foreach (var e in events) a.AddEvent(e.clip, 0.5f, e.method, e.args ?? new object[0]);
            // A clip listed several times still gets one idle event, because the clip numbers are
            // made distinct first. For example, the SpinDoctor's clip 6 is listed three times but
            // gets one idle event.
            foreach (int clip in events.Select(e => e.clip).Distinct()) a.AddEvent(clip, 1f, "animationBackToIdle");
        });
    }

    /// <summary>
    /// Object names are built from loop indexes so that scripts can find them by name, e.g.
    /// Player_2_MP for i = 2 and stat _MP, or itemButton[3].
    /// </summary>
    static void Battlescene()
    {
        Transform canvas = Ui("CanvasBattle").transform;
        GameObject partyStats = Ui("Panel_Partystats", canvas);
        PanelParty panelParty = partyStats.AddComponent<PanelParty>();
        // Four party rows of three texts each. For i = 0 this gives Player_0_Name, Player_0_HP and
        // Player_0_MP.
        for (int i = 0; i < 4; i++)
            foreach (string stat in new[] { "_Name", "_HP", "_MP" }) Text("Player_" + i + stat, partyStats.transform);
        GameObject info = Ui("Panel_Infotext", canvas);
        info.AddComponent<PanelInfo>();
        Text("Infotext", info.transform);

        GameObject logic = Obj("BattleLogic");
        // BattleLogic's own components are added last (below); the buttons need the game loop now.
        BattlesceneGameLoop loop = null;
        GameObject buttons = Ui("PanelBattleButtons", canvas);
        // The living-target choice is added before the attack command, since Button adds its
        // listeners in argument order.
        Button("Button_Attack", buttons.transform, () => loop.TargetGuiChooseLiving(), () => loop.UseAttackButton());
        // Kept so that the spell panel's LoadSpells can be added once the panel exists. A Special
        // click then runs the loop's magic handler first and LoadSpells second.
        Button special = Button("Button_Special", buttons.transform, () => loop.UseMagicButton());
        Button("Button_Item", buttons.transform, () => loop.UseItemButton());
        Button("Button_Back", buttons.transform, () => loop.UseBackToMainMenuButton());

        GameObject spells = Ui("PanelSpells", canvas);
        PanelSpells panelSpells = spells.AddComponent<PanelSpells>();
        spells.AddComponent<PanelSpellsActionParty>();
        spells.AddComponent<PanelSpellsActionSingleEnemy>();
        special.onClick.AddPersistentListener(panelSpells.LoadSpells);
        // Three spell buttons, each with its label as a child (spellText[0] under spellButton[0]),
        // all calling the spell panel's chooseTarget.
        for (int i = 0; i < 3; i++) Text("spellText[" + i + "]", Button("spellButton[" + i + "]", spells.transform, panelSpells.chooseTarget).transform);

        GameObject items = Ui("PanelItems", canvas);
        PanelItems panelItems = items.AddComponent<PanelItems>();
        // Each item button gets three listeners in order: record the item, open the matching
        // target choice, then the item panel's chooseTarget.
        for (int i = 0; i < 7; i++)
        {
            // Declared inside the loop body, so each lambda captures its own item rather than one
            // shared variable.
            string item = itemNames[i];
            Button b = Button("itemButton[" + i + "]", items.transform, () => loop.setItemUsed(item));
            // Smelling salts are for the fallen; every other item for the living.
            if (item == "smellingSalts") b.onClick.AddPersistentListener(() => loop.TargetGuiChooseDead());
            else b.onClick.AddPersistentListener(() => loop.TargetGuiChooseLiving());
            b.onClick.AddPersistentListener(panelItems.chooseTarget);
            Text("itemText[" + i + "]", b.transform);
        }

        for (int i = 0; i < 10; i++)
        {
            // A copy of i for each iteration. A lambda that captured the for variable itself would
            // read 10 when clicked, so every slot would enter 10.
            int slot = i;
            // The slots are direct children of the canvas, not of any panel.
            Button("ButtonSlotID[" + i + "]", canvas, () => loop.EnterTargetManually(slot));
        }

        GameObject victory = Ui("PanelVictory", canvas);
        victory.AddComponent<PanelVictory>();
        for (int i = 0; i < 4; i++) { Text("Player" + i + "Name", victory.transform); Text("Player" + i + "XP", victory.transform); }
        for (int i = 0; i < 6; i++) Text("Item" + i, victory.transform);
        Text("XpEarned", victory.transform);
        Text("CoinsEarned", victory.transform);
        // The continue label is the only victory text given a value here; the others start empty.
        Text("ContinueText", Button("ButtonContinue", victory.transform, () => loop.UseBackToWorldmapButton()).transform, "Continue");

        GameObject grab = Ui("PanelPussyGrab", canvas);
        PanelPussyGrab panelGrab = grab.AddComponent<PanelPussyGrab>();
        Text("TextFinishHer", grab.transform);
        // This button calls the panel's own method, not the game loop.
        Button("ButtonFinishHer", grab.transform, panelGrab.StartPussyGrab);

        GameObject dialogue = Ui("PanelDialogue", canvas);
        dialogue.AddComponent<PanelDialogueBattle>();
        dialogue.AddComponent<PanelDialogueActionCloseBattle>();
        dialogue.AddComponent<PanelDialogueActionContinueBattle>();
        // Gives this panel the same child names as the world dialogue panel.
        WorldScenes.DialogueChildren(dialogue.transform);

        GameObject icon = Obj("GuiActivePlayerIcon");
        icon.AddComponent<Animator>();
        icon.AddComponent<GuiActivePlayerIcon>();
        GameObject youDied = Obj("GuiYouDied");
        youDied.AddComponent<Animator>();
        // The renderer starts disabled, so Host.Show lists no sprite for this object until
        // something enables it.
        youDied.AddComponent<Renderer>().enabled = false;
        youDied.AddComponent<GuiAnimationControl>();
        Ui("CanvasFloatingText", canvas);

        // Created last: its Start plays the first turn with what the other objects' Start set up.
        loop = logic.AddComponent<BattlesceneGameLoop>();
        // BattleCommands appears here and also on each combatant prefab.
        logic.AddComponent<BattleLoader>();
        logic.AddComponent<BattlesceneActorPrefabManager>();
        logic.AddComponent<AnimationConfig>();
        logic.AddComponent<BattlesceneTargetDefault>();
        logic.AddComponent<BattleCommands>();
    }
}

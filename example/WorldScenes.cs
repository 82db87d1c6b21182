/*
 * Registers the world map builders and the world prefabs. Every map builder starts from Frame,
 * which makes the game-loop object, the tagged hero, the touch controls and the shared panels.
 * Frame returns a World record that the builder then adjusts with arrival points and encounter
 * settings. The builders then place NPCs, trigger zones, waypoints and walkers by name and
 * position. Prologue10 and the other small maps reuse one layout with a single exit back to
 * Prologue01.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using static Build;

// The world maps as the editor lays them out: the frame every map has, each map's NPCs, triggers and
// waypoints, and the world prefabs the scripts instantiate.
static class WorldScenes
{
    public static void Register()
    {
        Engine.RegisterScene("Prologue01", Prologue01);
        // These maps and Prologue10 use the old movement script; only Prologue01 uses the new one.
        Engine.RegisterScene("Prologue02", () => SmallMap(true));
        Engine.RegisterScene("Prologue03", () => SmallMap(true));
        Engine.RegisterScene("WorldmapDebug", () => SmallMap(true));
        Engine.RegisterScene("Tutorial01", () => SmallMap(true));
        Engine.RegisterScene("Prologue10", Prologue10);

        Engine.RegisterPrefab("Worldscene/Bloodstain", go => go.AddComponent<Renderer>());
        Engine.RegisterPrefab("Worldscene/GuiDealVisionText", go =>
        {
            go.AddComponent<RectTransform>();
            go.AddComponent<CanvasRenderer>();
            go.AddComponent<Text>();
            go.tag = "dealVisionText";
        });
        // Tagged like the placed waypoints, but no ids are set here.
        Engine.RegisterPrefab("Worldscene/Waypoint", go => { go.tag = "waypoint"; go.AddComponent<Waypoint>(); });
        // The lambda uses no loop variable, so all five prefabs get the same components, including
        // a trigger of radius 1.
        foreach (string actor in new[] { "PenceNormal", "Teleport", "Mexican", "Girl", "Thug" })
            Engine.RegisterPrefab("Worldscene/" + actor, go =>
            {
                go.AddComponent<Renderer>();
                go.AddComponent<Animator>();
                go.AddComponent<CutsceneActorControl>();
                go.AddComponent<WalkerWaypoint>();
                Trigger(go);
                go.AddComponent<InteractWithPlayer>();
            });
    }

    /// <summary>
    /// What a map builder needs back from Frame to finish its layout: the entry loader whose
    /// arrivals it sets, the encounter component it tunes, and the default start point.
    /// </summary>
    class World
    {
        public EntryMapPositionLoader entry;
        public RandomEncounter encounter;
        public GameObject start;
    }

    // What every map has, as Game, the panels and the cutscene scripts look it up.
    static World Frame(bool oldMovementScript)
    {
        World w = new World();
        // All map-wide scripts sit on this one object.
        GameObject loop = Obj("WorldGameloop");
        Game game = loop.AddComponent<Game>();
        loop.AddComponent<BattlesceneLoader>();
        loop.AddComponent<CutsceneAfterEffects>();
        w.entry = loop.AddComponent<EntryMapPositionLoader>();
        loop.AddComponent<CutsceneManagerAndHistorian>();
        loop.AddComponent<CutsceneAnimator>();
        loop.AddComponent<PrefabSpawner>();
        w.encounter = loop.AddComponent<RandomEncounter>();

        GameObject hero = Obj("Trump");
        hero.tag = "Player";
        hero.AddComponent<Collider>();
        // The hero's trigger radius is 0.5, half the default radius that NPCs and zones get.
        hero.AddComponent<Collider2D>().radius = 0.5f;
        hero.AddComponent<Rigidbody2D>();
        hero.AddComponent<Animator>();
        hero.AddComponent<Renderer>();
        AnimatorControl animation = hero.AddComponent<AnimatorControl>();
        // Chosen once from whichever movement script is attached, so the touch buttons below work
        // the same with either one.
        UnityAction up, down, left, right, letGo;
        if (oldMovementScript)
        {
            Trump_Control control = hero.AddComponent<Trump_Control>();
            up = control.pressDown_Up; down = control.pressDown_Down; left = control.pressDown_Left; right = control.pressDown_Right;
            letGo = control.letGo_MoveButton;
        }
        else
        {
            TrumpControl control = hero.AddComponent<TrumpControl>();
            up = control.PressDownUp; down = control.PressDownDown; left = control.PressDownLeft; right = control.PressDownRight;
            letGo = control.LetGoMoveButton;
        }

        Transform canvas = Ui("Canvas").transform;
        Transform gui = Ui("PanelGuiButtons", canvas).transform;
        // A direction press calls the movement script and then the animator; every direction's
        // release calls the same letGo.
        Touch("ButtonUp", gui, () => { up(); animation.MoveUp(); }, letGo);
        Touch("ButtonDown", gui, () => { down(); animation.MoveDown(); }, letGo);
        Touch("ButtonLeft", gui, () => { left(); animation.MoveLeft(); }, letGo);
        Touch("ButtonRight", gui, () => { right(); animation.MoveRight(); }, letGo);
        // The press and release of interact are wired to separate game methods.
        Touch("ButtonInteract", gui, game.interactButtonIsPressed, game.interactButtonNotPressed);
        Button("ButtonSave", gui, game.SaveGameToFile);
        Button("ButtonLoad", gui, game.LoadGameFromFile);
        Button("ButtonDealVision", gui, game.activateDealVision);

        GameObject dialogue = Ui("PanelDialogue", canvas);
        dialogue.AddComponent<PanelDialogue>();
        dialogue.AddComponent<PanelDialogueActionClose>();
        dialogue.AddComponent<PanelDialogueActionContinue>();
        dialogue.AddComponent<PanelDialogueActionGotoPanel>();
        dialogue.AddComponent<PanelDialogueActionStartFight>();
        dialogue.AddComponent<PanelDialogueActionOpenShop>();
        dialogue.AddComponent<PanelDialogueActionCutsceneNextStep>();
        dialogue.AddComponent<PanelDialogueActionCareGame>();
        dialogue.AddComponent<PanelDialogueActionJoinPence>();
        dialogue.AddComponent<PanelDialogueActionJoinMerkel>();
        dialogue.AddComponent<PanelDialogueActionFightMerkel>();
        dialogue.AddComponent<PanelDialogueActionFightObama>();
        dialogue.AddComponent<PanelDialogueActionCloseAndFinish>();
        dialogue.AddComponent<PanelDialogueActionEnding>();
        dialogue.AddComponent<AudioSource>();
        DialogueChildren(dialogue.transform);

        GameObject care = Ui("PanelCare", canvas);
        PanelCare panelCare = care.AddComponent<PanelCare>();
        panelCare.lossOverTime = 0.1f;
        panelCare.gainButtonPress = 0.1f;
        care.AddComponent<PanelCareActionClose>();
        care.AddComponent<PanelCareActionStartFight>();
        Ui("TrumpImage", care.transform).AddComponent<Image>();
        Text("InstructionText", care.transform);
        Text("CareText", Button("CareButton", care.transform, panelCare.pressXtoCare).transform);
        // The bar starts at half its x scale; Host.Hidden only counts a scale of 0 as hidden, so
        // the bar still shows.
        Ui("Bar", care.transform).transform.localScale = new Vector3(0.5f, 1, 1);

        GameObject shop = Ui("PanelShop", canvas);
        shop.AddComponent<PanelShop>();
        // Seven shop buttons, each with its label as a child (shopText[i] under shopButton[i]) and
        // no listeners.
        for (int i = 0; i < 7; i++) Text("shopText[" + i + "]", Button("shopButton[" + i + "]", shop.transform).transform);
        Text("ShopCoinsText", shop.transform);
        Text("ShopCloseText", Button("ShopCloseButton", shop.transform).transform, "Close");

        GameObject loading = Ui("PanelLoadingscreen", canvas);
        loading.AddComponent<PanelLoadingscreen>();
        Text("LoadingText", loading.transform, "Loading...");

        GameObject slideshow = Ui("PanelSlideshow", canvas);
        slideshow.AddComponent<PanelSlideshow>();
        Text("SlideshowText", slideshow.transform);
        Ui("SlideshowImage", slideshow.transform).AddComponent<Image>();
        Text("SlideshowButtonText", Button("SlideshowButton", slideshow.transform).transform, "Next");

        Ui("CanvasDealVision", canvas);

        // Unity stores unset entries as "", which is also the map name of a fresh game.
        w.start = Obj("StartPoint");
        // All five starting points default to the start point. Arrival later replaces point 2 or
        // 3: Arrival(w, 2, "Prologue02", 32, -7) sets entry2 to Prologue02 and startingPoint2 to a
        // point at (32, -7).
        w.entry.startingPoint1 = w.entry.startingPoint2 = w.entry.startingPoint3 = w.entry.startingPoint4 = w.entry.startingPoint5 = w.start;
        return w;
    }

    /// <summary>
    /// Each button gets its label as a child; the battle dialogue panel is built with these same
    /// children.
    /// </summary>
    public static void DialogueChildren(Transform dialogue)
    {
        Ui("SpeakerImage", dialogue).AddComponent<Image>();
        Text("SpeakerName", dialogue);
        Text("PresentDialogue", dialogue);
        Text("AcceptText", Button("AcceptButton", dialogue).transform);
        Text("DeclineText", Button("DeclineButton", dialogue).transform);
        Text("OkayText", Button("OkayButton", dialogue).transform);
    }

    /// <summary>
    /// Only entries 2 and 3 are handled; any other number still creates the point but attaches it
    /// to nothing.
    /// </summary>
    static GameObject Arrival(World w, int entry, string fromMap, float x, float y)
    {
        GameObject point = Obj("ArrivalFrom" + fromMap, x, y);
        if (entry == 2) { w.entry.entry2 = fromMap; w.entry.startingPoint2 = point; }
        if (entry == 3) { w.entry.entry3 = fromMap; w.entry.startingPoint3 = point; }
        return point;
    }

    /// <summary>
    /// The hint is the object name. set runs after the type and hint are assigned, so it can
    /// override them.
    /// </summary>
    static InteractWithPlayer Npc(string name, float x, float y, string type, Action<InteractWithPlayer> set = null)
    {
        GameObject go = Obj(name, x, y);
        go.AddComponent<Renderer>();
        Trigger(go);
        InteractWithPlayer npc = go.AddComponent<InteractWithPlayer>();
        npc.generalInteractionType = type;
        npc.dealVisionHint = name;
        if (set != null) set(npc);
        return npc;
    }

    static T Zone<T>(string name, float x, float y, Action<T> set = null) where T : Component
    {
        GameObject go = Obj(name, x, y);
        Trigger(go);
        return With(go, set);
    }

    static void Waypoints(params (int id, float x, float y, int saveId)[] points)
    {
        foreach (var p in points)
        {
            GameObject go = Obj("Waypoint" + p.id, p.x, p.y);
            go.tag = "waypoint";
            Waypoint waypoint = go.AddComponent<Waypoint>();
            waypoint.waypointId = p.id;
            waypoint.saveId = p.saveId;
        }
    }

    /// <summary>
    /// Fills the slots with no id given with 999. Enemies(1) gives {1, 999, 999, 999, 999, 999},
    /// and Enemies(999, 0) puts 999 in slot 0 and 0 in slot 1. More than six ids make CopyTo throw.
    /// </summary>
    static int[] Enemies(params int[] ids)
    {
        int[] config = { 999, 999, 999, 999, 999, 999 };
        ids.CopyTo(config, 0);
        return config;
    }

    // The world's features: NPCs on the row y = 4 (left and right of the start), trigger zones on
    // the row y = -10, walkers further off.
    static void Prologue01()
    {
        World w = Frame(false);
        w.encounter.encounterChance = 10;
        // Each arrival lies 3 units above its exit zone at y = -10, outside that zone's radius-1
        // trigger, so arriving does not trigger it.
        Arrival(w, 2, "Prologue02", 32, -7);
        Arrival(w, 3, "Prologue10", 40, -7);

        // The NPCs are 4 apart on x, more than the 2 that two radius-1 triggers span, so their
        // triggers never overlap.
        Npc("Citizen", 4, 4, "talk", n => n.nameJson = "Prologue01Citizen");
        // Save ids 1 and 2 keep the two chests apart in saved data; only the second one is
        // destroyed once activated.
        Npc("Chest", 8, 4, "openChest", n => { n.itemInChest = "potion_hp_small"; n.furtherDetail = "Small Potion HP"; n.numberOfSomething = 2; n.saveDataId = 1; });
        Npc("ChestOnce", 12, 4, "openChest", n => { n.itemInChest = "smellingSalts"; n.furtherDetail = "Smelling Salt"; n.numberOfSomething = 1; n.saveDataId = 2; n.destroyIfHasActivated = true; });
        Npc("Thug", 16, 4, "fight", n => n.fightEnemyConfig = Enemies(0, 0));
        Npc("Patient", 20, 4, "care", n => n.furtherDetail = "Prologue01Care");
        Npc("Merchant", 24, 4, "shop", n => n.nameJson = "Prologue01Shop");
        Npc("Bully", 28, 4, "talkAndFight", n => { n.nameJson = "BullyTalk"; n.fightEnemyConfig = Enemies(1); });
        Npc("Feardemon", 32, 4, "talkAndFightQuest", n => { n.nameJson = "FeardemonTalk"; n.questName = "killedFeardemon"; n.fightEnemyConfig = Enemies(999, 0); });
        Npc("WhiteGirl", 36, 4, "talkQuest", n => { n.nameJson = "WhiteGirlTalk"; n.questName = "savedWhiteGirl"; });
        Npc("SickMan", 40, 4, "talkAndCare", n => { n.nameJson = "SickManTalk"; n.furtherDetail = "Prologue01Care"; });
        Npc("BrownGirl", 44, 4, "talkAndCareQuest", n => { n.nameJson = "BrownGirlTalk"; n.questName = "savedBrownGirl"; n.furtherDetail = "BrownGirlCare"; n.fightEnemyConfig = Enemies(0); });
        // One fighter of each kind in the map's battle data, east of the others.
        string[] fighters = { "Reporter", "Drone", "Bull", "SpinDoctor", "Executioner" };
        for (int i = 0; i < fighters.Length; i++)
        {
            // A copy for each iteration, so each lambda keeps its own number. For example, i = 1
            // gives Drone the battle id 2 at x = 52.
            int id = i + 1;
            Npc("Arena" + fighters[i], 48 + 4 * i, 4, "fight", n => n.fightEnemyConfig = Enemies(id));
        }
        // West of the start, talk NPCs stand from x = -4 to -16, followed by debug NPCs down to
        // -36.
        Npc("King", -4, 4, "talk", n => n.nameJson = "KingTalk");
        Npc("FairyQueen", -8, 4, "talk", n => n.nameJson = "FairyQueenTalk");
        Npc("Blacksmith", -12, 4, "talk", n => n.nameJson = "BlacksmithTalk");
        Npc("Oracle", -16, 4, "talk", n => n.nameJson = "OracleTalk");
        Npc("DebugTutorial", -20, 4, "debugStartNormalTutorial");
        Npc("DebugConversation", -24, 4, "debugtestconversation");
        Npc("DebugSixMexicans", -28, 4, "debugfightsixmexicans");
        Npc("DebugJson", -32, 4, "debugtestJson", n => n.nameJson = "Prologue01Citizen");
        Npc("DebugDialogue", -36, 4, "debugDialogue", n => n.nameJson = "Prologue01Citizen");

        Zone<CutsceneTrigger>("IntroCutscene", 0, -10, t =>
        {
            t.jsonDialogue = "IntroDialogue"; t.jsonAction = "IntroAction"; t.jsonActors = "IntroActors";
            t.numberOfStepsCutscene = 2; t.saveDataId = 3;
        });
        Zone<TriggerTimedCutscene>("AmbushCutscene", 8, -10, t =>
        {
            t.jsonDialogue = "AmbushDialogue"; t.jsonAction = "AmbushAction"; t.jsonActors = "AmbushActors";
            t.saveDataId = 5; t.battleConfig = Enemies(0);
        });
        // The barrier stands 3 below its switch zone, which destroys it through killedObjects[0].
        GameObject barrier = Obj("Barrier", 16, -13);
        barrier.AddComponent<Renderer>();
        Zone<TriggerDestroy>("BarrierSwitch", 16, -10, t => { t.saveDataId = 7; t.killedObjects[0] = barrier; });
        Zone<TriggerSlideshow>("History", 24, -10, t =>
        {
            // Two slides, each pairing a text with an image path.
            t.numberOfSlides = 2;
            t.slideText[0] = "Once upon a time there was a wall."; t.slidePic[0] = "Slideshow/wall";
            t.slideText[1] = "Then the wall was built."; t.slidePic[1] = "Slideshow/wallBuilt";
        });
        Zone<MapchangeTrigger>("ToPrologue02", 32, -10, t => t.destinationMap = "Prologue02");
        Zone<MapchangeTrigger>("ToPrologue10", 40, -10, t => t.destinationMap = "Prologue10");
        // Far off, so that only the finished quest starts it.
        Zone<TriggerQuestCutscene>("RescueCutscene", 100, 100, t =>
        {
            t.jsonDialogue = "RescueDialogue"; t.jsonAction = "RescueAction"; t.jsonActors = "RescueActors";
            t.saveDataId = 4; t.numberOfTriggers = 1;
            // The single and the numbered quest fields are both set to the same quest name and id.
            t.triggerQuestName1 = t.triggerQuestName = "savedWhiteGirl";
            t.triggerQuestId1 = t.triggerQuestId = 0;
        });

        // Spawn points of the cutscene actors keep their own save ids (30 and up).
        Waypoints((1, -3, -14, 31), (2, -1, -11.5f, 0), (3, 3, -14, 33), (4, 6, -14, 0), (5, 5, -16, 35), (6, 5, -20, 0),
                  (10, 8, -16, 40), (11, 8, -11.5f, 0), (12, 36, 0, 42), (13, 36, -3, 0), (20, -20, -20, 0), (21, -10, -20, 0),
                  (22, -30, -24, 0), (23, -29, -24, 0), (24, -28, -24, 0), (25, -27, -24, 0), (26, -26, -24, 0), (27, -25, -24, 0));

        // The guard starts on waypoint 20's spot and loops between waypoints 20 and 21. The patrol
        // starts on waypoint 22's spot and walks 22 to 27 without loopMarch set.
        GameObject wanderer = Obj("Wanderer", -20, 20);
        wanderer.AddComponent<Renderer>();
        wanderer.AddComponent<Animator>();
        wanderer.AddComponent<WalkerRandom>();
        wanderer.AddComponent<Mexican_AI>();
        GameObject guard = Obj("Guard", -20, -20);
        guard.AddComponent<Renderer>();
        guard.AddComponent<Animator>();
        With<WalkerWaypoint>(guard, walker => { walker.usedWaypoints = new[] { 20, 21 }; walker.loopMarch = true; });
        GameObject patrol = Obj("Patrol", -30, -24);
        patrol.AddComponent<Renderer>();
        patrol.AddComponent<Animator>();
        patrol.AddComponent<CutsceneActorControl>();
        With<WalkerWaypoint>(patrol, walker => walker.usedWaypoints = new[] { 22, 23, 24, 25, 26, 27 });
    }

    static void SmallMap(bool oldMovementScript)
    {
        World w = Frame(oldMovementScript);
        // Arrives at (0, 3), 3 below the exit zone at (0, 6), outside its radius-1 trigger.
        Arrival(w, 2, "Prologue01", 0, 3);
        Zone<MapchangeTrigger>("ToPrologue01", 0, 6, t => t.destinationMap = "Prologue01");
    }

    static void Prologue10()
    {
        // The small layout, then two talk NPCs on the y = 4 row.
        SmallMap(true);
        Npc("Merkel", 4, 4, "talk", n => n.nameJson = "MerkelTalk");
        Npc("Obama", 8, 4, "talk", n => n.nameJson = "ObamaTalk");
    }
}

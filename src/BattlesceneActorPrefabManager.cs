using UnityEngine;

//This script instantiates the prefabs (actor + text)
public class BattlesceneActorPrefabManager : MonoBehaviour
{
    //components not from this script
    AnimationConfig AnimationConfigScript;

    //variables that are set by this script
    public GameObject[] actor = new GameObject[10];
    public GameObject[] actorText = new GameObject[10];
    public GameObject[] actorEffects = new GameObject[10];
    public GameObject[] spellEffects = new GameObject[10];
    public Renderer[] renderer = new Renderer[10];
    public Animator[] animator = new Animator[10];
    public Animator[] animatorEffects = new Animator[10];
    public AnimationControl[] animationControlScript = new AnimationControl[10];
    public AnimationTargetEffectsControl[] animationTargetEffectsControlScript = new AnimationTargetEffectsControl[10];
    public FloatingTextControl[] floatingTextControlScript = new FloatingTextControl[10];
    public SpellEffectControl[] spellEffectControlScript = new SpellEffectControl[10];
    public int[] animationControlValue = new int[10];
    public EnemyAI[] enemyAi = new EnemyAI[10];

    //non monobehaviour variables
    public Vector3[] actorPosition = new Vector3[10];
    private int[] playerParty = new int[4];

    void start()
    {

    }

    /// <summary>
    /// Builds the ten battle actors. Slots 0-3 hold the party and slots 4-9 hold monsters 0-5. It
    /// also fills the component and position arrays, which the other Instantiate methods read
    /// later.
    /// </summary>
    public void InstantiateCombatants()
    {
        //Fallback for testing when no party or monster data exists.
        if (GameDataParty.playerName[0] == null && GameDataMonsters.monsterName[0] == null)
        {
            GameDataParty.initDebug();
            GameDataMonsters.createSixMonsters();
            UnityEngine.Debug.Log("No Party or Monster Data found. Init Debug as fallback.");
        }

        AnimationConfigScript = GameObject.Find("BattleLogic").GetComponent<AnimationConfig>();

        // This takes the same array reference, not a copy. It must contain four valid indices into
        // the player data arrays.
        playerParty = GameDataParty.partyIDBattle;


        for (int i = 0; i < 10; i++)
        {
            //Instantiate all playable actors (with IDs 0-3) from the playerParty array
            if (i < 4)
            {
                // Prefab names are "Battle" plus the animation name. With the placeholder monster
                // animation, the name becomes "BattleSicklyShadow" under Resources/Battlescene.
                string prefabNamePlayerParty = "" + "Battle" + GameDataParty.playerAnimation[playerParty[i]];
                Debug.Log("Instantiating Prefab " + prefabNamePlayerParty + " for slot " + i + " and ID " + playerParty[i] + " with name " + GameDataParty.playerAnimation[playerParty[i]]);
                actor[i] = (GameObject)Instantiate(Resources.Load("Battlescene/" + prefabNamePlayerParty));
            }


            //Instantiate all monsters from array
            if (i >= 4)
            {
                // Maps actor slot 4-9 to monster index 0-5. For example, slot 7 reads monster 3.
                int monsterOffset = i - 4;

                string prefabNameMonsters = "" + "Battle" + GameDataMonsters.monsterAnimation[monsterOffset];
                Debug.Log("Instantiating Prefab " + prefabNameMonsters + " for slot " + i + " with name " + GameDataMonsters.monsterAnimation[monsterOffset]);
                actor[i] = (GameObject)Instantiate(Resources.Load("Battlescene/" + prefabNameMonsters));
            }
        }

        //Defin if the monsters are aggressive or defensive
        for (int i = 4; i < 10; i++)
        {
            // Every monster prefab needs an EnemyAI component, or the next line throws.
            enemyAi[i] = actor[i].GetComponent<EnemyAI>();
            enemyAi[i].monsterIsStupid = GameDataMonsters.monsterIsStupid[i - 4];

        }

        //Setting all animator-components of the individual gameojbects
        for (int i = 0; i < 10; i++)
        {
            animator[i] = actor[i].GetComponent<Animator>();
            animationControlScript[i] = actor[i].GetComponent<AnimationControl>();
        }

        //Setting all renderer-components of the individual gameojbects
        for (int i = 0; i < 10; i++)
        {
            renderer[i] = actor[i].GetComponent<Renderer>();
        }

        //Setting all transforms of the individual gameojbects
        //And commit position of all gameObjects to an vector 3 arry
        //The position is set by the a method from the script "AnimationConfigScript"
        for (int i = 0; i < 10; i++)
        {
            // The position is asked for twice. Both calls must give the same result so the stored
            // copy matches the placed actor.
            actor[i].transform.position = AnimationConfigScript.defineBattlefieldPosition(i);
            // This cached position is what the target effects, floating text and spell effects
            // use. InstantiateCombatants must therefore run before any of them.
            actorPosition[i] = AnimationConfigScript.defineBattlefieldPosition(i);

        }
    }

    public void InstantiateTargetEffects()
    {
        for (int i = 0; i < 10; i++)
        {

            actorEffects[i] = (GameObject)Instantiate(Resources.Load("Battlescene/BattleTargetEffects"));
        }
        //Setting all effect-animator-components of the individual effect-gameojbects		
        for (int i = 0; i < 10; i++)
        {
            animatorEffects[i] = actorEffects[i].GetComponent<Animator>();
            animationTargetEffectsControlScript[i] = animatorEffects[i].GetComponent<AnimationTargetEffectsControl>();
        }

        //Config efffect-controller: Define which slot the effects should target (but are not mandatory to use)
        for (int i = 0; i < 10; i++)
        {
            // Each effect is tied to the actor slot with the same index, so effect i follows actor
            // i.
            animationTargetEffectsControlScript[i].setAnimatorToSlot( i);
            actorEffects[i].transform.position = actorPosition[i];
        }

    }


    //adds the floating text function & set sits position on the canvas
    public void InstantiateFloatingText()
    {
        for (int i = 0; i < 10; i++)
        {
            actorText[i] = (GameObject)Instantiate(Resources.Load("Battlescene/FloatingText"));
            // Passing false keeps the prefab's local layout under the canvas. The world position
            // is then set from the actor slot.
            actorText[i].transform.SetParent(GameObject.Find("CanvasFloatingText").transform, false);
            actorText[i].transform.position = actorPosition[i];
            floatingTextControlScript[i] = actorText[i].GetComponent<FloatingTextControl>();

        }
    }

    public void InstantiateSpellEffects()
    {
        for (int i = 0; i < 10; i++)
        {
            spellEffects[i] = (GameObject)Instantiate(Resources.Load("Battlescene/SpellEffects"));
            spellEffects[i].transform.position = actorPosition[i];
            spellEffectControlScript[i] = spellEffects[i].GetComponent<SpellEffectControl>();
        }
    }

    /// <summary>
    /// Only the actors are destroyed. Effects, floating text and spell effects are left in the
    /// scene.
    /// </summary>
    public void KillAllPrefabs()
    {
        for (int i = 0; i < 10; i++)
        {
            Destroy(actor[i]);
        }
    }
}

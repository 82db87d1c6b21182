using UnityEngine;

/// <summary>
/// Picks the monster's action and target; charge progress and the staged fake-news flags persist on
/// this component across turns.
/// </summary>
public class EnemyAI : MonoBehaviour
{
    private BattlesceneGameLoop accessBattleloop; //the main controller of all the gameplay, we need to tell it to switch stuff and stuff.. a LOT
    private AnimationControl animation; //checks attack timing of this monster and controls a bunch of animation behaviour (position on map, turning around for attacks, etc)
    private PanelInfo panelInfoScript; //for inserting messages into the battle log (left on screen)

    private int chosenRandomTarget;

    public bool hasChargeAttack;
    public int idChargeAttack;
    public int idChargingAction;
    /// <summary>
    /// Counts charging turns; reset to 0 once the charged attack fires.
    /// </summary>
    private int hasCharges = 0;
    public int needsCharges = 2;
    public bool useFakeNewsSuccessively;
    public int numberOfFakeNews;
    /// <summary>
    /// One flag per fake-news stage, so a fight uses at most three stages.
    /// </summary>
    public bool[] fakeNewsWasTriggered = new bool[3];
    public bool monsterIsStupid;

    bool monstersTurn;

    int poorTarget;
    int action;
    int previousAction;
    int previousTarget;

    int[] returnActionTarget = new int[2];

    // Awake runs at Instantiate, so a monster that acts in the battle's first turn has its references
    void Awake()
    {
        accessBattleloop = GameObject.Find("BattleLogic").GetComponent<BattlesceneGameLoop>();
        animation = this.GetComponent<AnimationControl>();
        panelInfoScript = GameObject.Find("Panel_Infotext").GetComponent<PanelInfo>();

        fakeNewsWasTriggered[0] = false;
        fakeNewsWasTriggered[1] = false;
        fakeNewsWasTriggered[2] = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    //select one of the alive monsters by choosing a random slot and controlling, if the slot has been czech'ed (empty monster number)
    public int chooseRandomTarget()
    {
        bool breakingCondition = false;

        while (breakingCondition == false)
        {
            // Upper bound is exclusive, so only slots 0 to 3 are tried.
            int number = UnityEngine.Random.Range(0, 4);
            // Slot ID 10 marks an empty party slot; a target must be filled and alive.
            if (GameDataParty.partyIDBattle[number] != 10 && accessBattleloop.combatantNotDeadYet[number] == true)
            {
                chosenRandomTarget = number;
                previousTarget = number;
                breakingCondition = true;
            }
            else if (accessBattleloop.combatantNotDeadYet[0] == false && accessBattleloop.combatantNotDeadYet[1] == false &&
                accessBattleloop.combatantNotDeadYet[2] == false && accessBattleloop.combatantNotDeadYet[3] == false)
            {
                // no valid target found
                chosenRandomTarget = 0;
                breakingCondition = true;
            }
        }

        return chosenRandomTarget;
    }

    //every monster has 3 attacks, run-away option is excluded, constrain random number generation by number of attacks it has learned
    public int chooseRandomAction(int actingMonster)
    {
        // Index 0 is the melee attack every monster has; indexes 1 to 3 follow only when spells
        // have a positive cost.
        int[] potentialActions = new int[] { 1, 5, 6, 7 };
        int numberOfActions = 1; //minimum one choice = AttackMelee, because they ALL have that

        // Only the count of spells with cost above zero is used, so a zero-cost spell in slot 0
        // with a costed slot 1 still yields index 1, action 5.
        if (GameDataMonsters.monsterCostSpell0[actingMonster] > 0)
        {
            numberOfActions++;
        }
        if (GameDataMonsters.monsterCostSpell1[actingMonster] > 0)
        {
            numberOfActions++;
        }
        if (GameDataMonsters.monsterCostSpell2[actingMonster] > 0)
        {
            numberOfActions++;
        }

        // Returns 0..numberOfActions-1, e.g. two costed spells give 0, 1 or 2.
        int number = UnityEngine.Random.Range(0, numberOfActions);
        previousAction = number;

        Debug.Log("AI chose action No. " + number);

        return potentialActions[number];
    }

    /// <summary>
    /// Returns a shared array as [target, action]; callers holding it see it change on the next
    /// call.
    /// </summary>
    public int[] actStrategically(int idActingMonster)
    {
        //gameplay400 result of charging attack
        if (hasChargeAttack == true)
        {
            // With needsCharges 2: turns one and two charge, turn three fires the charged attack
            // and restarts the count.
            if (hasCharges < needsCharges)
            {
                chargeForAttack(idActingMonster);
                poorTarget = chooseRandomTarget();
                action = idChargingAction;
            }
            else
            {
                poorTarget = chooseRandomTarget();
                action = idChargeAttack;

                hasCharges = 0;
            }
        }

        returnActionTarget[0] = poorTarget;
        returnActionTarget[1] = action;

        previousTarget = poorTarget;
        previousAction = action;

        Debug.Log("AI chose action No. " + returnActionTarget[1]+" for target "+returnActionTarget[0]);
        return returnActionTarget;
    }
    /// <summary>
    /// Staged mode returns actions 8, 9, 10 in order, each once and capped by numberOfFakeNews;
    /// otherwise action 8 every time.
    /// </summary>
    public int[] actionFakeNews()
    {
        // When every allowed stage is used, the array keeps whatever the last call wrote.
        if (useFakeNewsSuccessively == true)
        {
            if (fakeNewsWasTriggered[0] == false)
            {
                // Reuses the last chosen target rather than picking a new one.
                returnActionTarget[0] = previousTarget;
                returnActionTarget[1] = 8;
                fakeNewsWasTriggered[0] = true;
            }
            else if (fakeNewsWasTriggered[0] == true && fakeNewsWasTriggered[1] == false && numberOfFakeNews > 1)
            {
                returnActionTarget[0] = previousTarget;
                returnActionTarget[1] = 9;
                fakeNewsWasTriggered[1] = true;
            }
            else if (fakeNewsWasTriggered[1] == true && fakeNewsWasTriggered[2] == false && numberOfFakeNews > 2)
            {
                returnActionTarget[0] = previousTarget;
                returnActionTarget[1] = 10;
                fakeNewsWasTriggered[2] = true;
            }
        } else
        {
            returnActionTarget[0] = previousTarget;
            returnActionTarget[1] = 8;
        }

        return returnActionTarget;
    }

    public void chargeForAttack(int idActingMonster)
    {
        string monName = GameDataMonsters.monsterName[idActingMonster];

        hasCharges++;
        panelInfoScript.AddNewMessage(monName + " charges...");
    }

}

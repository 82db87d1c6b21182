/*
 * Routes a battle target pick to the game loop by slot number. Start finds the BattlesceneGameLoop
 * on the "BattleLogic" object and fills customAction with ten delegates. The delegate at index i
 * calls EnterTargetManually(i), so other code can bind a target button by taking the array entry
 * for its slot.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class BattlesceneTargetDefault : MonoBehaviour
{ 
    BattlesceneGameLoop gameLoop;
    Button m_AddButton;
    Renderer m_Renderer;

    float m_MyNumber = 0f;

    /// <summary>
    /// Ten slots, indexes 0 to 9, each empty until Start runs; the index always equals the number
    /// passed to EnterTargetManually.
    /// </summary>
    public UnityAction[] customAction = new UnityAction[10];

    // Start is called before the first frame update
    void Start()
    {
        gameLoop = GameObject.Find("BattleLogic").GetComponent<BattlesceneGameLoop>();

        // Adding with += to an empty (null) element just stores the new delegate, so each slot
        // ends up holding one handler.
        customAction[0] += new UnityAction(defaultTargetZero);
        customAction[1] += new UnityAction(defaultTargetOne);
        customAction[2] += new UnityAction(defaultTargetTwo);
        customAction[3] += new UnityAction(defaultTargetThree);
        customAction[4] += new UnityAction(defaultTargetFour);
        customAction[5] += new UnityAction(defaultTargetFive);
        customAction[6] += new UnityAction(defaultTargetSix);
        customAction[7] += new UnityAction(defaultTargetSeven);
        customAction[8] += new UnityAction(defaultTargetEight);
        customAction[9] += new UnityAction(defaultTargetNine);
    }

    /// <summary>
    /// For example, invoking customAction[3] reaches defaultTargetThree, which calls
    /// EnterTargetManually(3); the other nine follow the same pattern with their own number.
    /// </summary>
    void defaultTargetZero()
    {
        gameLoop.EnterTargetManually(0);
    }

    void defaultTargetOne()
    {
        gameLoop.EnterTargetManually(1);
    }

    void defaultTargetTwo()
    {
        gameLoop.EnterTargetManually(2);
    }

    void defaultTargetThree()
    {
        gameLoop.EnterTargetManually(3);
    }

    void defaultTargetFour()
    {
        gameLoop.EnterTargetManually(4);
    }

    void defaultTargetFive()
    {
        gameLoop.EnterTargetManually(5);
    }

    void defaultTargetSix()
    {
        gameLoop.EnterTargetManually(6);
    }

    void defaultTargetSeven()
    {
        gameLoop.EnterTargetManually(7);
    }

    void defaultTargetEight()
    {
        gameLoop.EnterTargetManually(8);
    }

    void defaultTargetNine()
    {
        gameLoop.EnterTargetManually(9);
    }
    
}

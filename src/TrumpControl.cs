/*
 * Moves the player object in 2D, either from the Horizontal and Vertical input axes or from
 * on-screen direction buttons. Update uses axis input until any PressDown method switches to
 * touch. After that, only the stored button direction moves the object, and only while
 * touchIsPressed holds. LetGoMoveButton stops touch movement and asks the RandomEncounter found on
 * WorldGameloop whether to start an encounter.
 */
using UnityEngine;

public class TrumpControl : MonoBehaviour
{
    /// <summary>
    /// Units per second. Input from -1 to 1 is multiplied by frame time and by 4.5, so a full right
    /// press moves 4.5 units a second.
    /// </summary>
    private float speed = 4.5f;
    private float horiz;
    private float vert;

    private bool useTouchpad;
    private bool touchIsPressed;

    private bool pressedButtonInteract;
    private bool pressedButtonMenu;
    
    

    private RandomEncounter randomEncounterScript;

    

    // Start is called before the first frame update
    void Start()
    {
        randomEncounterScript = GameObject.Find("WorldGameloop").GetComponent<RandomEncounter>();
    }

    // Update is called once per frame
    void Update()
    {
        // Once any PressDown method sets useTouchpad, nothing in this class clears it, so axis
        // input stays off from then on.
        if (useTouchpad == false) 
        { 
            float move_horizontal = Input.GetAxis("Horizontal"); 
            float move_vertical = Input.GetAxis("Vertical"); 
        
            move_horizontal *= Time.deltaTime; 
            move_vertical *= Time.deltaTime; 
        
            Vector3 move = new Vector3(move_horizontal * speed, move_vertical * speed, 0); 
            transform.Translate(move);
        }
        
        if (touchIsPressed == true)
        {
            float move_horizontal = horiz; 
            float move_vertical = vert; 
        
            move_horizontal *= Time.deltaTime; 
            move_vertical *= Time.deltaTime; 
        
            Vector3 move = new Vector3(move_horizontal * speed, move_vertical * speed, 0); 
            transform.Translate(move);
        }
        

    }

    //------PlayerInput---------
    
    public void PressDownUp()
    {
        // Each button sets one axis to 1 or -1 and zeroes the other, so touch movement always runs
        // straight along one axis.
        vert = 1f;
        horiz = 0f;
        useTouchpad = true;
        touchIsPressed = true;
    }

    public void PressDownDown()
    {
        vert = -1f;
        horiz = 0f;
        useTouchpad = true;
        touchIsPressed = true;
    }

    public void PressDownLeft()
    {
        horiz = -1f;
        vert = 0f;
        useTouchpad = true;
        touchIsPressed = true;
    }

    public void PressDownRight()
    {
        horiz = 1f;
        vert = 0f;
        useTouchpad = true;
        touchIsPressed = true;
    }

    public void LetGoMoveButton()
    {
        touchIsPressed = false;
        // Cutscene starts in TriggerQuestCutscene and TriggerTimedCutscene also call this method,
        // so they too give RandomEncounter a chance.
        randomEncounterScript.StartPossibleEncounter();
    }
    
    
}

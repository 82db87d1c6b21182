/*
 * Places the animated active-player marker under a battlefield slot and switches it on or off
 * through the Animator's "transitionInt" parameter. The value 0 plays the marker, 1 deactivates
 * it.
 */
using UnityEngine;

public class GuiActivePlayerIcon : MonoBehaviour
{
    Animator animator;

    AnimationConfig AnimationConfigScript;

    // Start is called before the first frame update
    void Start()
    {
        animator = this.GetComponent<Animator>();
        AnimationConfigScript = GameObject.Find("BattleLogic").GetComponent<AnimationConfig>();
    }

    public void StartIconAtSlot(int slot)
    {
        Vector3 tempPosition = AnimationConfigScript.defineBattlefieldPosition(slot);
        // Shifted 0.4 units below the slot position returned by AnimationConfig, so the marker
        // sits under the combatant.
        tempPosition.y -= 0.4f;

        this.transform.position = tempPosition;

        animator.SetInteger("transitionInt", 0);

    }

    public void Deactivate()
    {
        animator.SetInteger("transitionInt", 1);
    }
}

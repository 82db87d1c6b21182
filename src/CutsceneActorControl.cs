/*
 * Drives an Animator's "transitionInt" integer parameter so cutscene code can force animation
 * states by raw number or by command word. The Animator is first taken from this GameObject in
 * Awake, and setAnimatorToSlot or initShit can swap in another one, so force calls reach whichever
 * was set last.
 */
using UnityEngine;
using System.Collections.Generic;

public class CutsceneActorControl : MonoBehaviour
{
    //Animator
    private Animator animator;
    private int spawnedActorId;

    static Dictionary<string, int> dictionary;

    
    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void setAnimatorToActorId(){
        spawnedActorId++;
    }

    public void initShit(Animator actorAnimator){
        setAnimatorToSlot(actorAnimator);
    }

    public void setAnimatorToSlot(Animator actorAnimator){
        animator = actorAnimator;
    }
    
    //Force Animation
    public void AnimationForceNumber(int number){
        animator.SetInteger("transitionInt", number);
    }

    /// <summary>
    /// Maps command words to values 0 through 6, so "attack" sets 5 and "die" sets 6.
    /// </summary>
    public void AnimationForceString(string command){
        switch (command){
            case "idle":
                animator.SetInteger("transitionInt", 0);
                break;
            case "up":
                animator.SetInteger("transitionInt", 1);
                break;
            case "down":
                animator.SetInteger("transitionInt", 2);
                break;
            case "left":
                animator.SetInteger("transitionInt", 3);
                break;
            case "right":
                animator.SetInteger("transitionInt", 4);
                break;
            case "attack":
                animator.SetInteger("transitionInt", 5);
                break;
            case "die":
                animator.SetInteger("transitionInt", 6);
                break;
                
            // Any unmatched command, including a case variant such as "Idle", falls back to 0, the
            // same value as "idle".
            default:
                animator.SetInteger("transitionInt", 0);
                break;
        }
    }
}

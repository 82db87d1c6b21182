/*
 * Makes an object wander in straight lines. It walks in one of four random directions for
 * timePerWalk seconds, stands still for timeBeingIdle seconds, then picks a new direction. A
 * single countdown, timeLeftForMovement, drives both phases. getDirection also sets the Animator's
 * transitionInt to match the chosen direction.
 */
using UnityEngine;

public class WalkerRandom : MonoBehaviour
{
    Animator animator;

    public float actualSpeed = 3.0f;
    public float timePerWalk = 2f;
    public float timeBeingIdle = 0.5f;
    /// <summary>
    /// Counts down from timePerWalk + timeBeingIdle: above timeBeingIdle the object walks, and from
    /// there to zero it idles. With the defaults of 2 and 0.5 it starts at 2.5, walks until 0.5,
    /// then idles until 0.
    /// </summary>
    private float timeLeftForMovement;
    /// <summary>
    /// Never assigned, so it stays 0 and the off-axis parts of the direction vectors are zero.
    /// </summary>
    private float speedIdle;
    private Vector3 up;
    private Vector3 down;
    private Vector3 right;
    private Vector3 left;
    private Vector3 direction;


    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        // Must run before getDirection, because getDirection copies the vectors this method fills.
        setDirections();
        timeLeftForMovement = timePerWalk + timeBeingIdle;
        direction = getDirection();
    }

    // Update is called once per frame
    void Update()
    {
        if (timeLeftForMovement > timeBeingIdle)
        {
            // Normalizing and then scaling by actualSpeed makes it the speed in units per second.
            direction = direction.normalized;
            // direction is scaled in place. Next frame's normalize undoes the scaling, so each
            // step stays actualSpeed times deltaTime.
            direction *= Time.deltaTime * actualSpeed;
            transform.Translate(direction);
            timeLeftForMovement = timeLeftForMovement - Time.deltaTime;
        }
        else if (timeLeftForMovement > 0)
        {
            timeLeftForMovement = timeLeftForMovement - Time.deltaTime;
        }
        else
        {
            // At zero a new direction is rolled and the countdown restarts, so the next walk
            // begins on the following frame.
            direction = getDirection();
            timeLeftForMovement = timePerWalk + timeBeingIdle;
        }
    }

    private int chooseRandomDirection()
    {
        // Unity's integer Range excludes its upper bound, so this returns 1 to 4.
        int y = UnityEngine.Random.Range(1, 5);

        return y;
    }

    private Vector3 getDirection()
    {
        Vector3 walkDirection;
        
        int num = chooseRandomDirection();

        if (num == 1)
        {
            animator.SetInteger("transitionInt", 1);
            walkDirection = up;

        }
        else if (num == 2)
        {
            animator.SetInteger("transitionInt", 2);
            walkDirection = down;
        }
        else if (num == 3)
        {
            // Right sets 4 and left sets 3, so for these two the animator value differs from the
            // rolled number.
            animator.SetInteger("transitionInt", 4);
            walkDirection = right;
        }
        else
        {
            animator.SetInteger("transitionInt", 3);
            walkDirection = left;
        }

        return walkDirection;
    }

    private void setDirections()
    {
        //Bewegungsvektoren werden hier gesetzt
        up.x = speedIdle;
        up.y = actualSpeed;
        up.z = speedIdle; 
        down.x = speedIdle;
        down.y = -actualSpeed;
        down.z = speedIdle;
        right.x = actualSpeed;
        right.y = speedIdle;
        right.z = speedIdle;
        left.x = -actualSpeed;
        left.y = speedIdle;
        left.z = speedIdle;
    }
    
}

/*
 * Walks an object through scene waypoints chosen by id. The ids come from usedWaypoints set in the
 * inspector, or from a cutscene through setWaypointsAndGo. findWaypointsAndGo gathers every object
 * tagged waypoint, keeps those whose Waypoint id is in the list, and restarts from the first. Each
 * frame Update steers toward the current checkpoint and forces that checkpoint's animation when a
 * CutsceneActorControl is present. Once within distance, it advances, loops or stops.
 * hasReachedLastWaypoint and the start and stop methods let other code follow and pause the walk.
 */
using UnityEngine;

public class WalkerWaypoint : MonoBehaviour
{
    private CutsceneActorControl cutsceneActorControlskript;

    public float actualSpeed = 3.0f;
    /// <summary>
    /// Arrival radius in world units. A checkpoint counts as reached once the walker is closer than
    /// this.
    /// </summary>
    public float distance = 0.5f;
    public int[] usedWaypoints; //Waypoints per Script
    public GameObject[] checkpoints;
    public string[] cutsceneAnimations = new string[5]; //3 is max worh needed for cutsceneanim switch
    /// <summary>
    /// Next free slot in checkpoints while findWaypointsAndGo fills the array.
    /// </summary>
    private int counterCreationCheckpoint;
    /// <summary>
    /// Index of the checkpoint currently being walked toward.
    /// </summary>
    private int counterCheckpoint;
    public bool loopMarch;
    public bool hasReachedLastWaypoint;

    private Transform myPosition;
    private bool holdMovement = true;
    private GameObject[] dummyCheckpoints;
    private int numberOfUsedWaypoints; //wird von der jeweiligen Quest übergeben


    private int[] waypointArray;
    
    private bool hasCheckpointsYet;

    // Start is called before the first frame update
    void Start()
    {
        cutsceneActorControlskript = GetComponent<CutsceneActorControl>();
        myPosition = this.transform;
        // Inspector waypoints are resolved at startup, while cutscene walkers wait for
        // setWaypointsAndGo.
        initWaypointsAndGo();
    }

    // Update is called once per frame
    void Update()
    {
        // Update does nothing until a waypoint list has been resolved.
        if (hasCheckpointsYet == true)
        {
            Vector3 direction = Vector3.zero;
            direction = checkpoints[counterCheckpoint].transform.position - this.transform.position;

            if (cutsceneAnimations.Length > counterCheckpoint && cutsceneActorControlskript != null)
            {
                // An animation is forced for each checkpoint index that cutsceneAnimations holds,
                // and only on a walker with a CutsceneActorControl.
                cutsceneActorControlskript.AnimationForceString(cutsceneAnimations[counterCheckpoint]);
            }

            if (direction.magnitude < distance)
            {
                if (counterCheckpoint > 0)
                {
                    // Two consecutive checkpoints at the same position make the walker jump to the
                    // last index. With five checkpoints where the third equals the second,
                    // reaching the third sets the index to 4. The walk then ends at once, or loops
                    // with loopMarch, without walking to the fifth.
                    if (checkpoints[counterCheckpoint - 1].transform.position == checkpoints[counterCheckpoint].transform.position)
                    {
                        counterCheckpoint = checkpoints.Length - 1;
                    }
                }
                

                if (counterCheckpoint < checkpoints.Length -1)
                {
                    counterCheckpoint++;
                    
                    if (cutsceneAnimations.Length > counterCheckpoint && cutsceneActorControlskript != null)
                    {
                        cutsceneActorControlskript.AnimationForceString(cutsceneAnimations[counterCheckpoint]);
                    }
                }
                else if (loopMarch)
                {
                    counterCheckpoint = 0;
                }
                else
                {
                    // Reached only without loopMarch. The walker then holds still until
                    // startMovement or startNewMovement is called.
                    hasReachedLastWaypoint = true;
                    stopMovement();
                }
            }
            
            // Steering and arrival checks run even while movement is held, so stopping only
            // freezes translation.
            if (holdMovement == false)
            {
            direction = direction.normalized;
            Vector3 move = direction;
            move *= Time.deltaTime * actualSpeed;
            transform.Translate(move);
            }
        }
        
    }

    public void initWaypointsAndGo()
    {
        // An empty list leaves hasCheckpointsYet false, so Update stays idle until
        // setWaypointsAndGo supplies ids.
        if (usedWaypoints.Length > 0)
        {
            waypointArray = usedWaypoints;
            numberOfUsedWaypoints = usedWaypoints.Length;
            findWaypointsAndGo();
            hasCheckpointsYet = true;
        }
        else
        {
            if (GetComponent<CutsceneActorControl>() != null)
            {
                Debug.Log("Walkerwaypoint: Waiting for Waypoints from Cutscene");
            }
            else
            {
                // Reads the parent's name, so this branch needs the walker to have a parent
                // transform.
                string name = transform.parent.name;
                Debug.Log("WalkerWaypoint: Fucker: " + name + " neither has Waypoints set nor is part of a cutscene");
            }
        }
    }

    /// <summary>
    /// Entry point for cutscenes. It resolves the given ids the same way as the inspector list and
    /// starts from the first one.
    /// </summary>
    public void setWaypointsAndGo(int[] waypoints)
    {
        numberOfUsedWaypoints = waypoints.Length;
        waypointArray = waypoints;
        findWaypointsAndGo();
        hasCheckpointsYet = true;
    }

    public void findWaypointsAndGo()
    {
        counterCreationCheckpoint = 0;
        checkpoints = new GameObject[numberOfUsedWaypoints];
        GameObject[] dummyCheckpoints = GameObject.FindGameObjectsWithTag("waypoint");

        // Checkpoints follow the order of the id list. Every tagged object needs a Waypoint
        // component. An unmatched id leaves a null slot at the end, and an id shared by two
        // objects writes past the array.
        for (int waypointValue = 0; waypointValue < numberOfUsedWaypoints; waypointValue++)
        {
            foreach (GameObject checkpoint in dummyCheckpoints)
            {
                if (checkpoint.GetComponent<Waypoint>().waypointId == waypointArray[waypointValue])
                {
                    checkpoints[counterCreationCheckpoint] = checkpoint;
                    counterCreationCheckpoint++;
                }
            }
        }
        // Clearing the reached flag and restarting at index 0 lets a finished walker take a new
        // route.
        resetHasReachedWaypoint();
        startNewMovement();
    }

    /// <summary>
    /// Keeps the caller's array reference. Entry i is the animation forced while heading to
    /// checkpoint i.
    /// </summary>
    public void initAnimationsFromCutscene(string[] animPerWaypoint)
    {
        cutsceneAnimations = animPerWaypoint;
    }

    /// <summary>
    /// Fills checkpoints with new instances of the Worldscene/Waypoint resource. It leaves
    /// hasCheckpointsYet and the current index unchanged.
    /// </summary>
    public void instantiateWaypoints(int numberOfWaypoints)
    {
        checkpoints = new GameObject[numberOfWaypoints];
        for (int x = 0; x < numberOfWaypoints; x++)
        {
            checkpoints[x] = Instantiate(Resources.Load("Worldscene/Waypoint")) as GameObject;
        }
    }
    
    public void startMovement()
    {
        holdMovement = false;
    }

    public void stopMovement()
    {
        holdMovement = true;
    }

    public void setSpeed(float x)
    {
        actualSpeed = x;
    }

    /// <summary>
    /// Unlike startMovement, this also rewinds to the first checkpoint.
    /// </summary>
    public void startNewMovement()
    {
        holdMovement = false;
        counterCheckpoint = 0;
    }

    public void resetHasReachedWaypoint()
    {
        hasReachedLastWaypoint = false;
    }
    
    
}

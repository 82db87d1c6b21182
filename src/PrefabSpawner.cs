using UnityEngine;

//spawnt die Darsteller einer Cutscene und merkt sie sich samt ihren Skripten unter ihrer Spawn-Nummer
//siehe: CutsceneAnimator, CutsceneManagerAndHistorian

public class PrefabSpawner : MonoBehaviour
{
    public GameObject[] actor = new GameObject[99];
    public CutsceneActorControl[] cutsceneActorControl = new CutsceneActorControl[99];
    public WalkerWaypoint[] walkerWaypoint = new WalkerWaypoint[99];
    public InteractWithPlayer[] interactWithPlayerScript = new InteractWithPlayer[99];

    /// <summary>
    /// Index the next actor gets; it counts on over the steps of one cutscene.
    /// </summary>
    public int spawnCounter;

    public void InstantiateActor(string name, Vector3 position)
    {
        actor[spawnCounter] = (GameObject)Instantiate(Resources.Load("Worldscene/" + name));
        actor[spawnCounter].transform.position = position;

        cutsceneActorControl[spawnCounter] = actor[spawnCounter].GetComponent<CutsceneActorControl>();
        walkerWaypoint[spawnCounter] = actor[spawnCounter].GetComponent<WalkerWaypoint>();
        interactWithPlayerScript[spawnCounter] = actor[spawnCounter].GetComponent<InteractWithPlayer>();

        spawnCounter++;
    }

    public void ResetSpawnCounter()
    {
        spawnCounter = 0;
    }
}

using UnityEngine;

public class CutsceneAfterEffects : MonoBehaviour {
	private GameObject[] stuff = new GameObject[99];

	/// <summary>
	/// Bloodstains appear only after chest trigger 5 fires and before trigger 9 does, so they
	/// vanish once 9 is set.
	/// </summary>
	public void updateMapAfterCutscene () {
		//here we place all stuff that counts when something in the plot happened
		if (GameDataTriggerChests.wasAlreadyActivated [5] == true && GameDataTriggerChests.wasAlreadyActivated [9] == false) {
			GameObject[] waypoints = GameObject.FindGameObjectsWithTag ("waypoint");
			// Waypoint ids 0 to 12 each get one stain; a duplicate id overwrites the stored
			// reference, but every stain still spawns.
			for (int i = 0; i < 13; i ++) { // instantiating blood in the classroom for quest 8
				foreach (GameObject obj in waypoints){
					if (obj.GetComponent<Waypoint>().waypointId == i){
						Vector3 spawnPosition = obj.transform.position;
						stuff[i] = (GameObject)Instantiate(Resources.Load("Worldscene/Bloodstain"));
						stuff[i].transform.position = spawnPosition;
					}//if
				}//forech
			}//for i
		}//if
	}//func
}//class

/*
 * Picks the spawn point for the current scene from the previous map's name, stored in
 * GameDataParty.activeWorldmap, and then records the current scene as the new previous map.
 */
using UnityEngine;

public class EntryMapPositionLoader : MonoBehaviour {

	public string entry1;
	public GameObject startingPoint1;

	public string entry2;
	public GameObject startingPoint2;

	public string entry3;
	public GameObject startingPoint3;

	public string entry4;
	public GameObject startingPoint4;

    public string entry5;
    public GameObject startingPoint5;

	public GameObject LoadEntryMapPositionAndSetPresentMap() {

		string lastMap = GameDataParty.activeWorldmap;

		string thisMap = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;;
		Debug.Log("EntryMapPositionLoader: Last Map: " + lastMap + " Active Map: " + thisMap);

		// Entries are tested in order, so if two hold the same name the lower number wins.
		// Example: arriving from a scene named Cave when entry3 is Cave returns startingPoint3.
		if(lastMap == entry1) {

            // Every branch, including the fallback, overwrites the stored map, so the next scene
            // load sees this scene as the previous one.
            GameDataParty.activeWorldmap = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
            return startingPoint1;
        }
        else if(lastMap == entry2) {

            GameDataParty.activeWorldmap = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
            return startingPoint2;
        }
        else if(lastMap == entry3) {

            GameDataParty.activeWorldmap = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
            return startingPoint3;
        }
        else if(lastMap == entry4) {

            GameDataParty.activeWorldmap = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
            return startingPoint4;
        }
        else if(lastMap == entry5) {

            GameDataParty.activeWorldmap = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
            return startingPoint5;
        }
        else {

            Debug.Log("EntryMapPositionLoader: Starting Point not found, dammit");
            GameDataParty.activeWorldmap = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
            // With no matching entry, startingPoint1 is returned.
            return startingPoint1;
        }


    }
}

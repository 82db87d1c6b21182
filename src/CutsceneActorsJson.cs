/*
 * Serializable data for one cutscene actor; CutsceneAnimator.instantiateActors spawns its prefab.
 */
using System;
using UnityEngine;

[Serializable]
public class CutsceneActorsJson {

	public string nameActor;
	public string spawnPrefabByName;
	/// <summary>
	/// FindSpawnpoint matches this against each waypoint's waypointId.
	/// </summary>
	public int spawnLocationId;
	public string picSpeaker;

} //class

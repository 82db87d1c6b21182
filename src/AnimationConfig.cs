/*
 * Maps a battlefield slot number to a fixed world position for a fighter. Slots 0 to 3 form a two
 * by two grid at negative x, slots 4 to 9 form a grid of two columns and three rows at positive x,
 * and any other number falls to the default position.
 */
using UnityEngine;

public class AnimationConfig : MonoBehaviour {

	private Animator animator;
	public GameObject prefab;
	Vector3 fighterPosition;

	void Awake () {
	}

	/// <summary>
	/// Writes into the fighterPosition field and returns it. Vector3 is a struct, so the caller
	/// gets a copy. Example: slot 5 gives (8.79, -6.39, 0).
	/// </summary>
	public Vector3 defineBattlefieldPosition(int positionBattlefield){

		switch(positionBattlefield){
		case 0:
			fighterPosition.x = 3.024163f*(-1);
			fighterPosition.y = 0.81216f*(-1);
			fighterPosition.z = 0;
			break;
		case 1:
			fighterPosition.x = 8.024163f*(-1);
			fighterPosition.y = 0.81216f*(-1);
			fighterPosition.z = 0;
			break;
		case 2:
			fighterPosition.x = 8.024163f*(-1);
			fighterPosition.y = 5.81216f;
			fighterPosition.z = 0;
			break;
		case 3:
			fighterPosition.x = 3.024163f*(-1);
			fighterPosition.y = 5.81216f;
			fighterPosition.z = 0;
			break;
		// In slots 4 to 9, even numbers sit at x 13.07 and odd ones at 8.79, and each even/odd
		// pair shares a row.
		case 4:
			fighterPosition.x = 13.07f;
			fighterPosition.y = 6.39f*(-1);
			fighterPosition.z = 0.0f;
			break;
		case 5:
			fighterPosition.x = 8.79f;
			fighterPosition.y = 6.39f*(-1);
			fighterPosition.z = 0.0f;
			break;
		case 6:
			fighterPosition.x = 13.07f;
			fighterPosition.y = 1.05f;
			fighterPosition.z = 0.0f;
			break;
		case 7:
			fighterPosition.x = 8.79f;
			fighterPosition.y = 1.05f;
			fighterPosition.z = 0.0f;
			break;
		case 8:
			fighterPosition.x = 13.07f;
			fighterPosition.y = 6.12f;
			fighterPosition.z = 0.0f;
			break;
		case 9:
			fighterPosition.x = 8.79f;
			fighterPosition.y = 6.12f;
			fighterPosition.z = 0.0f;
			break;
		default:
			fighterPosition.x = 6.79f;
			fighterPosition.y = 6.12f;
			fighterPosition.z = 0.0f;
			break;
		}
		return fighterPosition;
	}
}

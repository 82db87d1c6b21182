/*
 * A Unity component whose Main method is empty, so it adds nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Battle_Loop : MonoBehaviour
{
	public virtual void Main()
	{
	}
}

/*
 * Enemy component holding hit points that start at 30 and fall by each injured call, plus a random
 * roll.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Mexican_AI : MonoBehaviour
{
	public Rigidbody rb;
	public int life;
	public int randomNumber;
	
	public virtual void Start()
	{
		rb = GetComponent<Rigidbody>();
	}
	
	public virtual void injured( int damage )
	{
		// There is no lower bound, so life can go negative.
		life-=damage;
	}
	
	public virtual void random_act_in_battle()
	{
		// Integer Range excludes the maximum, so results run 0 through 5.
		randomNumber = UnityEngine.Random.Range(0, 6);
	}
	
	public virtual void Update()
	{
	}
	
	public Mexican_AI()
	{
		life = 30;
	}
	
	public virtual void Main()
	{
	}
}

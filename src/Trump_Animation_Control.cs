/*
 * Plays animations on the Animator of the scene object named Player0 by setting its integer
 * transitionInt: 0 for idle, 1 attack, 2 item, 3 run, and magic_n sets n plus 4, from 4 to 11. The
 * lookup happens in Awake, so it is done before any Start method could call these.
 */
using UnityEngine;

public class Trump_Animation_Control : MonoBehaviour
{
	
	private Animator animator;
	
	void Awake()
	{
		animator = GameObject.Find("Player0").GetComponent<Animator>();
	}
	
	private void backToIdle()
	{
		animator.SetInteger("transitionInt",0);
	}
	
	public void attack()
	{
		animator.SetInteger("transitionInt",1);
	}
	
	public void useItem()
	{
		animator.SetInteger("transitionInt",2);
	}
	
	public void runAway()
	{
		animator.SetInteger("transitionInt",3);
	}
	
	public void magic_0()
	{
		animator.SetInteger("transitionInt",4);
	}
	
	public void magic_1()
	{
		animator.SetInteger("transitionInt",5);
	}
	
	public void magic_2()
	{
		animator.SetInteger("transitionInt",6);
	}
	
	public void magic_3()
	{
		animator.SetInteger("transitionInt",7);
	}
	
	public void magic_4()
	{
		animator.SetInteger("transitionInt",8);
	}
	
	public void magic_5()
	{
		animator.SetInteger("transitionInt",9);
	}
	
	public void magic_6()
	{
		animator.SetInteger("transitionInt",10);
	}
	
	public void magic_7()
	{
		animator.SetInteger("transitionInt",11);
	}
}

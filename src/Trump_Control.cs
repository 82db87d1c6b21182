/*
 * Moves the object in its local X/Y plane at speed units per second, reading keyboard axes until
 * an on-screen direction press sets useTouchpad, after which it moves only while touchIsPressed is
 * true.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Trump_Control : MonoBehaviour
{
	public float speed;
	public float horiz;
	public float vert;
	public bool useTouchpad;
	public bool touchIsPressed;
	
	public virtual void pressDown_Up()
	{
		vert = 1;
		horiz = 0;
		useTouchpad = true;
		touchIsPressed = true;
	}
	
	public virtual void pressDown_Down()
	{
		vert = -1;
		horiz = 0;
		useTouchpad = true;
		touchIsPressed = true;
	}
	
	public virtual void pressDown_Left()
	{
		horiz = -1;
		vert = 0;
		useTouchpad = true;
		touchIsPressed = true;
	}
	
	public virtual void pressDown_Right()
	{
		horiz = 1;
		vert = 0;
		useTouchpad = true;
		touchIsPressed = true;
	}
	
	public virtual void letGo_MoveButton()
	{
		// horiz and vert keep the last direction; only the next press replaces them.
		touchIsPressed = false;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (!useTouchpad)
		{
			float tempHoriz = UnityEngine.Input.GetAxis ("Horizontal");
			float tempVert =  UnityEngine.Input.GetAxis ("Vertical"); //y-axis is actually forward and back

			// Scaling by deltaTime gives units per second: with speed 5 and a full axis, each
			// second moves 5 units.
			tempHoriz *= Time.deltaTime;
			tempVert *= Time.deltaTime;
			
			transform.Translate(new Vector3 (tempHoriz * speed, tempVert * speed, 0));
		}
		else if (touchIsPressed)
		{
			float tempHoriz = horiz;
			float tempVert =  vert; //y-axis is actually forward and back

			tempHoriz *= Time.deltaTime;
			tempVert *= Time.deltaTime;
			
			transform.Translate(new Vector3 (tempHoriz * speed, tempVert * speed, 0));
		}
	}
	
	public Trump_Control()
	{
		speed = 5f;
		horiz = 1;
		vert = 1;
	}
	
	public virtual void Main()
	{
	}
}

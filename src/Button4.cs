/*
 * Logs the object's name when a touch goes down and when it comes up; Awake and Start do nothing.
 */
using UnityEngine;

public class Button4 : MonoBehaviour
{
	
	
	private void  Awake()
	{
		
	}
	
	private void  Start()
	{
		
	}
	
	private void  onGUIDown(iPhoneTouch pTouch)
	{
		Debug.Log(gameObject.name + " Down");
	}
	
	private void  onGUIUp(iPhoneTouch pTouch)
	{
		Debug.Log(gameObject.name + " Up");
	}
	
	
}

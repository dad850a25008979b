/*
 * Starts a frame animation on this object's GUIQuadObj and logs each press by the object's name.
 */
using UnityEngine;

public class Button2 : MonoBehaviour
{
	private GUIQuadObj thisObj;
	private float pTimer;
	
	private void  Awake()
	{
		// Cached in Awake so that Start can use it.
		thisObj = (GUIQuadObj) gameObject.GetComponent(typeof(GUIQuadObj));	
	}
	
	private void  Start()
	{
		thisObj.StartFPS(1,13,10, GUIQuadObj.FrameMode.FROM_MATERIALINDEXSTART);
	}
	
	private void  onGUIDown(iPhoneTouch pTouch)
	{
		Debug.Log(gameObject.name + " Down");
	}
	
	
}

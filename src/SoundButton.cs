/*
 * Toggles the global sound setting on tap and shows the matching on or off image on its quad, set
 * from the saved setting at start.
 */
using UnityEngine;

public class SoundButton : MonoBehaviour {
		
	public Vector2 coordinatesSoundOn;
	public Vector2 coordinatesSoundOff;
	
	public GUIQuadObj myQuadObj;
	
	// Use this for initialization
	void Start () {
			myQuadObj.UV = GameSettings.IsSoundOn ? coordinatesSoundOn : coordinatesSoundOff;
			Debug.Log(string.Format("Audio Button - Start: {0}, {1}", myQuadObj.mUV.x, myQuadObj.mUV.y));
	}
	
	// Update is called once per frame
	void Update () {
	}

  void onGUIUp(iPhoneTouch pTouch) {
		GameSettings.IsSoundOn = !GameSettings.IsSoundOn;
		myQuadObj.UV = GameSettings.IsSoundOn ? coordinatesSoundOn : coordinatesSoundOff;
	  Debug.Log("Sount button taped");
  }	
}

/// Changes the UVcoordinates from a GUI Quad depending on IOS_GUI states.

using UnityEngine;

[RequireComponent(typeof(GUIQuadObj))]
public class GuiManagerButtonTap : MonoBehaviour
{
	private GUIQuadObj quadObj;
	private AudioClip clip;
	
	public bool playSound = true;
	public string sceneToLoad;
	
	/// <summary>
	/// Vector2.zero means "not set": a state whose coordinates stay zero never changes the quad's
	/// UV.
	/// </summary>
	public Vector2 coordinatesDown = Vector2.zero;
	public Vector2 coordinatesDisabled = Vector2.zero;
	
	private Vector2 coordinatesUp = Vector2.zero;
	
	public bool Disabled
	{
		get;
		set;
	}
	
	private void Awake()
	{
		clip = (AudioClip)Resources.Load("Click");
		quadObj = gameObject.GetComponent<GUIQuadObj>();
		Disabled = false;
		// The UV the quad has at Awake becomes the released state.
		coordinatesUp = quadObj.mUV;
	}
	
	private void Update()
	{
		if(Disabled)
		{
			if(quadObj.mUV != coordinatesDisabled && coordinatesDisabled != Vector2.zero) {
				quadObj.UV = coordinatesDisabled;
			}
			return;
		}
		// With no touch and the mouse button up, the released look is restored, including when a
		// press ends off the button.
		if(Input.touches.Length == 0 && !Input.GetMouseButton(0))
		{
			if(coordinatesUp != Vector2.zero && quadObj.mUV != coordinatesUp) {
				quadObj.UV = coordinatesUp;
			}
		}
	}
	
	private void onGUIDown(iPhoneTouch pTouch)
	{
		if(!Disabled && coordinatesDown != Vector2.zero)
			quadObj.UV = coordinatesDown;
	}
	
	private void onGUIUp(iPhoneTouch pTouch)
	{
		if(!Disabled) 
		{
		if(coordinatesUp != Vector2.zero) {
				quadObj.UV = coordinatesUp;
			}
			
			if(playSound)
				AudioManager.PlayClip(clip, Vector3.zero);
				
			// A non-empty scene name makes the tap load that scene after the click sound is
			// played.
			if(sceneToLoad.Length > 0) {
				Debug.Log("Opening scene: " + sceneToLoad);
				Application.LoadLevel(sceneToLoad);
			}
		}
	}
}

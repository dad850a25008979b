/*
 * Positions the rating screen's two bottom-row buttons at a quarter and three quarters of the
 * width, with the decoration sprite centred. On Android, back or menu quits.
 */
using UnityEngine;

public class RateMeGui : BaseGui
{
	public GUIQuadObj menuButton;
	public GUIQuadObj playButton;
	public GUIQuadObj deco1;
	
	private RateMeText text;
	private const float ICON_SPACING = 100.0f;
	
	protected override void CustomAwake()
	{
		base.CustomAwake();
		
		text = FindSceneObjectsOfType(typeof(RateMeText))[0] as RateMeText;
		
		menuButton.mScale = ScaleVector;
		menuButton.mLocation = new Vector2(Screen.width*0.25f, (Screen.height - (menuButton.mHeight*Scale)));
		
		playButton.mScale = ScaleVector;
		playButton.mLocation = new Vector2(Screen.width*0.75f, (Screen.height - (playButton.mHeight*Scale)));
		
		deco1.mScale = ScaleVector;
		deco1.mLocation = new Vector2(Screen.width*0.5f, Screen.height*0.5f);
	}
	
	protected override void CustomUpdate ()
	{
		base.CustomUpdate ();
		
		if (Application.platform == RuntimePlatform.Android)
		{
	        if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Menu))
			{
				Application.Quit();
			}
		}
	}
	
}

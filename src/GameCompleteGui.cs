/*
 * Lays out the game complete screen with every element scaled by the shared factor: the menu
 * button centred at the bottom, the decoration a little off the middle, the title under the top
 * margin, a score row below it, and a button with its icon to the right of centre on the score
 * row. On Android, Escape loads LoadGameScene and Menu loads MainMenuScene.
 */
using UnityEngine;

public class GameCompleteGui : BaseGui
{
  private const float SCORE_SPACING = 140;
  
  public GUIQuadObj deco1;
  public GUIQuadObj levelComplete;
  public GUIQuadObj score;
  public GUIQuadObj menuButton;
  public GUIQuadObj facebookButton;
  public GUIQuadObj facebookIcon;
  
  protected override void CustomAwake()
  {
    base.CustomAwake();
    
    menuButton.mScale = ScaleVector;
    
    menuButton.mLocation = new Vector2(Screen.width*.5f, 
                                Screen.height - menuButton.mHeight*Scale);
    
    deco1.mScale = ScaleVector;
    
    deco1.mLocation = new Vector2(Screen.width*.5f, 
                                Screen.height*.5f + 32*Scale);
    
    levelComplete.mScale = ScaleVector;
    
    levelComplete.mLocation = new Vector2(Screen.width*.5f, 
                                (GameSettings.MARGIN_TOP+levelComplete.mHeight*.5f)*Scale);
    
    score.mScale = ScaleVector;
    
    // An x of half the scaled width places the score element against the left side instead of
    // centring it.
    score.mLocation = new Vector2(score.mWidth*.5f*Scale, 
                                levelComplete.mLocation.y+SCORE_SPACING*Scale);
    
    facebookButton.mScale = ScaleVector;
    
    // At Scale 1 this button is 300 units right of the screen centre.
    facebookButton.mLocation = new Vector2(Screen.width*.5f+300*Scale, 
                                score.mLocation.y);
    
    
    facebookIcon.mScale = ScaleVector;
    
    // The icon shares the button's centre, so the two overlap.
    facebookIcon.mLocation = new Vector2(facebookButton.mLocation.x, 
                                facebookButton.mLocation.y);
    
  }
  
  protected override void CustomUpdate()
  {
    base.CustomUpdate();
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyUp(KeyCode.Escape))
			{
				Application.LoadLevel("LoadGameScene");
			}
			else if(Input.GetKeyUp(KeyCode.Menu))
			{
				Application.LoadLevel("MainMenuScene");
			}
		}
  }
}

/*
 * Lays out the reset confirmation screen, scaling each element by the shared scale: yes and no
 * buttons along the bottom at a quarter and three quarters of the width, and the message area in
 * the centre.
 */
using UnityEngine;

public class ConfirmResetGui : BaseGui
{
  private const float SCORE_SPACING = 180;
  
  public GUIQuadObj textArea;
  public GUIQuadObj yesButton;
  public GUIQuadObj noButton;
  
  protected override void CustomAwake()
  {
    base.CustomAwake();
    yesButton.mScale = ScaleVector;
    
    // The y value is the screen height minus one scaled button height, which keeps the button
    // clear of the bottom edge.
    yesButton.mLocation = new Vector2(Screen.width*.25f, 
                                Screen.height - yesButton.mHeight*Scale);
    
    noButton.mScale = ScaleVector;
    
    noButton.mLocation = new Vector2(Screen.width*.75f, 
                                Screen.height - noButton.mHeight*Scale);
    
    textArea.mScale = ScaleVector;
    
    textArea.mLocation = new Vector2(Screen.width*.5f, 
                                Screen.height*.5f);
  }
}

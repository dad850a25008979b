/*
 * Passes a tap on one answer to the shared GameGui along with this button's manager, then plays a
 * success or alert sound depending on whether the level counts as finished afterwards.
 */
using UnityEngine;

public class AnswerButton : MonoBehaviour
{
  public int answerID;
	public GameGui gui;
	private GuiManagerButtonTap myManager;
  private AudioClip correctSound;
  private AudioClip wrongSound;
	
  private void Awake()
  {
    myManager = GetComponent<GuiManagerButtonTap>();
    correctSound = (AudioClip)Resources.Load("Advance");
    wrongSound = (AudioClip)Resources.Load("Alert");
  }
  
	private void onGUIUp(iPhoneTouch pTouch)
	{
    // Taps are ignored once the level is finished.
    if(ApplicationContext.Current.DidFinishLevel) return;

		gui.AnswerWasClicked(answerID, myManager);
    // The flag was false before the call, so it is true here only when this answer finished the
    // level.
    if(ApplicationContext.Current.DidFinishLevel)
    {
      AudioManager.PlayClip(correctSound);
    }
    else
    {
      AudioManager.PlayClip(wrongSound);
    }
  }
}

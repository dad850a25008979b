/*
 * Creates the game screen's text labels and keeps the score label current. CustomStart places each
 * label relative to GameGui's sprites, so GameGui's layout must already be in place. Answer labels
 * take their visibility from the matching buttons. The continue and tutorial labels are public so
 * GameGui can switch them at the end of a round and during the tutorial.
 */
using UnityEngine;

public class GameText : BaseGui
{
	public GUITextObj continueText;
	public GUITextObj tutorial1Text;
	public GUITextObj tutorial2Text;
	
	private GUITextObj[] buttonText;
	private GUITextObj scoreText;
	private GameGui gameGUI;
	
	protected override void CustomStart()
	{
		base.CustomStart();
		
		gameGUI = FindSceneObjectsOfType(typeof(GameGui))[0] as GameGui;
		
		// One slot per answer button; when PossibleAnswers is null or empty, the slots stay null
		// and no answer labels are created.
		buttonText = new GUITextObj[gameGUI.answerButtons.Length];
		
		if (ApplicationContext.Current.PossibleAnswers != null &&
			ApplicationContext.Current.PossibleAnswers.Length > 0)
		{
			for (int i = 0; i < buttonText.Length; i++)
			{
				buttonText[i] = this.guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
				buttonText[i].SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 1.0f, 0.0f);
				buttonText[i].TextMaterial = null;
				// Hidden buttons get disabled labels with empty text, so PossibleAnswers[i] is
				// read only for indices that have an answer.
				buttonText[i].Enabled = gameGUI.answerButtons[i].mVisible;
				buttonText[i].Location = gameGUI.answerButtons[i].mLocation + TextSmallOffset;
				buttonText[i].Text = (buttonText[i].Enabled ? ApplicationContext.Current.PossibleAnswers[i]: string.Empty);
			}
		}
		
		scoreText = this.guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
		scoreText.SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 1.0f, 0.0f);
		scoreText.TextMaterial = null;
		scoreText.Enabled = true;
		scoreText.Location = gameGUI.score.mLocation + TextSmallOffset;
		scoreText.Text = "Score";
		
		
		// Starts hidden; GameGui enables it once the end-of-level sequence finishes.
		continueText = this.guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
		continueText.SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 1.0f, 0.0f);
		continueText.TextMaterial = null;
		continueText.Enabled = false;
		continueText.Location = gameGUI.continueButton.mLocation + TextSmallOffset;
		continueText.Text = "Continue";
		
		
		//TUTORIAL
		tutorial1Text = this.guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
		tutorial1Text.SetFormat(GetFont(1), TextAlignment.Left, TextAnchor.MiddleLeft, 0.0f, 0.0f);
		tutorial1Text.TextMaterial = null;
		// Shown only on level 0; GameGui hides it and enables tutorial2Text on the first tile tap.
		tutorial1Text.Enabled = (ApplicationContext.Current.Level == 0);
		tutorial1Text.Location = gameGUI.tutorialBoxArrow.mLocation + new Vector2((64.0f * Scale), (-100.0f * Scale));
		tutorial1Text.Text = "Uncover some tiles";
		
		tutorial2Text = this.guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
		tutorial2Text.SetFormat(GetFont(1), TextAlignment.Left, TextAnchor.MiddleLeft, 0.0f, 0.0f);
		tutorial2Text.TextMaterial = null;
		tutorial2Text.Enabled = false;
		tutorial2Text.Location = gameGUI.tutorialButtonArrow.mLocation + new Vector2((-350.0f * Scale), (100.0f * Scale));
		tutorial2Text.Text = "Choose the right car";
	}
	
	protected override void CustomUpdate ()
	{
		base.CustomUpdate ();
		
		// Rebuilt every frame so score changes from answers and tile evaluation appear at once.
		scoreText.Text = "Score: " + ApplicationContext.Current.TotalScore;
	}
}

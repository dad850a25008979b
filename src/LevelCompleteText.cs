/*
 * Creates the level-complete labels over LevelCompleteGui's sprites: menu, next level, a heading
 * with the level count, and the score. Text is set once in CustomStart, so the score is not
 * refreshed while the screen is open.
 */
using UnityEngine;

public class LevelCompleteText : BaseGui
{
	private GUITextObj menu;
	private GUITextObj cont;
	private GUITextObj level;
	public GUITextObj score;
	
	private LevelCompleteGui gui;
	
	protected override void CustomStart()
	{
		base.CustomStart();
		
		// Uses the first LevelCompleteGui in the scene, whose button positions must already be
		// set.
		gui = FindSceneObjectsOfType(typeof(LevelCompleteGui))[0] as LevelCompleteGui;
		
		menu = guiManager.ptrTextMgr.GetGUIText(this.gameObject.layer);
		menu.SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 0.0f, 0.0f);
		menu.TextMaterial = null;
		menu.Enabled = true;
		menu.Location = gui.menuButton.mLocation + TextOffset;
		menu.Text = "Menu";
		
		cont = guiManager.ptrTextMgr.GetGUIText(this.gameObject.layer);
		cont.SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 0.0f, 0.0f);
		cont.TextMaterial = null;
		cont.Enabled = true;
		cont.Location = gui.continueButton.mLocation + TextOffset;
		cont.Text = "Next Level";
		
		level = guiManager.ptrTextMgr.GetGUIText(this.gameObject.layer);
		level.SetFormat(GetFont(1), TextAlignment.Center, TextAnchor.MiddleCenter, 0.0f, 0.0f);
		level.TextMaterial = null;
		level.Enabled = true;
		level.Location = gui.levelComplete.mLocation + TextOffset;
		// Shows the current Level against a fixed total of TOTAL_LEVELS.
		level.Text = string.Format("Level {0} of {1} Completed", ApplicationContext.Current.Level, GameSettings.TOTAL_LEVELS);
		
		score = guiManager.ptrTextMgr.GetGUIText(this.gameObject.layer);
		score.SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 0.0f, 0.0f);
		score.TextMaterial = null;
		score.Enabled = true;
		score.Location = gui.score.mLocation + TextOffset;
		score.Text = "Score: " + ApplicationContext.Current.TotalScore;
	}
	
	
}

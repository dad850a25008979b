/*
 * Adds labels to the main menu buttons. Play reads "Play" on level 0 and "Continue" otherwise. The
 * reset label is enabled only when the reset button is visible, so MainMenuGui's layout must run
 * first.
 */
using UnityEngine;

public class MainMenuText : BaseGui
{
	private GUITextObj playText;
	private GUITextObj resetText;
	private MainMenuGui gui;
	
	protected override void CustomStart()
	{
		base.CustomStart();
		
		gui = FindSceneObjectsOfType(typeof(MainMenuGui))[0] as MainMenuGui;
		
		playText = this.guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
		playText.SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 0.0f, 0.0f);
		playText.TextMaterial = null;
		playText.Enabled = true;
		playText.Location = gui.playButton.mLocation + TextOffset;
		playText.Text = ApplicationContext.Current.Level == 0? "Play": "Continue";
		
		resetText = this.guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
		resetText.SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 0.0f, 0.0f);
		resetText.TextMaterial = null;
		resetText.Enabled = gui.resetButton.Visible;
		resetText.Location = gui.resetButton.mLocation + TextOffset;
		resetText.Text = "Restart";
	}
}

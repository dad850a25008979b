/*
 * Labels the rating screen: the menuButton sprite carries "Rate now!" and playButton carries
 * "Continue". A heading sits 212 scaled pixels from the decoration's centre, and the info text is
 * centred on the decoration.
 */
using UnityEngine;

public class RateMeText : BaseGui
{
	private GUITextObj menuText;
	private GUITextObj nextLevelText;
	private GUITextObj headingText;
	private GUITextObj infoText;
	
	private RateMeGui gui;
	
	protected override void CustomStart()
	{
		base.CustomStart();
		
		gui = FindSceneObjectsOfType(typeof(RateMeGui))[0] as RateMeGui;
		
		menuText = this.guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
		menuText.SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 0.0f, 0.0f);
		menuText.TextMaterial = null;
		menuText.Enabled = true;
		menuText.Location = gui.menuButton.mLocation + TextOffset;
		// This label names the rate action even though it sits on menuButton; RateMeButton, not
		// this text, decides what a tap does.
		menuText.Text = "Rate now!";
		
		nextLevelText = this.guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
		nextLevelText.SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 0.0f, 0.0f);
		nextLevelText.TextMaterial = null;
		nextLevelText.Enabled = true;
		nextLevelText.Location = gui.playButton.mLocation + TextOffset;
		nextLevelText.Text = "Continue";
		
		
		
		//info
		headingText = this.guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
		headingText.SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 0.0f, 0.0f);
		headingText.TextMaterial = null;
		headingText.Enabled = true;
		headingText.Location = gui.deco1.mLocation + new Vector2(0,(-212.0f*Scale));
		headingText.Text = "Rate me";
		
		infoText = this.guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
		infoText.SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 1.0f, 0.0f);
		infoText.TextMaterial = null;
		infoText.Enabled = true;
		infoText.Location = gui.deco1.mLocation;
		infoText.Text = "Do you enjoy our game?\n Pleas support us by rating it.";
	}
}

/*
 * Shows a single "Loading..." label centred horizontally at 90% of the screen height.
 */
using UnityEngine;

public class LoadGameText : BaseGui
{
	private GUITextObj loading;
	
	protected override void CustomStart()
	{
		base.CustomStart();
		
		loading = this.guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
		loading.SetFormat(GetFont(0), TextAlignment.Center, TextAnchor.MiddleCenter, 1.0f, 0.0f);
		loading.TextMaterial = null;
		loading.Enabled = true;
		loading.Location = new Vector2(Screen.width*0.5f, Screen.height*0.9f);
		loading.Text = "Loading...";
	}
}

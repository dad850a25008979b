/*
 * Creates the menu, title and final score labels for the game complete screen. Each is centred
 * with the first font on its matching element from the GameCompleteGui in the scene, shifted by
 * TextOffset.
 */
using UnityEngine;

public class GameCompleteText : BaseGui
{
  private GUITextObj menu;
  private GUITextObj level;
  private GUITextObj score;
  private GameCompleteGui gui;
  
  protected override void CustomStart()
  {
    base.CustomStart();
    // Requires a GameCompleteGui in the scene; an empty result throws when indexed.
    gui = FindSceneObjectsOfType(typeof(GameCompleteGui))[0] as GameCompleteGui;
    
    menu = guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
    menu.SetFormat(GetFont(0), TextAlignment.Center,TextAnchor.MiddleCenter,0,0);
    menu.TextMaterial = null;
    menu.Enabled = true;
    menu.Location = gui.menuButton.mLocation + TextOffset;
    menu.Text = "Menu";
    
    level = guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
    level.SetFormat(GetFont(0), TextAlignment.Center,TextAnchor.MiddleCenter,0,0);
    level.TextMaterial = null;
    level.Enabled = true;
		level.Location = gui.levelComplete.mLocation + TextOffset;
    level.Text = string.Format("Congratulations!", ApplicationContext.Current.Level);
    
    score = guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
    score.SetFormat(GetFont(0), TextAlignment.Center,TextAnchor.MiddleCenter,0,0);
    score.TextMaterial = null;
    score.Enabled = true;
    score.Location = gui.score.mLocation + TextOffset;
    // Shows the running TotalScore from the application context, for example "Final Score: 1200".
    score.Text = "Final Score: " + ApplicationContext.Current.TotalScore;
  }
}

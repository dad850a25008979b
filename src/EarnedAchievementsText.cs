/*
 * Builds the text for the earned achievements screen: Menu and Continue labels on the two buttons,
 * a Rewards heading over the centre decoration, and three achievement lines next to the reward
 * icons. Positions come from the EarnedAchievementsGui found in the scene. The achievement lines
 * start hidden with placeholder text, and EarnedAchievementsGui enables and fills the ones it
 * needs.
 */
using UnityEngine;

public class EarnedAchievementsText : BaseGui
{
  private GUITextObj menuText;
  private GUITextObj nextLevelText;
  private GUITextObj rewardsText;
  /// <summary>
  /// Public so that EarnedAchievementsGui can set the text and visibility; CustomStart replaces any
  /// assigned array with a new one of three.
  /// </summary>
  public GUITextObj[] achievementTexts;
  private EarnedAchievementsGui gui;
  
  protected override void CustomStart()
  {
    base.CustomStart();
    // Requires an EarnedAchievementsGui in the scene; an empty result throws when indexed.
    gui = FindSceneObjectsOfType(typeof(EarnedAchievementsGui))[0] as EarnedAchievementsGui;
    
    menuText = guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
    menuText.SetFormat(GetFont(0), TextAlignment.Center,TextAnchor.MiddleCenter,0,0);
    menuText.TextMaterial = null;
    menuText.Enabled = true;
    menuText.Location = gui.menuButton.mLocation + TextOffset;
    menuText.Text = "Menu";
    
    nextLevelText = guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
    nextLevelText.SetFormat(GetFont(0), TextAlignment.Center,TextAnchor.MiddleCenter,0,0);
    nextLevelText.TextMaterial = null;
    nextLevelText.Enabled = true;
    nextLevelText.Location = gui.playButton.mLocation + TextOffset;
    nextLevelText.Text = "Continue";
    
    rewardsText = guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
    rewardsText.SetFormat(GetFont(0), TextAlignment.Center,TextAnchor.MiddleCenter,0,0);
    rewardsText.TextMaterial = null;
    rewardsText.Enabled = true;
    // The heading sits 212 scaled units from the decoration's centre, on the same side as the
    // first icon row.
    rewardsText.Location = gui.deco1.mLocation + new Vector2(0, -212*Scale);
    rewardsText.Text = "Rewards";
    
    achievementTexts = new GUITextObj[3];
    for(int i = 0; i < 3; i++)
    {
      achievementTexts[i] = guiManager.ptrTextMgr.GetGUIText(gameObject.layer);
      // Uses the second font aligned left, so each line starts at a fixed point beside its icon.
      achievementTexts[i].SetFormat(GetFont(1), TextAlignment.Left, TextAnchor.MiddleLeft,0,0);
      achievementTexts[i].TextMaterial = null;
      achievementTexts[i].Enabled = false;
      // At Scale 1, a line starts 96 units to the right of its icon's centre and 8 units higher in
      // y.
      achievementTexts[i].Location = gui.rewrdIcons[i].mLocation + new Vector2(96*Scale, -8*Scale);
      achievementTexts[i].Text = "Achievement " + i;
    }
  }
}

/*
 * Lays out the earned achievements screen and fills in its rewards once. CustomAwake positions the
 * buttons, the centre decoration and a column of three hidden reward icons. On the first
 * CustomUpdate, ConfigRewards shows one icon and one label for each unlocked achievement, up to
 * three, picks each icon's UV from the achievement type, and adds the pending bonus to the total
 * score. The labels belong to the EarnedAchievementsText found in the scene. On Android, Back or
 * Menu quits the application.
 */
using UnityEngine;

public class EarnedAchievementsGui : BaseGui
{
  /// <summary>
  /// The vertical distance between icon rows before scaling.
  /// </summary>
  private const float ICON_SPACING = 100;
  
  public GUIQuadObj menuButton;
  public GUIQuadObj playButton;
  public GUIQuadObj deco1;
  public GUIQuadObj[] rewrdIcons;
  private EarnedAchievementsText text;
  /// <summary>
  /// Makes sure ConfigRewards, and with it the score transfer, runs only once.
  /// </summary>
  private bool didShowStuff = false;
  
  protected override void CustomAwake()
  {
    base.CustomAwake();
    text = FindSceneObjectsOfType(typeof(EarnedAchievementsText))[0] as EarnedAchievementsText;
    menuButton.mScale = ScaleVector;
    
    menuButton.mLocation = new Vector2(Screen.width*.25f, 
                                Screen.height - menuButton.mHeight*Scale);
    
    playButton.mScale = ScaleVector;
    
    playButton.mLocation = new Vector2(Screen.width*.75f, 
                                Screen.height - playButton.mHeight*Scale);
    
    deco1.mScale = ScaleVector;
    
    deco1.mLocation = new Vector2(Screen.width*.5f, 
                                Screen.height*.5f);
    
    // rewrdIcons must hold at least three entries or this loop throws.
    for(int i = 0; i < 3; i++)
    {
      rewrdIcons[i].mScale = ScaleVector;
      
      // The icons form a column 280 scaled units left of the decoration's centre. At Scale 1 the
      // rows sit at y offsets of -100, 0 and 100 from it.
      rewrdIcons[i].mLocation = deco1.mLocation + new Vector2(-280*Scale, -ICON_SPACING*Scale + ICON_SPACING*Scale*i);
      
      rewrdIcons[i].mVisible = false;
    }
  }
  
  protected override void CustomUpdate()
  {
    base.CustomUpdate();
    if(!didShowStuff)
    {
      // The flag is set before the call, so later updates skip it even if the call fails.
      didShowStuff = true;
      ConfigRewards();
    }
    if(Application.platform == RuntimePlatform.Android)
    {
      if(Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Menu))
      {
        Application.Quit();
      }
    }
  }
  
  private void ConfigRewards()
  {
    if(ApplicationContext.Current.UnlockedAchievements != null 
       && ApplicationContext.Current.UnlockedAchievements.Count > 0)
    {
      // No more than three achievements are shown; if five are unlocked, only the first three
      // appear.
      int count = Mathf.Min(ApplicationContext.Current.UnlockedAchievements.Count,3);
      // The bonus is added to the total and then zeroed, so it is counted only once.
      ApplicationContext.Current.TotalScore += ApplicationContext.Current.BonusScore;
      ApplicationContext.Current.BonusScore = 0;
      
      for(int i = 0; i < count; i++)
      {
        rewrdIcons[i].Visible = true;
        text.achievementTexts[i].Enabled = true;
        Achievement a = ApplicationContext.Current.UnlockedAchievements[i] as Achievement;
        rewrdIcons[i].UV = GetRewardUV(a);
        // This replaces the placeholder label text with, for example, "Name (50 points)".
        text.achievementTexts[i].Text = string.Format("{0} ({1} points)", a.Name, a.BonusPoints);
      }
    }
  }
  
  private Vector2 GetRewardUV(Achievement a)
  {
    switch (a.Type)
    {
      case AchievementType.InARow:
        return new Vector2(490,91);
      case AchievementType.LevelsCompleted:
        return new Vector2(621,91);
      case AchievementType.OneHitGuess:
        return new Vector2(752,91);
      case AchievementType.RareCars:
        return new Vector2(883,91);
    }
    
    // Any achievement type not listed above gets a zero UV.
    return Vector2.zero;
  }
}

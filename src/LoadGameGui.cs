/*
 * Level loading step: it advances the level, then immediately switches to the completion scene or
 * the game scene. StartNextLevel runs in CustomAwake so that DidFinishGame, read in CustomStart,
 * reflects the new level.
 */
using UnityEngine;

public class LoadGameGui : BaseGui
{
	protected override void CustomAwake()
	{
		base.CustomAwake();
		ApplicationContext.Current.StartNextLevel();
	}
	
	protected override void CustomStart()
	{
		base.CustomStart();
		if (ApplicationContext.Current.DidFinishGame)
		{
			Application.LoadLevel("GameCompleteScene");
		}
		else
		{
			Application.LoadLevel("GameScene");
		}
	}
}

/*
 * Collects layout, timing, count and ID constants, plus a sound setting persisted in PlayerPrefs.
 * Reading IsSoundOn stores an on default when no key exists, and setting it plays or pauses
 * background music through SingletonMusic, so that instance must already exist.
 */
using UnityEngine;

public class GameSettings {
	//IPHONE UI ATTRIBUTES
	public const float MARGIN_TOP=100.0f;
	
	public const float TEXT_OFFSET=-16.0f;
	public const float TEXT_SMALL_OFFSET=8.0f;
	
	public const float TILE_FADE_DURATION=0.25f;
	public const float TILE_END_GAME_FADE_DURATION=0.5f;
	
	public const int IMAGE_WIDTH=732;
	public const int IMAGE_HEIGHT=549;
	public static Vector2 IMAGE_SIZE=new Vector2(IMAGE_WIDTH,IMAGE_HEIGHT);
	
	//ANDROID UI ATTRIBUTES
	public static Vector2 IMAGE_SIZE_ANDROID=new Vector2(520, 390);
	public static float IMAGE_SCALE_ANDROID=1.0f;
	
	//Other IPHONE ATTRIBUTES	
	public const int CATEGORY_COUNT=10;
	public const int TOTAL_LEVELS=400;
	public const string FB_APP_ID="YOUR_FACEBOOK_APP_ID";
	public const string AD_MOB_ANDROID_ID="YOUR_ADMOB_ANDROID_ID";
	
	public static bool IsSoundOn {
		get {
			if(!PlayerPrefs.HasKey("IsSoundOn")) {
				PlayerPrefs.SetInt("IsSoundOn",1);
			}
			// The fallback of 0 is never reached, since the key was set just above.
			return PlayerPrefs.GetInt("IsSoundOn",0)==1;
		}
		set {
			PlayerPrefs.SetInt("IsSoundOn",value==true?1:0);
			if (value) {
				// Skips Play while the music is already playing.
				if(!SingletonMusic.Current.MyAudioSource.isPlaying) {
					SingletonMusic.Current.MyAudioSource.Play();	//Start main background music
				}
			}
			else {
				SingletonMusic.Current.MyAudioSource.Pause();	//Pause main background music
			}
		}
	}
}

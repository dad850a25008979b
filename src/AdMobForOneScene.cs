/*
 * Shows an AdMob banner at the top of the screen while this object lives. A static flag makes sure
 * the plugin is initialized once per process. The banner is created again on resume and destroyed
 * with the object.
 */
using UnityEngine;

public class AdMobForOneScene : MonoBehaviour
{
	private const string adMobPubliserId = "YOUR_ADMOB_PUBLISHER_ID";
	private static bool didInit;
	
	
	// Use this for initialization
	void Start()
	{
		createBanner();
	}
	
	void OnApplicationPause(bool isPaused)
	{
		// Only on resume (isPaused false), not on pause.
		if(!isPaused)
			createBanner();
	}
	
	private void createBanner()
	{
		if(!didInit)
		{
			AdMobAndroid.init(adMobPubliserId);
			didInit = true;
		}
		
		float screenDensity = AdMobAndroid.getScreenDensity();
		// The tablet banner is centered: width 1200 and density 2 give x = 600 - 300 = 300; the
		// phone banner is placed flush against the right edge.
		if(isTablet())
			AdMobAndroid.createBanner(AdMobAndroidAd.tablet300x250, Screen.width / 2 - 150 * screenDensity, 0);
		else
			AdMobAndroid.createBanner(AdMobAndroidAd.phone320x50, Screen.width - 320 * screenDensity, 0);
	}
	
	private bool isTablet() {
		if(Screen.width >= 1000 || Screen.height >= 1000) {
			return true;
		}
		return false;
	}
	
	void OnDestroy()
	{
		AdMobAndroid.destroyBanner();
	}
}

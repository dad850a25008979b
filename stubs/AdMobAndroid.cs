// Plain stand-in for the AdMob Android ad plug-in: no ads are served; each call prints what it
// was asked.
using System;

public enum AdMobAndroidAd
{
	phone320x50,
	tablet300x250
}

public class AdMobAndroid
{
	public static void init(string publisherId)
	{
		Console.WriteLine("AdMob init: " + publisherId);
	}
	
	public static float getScreenDensity()
	{
		return 1;
	}
	
	public static void createBanner(AdMobAndroidAd type, float xPos, float yPos)
	{
		Console.WriteLine(string.Format("AdMob banner {0} at ({1}, {2})", type, xPos, yPos));
	}
	
	public static void destroyBanner()
	{
		Console.WriteLine("AdMob banner destroyed");
	}
}

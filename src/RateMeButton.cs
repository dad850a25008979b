/*
 * On touch-down, opens a store review page chosen by platform: a market URI on Android and a web
 * review URL elsewhere.
 */
using UnityEngine;

public class RateMeButton : MonoBehaviour
{
	private void onGUIDown(iPhoneTouch pTouch)
	{
		if(Application.platform == RuntimePlatform.Android) {
			Application.OpenURL("market://details?id=com.example.nameThatCarFree");
		}
		else 
		{
			Application.OpenURL("https://userpub.itunes.apple.com/WebObjects/MZUserPublishing.woa/wa/addUserReview?id=YOUR_APP_ID&type=Purple+Software");
		}
	}
}

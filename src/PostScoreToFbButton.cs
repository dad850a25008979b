using System;
using System.Collections;
using UnityEngine;


public class PostScoreToFbButton : MonoBehaviour {
	
	void onGUIUp(iPhoneTouch pTouch) {
		Debug.Log("Facebook button clicked (Android mode).");
		// Posting needs an active session; the login dialog completes on a later frame, so the wall
		// dialog opens once the session is valid.
		var isSessionActive = FacebookAndroid.init(GameSettings.FB_APP_ID);
		Debug.Log("Initialized.  Is the session already valid? " + isSessionActive);
		
		FacebookAndroid.showLoginDialog(new string[] {"publish_stream", "offline_access", "publish_actions"});
		
		StopCoroutine("PostWhenSessionValid");
		StartCoroutine("PostWhenSessionValid");
	}
	
	IEnumerator PostWhenSessionValid() {
		while(!FacebookAndroid.isSessionValid())
			yield return null;
		
		{
			// open the standard post to wall dialog which uses a feedURL
			string feedUrl = "https://market.android.com/details?id=com.example.nameThatCarFree";
				string caption = String.Format("Name That Car: I just named {0} cars, and scored {1}!", ApplicationContext.Current.Level, ApplicationContext.Current.TotalScore);
				string imageUrl = "http://www.gamesite.example/sitepics/name_that_car.png";
				string description = "I dare you to name more cars then me.\r\nInstall 'Name That Car' free on the Android Market.";
			FacebookAndroid.showPostMessageDialogWithOptions( feedUrl, caption, imageUrl, description );
			Debug.Log("Sending FACEBOOK data requested.");
		}
	}
}

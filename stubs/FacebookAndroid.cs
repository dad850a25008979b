// Plain stand-in for the Facebook Android sign-in and sharing plug-in: nothing reaches Facebook.
// The login dialog stands for a login that the player accepts, on a later frame as the real dialog
// completes; each call prints what it was asked.
using System;
using UnityEngine;

public class FacebookAndroid
{
	private static double loginDoneAt = double.MaxValue;
	
	/// <summary>
	/// Answers whether a session is already valid: none is at first.
	/// </summary>
	public static bool init(string appId)
	{
		Console.WriteLine("Facebook init: " + appId);
		return isSessionValid();
	}
	
	public static void showLoginDialog(string[] permissions)
	{
		Console.WriteLine("Facebook login: " + string.Join(", ", permissions));
		if (!isSessionValid())
		{
			loginDoneAt = Time.now;
		}
	}
	
	public static bool isSessionValid()
	{
		return Time.now > loginDoneAt;
	}
	
	public static void showPostMessageDialogWithOptions(string link, string caption, string picture, string description)
	{
		Console.WriteLine(string.Format("Facebook post: {0} | {1} | {2} | {3}", link, caption, picture, description));
	}
}

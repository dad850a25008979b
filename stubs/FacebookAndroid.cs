// Plain stand-in for the Facebook Android sign-in and sharing plug-in: nothing reaches Facebook.
// The login dialog stands for a login that the player accepts; each call prints what it was asked.
using System;

public class FacebookAndroid
{
	private static bool sessionValid;
	
	/// <summary>
	/// Answers whether a session is already valid: none is at first.
	/// </summary>
	public static bool init(string appId)
	{
		Console.WriteLine("Facebook init: " + appId);
		return sessionValid;
	}
	
	public static void showLoginDialog(string[] permissions)
	{
		Console.WriteLine("Facebook login: " + string.Join(", ", permissions));
		sessionValid = true;
	}
	
	public static bool isSessionValid()
	{
		return sessionValid;
	}
	
	public static void showPostMessageDialogWithOptions(string link, string caption, string picture, string description)
	{
		Console.WriteLine(string.Format("Facebook post: {0} | {1} | {2} | {3}", link, caption, picture, description));
	}
}

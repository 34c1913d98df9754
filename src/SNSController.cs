/*
 * Offers sharing from the app. Instance finds and caches the scene's SNSController. The Twitter
 * and Facebook methods build web URLs and open them with Application.OpenURL. SendToLINE sends an
 * Android plain-text share intent. The two store-page methods open their page only when
 * OnApplicationPause has not run since the last call.
 */
using UnityEngine;

public class SNSController : MonoBehaviour {

	protected static SNSController instance = null;
	/// <summary>
	/// Searches the scene once and caches the result in the static field; if nothing is found it
	/// logs an error, returns null, and searches again on the next access.
	/// </summary>
	public static SNSController Instance{
		get{
			if (instance == null) {
				instance = (SNSController) FindObjectOfType(typeof(SNSController));
				if(instance == null)
				{
					Debug.LogError("CurrentUser Instance Error");
				}
			}
			return instance;
		}
	}
	
    public void SendToTwitter(string message)
    {
        // The message is escaped so that a '#' or '&' in it stays part of the status text.
        string reqText = "http://twitter.com/home?status=" + WWW.EscapeURL(message) + "";
        Application.OpenURL(new System.Uri(reqText).AbsoluteUri);
    }

	void OnApplicationPause( ) {
		  // Set by any pause; the next store-page method reads it and clears it.
		  _externalAppDidOpen = true ;
		}


	 /// <summary>
	 /// Static, so the pause record is shared by every instance.
	 /// </summary>
	 private static bool _externalAppDidOpen = false ;
	
	/// <summary>
	/// Opens the store page only when no pause has been recorded; the flag is cleared either way,
	/// so the next call opens it unless another pause comes first.
	/// </summary>
	public void SendToTwitterWeb()
	{
		if (_externalAppDidOpen == false)
		{
			string reqText = 
				"http://itunes.apple.com/app/twitter/id333903271";
			Application.OpenURL(reqText);
		}
		_externalAppDidOpen = false;
	}
	
		public void SendToLineWeb()
	{
		if (_externalAppDidOpen == false)
		{
			string reqText = 
				"https://itunes.apple.com/app/line/id443904275";
			Application.OpenURL(reqText);
		}
		_externalAppDidOpen = false;
	}

	
	public void SendToFacebook(string message, string link, string AppId){
		string reqText = "http://m.facebook.com/dialog/feed?_path=feed&app_id=" + AppId + 
			"&redirect_uri=https%3A%2F%2Fwww.facebook.com&display=touch&link=" + WWW.EscapeURL(link) + "&description=0&caption=" + WWW.EscapeURL(message) + "";
		Application.OpenURL(reqText);
	}

	public void SendToLINE(string message)
	{
		
		// These classes work only in an Android player. putExtra and setType return the Intent
		// wrapped in a new Java reference, which is disposed right away.
		AndroidJavaObject jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = jo.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject sendIntent = new AndroidJavaObject("android.content.Intent" , "android.intent.action.SEND");			
		sendIntent.Call<AndroidJavaObject>("putExtra", "android.intent.extra.TEXT", message).Dispose();
		sendIntent.Call<AndroidJavaObject>("setType", "text/plain").Dispose();
		currentActivity.Call("startActivity", sendIntent);
		sendIntent.Dispose();
		currentActivity.Dispose();
		jo.Dispose();
	}
}

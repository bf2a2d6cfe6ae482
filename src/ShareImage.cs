using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.IO;

/// <summary>
/// Takes a screenshot with the promo overlay shown and hands the PNG to the Android share menu.
/// </summary>
public class ShareImage : MonoBehaviour {
	
	public GameObject promos;

	public void takeScreenShotAndShare()
	
	{
		
		//...... this code will be used to share image of screen shot...........
		
		StartCoroutine(takeScreenshotAndSave());
		
	}
	
	//....... co-routine used to share the image and save it in the device.....
	
	private IEnumerator takeScreenshotAndSave()
	{
		
		string path = string.Empty;
		
		// The overlay is turned on before waiting so it is drawn into the frame that gets
		// captured.
		promos.SetActive (true);
		
		// ReadPixels needs to run after the frame has finished rendering, so the coroutine waits
		// for the end of the frame first.
		yield return new WaitForEndOfFrame ();
		
		promos.SetActive (true);
		
		Texture2D ss = new Texture2D( Screen.width, Screen.height);
		ss.ReadPixels( new Rect(0, 0, Screen.width, Screen.height), 0, 0 );
		ss.Apply();
		
		// Hide the overlay again as soon as the pixels are copied, so players never see it outside
		// the capture.
		promos.SetActive (false);
		
		byte[] dataToSave = ss.EncodeToPNG();
		Destroy (ss);
		
		// CreateDirectory does nothing if the folder already exists. Each share overwrites the
		// same file.
		Directory.CreateDirectory (Application.persistentDataPath + "/Pinecrest");
		path = Application.persistentDataPath + "/Pinecrest/GamePromo.png";
		File.WriteAllBytes (path, dataToSave);

		
		StartCoroutine (shareScreenshot (path));
		
	}
	
	private IEnumerator shareScreenshot (string destination  ) {
		
		string ShareSubject = "Superhero Crime City Fighter 3D";
		string shareLink = "Link: \nhttps://play.google.com/store/apps/details?id=com.pinecrest.superhero.crime.fighter.free.apps";
		string TextToShare = "Download and play top game from PlayStore.";
		
		Debug.Log (destination);
		
		// In the editor no intent is sent, and only the path is logged.
		if (!Application.isEditor) {
			
			//create the android intent object
			
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			
			
			//creates the media object
			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
			
			
			//puts the picture and extra data to the object
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);  //puts an image to the intent
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), TextToShare + shareLink); //puts the text and link
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), ShareSubject);
			
			
			intentObject.Call<AndroidJavaObject>("setType", "image/png");
			
			//get the current activity
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			
			//call the activity with our Intent
			currentActivity.Call("startActivity", intentObject);
		}
		yield return null;
	}
}

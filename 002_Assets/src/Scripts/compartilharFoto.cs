/*
 * Captures the screen after the frame renders and saves it as a PNG named by the current time
 * under Application.persistentDataPath. Outside the editor, it then sends the file URI and the
 * mensaje text through an Android ACTION_SEND intent. The isProcessing flag stays set for the
 * whole coroutine, so clicks made during a capture do nothing.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.SocialPlatforms;


public class compartilharFoto : MonoBehaviour {
	public string mensaje;

	bool isProcessing = false;
	
	public void OnMouseDown()
	{
		if (!isProcessing) {
			StartCoroutine(ShareScreenshot());
		}
	}

	void Update() {

	}
	
	public IEnumerator ShareScreenshot() {
		isProcessing = true;

		Debug.Log ("uiugiug");

		// wait for graphics to render
		yield return new WaitForEndOfFrame();
		
		// create the texture
		Texture2D screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
		// ReadPixels copies from the frame that has just been drawn, which is why the coroutine
		// first waits for end of frame.
		screenTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		screenTexture.Apply();
		
		byte[] dataToSave = screenTexture.EncodeToPNG();
		
		// save the file
		string destination = System.IO.Path.Combine(Application.persistentDataPath, System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
		// File names have one-second precision, so a second capture within the same second
		// overwrites the first file.
		File.WriteAllBytes(destination, dataToSave);
        // In the editor the coroutine stops after writing the file; only device builds start the
        // share activity.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), string.Empty + mensaje);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "SUBJECT");
            intentObject.Call<AndroidJavaObject>("setType", "image/jpeg");

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

            currentActivity.Call("startActivity", intentObject);
        }
		
		isProcessing = false;
	}
}

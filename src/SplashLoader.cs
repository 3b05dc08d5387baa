using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;

[RequireComponent (typeof (SplashDisplayer))]
public class SplashLoader : MonoBehaviour
{
	private string directory;
	
	private SplashDisplayer displayer;
	private bool firstSplash = true;
	
	private void Start ()
	{
		displayer = GetComponent<SplashDisplayer>();
		
		directory = DataProvider.Misc.GetValue("splashDir");
		LoadSplashes();
	}
	
	private void OnDisable ()
	{
	}
	
	private void AppStart(NotificationCenter.Notification n)
	{
		// this code runs on app start. we need to do this, becasue 
		// the coroutine will halt on exception thrown by www.
		LoadSplashes();
		
		// stop observing
		NotificationCenter.DefaultCenter.RemoveObserver(gameObject, "AppStart", true);
	}
	
	private void LoadSplashes()
	{
		StartCoroutine(LoadSplashesCoroutine());
	}
	
	/// <summary>
	/// Files are read one at a time, in the order GetFiles returns them, which is not guaranteed to
	/// be by name.
	/// </summary>
	IEnumerator LoadSplashesCoroutine()
	{
		// The directory is relative to Application.dataPath.
		DirectoryInfo dirInfo = new DirectoryInfo(Application.dataPath + "/" + directory);
		FileInfo[] files = dirInfo.GetFiles();
		
		// Keeps the displayer from sending the done message while files remain.
		displayer.AllSplashesLoaded = false;
		
		foreach (FileInfo fileInfo in files)
		{
			if(!IsAcceptableImageFile(fileInfo)) continue;
			
			// add the protocol to FileInfo.FullName. this method will work on a PC in the editor but
			// at least on OSX you will need "file://" before the path. I assume it's the same for PC.
			string filePath = "file://" + fileInfo.FullName;
			WWW www = new WWW(filePath);
			
			// yield while waiting for www to get the file. this will halt the loader's execution
			yield return www;

			// using the texture is different between iPhone/standalone and unity-web-player.
			// the proper way of including it in your GUI/prefab depends on your need.
			// in my case I need it as a Texture2D instance.
			displayer.AddSplash(www.texture);
			www.Dispose();
			// Display starts as soon as the first image arrives. Later images are appended while
			// earlier ones are on screen.
			if(firstSplash)
			{
				firstSplash = false;
				displayer.StartDisplayingSplashes();
			}
		}
		
		// If no file matched, the timer was never started, so this sends the done message
		// directly.
		displayer.AllSplashesLoaded = true;
	}
	
	/// <summary>
	/// Accepts only .jpg and .png, in any case; .jpeg is skipped.
	/// </summary>
	bool IsAcceptableImageFile(FileInfo fileInfo)
	{
		return fileInfo.Extension.ToLower().Equals(".jpg") || fileInfo.Extension.ToLower().Equals(".png");
	}
}

/*
 * Opens URL in the browser through LaunchWebPage, also on quit when launchOnQuit is set; Start can
 * instead read URL from Misc data by miscURLKey.
 */
using System;
using UnityEngine;

/// <summary>
/// WebPageLauncher launches a web page of your choice.
/// </summary>
public class WebPageLauncher : MonoBehaviour
{
	public bool loadURLFromMisc = false;
	public string miscURLKey = "quitURL";
	
	public string URL = "www.gamestudio.example";
	
	public bool launchOnQuit = true;
	private void Start()
	{
		if(loadURLFromMisc)
		{
			URL = DataProvider.Misc.GetValue(miscURLKey);
		}
	}
	
	private void CheckURL()
	{
		if (!URL.StartsWith("http://") && !URL.StartsWith("https://"))
		{
			URL = "http://" + URL;
		}
	}
	
	public void LaunchWebPage()
	{
		CheckURL();
		Application.OpenURL(URL);
	}
	
	private void OnApplicationQuit()
	{
		if(launchOnQuit)
		{
			LaunchWebPage();
		}
	}
}

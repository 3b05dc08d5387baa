using UnityEngine;
using System.Collections;

/// <summary>
/// ApplicationKiller is a class that will save the player from inevitable crashes caused by 
/// memory leaks... it kills the app after timeout and displays the last caught Unity log error
/// so the end user knows what's wrong. It is much better than to let them experience the
/// Adreno crash that asks to force close the app or something.
/// </summary>
[RequireComponent(typeof(GUIText))]
public class ApplicationKiller : MonoBehaviour
{
	/// <summary>
	/// An array of expected log errors that should not trigger Application.Quit
	/// </summary>
	public string[] expectedErrors;
	
	/// <summary>
	/// The info text
	/// </summary>
	public string text = "Game became unstable. Restarting game in: ";
	
	/// <summary>
	/// How many seconds until the app is killed?
	/// </summary>
	public int killAppDelay = 10;
	
	private GUIText gText;
	private GUIText GText
	{
		get
		{
			if(gText == null)
			{
				gText = GetComponent<GUIText>();
			}
			return gText;
		}
	}
	
	private void OnEnable()
	{
		// Listens only while enabled. The label stays hidden until an error starts the countdown.
		Application.logMessageReceived += HandleLog;
		GText.enabled = false;
	}
	
	private void OnDisable()
	{
		Application.logMessageReceived -= HandleLog;
	}
	
	void HandleLog (string logString, string stackTrace, LogType type)
	{
		// Only Error and Exception count; warnings, asserts and plain logs are ignored.
		if(type == LogType.Exception || type == LogType.Error)
		{
			ProcessLog(logString, stackTrace);
		}
	}
	
	private void ProcessLog(string logString, string stackTrace)
	{
		// Only the first unexpected error starts the countdown.
		if(!errorCamCreated && IsUnexpectedError(logString, stackTrace))
		{
			CreateErrorCam();
			StartCoroutine(KillApp(killAppDelay, logString + "\n" + stackTrace));
		}
	}
	
	private bool IsUnexpectedError(string logString, string stackTrace)
	{
		foreach(string expected in expectedErrors)
		{
			// A match in either the message or the stack trace, against any entry, keeps the app
			// running.
			if(logString.Contains(expected) || stackTrace.Contains(expected))
			{
				return false;
			}
		}
		return true;
	}
	
	private bool errorCamCreated = false;
	private void CreateErrorCam()
	{
		if(!errorCamCreated)
		{
			errorCamCreated = true;
			// Created once. Depth 100 with a depth-only clear draws it over the other cameras, so
			// the GUIText shows.
			GameObject cam = new GameObject("ErrorCam", typeof(Camera), typeof(GUILayer));
			cam.transform.position = Vector3.zero;
			cam.GetComponent<Camera>().depth = 100;
			cam.GetComponent<Camera>().clearFlags = CameraClearFlags.Depth;
		}
	}
	
	/// <summary>
	/// Updates once per second. With delay 10 the app quits about 10 s later, and the label's last
	/// value is 0.
	/// </summary>
	IEnumerator KillApp(int delay, string error)
	{
		GText.enabled = true;
		while(delay > 0)
		{
			GText.text = text + delay + "\n\n" + error;
			yield return new WaitForSeconds(1f);
			delay--;
		}
		GText.text = text + delay + "\n\n" + error;
		Debug.Log("ApplicationKiller: Quitting the application");
		Application.Quit();
	}
}

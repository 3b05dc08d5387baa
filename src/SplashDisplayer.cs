using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Displays splash image files
/// </summary>
[RequireComponent (typeof (ScreenFader))]
public class SplashDisplayer : MonoBehaviour
{
	public MeshRenderer meshRenderer;
	private Timer timer;
	public GameObject doneTarget;
	public string doneTargetMethod = string.Empty;
	
	private IList<Texture2D> splashes = new List<Texture2D>();
	private int currentSplash = -1;
	
	private bool allSplashesLoaded;
	/// <summary>
	/// Setting this to true after the timer has stopped sends the done message at once. Otherwise
	/// NextSplash sends it on the first tick that finds no splash left.
	/// </summary>
	public bool AllSplashesLoaded
	{
		get { return allSplashesLoaded; }
		set
		{
			allSplashesLoaded = value;
			if(allSplashesLoaded && !timer.Active)
			{
				// resume DoneDisplaying if we have completed loading splashes and the timer is not active
				doneTarget.SendMessage(doneTargetMethod, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	/// <summary>
	/// Should the splashes be faded in and out or displayed instantly?
	/// </summary>
	public bool fadeSplashes = true;
	private ScreenFader fader;
	private ScreenFader Fader
	{
		get
		{
			if(fader == null)
			{
				fader = GetComponent<ScreenFader>();
			}
			return fader;
		}
	}
	
	void Start()
	{
		if(doneTarget == null)
		{
			doneTarget = gameObject;
		}
		
		// AutoOff is off, so NextSplash runs every splashTime seconds until the last splash has
		// shown and loading is done.
		timer = new Timer();
		// The "splashTime" misc value must parse as a float.
		timer.Time = float.Parse(DataProvider.Misc.GetValue("splashTime"));
		timer.AutoOff = false;
		timer.TimeIsUpEvent += NextSplash;
		
		// the start displaying method will turn on the timer
		timer.Active = false;
	}
	
	void Update()
	{
		timer.Update(Time.deltaTime);
	}
	
	/// <summary>
	/// Runs on each tick. If the next image has not loaded yet and loading continues, nothing
	/// changes and the current image stays up.
	/// </summary>
	private void NextSplash()
	{
		if(HasMoreSplashes())
		{
			meshRenderer.material.mainTexture = GetNextSplash();
			
			if(fadeSplashes)
			{
				// The fade gets the same length as one tick.
				Fader.Fade(timer.Time);
			}
			
		}
		else if(AllSplashesLoaded)
		{
			timer.Active = false;
			doneTarget.SendMessage(doneTargetMethod, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	public void AddSplash(Texture2D splash)
	{
		splashes.Add(splash);
	}
	
	/// <summary>
	/// currentSplash starts at -1. With 3 splashes this is true at -1, 0 and 1, so the picks are 0,
	/// 1, 2.
	/// </summary>
	private bool HasMoreSplashes()
	{
		return currentSplash < splashes.Count - 1;
	}
	
	private Texture2D GetNextSplash()
	{
		currentSplash++;
		return splashes[currentSplash];
	}
	
	public void StartDisplayingSplashes()
	{
		// The first splash shows immediately. The timer then starts counting to the second.
		NextSplash();
		timer.Active = true;
	}
}

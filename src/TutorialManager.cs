using UnityEngine;

/// <summary>
/// Starts the tutorial for a player who has not finished it yet.
/// </summary>
public class TutorialManager : MonoBehaviour
{
	public GameObject Tutorial_GO;

	static TutorialManager _instance;
	public static TutorialManager instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<TutorialManager>();
			}

			return _instance;
		}
	}

	public void LaunchTutorial()
	{
		Tutorial_GO.SetActive(!PlayerManager.instance.IsTutorialDone);
	}
}

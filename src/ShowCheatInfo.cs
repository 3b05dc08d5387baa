using UnityEngine;

/// <summary>
/// ShowCheatInfo shows and hides cheat info when the key phrase is typed
/// </summary>
public class ShowCheatInfo : MonoBehaviour
{
	public GameObject cheatLabelGameObject;
	
	private bool infoShown;
	
	void Start ()
	{
		// Hidden at start; each typed phrase flips it.
		ShowInfo(false);
	}
	
	void KeyPhraseTyped()
	{
		ShowInfo(!infoShown);
	}
	
	private void ShowInfo(bool show)
	{
		cheatLabelGameObject.SetActive(show);
		infoShown = show;
	}
}

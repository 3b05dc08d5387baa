using UnityEngine;

/// <summary>
/// KeyPhraseTypedTrigger sends a message when a key phrase is typed. It sends the message to all listeners with a 
/// key phrase string message.
/// </summary>
public class KeyPhraseTypedTrigger : MonoBehaviour
{
	public string keyPhrase = "xxx";
	/// <summary>
	/// Should the key phrase be loaded from XML?
	/// </summary>
	public bool loadFromXML = true;
	
	private string finalKeyPhrase = "xxxml"; // this will blow up for sure! :D
	
	private int keyPhraseAlreadyTypedIndex;
	
	void Start()
	{
		if(loadFromXML)
		{
			// Here keyPhrase is the misc key whose value holds the phrase.
			finalKeyPhrase = DataProvider.Misc.GetValue(keyPhrase);
		}
		else
		{
			finalKeyPhrase = keyPhrase;
		}
	}
	
	void Update()
	{
		if(Input.anyKeyDown)
		{
			string nextKey = GetNextKey();
			// Each character of the phrase is checked as a key name.
			if(Input.GetKeyDown(nextKey))
			{
				keyPhraseAlreadyTypedIndex++;
			}
			else
			{
				// A wrong key restarts from the first character and is not counted as a new start.
				// For phrase "abc", typing "aab" does not match.
				keyPhraseAlreadyTypedIndex = 0;
			}
			if(keyPhraseAlreadyTypedIndex == finalKeyPhrase.Length)
			{
				keyPhraseAlreadyTypedIndex = 0;
				// SendMessage reaches only components on this GameObject.
				SendMessage("KeyPhraseTyped", finalKeyPhrase, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	private string GetNextKey()
	{
		return finalKeyPhrase[keyPhraseAlreadyTypedIndex].ToString();
	}
}

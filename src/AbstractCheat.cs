/*
 * Starts disabled; a KeyPhraseTyped message toggles it, and while enabled pressing key calls
 * ExecuteCheat.
 */
using UnityEngine;

public abstract class AbstractCheat : MonoBehaviour
{
	public string key = "f1";
	
	void Start()
	{
		enabled = false;
	}
	
	void KeyPhraseTyped()
	{
		enabled = !enabled;
	}
	
	void Update ()
	{
		if(Input.GetKeyDown(key))
		{
			ExecuteCheat();
		}
	}
	
	protected abstract void ExecuteCheat();
}

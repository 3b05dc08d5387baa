/*
 * One chat message row. ChatClientPhotonManager fills its fields, SetupEntry colours the name by
 * paragon level, and a click opens that player's deck window.
 */
using UnityEngine;
using UnityEngine.UI;

public class Chat_Entry : MonoBehaviour 
{
    public int ParagonLevel;
    public string PlayfabID;

	public Text PlayerName;
	public Text Body;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


    /// <summary>
    /// Levels 1 to 6 each get their own colour, and every level above 6 gets white. A level of 0 or
    /// below keeps the colour set in the prefab.
    /// </summary>
    public void SetupEntry()
    {
        if(ParagonLevel == 1)
        {
            PlayerName.color = Color.green;
        }
        else if(ParagonLevel == 2)
        {
            PlayerName.color = new Color32(76, 137, 222, 255);
        }
        else if (ParagonLevel == 3)
        {
            PlayerName.color = new Color32(129, 32, 232, 255);
        }
        else if (ParagonLevel == 4)
        {
            PlayerName.color = new Color32(230, 097, 021, 255);
        }
        else if (ParagonLevel == 5)
        {
            PlayerName.color = Color.red;
        }
        else if (ParagonLevel == 6)
        {
            PlayerName.color = Color.yellow;
        }
        else if (ParagonLevel > 6)
        {
            PlayerName.color = Color.white;
        }
    }

    public void ButtonClicked()
    {
        // The PlayFab ID and the bracketed name are passed as set by ChatClientPhotonManager.
        GUIManager.instance.PlayerDeckInfoWindow.PlayerSelected(PlayfabID, PlayerName.text, false);
    }
}

/*
 * Shows one player's name and level in a volunteer list, and passes that player's ID and name to
 * GuildManager when the button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class Volunteer_Ranking_Entry : MonoBehaviour {

	public string PlayerID;
	
	public string PlayerName;

	public string PlayerLevel;

	public Text Level_Text;

	public Text Name_Text;

	public Button PlayerButton;


	void Start()
	{
	}

	void Update () {

	}

	public void Setup()
	{
		// A null name leaves the text unchanged, and an empty name shows Guest.
		if (PlayerName != null)
		{
			if (PlayerName != string.Empty)
			{
				Name_Text.text = PlayerName;
			}
			else
				Name_Text.text = "Guest";
		}

		Level_Text.text = PlayerLevel;
	}

	public void PlayerButtonClicked()
	{
		GuildManager.instance.VolunteerSelected(this.PlayerID, this.PlayerName);
	}

}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One member row of a guild panel (GuildManager and the admin scene fill the texts).
/// </summary>
public class GuildMember_Ranking_Entry : MonoBehaviour {

	public string PlayerID;

	public Text Name;

	public Text CrusadeReached;

	public Text Donate;

	public Text Honor;


	public void PlayerButtonClicked()
	{
		GuildManager.instance.GuildMemberSelected(this.PlayerID, this.Name.text);
	}

}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the guild ranking; GuildManager.FillGuildsLeaderBoard fills the texts.
/// </summary>
public class Guild_Ranking_Entry : MonoBehaviour {

	public Text Name;

	public Text Honor;

}

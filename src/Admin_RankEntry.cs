using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One leaderboard row of the admin scene; Admin.FillLeaderBoard fills the texts.
/// </summary>
public class Admin_RankEntry : MonoBehaviour {

	public Text Name;

	public Text ID;

	public Text Rank;

	public Text ValorGems;


	/// <summary>
	/// Called once the texts are filled: a player without a display name is shown as "NoName",
	/// as in the friend list.
	/// </summary>
	public void RefreshEntry()
	{
		if (string.IsNullOrEmpty(Name.text))
		{
			Name.text = "NoName";
		}
	}

}

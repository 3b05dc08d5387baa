using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the arena ladder (and the player's own row, ArenaManager.MyEntry).
/// </summary>
public class Ranking_Entry : MonoBehaviour {

	public string PlayerID;

	public Text Name;

	public Text Rank;

	public Text Valor;


	/// <summary>
	/// Called once the texts are filled: the player's own row is shown in green.
	/// </summary>
	public void RefreshEntry()
	{
		if (PlayerID == PlayfabManager.instance.PlayfabID)
		{
			Name.color = Color.green;
		}
	}

	public void PlayerButtonClicked()
	{
		ArenaManager.instance.ArenaPlayerSelected(this.PlayerID, this.Name.text);
	}

}

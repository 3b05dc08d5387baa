using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Another player's profile, opened from the chat or the friend list: name, levels and deck, and
/// the buddy-coin gift for a friend.
/// </summary>
public class PlayerDeckInfoWindow : MonoBehaviour
{
	public Text PlayerName_Text;
	public Text Level_Text;
	public Text ParagonLevel_Text;
	public Text CrusadeLevel_Text;
	public Button SendBuddyCoins;
	public List<Card> PlayerCards_UI = new List<Card>();

	public string PlayerID;
	public List<int> PlayerDeck = new List<int>();
	public int Level;
	public int ParagonLevel;
	public int CrusadeLevel;

	string player_Deck_string = string.Empty;
	/// <summary>
	/// Only stores the text, e.g. "12;7;", for LoadupPlayerDeckFromStrings to parse.
	/// </summary>
	public string Player_Deck_string
	{
		set { player_Deck_string = value; }
	}

	/// <summary>
	/// Shows the name at once and asks for the rest. Buddy coins can be sent to a friend, once a
	/// day.
	/// </summary>
	public void PlayerSelected(string playerID, string playerName, bool hideSendBuddyCoins)
	{
		PlayerID = playerID;
		PlayerName_Text.text = playerName;
		SendBuddyCoins.gameObject.SetActive(!hideSendBuddyCoins && FriendsManager.instance.IsPlayerFriend(playerID));
		SendBuddyCoins.interactable = !PlayerManager.instance.BuddyCoinsAlreadySent;

		gameObject.SetActive(true);
		PlayfabManager.instance.GetPlayerDeck(playerID);
	}

	public void SendBuddyCoinsClicked()
	{
		FriendsManager.instance.SendBuddyCoinsGift(PlayerID);
	}

	public void LoadupPlayerDeckFromStrings()
	{
		PF_List.FromText(player_Deck_string, PlayerDeck);

		Level_Text.text = Level.ToString();
		ParagonLevel_Text.text = ParagonLevel.ToString();
		CrusadeLevel_Text.text = CrusadeLevel.ToString();

		// Every slot is hidden first; cards beyond the slot count are not shown.
		foreach (Card card_UI in PlayerCards_UI)
			card_UI.MyGO.SetActive(false);
		for (int i = 0; i < PlayerDeck.Count && i < PlayerCards_UI.Count; i++)
		{
			PlayerCards_UI[i].Card_ID_by_INT = PlayerDeck[i];
			PlayerCards_UI[i].MyGO.SetActive(true);
		}
	}
}

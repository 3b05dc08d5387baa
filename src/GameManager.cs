// Stand-in for the card battle. The real battle (the board, the turns, the abilities) would
// outgrow all its callers, so this one decides the winner from the two decks' stats in the
// Cards table and hands the result, a frame later as a battle's end would, to the manager whose
// try flag is set.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Google2u;

public class GameManager : MonoBehaviour
{
	public int EnemyParagonLevel;
	public int GuildmateParagonLevel;

	// A card view with its Card component, copied for each spawned card.
	public GameObject CardPrefab;

	List<int> playerDeck = new List<int>();
	List<int> enemyDeck = new List<int>();
	bool lastStand;

	static GameManager _instance;
	public static GameManager instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<GameManager>();
			}

			return _instance;
		}
	}

	// The player's deck against PlayerManager.EnemyCards_Deck.
	public void StartNewBattle()
	{
		StartBattle(PlayerManager.instance.PlayerCards_Deck);
	}

	// A guild war is fought with a guild-mate's deck.
	public void StartNewBattleForGuildWar(List<int> playerDeck)
	{
		StartBattle(playerDeck);
	}

	void StartBattle(List<int> deck)
	{
		playerDeck = new List<int>(deck);
		enemyDeck = new List<int>(PlayerManager.instance.EnemyCards_Deck);
		StartCoroutine(EndBattle());
	}

	/// <summary>
	/// The revive ad's answer. A revived player fights on once with the whole deck at full health:
	/// its health counts twice in the battle being fought, or else in the next one.
	/// </summary>
	public void LastStandSuccessful(bool revived)
	{
		Debug.Log("Last stand: " + (revived ? "revived" : "refused"));
		lastStand = revived;
	}

	public void SignupRewardCollected()
	{
		PlayerManager.instance.IsCollectable_Singup_Day = false;
	}

	// Rounds that the attackers need to bring the defenders' whole health down, hitting with their
	// whole attack each round. A deck without attack never wins.
	static int RoundsToWin(List<int> attackers, List<int> defenders, int healthFactor)
	{
		int damage = 0;
		int health = 0;
		foreach (int card in attackers)
		{
			if (card >= 0 && card < Cards.Instance.Rows.Count)
				damage += Cards.Instance.Rows[card]._Damage;
		}
		foreach (int card in defenders)
		{
			if (card >= 0 && card < Cards.Instance.Rows.Count)
				health += Cards.Instance.Rows[card]._Health_max * healthFactor;
		}
		if (damage <= 0)
		{
			return int.MaxValue;
		}
		return (health + damage - 1) / damage;
	}

	IEnumerator EndBattle()
	{
		yield return null;

		// The player strikes first, so the player wins a tie.
		int playerRounds = RoundsToWin(playerDeck, enemyDeck, 1);
		int enemyRounds = RoundsToWin(enemyDeck, playerDeck, lastStand ? 2 : 1);
		bool playerWon = playerRounds != int.MaxValue && playerRounds <= enemyRounds;
		lastStand = false;

		Debug.Log("Battle " + (playerWon ? "won" : "lost") + ": " + playerRounds + " rounds against " + enemyRounds);
		MapManager.instance.Canvas_Battle.SetActive(false);

		// Only this clears the try flags.
		if (ArenaManager.instance.ArenaTry)
		{
			ArenaManager.instance.ArenaTry = false;
			ArenaManager.instance.GiveReward(playerWon);
		}
		else if (DungeonManager.instance.DungeonTry)
		{
			DungeonManager.instance.DungeonTry = false;
			if (playerWon)
			{
				DungeonManager.instance.GivePlayerDungeonTreasure();
			}
		}
		else if (GuildManager.instance.CrusadeTry)
		{
			GuildManager.instance.CrusadeTry = false;
			GuildManager.instance.AwardCrusade(playerWon);
		}
		else if (GuildManager.instance.GuildWarTry)
		{
			GuildManager.instance.GuildWarTry = false;
			GuildManager.instance.GiveReward(playerWon);
		}
	}

	/// <summary>
	/// Puts a card view of cardID under parent. The two flags belong to the battle's own cards
	/// (dragging and the entry animation) and are not used by this stand-in.
	/// </summary>
	public Card SpawnCardOnPosition(int cardID, Card.OWNER owner, Vector3 position, GameObject parent, bool draggable, bool animate, float scale)
	{
		GameObject go = Instantiate(CardPrefab);
		go.transform.SetParent(parent.transform);
		go.transform.localPosition = position;
		go.transform.localScale = new Vector3(scale, scale, scale);

		Card card = go.GetComponent<Card>();
		card.Owner = owner;
		card.Card_ID_by_INT = cardID;
		return card;
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shard of a card on the shard screen: its rarity decides which shards a summon takes.
/// </summary>
public class Shard : MonoBehaviour
{
	public CardManager.ALL_CARDS cardType;

	public Text Rarity_Text;

	public void InitShard()
	{
		Rarity_Text.text = CardManager.instance.GetRarityByCardID(cardType).ToString();
	}
}

/*
 * Runs the shard screens, where players spend dust and rarity shards to summon cards.
 * ShowShardInfo loads a chosen card into a shared info card and shard, and SummonClicked later
 * reads that same pair to charge and award. The three Primal Chamber summons each spend a fixed
 * four-tier shard bundle. Balances and awards go through the PlayerManager, CardManager and
 * GUIManager singletons, and ShowShardInfo must run before SummonClicked so the info fields hold
 * the card being bought.
 */
using UnityEngine;

public class ShardManager : MonoBehaviour {
    public Card PhoenixCard;
    public Card HephaistosCard;
    public Card GoldenDragonCard;

    public Sprite RIM_RARE_Sprite;
    public Sprite RIM_EPIC_Sprite;
    public Sprite RIM_LEGENDARY_Sprite;
    public Sprite RIM_MYTHICAL_Sprite;
    public Sprite RIM_PRIMAL_Sprite;
   
    public Shard ShardInfo_Shard;
    public Card ShardInfo_Card;
    public GameObject ShardInfo_GO;

    public GameObject ShardPrefab;
    public RectTransform ContetUI;
    public UnityEngine.UI.Text Summon_DustPrice;

    /// <summary>
    /// Cached by the instance getter below. It is filled lazily on first access rather than in
    /// Awake.
    /// </summary>
    private static ShardManager _instance;

    // Singleton instance.
    public static ShardManager instance {
        get {
            // Unity's overloaded == also treats a destroyed object as null, so the getter searches
            // the scene again after the cached manager is destroyed.
            if (_instance == null) {
                _instance = FindObjectOfType<ShardManager>();
            }

            return _instance;
        }
    }

    // Use this for initialization
    void Start () {
        Debug.Log("parent " + gameObject.name);

        Debug.Log("asi tu sem?");
      

    }

    // Update is called once per frame
    void Update () {
		
	}

    /// <summary>
    /// Hiding only deactivates the panel. ShardInfo_Card and ShardInfo_Shard keep the last card
    /// shown, and SummonClicked reads that card.
    /// </summary>
    public void ShowShardInfo(bool show, CardManager.ALL_CARDS cardID)
    {
        if (show)
        {
            ShardInfo_Card.Card_ID = cardID;
            // Read after Card_ID is assigned, so the price label comes from the card just loaded.
            Summon_DustPrice.text = ShardInfo_Card.DustUpgradeCost.ToString();

            ShardInfo_Shard.cardType = cardID;
            // cardType is set first because InitShard runs on the shard's current fields.
            ShardInfo_Shard.InitShard();
        }
        ShardInfo_GO.SetActive(show);
       
    }

    public void FillShardScreen()
    {

      
    }
    /// <summary>
    /// Dust is checked first, but the 20 shards are taken inside the switch before any dust is
    /// spent. For example, a RARE card with 25 rare shards and enough dust leaves 5 rare shards,
    /// deducts DustUpgradeCost and awards the card. A rarity with no case, or too few shards,
    /// leaves everything unchanged, and no message is shown.
    /// </summary>
    public void SummonClicked()
    {
        if(PlayerManager.instance.Dust >= ShardInfo_Card.DustUpgradeCost)
        {
            bool isAffordable = false;

            switch (CardManager.instance.GetRarityByCardID(ShardInfo_Shard.cardType))
            {
                case Card.RARITY.RARE:
                    if(PlayerManager.instance.ShardRare >= 20)
                    {
                        isAffordable = true;
                        PlayerManager.instance.SubRareShards(20);
                    }
                    break;
                case Card.RARITY.EPIC:
                    if (PlayerManager.instance.ShardEpic >= 20)
                    {
                        isAffordable = true;
                        PlayerManager.instance.SubEpicShards(20);
                    }
                    break;
                case Card.RARITY.LEGENDARY:
                    if (PlayerManager.instance.ShardLegendary >= 20)
                    {
                        isAffordable = true;
                        PlayerManager.instance.SubLegendaryShards(20);
                    }
                    break;
                case Card.RARITY.MYTHICAL:
                    if (PlayerManager.instance.ShardMythical >= 20)
                    {
                        isAffordable = true;
                        PlayerManager.instance.SubMythicalShards(20);
                    }
                    break;
                case Card.RARITY.PRIMAL:
                    if (PlayerManager.instance.ShardPrimal >= 20)
                    {
                        isAffordable = true;
                        PlayerManager.instance.SubPrimalShards(20);
                    }
                    break;
                default:
                    break;
            }
            
            if (isAffordable)
            {
                PlayerManager.instance.SubDust(ShardInfo_Card.DustUpgradeCost);
                CardManager.instance.AwardCard(ShardInfo_Shard.cardType);

                // The zeros mean no currency to display. Only the card ID is queued for the reward
                // popup that ShowRewards opens next.
                GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, ShardInfo_Shard.cardType);
                GUIManager.instance.ShowRewards();

                // The screen refreshes and the info panel closes only after a successful summon. A
                // failed attempt leaves the panel open.
                FillShardScreen();
                ShardInfo_GO.SetActive(false);
                // Sends the same event a cancelled evolution sends, which returns Evolution_Flow
                // to its cancelled state.
                GUIManager.instance.Evolution_Flow.SendEvent("EvolutionCanceled");
            }
            
        }     

    }


    /// <summary>
    /// The display cards show level-3 IDs, while the summon methods below award the level-0 IDs.
    /// </summary>
    public void SetupPrimalChamber()
    {
        PhoenixCard.Card_ID = CardManager.ALL_CARDS.PHOENIX_LVL_3;
        HephaistosCard.Card_ID = CardManager.ALL_CARDS.HEPHAISTOS_LVL_3;
        GoldenDragonCard.Card_ID = CardManager.ALL_CARDS.GOLDEN_DRAGON_LVL_3;
    }

    /// <summary>
    /// All four tiers are checked before any is subtracted, so a player short in one tier loses
    /// nothing. Phoenix costs 25 mythical, 100 legendary, 400 epic and 1600 rare shards.
    /// </summary>
    public void SummonPhoenixClicked()
    {
        if (PlayerManager.instance.ShardMythical >= 25 && PlayerManager.instance.ShardLegendary >= 100 && PlayerManager.instance.ShardEpic >= 400 && PlayerManager.instance.ShardRare >= 1600)
        {
            PlayerManager.instance.SubMythicalShards(25);
            PlayerManager.instance.SubLegendaryShards(100);
            PlayerManager.instance.SubEpicShards(400);
            PlayerManager.instance.SubRareShards(1600);

            CardManager.instance.AwardCardAndShow(CardManager.ALL_CARDS.PHOENIX_LVL_0, true);
        }
    }

    /// <summary>
    /// Same all-or-nothing check as Phoenix. Hephaistos costs 30 mythical, 125 legendary, 480 epic
    /// and 1920 rare shards.
    /// </summary>
    public void SummonHephaistosClicked()
    {
        if (PlayerManager.instance.ShardMythical >= 30 && PlayerManager.instance.ShardLegendary >= 125 && PlayerManager.instance.ShardEpic >= 480 && PlayerManager.instance.ShardRare >= 1920)
        {
            PlayerManager.instance.SubMythicalShards(30);
            PlayerManager.instance.SubLegendaryShards(125);
            PlayerManager.instance.SubEpicShards(480);
            PlayerManager.instance.SubRareShards(1920);

            CardManager.instance.AwardCardAndShow(CardManager.ALL_CARDS.HEPHAISTOS_LVL_0, true);
        }

    }
    /// <summary>
    /// Same pattern again. Golden Dragon costs 30 mythical, 250 legendary, 800 epic and 2500 rare
    /// shards.
    /// </summary>
    public void SummonGoldenDragonClicked()
    {
        if (PlayerManager.instance.ShardMythical >= 30 && PlayerManager.instance.ShardLegendary >= 250 && PlayerManager.instance.ShardEpic >= 800 && PlayerManager.instance.ShardRare >= 2500)
        {
            PlayerManager.instance.SubMythicalShards(30);
            PlayerManager.instance.SubLegendaryShards(250);
            PlayerManager.instance.SubEpicShards(800);
            PlayerManager.instance.SubRareShards(2500);

            CardManager.instance.AwardCardAndShow(CardManager.ALL_CARDS.GOLDEN_DRAGON_LVL_0, true);
        }
    }
}

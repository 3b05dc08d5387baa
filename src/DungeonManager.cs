/*
 * Runs the dungeon reward loop of a card game in Unity. SetupPrizes sets amount ranges by player
 * level and fills a weighted prize pool. Each paid explore step in AlotNewReward draws one prize,
 * adds it to running totals or to the Minions list, and saves both through PlayfabManager.
 * EnterDungeon turns the collected minions into the enemy deck for a battle, and
 * GivePlayerDungeonTreasure pays out the totals and then calls ResetDungeon. Entry is gated by
 * PlayerManager's IsDungeonForFree flag: paying gems sets it and the payout clears it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using CodeStage.AntiCheat.ObscuredTypes;

public class DungeonManager : MonoBehaviour
{
    /// <summary>
    /// Confirmation panel for paying gems to enter. DungeonButtonClicked shows it when entry is not
    /// free, and DungeonButtonReallyEnter_Gems hides it.
    /// </summary>
    public GameObject               ReallyEnter_Gems;
    public Button                   ReallyEnter_Button;
    /// <summary>
    /// Labels that mirror the matching running totals. Every method that changes a total rewrites
    /// them from the ObscuredInt fields.
    /// </summary>
    public Text                     Gold_text;
    public Text                     XP_text;
    public Text                     Dust_text;
    public Text                     Ticket_text;
    public Text                     Gems_text;
    public Text                     Common_Text;
    public Text                     Uncommon_Text;
    public Text                     Rare_Text;
    public Text                     Epic_Text;
    public Text                     Legendary_Text;
    public Text                     DungeonFloor_Text;
    public Text                     MinionCount_Text;
    public Text                     RewardAmount_Text;

    /// <summary>
    /// Reward icons for the current step. AlotNewReward hides all of them, then shows only the one
    /// for the drawn prize. Card_Image is shared by all five card rarities, with its sprite swapped
    /// per rarity.
    /// </summary>
    public GameObject               Gold_Image;
    public GameObject               XP_Image;
    public GameObject               Dust_Image;
    public GameObject               Ticket_Image;
    public GameObject               Gems_Image;
    public Image                    Card_Image;
    public GameObject               Jackpot_2X_Image;
    public GameObject               Minion_Image;

    ObscuredInt                     RewardAmount;
    /// <summary>
    /// Running totals for the current run, held as anti-cheat ObscuredInt values. They only grow
    /// during a run, except that JACKPOT2X doubles all ten at once. GivePlayerDungeonTreasure pays
    /// them out, and ResetDungeon zeroes them.
    /// </summary>
    public ObscuredInt              Gold_Total;
    public ObscuredInt              XP_Total;
    public ObscuredInt              Dust_Total;
    public ObscuredInt              Ticket_Total;
    public ObscuredInt              Gems_Total;
    public ObscuredInt              Common_Total;
    public ObscuredInt              Uncommon_Total;
    public ObscuredInt              Rare_Total;
    public ObscuredInt              Epic_Total;
    public ObscuredInt              Legendary_Total;

    /// <summary>
    /// Amount ranges per reward type, written by SetupPrizes for the current level. For gold, XP,
    /// dust, tickets and gems the MAX is never rolled. For cards and minions it is inclusive,
    /// because those rolls pass MAX + 1.
    /// </summary>
    int GOLD_MIN, GOLD_MAX;
    int XP_MIN, XP_MAX;
    int DUST_MIN, DUST_MAX;
    int TICKET_MIN, TICKET_MAX;
    int GEMS_MIN, GEMS_MAX;
    int COMMON_MIN, COMMON_MAX;
    int UNCOMMON_MIN, UNCOMMON_MAX;
    int RARE_MIN, RARE_MAX;
    int EPIC_MIN, EPIC_MAX;
    int LEGENDARY_MIN, LEGENDARY_MAX;
    int MINION_MIN, MINION_MAX;
    /// <summary>
    /// Meat spent per explore step in AlotNewReward. Because the field is public, a value set in
    /// the Unity inspector replaces the default of 2.
    /// </summary>
    public int EXPLORE_MEAT_PRICE = 2;

    /// <summary>
    /// Card ids of the enemy cards collected in this run, kept in the order they were won.
    /// EnterDungeon copies them into the enemy deck, FillMinions draws them, and the
    /// Dungeon_Minions_string getter serialises them.
    /// </summary>
    public List<int>     Minions = new List<int>();
    /// <summary>
    /// Parent of the spawned minion card views. FillMinions and ResetDungeon destroy all of its
    /// children before any rebuild.
    /// </summary>
    public RectTransform UI_Content;

    public GameObject    UI_DungeonCanvas;
    public GameObject    UI_MMCanvas;

    public Sprite        Common_Sprite;
    public Sprite        Uncommon_Sprite;
    public Sprite        Rare_Sprite;
    public Sprite        Epic_Sprite;
    public Sprite        Legendary_Sprite;

    /// <summary>
    /// Battle button. It is enabled once at least one minion has been collected, and ResetDungeon
    /// disables it again.
    /// </summary>
    public Button        ChallengeDungeon;

    public bool          DungeonTry;

    /// <summary>
    /// Values start at 1 and are cast to int and back in AlotNewReward. A value with no matching
    /// case reaches default and grants nothing, though the meat is still spent and the floor still
    /// advances.
    /// </summary>
    public enum          DUNGEON_REWARD
    {
        GOLD            = 1,
        XP              = 2,
        DUST            = 3,
        TICKET          = 4,
        GEMS            = 5,
        COMMON          = 6,
        UNCOMMON        = 7,
        RARE            = 8,
        EPIC            = 9,
        LEGENDARY       = 10,
        JACKPOT2X       = 11,
        MINION          = 12
    }

    /// <summary>
    /// Weighted draw list: each entry is one ticket, so a reward's chance is its entry count
    /// divided by the list size. SetupPrizes appends to it, and AlotNewReward picks from it.
    /// </summary>
    List<DUNGEON_REWARD>            PrizePool = new List<DUNGEON_REWARD>();
    /// <summary>
    /// Number of explore steps in the current run. It is shown in DungeonFloor_Text and reset to 0
    /// by ResetDungeon.
    /// </summary>
    int                             DungeonFloor;

    /// <summary>
    /// PlayMaker state machine that plays feedback. It receives "PlayEffectTreasure" for loot and
    /// jackpots and "PlayEffectEnemy" for minions.
    /// </summary>
    public PlayMakerFSM             EffectFSM;

    /// <summary>
    /// Holds the last string assigned through Dungeon_Minions_string. The getter never reads this
    /// field; it rebuilds the text from Minions. So the list always writes out live, but an
    /// assigned string only reaches the list through LoadupMinionsListsFromStrings. For example,
    /// Minions [12, 7] reads as "12;7;", with a trailing semicolon.
    /// </summary>
    string dungeon_Minions_string;
    public string Dungeon_Minions_string
    {
        get { 
            string LocalStr = string.Empty;
            foreach (int card in Minions)
                LocalStr = LocalStr + card.ToString() + ";";
            return LocalStr;
        }

        set {
            dungeon_Minions_string = value;
        }
    }

    /// <summary>
    /// Lazy scene singleton. The first access finds a DungeonManager in the scene and caches it.
    /// Unity's overloaded == null makes it search again after the cached object has been destroyed.
    /// </summary>
    static DungeonManager _instance;
    public static DungeonManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<DungeonManager>();
            }

            return _instance;
        }
    }

    /// <summary>
    /// Reads PlayerManager.instance.Level to pick one of seven bands: below 16, 16–25, 26–30,
    /// 31–39, 40–65, 66–179, and 180 and up. It then appends the weighted entries to PrizePool. It
    /// runs from Start and again from DungeonButtonClicked, so the ranges follow the player's level
    /// at dungeon entry.
    /// </summary>
    void SetupPrizes()
    {
        if (PlayerManager.instance.Level < 16)
        {
            GOLD_MIN = 400;         GOLD_MAX = 3000;
            XP_MIN = 150;           XP_MAX = 300;
            TICKET_MIN = 1;         TICKET_MAX = 3;
            DUST_MIN = 200;         DUST_MAX = 300;
            GEMS_MIN = 5;           GEMS_MAX = 10;
            COMMON_MIN = 1;         COMMON_MAX = 2;
            UNCOMMON_MIN = 1;       UNCOMMON_MAX = 2;
            RARE_MIN = 1;           RARE_MAX = 2;
            EPIC_MIN = 1;           EPIC_MAX = 1;
            LEGENDARY_MIN = 1;      LEGENDARY_MAX = 1;
            MINION_MIN = 1;         MINION_MAX = 1;
        }
        else if (PlayerManager.instance.Level >= 16 && PlayerManager.instance.Level < 26)
        {
            GOLD_MIN = 800;         GOLD_MAX = 5000;
            XP_MIN = 200;           XP_MAX = 500;
            TICKET_MIN = 1;         TICKET_MAX = 5;
            DUST_MIN = 200;         DUST_MAX = 900;
            GEMS_MIN = 5;           GEMS_MAX = 10;
            COMMON_MIN = 1;         COMMON_MAX = 2;
            UNCOMMON_MIN = 1;       UNCOMMON_MAX = 3;
            RARE_MIN = 1;           RARE_MAX = 2;
            EPIC_MIN = 1;           EPIC_MAX = 1;
            LEGENDARY_MIN = 1;      LEGENDARY_MAX = 1;
            MINION_MIN = 1;         MINION_MAX = 2;
        }
        else if (PlayerManager.instance.Level >= 26 && PlayerManager.instance.Level < 31)
        {
            GOLD_MIN = 800;         GOLD_MAX = 5000;
            XP_MIN = 200;           XP_MAX = 500;
            TICKET_MIN = 1;         TICKET_MAX = 5;
            DUST_MIN = 200;         DUST_MAX = 900;
            GEMS_MIN = 5;           GEMS_MAX = 10;
            COMMON_MIN = 1;         COMMON_MAX = 2;
            UNCOMMON_MIN = 1;       UNCOMMON_MAX = 3;
            RARE_MIN = 1;           RARE_MAX = 2;
            EPIC_MIN = 1;           EPIC_MAX = 1;
            LEGENDARY_MIN = 1;      LEGENDARY_MAX = 1;
            MINION_MIN = 1;         MINION_MAX = 3;
        }
        else if (PlayerManager.instance.Level >= 31 && PlayerManager.instance.Level < 40)
        {
            GOLD_MIN = 800;         GOLD_MAX = 6000;
            XP_MIN = 200;           XP_MAX = 500;
            TICKET_MIN = 1;         TICKET_MAX = 5;
            DUST_MIN = 400;         DUST_MAX = 1200;
            GEMS_MIN = 5;           GEMS_MAX = 20;
            COMMON_MIN = 1;         COMMON_MAX = 3;
            UNCOMMON_MIN = 1;       UNCOMMON_MAX = 3;
            RARE_MIN = 1;           RARE_MAX = 2;
            EPIC_MIN = 1;           EPIC_MAX = 1;
            LEGENDARY_MIN = 1;      LEGENDARY_MAX = 1;
            MINION_MIN = 2;         MINION_MAX = 3;
        }
        else if (PlayerManager.instance.Level >= 40 && PlayerManager.instance.Level < 66)
        {
            GOLD_MIN = 1500;        GOLD_MAX = 8000;
            XP_MIN = 200;           XP_MAX = 500;
            TICKET_MIN = 1;         TICKET_MAX = 5;
            DUST_MIN = 500;         DUST_MAX = 1700;
            GEMS_MIN = 10;          GEMS_MAX = 30;
            COMMON_MIN = 1;         COMMON_MAX = 1;
            UNCOMMON_MIN = 1;       UNCOMMON_MAX = 3;
            RARE_MIN = 1;           RARE_MAX = 2;
            EPIC_MIN = 1;           EPIC_MAX = 2;
            LEGENDARY_MIN = 1;      LEGENDARY_MAX = 1;
            MINION_MIN = 3;         MINION_MAX = 3;
        }
        else if (PlayerManager.instance.Level >= 66 && PlayerManager.instance.Level < 180)
        {
            GOLD_MIN = 2000;         GOLD_MAX = 10000;
            XP_MIN = 200;            XP_MAX = 500;
            TICKET_MIN = 1;          TICKET_MAX = 5;
            DUST_MIN = 500;         DUST_MAX = 2200;
            GEMS_MIN = 5;           GEMS_MAX = 30;
            COMMON_MIN = 1;          COMMON_MAX = 1;
            UNCOMMON_MIN = 1;        UNCOMMON_MAX = 3;
            RARE_MIN = 1;            RARE_MAX = 2;
            EPIC_MIN = 1;            EPIC_MAX = 3;
            LEGENDARY_MIN = 1;       LEGENDARY_MAX = 1;
            MINION_MIN = 1;         MINION_MAX = 3;
        }
        else
        {
            GOLD_MIN = 2000;         GOLD_MAX = 10000;
            XP_MIN = 200;            XP_MAX = 500;
            TICKET_MIN = 1;          TICKET_MAX = 5;
            DUST_MIN = 500;         DUST_MAX = 2200;
            GEMS_MIN = 5;           GEMS_MAX = 30;
            COMMON_MIN = 1;          COMMON_MAX = 1;
            UNCOMMON_MIN = 1;        UNCOMMON_MAX = 3;
            RARE_MIN = 1;            RARE_MAX = 2;
            EPIC_MIN = 1;            EPIC_MAX = 3;
            LEGENDARY_MIN = 1;       LEGENDARY_MAX = 1;
            MINION_MIN = 3;         MINION_MAX = 6;
        }

        // Entry counts set the odds. One fill below level 16 adds 3 + 30 + 250 + 100 + 80 + 50 +
        // 60 + 150 + 40 + 450 = 1213 entries. That gives gold 250/1213 ≈ 20.6%, minions 450/1213 ≈
        // 37.1% and jackpot 3/1213 ≈ 0.25%.
        PrizePool.Add(DUNGEON_REWARD.JACKPOT2X);
        PrizePool.Add(DUNGEON_REWARD.JACKPOT2X);
        PrizePool.Add(DUNGEON_REWARD.JACKPOT2X);

        for (int cnt = 0; cnt < 30; cnt++)
            PrizePool.Add(DUNGEON_REWARD.GEMS);

        for (int cnt = 0; cnt < 250; cnt++)
            PrizePool.Add(DUNGEON_REWARD.GOLD);

        for (int cnt = 0; cnt < 100; cnt++)
            PrizePool.Add(DUNGEON_REWARD.XP);

        for (int cnt = 0; cnt < 80; cnt++)
            PrizePool.Add(DUNGEON_REWARD.DUST);

        for (int cnt = 0; cnt < 50; cnt++)
            PrizePool.Add(DUNGEON_REWARD.TICKET);

        for (int cnt = 0; cnt < 60; cnt++)
            PrizePool.Add(DUNGEON_REWARD.COMMON);

        for (int cnt = 0; cnt < 150; cnt++)
            PrizePool.Add(DUNGEON_REWARD.UNCOMMON);

        for (int cnt = 0; cnt < 40; cnt++)
            PrizePool.Add(DUNGEON_REWARD.RARE);

        // Level > 15 matches the lower bound of the second band. So epic and legendary entries (25
        // + 4, making 1242 per fill) exist exactly when the level is 16 or more; below that, those
        // rarities cannot be drawn at all.
        if( PlayerManager.instance.Level > 15 ) {
            for (int cnt = 0; cnt < 25; cnt++)
                PrizePool.Add(DUNGEON_REWARD.EPIC);

            for (int cnt = 0; cnt < 4; cnt++)
                PrizePool.Add(DUNGEON_REWARD.LEGENDARY);
        }

        // Minions are the largest single share of the pool, so most explore steps add enemies to
        // the coming battle rather than loot.
        for (int cnt = 0; cnt < 450; cnt++)
            PrizePool.Add(DUNGEON_REWARD.MINION);
    }

	/// <summary>
	/// Fills the pool at scene start so AlotNewReward has entries to draw. With an empty pool,
	/// Random.Range(0, 0) returns 0 and PrizePool[0] would throw.
	/// </summary>
	public void Start ()  {
        SetupPrizes();
	}

    /// <summary>
    /// Returns the run to its empty state: totals and floor go to 0, the minions and their views
    /// are cleared, and the battle button is disabled. Both saves run at the end so the stored run
    /// matches the cleared one.
    /// </summary>
    public void ResetDungeon()
    {
        RewardAmount_Text.text = string.Empty;
        ChallengeDungeon.interactable = false;

        Gold_Total = 0;
        XP_Total = 0;
        Gems_Total = 0;
        Ticket_Total = 0;
        Dust_Total = 0;
        Common_Total = 0;
        Uncommon_Total = 0;
        Rare_Total = 0;
        Epic_Total = 0;
        Legendary_Total = 0;

        DungeonFloor = 0;

        Gold_text.text = Gold_Total.ToString();
        XP_text.text = XP_Total.ToString();
        Dust_text.text = Dust_Total.ToString();
        Gems_text.text = Gems_Total.ToString();
        Ticket_text.text = Ticket_Total.ToString();
        Common_Text.text = Common_Total.ToString();
        Uncommon_Text.text = Uncommon_Total.ToString();
        Rare_Text.text = Rare_Total.ToString();
        Epic_Text.text = Epic_Total.ToString();
        Legendary_Text.text = Legendary_Total.ToString();
        DungeonFloor_Text.text = DungeonFloor.ToString();
        MinionCount_Text.text = "(0)";

        Minions.Clear();
        // Unity's Destroy is deferred to the end of the frame, so removing children while
        // iterating the transform is allowed. The views disappear on the next frame.
        foreach (Transform t in UI_Content.transform)
            Destroy(t.gameObject);

        MinionCount_Text.text = "(" + Minions.Count.ToString() + ")";

        // Both saves are needed: rewards and minions are stored separately, and AlotNewReward also
        // saves them at different times.
        PlayfabManager.instance.SaveDungeonRewards();
        PlayfabManager.instance.SaveDungeonMinions();
    }

    /// <summary>
    /// Redraws every label from the current totals and rebuilds the minion views, for example after
    /// a run's state has been loaded. It can only enable ChallengeDungeon, never disable it; only
    /// ResetDungeon turns it off.
    /// </summary>
    public void RefreshUI()
    {
        Gold_text.text = Gold_Total.ToString();
        XP_text.text = XP_Total.ToString();
        Dust_text.text = Dust_Total.ToString();
        Gems_text.text = Gems_Total.ToString();
        Ticket_text.text = Ticket_Total.ToString();
        Common_Text.text = Common_Total.ToString();
        Uncommon_Text.text = Uncommon_Total.ToString();
        Rare_Text.text = Rare_Total.ToString();
        Epic_Text.text = Epic_Total.ToString();
        Legendary_Text.text = Legendary_Total.ToString();
        DungeonFloor_Text.text = DungeonFloor.ToString();

        FillMinions();
        MinionCount_Text.text = "(" + Minions.Count.ToString() + ")";

        if (Minions.Count > 0)
            ChallengeDungeon.interactable = true;
    }                   

    /// <summary>
    /// One explore step. Without enough meat, nothing changes apart from the final button check.
    /// Otherwise it spends the meat, advances the floor, hides every icon, draws one prize, applies
    /// it, redraws all labels and saves the totals.
    /// </summary>
    public void AlotNewReward()
    {
        if (PlayerManager.instance.Meat >= EXPLORE_MEAT_PRICE)
        {
            PlayerManager.instance.SubMeat(EXPLORE_MEAT_PRICE);
            DungeonFloor++;

            Gold_Image.SetActive(false);
            XP_Image.SetActive(false);
            Dust_Image.SetActive(false);
            Ticket_Image.SetActive(false);
            Gems_Image.SetActive(false);
            Card_Image.gameObject.SetActive(false);
            Jackpot_2X_Image.SetActive(false);
            Minion_Image.SetActive(false);

            // The index is uniform over the pool. Integer Random.Range excludes the count, so the
            // index stays within 0..Count-1.
            int randomProizu = (int)PrizePool[UnityEngine.Random.Range(0, PrizePool.Count)];

            switch ( (DUNGEON_REWARD)randomProizu )
            {
                case DUNGEON_REWARD.GOLD:
                    Gold_Image.SetActive(true);
                    // Integer Random.Range excludes its max, so this rolls GOLD_MIN to GOLD_MAX -
                    // 1, e.g. 400..2999 below level 16. XP, dust, tickets and gems work the same
                    // way; card and minion rolls pass MAX + 1, so COMMON 1/2 gives 1 or 2.
                    int LocalGoldAmount = UnityEngine.Random.Range(GOLD_MIN, GOLD_MAX);
                    // Card lord status adds 10% and then truncates. Gold 2999 becomes 3298.9, so
                    // 3298 is added. The same cast in the ticket and card branches turns 1 into
                    // 1.1 and then back into 1, and 2 into 2.2 and then 2. Amounts below 10
                    // therefore gain nothing from the boost.
                    if (PlayerManager.instance.IsCardLordStatusActive)
                        LocalGoldAmount = (int)(LocalGoldAmount * 1.1f);
                    Gold_Total += LocalGoldAmount;
                    Gold_text.text = Gold_Total.ToString();
                    RewardAmount_Text.text = LocalGoldAmount.ToString();
                    EffectFSM.SendEvent("PlayEffectTreasure");
                    break;
                case DUNGEON_REWARD.XP:
                    XP_Image.SetActive(true);
                    int LocalXPAmount = UnityEngine.Random.Range(XP_MIN, XP_MAX);
                    if (PlayerManager.instance.IsCardLordStatusActive)
                        LocalXPAmount = (int)(LocalXPAmount * 1.1f);
                    XP_Total += LocalXPAmount;
                    XP_text.text = XP_Total.ToString();
                    RewardAmount_Text.text = LocalXPAmount.ToString();
                    EffectFSM.SendEvent("PlayEffectTreasure");
                    break;
                case DUNGEON_REWARD.DUST:
                    Dust_Image.SetActive(true);
                    int LocalDUSTAmount = UnityEngine.Random.Range(DUST_MIN, DUST_MAX);
                    if (PlayerManager.instance.IsCardLordStatusActive)
                        LocalDUSTAmount = (int)(LocalDUSTAmount * 1.1f);
                    Dust_Total += LocalDUSTAmount;
                    Dust_text.text = Dust_Total.ToString();
                    RewardAmount_Text.text = LocalDUSTAmount.ToString();
                    EffectFSM.SendEvent("PlayEffectTreasure");
                    break;
                case DUNGEON_REWARD.TICKET:
                    Ticket_Image.SetActive(true);
                    // Below level 16 the range (1, 3) gives 1 or 2 tickets. A band with 1 and 5
                    // gives 1 to 4.
                    int LocalTicketAmount = UnityEngine.Random.Range(TICKET_MIN, TICKET_MAX);
                    if (PlayerManager.instance.IsCardLordStatusActive)
                        LocalTicketAmount = (int)(LocalTicketAmount * 1.1f);
                    Ticket_Total += LocalTicketAmount;
                    Ticket_text.text = Ticket_Total.ToString();
                    RewardAmount_Text.text = LocalTicketAmount.ToString();
                    EffectFSM.SendEvent("PlayEffectTreasure");
                    break;
                case DUNGEON_REWARD.GEMS:
                    Gems_Image.SetActive(true);
                    int LocalGemsAmount = UnityEngine.Random.Range(GEMS_MIN, GEMS_MAX);
                    if (PlayerManager.instance.IsCardLordStatusActive)
                        LocalGemsAmount = (int)(LocalGemsAmount * 1.1f);
                    Gems_Total += LocalGemsAmount;
                    Gems_text.text = Gems_Total.ToString();
                    RewardAmount_Text.text = LocalGemsAmount.ToString();
                    EffectFSM.SendEvent("PlayEffectTreasure");
                    break;
                case DUNGEON_REWARD.COMMON:
                    Card_Image.sprite = Common_Sprite;
                    Card_Image.gameObject.SetActive(true);
                    // Above level 39, COMMON_MIN and COMMON_MAX are both 1, so every common draw
                    // gives exactly 1 card.
                    int LocalCommonAmount = UnityEngine.Random.Range(COMMON_MIN, COMMON_MAX + 1);
                    if (PlayerManager.instance.IsCardLordStatusActive)
                        LocalCommonAmount = (int)(LocalCommonAmount * 1.1f);
                    Common_Total += LocalCommonAmount;
                    Common_Text.text = Common_Total.ToString();
                    RewardAmount_Text.text = LocalCommonAmount.ToString();
                    EffectFSM.SendEvent("PlayEffectTreasure");
                    break;
                case DUNGEON_REWARD.UNCOMMON:
                    Card_Image.sprite = Uncommon_Sprite;
                    Card_Image.gameObject.SetActive(true);
                    int LocalUncommonAmount = UnityEngine.Random.Range(UNCOMMON_MIN, UNCOMMON_MAX + 1);
                    if (PlayerManager.instance.IsCardLordStatusActive)
                        LocalUncommonAmount = (int)(LocalUncommonAmount * 1.1f);
                    Uncommon_Total += LocalUncommonAmount;
                    Uncommon_Text.text = Uncommon_Total.ToString();
                    RewardAmount_Text.text = LocalUncommonAmount.ToString();
                    EffectFSM.SendEvent("PlayEffectTreasure");
                    break;
                case DUNGEON_REWARD.RARE:
                    Card_Image.sprite = Rare_Sprite;
                    Card_Image.gameObject.SetActive(true);
                    int LocalRareAmount = UnityEngine.Random.Range(RARE_MIN, RARE_MAX + 1);
                    if (PlayerManager.instance.IsCardLordStatusActive)
                        LocalRareAmount = (int)(LocalRareAmount * 1.1f);
                    Rare_Total += LocalRareAmount;
                    Rare_Text.text = Rare_Total.ToString();
                    RewardAmount_Text.text = LocalRareAmount.ToString();
                    EffectFSM.SendEvent("PlayEffectTreasure");
                    break;
                case DUNGEON_REWARD.EPIC:
                    Card_Image.sprite = Epic_Sprite;
                    Card_Image.gameObject.SetActive(true);
                    int LocalEpicAmount = UnityEngine.Random.Range(EPIC_MIN, EPIC_MAX + 1);
                    if (PlayerManager.instance.IsCardLordStatusActive)
                        LocalEpicAmount = (int)(LocalEpicAmount * 1.1f);
                    Epic_Total += LocalEpicAmount;
                    Epic_Text.text = Epic_Total.ToString();
                    RewardAmount_Text.text = LocalEpicAmount.ToString();
                    EffectFSM.SendEvent("PlayEffectTreasure");
                    break;
                case DUNGEON_REWARD.LEGENDARY:
                    Card_Image.sprite = Legendary_Sprite;
                    Card_Image.gameObject.SetActive(true);
                    int LocalLegendaryAmount = UnityEngine.Random.Range(LEGENDARY_MIN, LEGENDARY_MAX + 1);
                    if (PlayerManager.instance.IsCardLordStatusActive)
                        LocalLegendaryAmount = (int)(LocalLegendaryAmount * 1.1f);
                    Legendary_Total += LocalLegendaryAmount;
                    Legendary_Text.text = Legendary_Total.ToString();
                    RewardAmount_Text.text = LocalLegendaryAmount.ToString();
                    EffectFSM.SendEvent("PlayEffectTreasure");
                    break;
                // Doubles everything gathered so far instead of adding a new amount. On an empty
                // run every total stays 0, and Minions are never doubled. RewardAmount_Text is
                // left unchanged, so it still shows the previous step's amount.
                case DUNGEON_REWARD.JACKPOT2X:
                    Jackpot_2X_Image.SetActive(true);
                    Gold_Total *= 2;
                    XP_Total *= 2;
                    Dust_Total *= 2;
                    Ticket_Total *= 2;
                    Gems_Total *= 2;
                    Uncommon_Total *= 2;
                    Common_Total *= 2;
                    Rare_Total *= 2;
                    Epic_Total *= 2;
                    Legendary_Total *= 2;
                    EffectFSM.SendEvent("PlayEffectTreasure");
                    break;
                // Rolls an inclusive count and awards that many cards one at a time. Each card
                // comes from a pool chosen by level, and its id is appended to Minions. The minion
                // list is saved right away, on top of the reward save after the switch.
                case DUNGEON_REWARD.MINION:
                    Minion_Image.SetActive(true);
                    int LocalMonionAmount = UnityEngine.Random.Range(MINION_MIN, MINION_MAX + 1);

                    int CardId;
                    for (int cnt = 0; cnt < LocalMonionAmount; cnt++)
                    {
                        // These level cut-offs (up to 40, up to 75, above 75) are separate from
                        // the SetupPrizes bands, so the card pool and the count range change at
                        // different levels.
                        if (PlayerManager.instance.Level <= 40)
                            CardId = (int)CardManager.instance.AwardRandomCard(CardManager.CARD_POOL.CARDS_DUNGEON_LOW, false, false);
                        else if (PlayerManager.instance.Level <= 75)
                            CardId = (int)CardManager.instance.AwardRandomCard(CardManager.CARD_POOL.CARDS_DUNGEON, false, false);
                        else
                            CardId = (int)CardManager.instance.AwardRandomCard(CardManager.CARD_POOL.CARDS_DUNGEON_HIGH, false, false);
                        Minions.Add(CardId);
                    }

                    RewardAmount_Text.text = LocalMonionAmount.ToString();
                    EffectFSM.SendEvent("PlayEffectEnemy");
                    PlayfabManager.instance.SaveDungeonMinions();
                    break;
                default:
                    break;
            }

            // All labels are rewritten, not just the drawn one, because a jackpot changes every
            // total at once.
            Gold_text.text = Gold_Total.ToString();
            XP_text.text = XP_Total.ToString();
            Dust_text.text = Dust_Total.ToString();
            Gems_text.text = Gems_Total.ToString();
            Ticket_text.text = Ticket_Total.ToString();
            Common_Text.text = Common_Total.ToString();
            Uncommon_Text.text = Uncommon_Total.ToString();
            Rare_Text.text = Rare_Total.ToString();
            Epic_Text.text = Epic_Total.ToString();
            Legendary_Text.text = Legendary_Total.ToString();
            DungeonFloor_Text.text = DungeonFloor.ToString();

            // The minion views are rebuilt on every paid step, even when no minion was drawn.
            FillMinions();
            MinionCount_Text.text = "(" + Minions.Count.ToString() + ")";              

            PlayfabManager.instance.SaveDungeonRewards();
        }
        // This check sits outside the meat branch, so it also runs on a step that could not be
        // paid for. It only ever enables the button.
        if (Minions.Count > 0)
            ChallengeDungeon.interactable = true;
    }

    /// <summary>
    /// Destroys every existing view, then spawns one enemy-owned card view per entry in Minions
    /// under UI_Content. Because Destroy is deferred, old and new views exist together until the
    /// end of the frame.
    /// </summary>
    public void FillMinions()
    {
        foreach (Transform t in UI_Content.transform)
            Destroy(t.gameObject);           

        foreach (int card in Minions)
        {
            GameManager.instance.SpawnCardOnPosition(card, Card.OWNER.ENEMY, new Vector3(0f, 0f, 0f), UI_Content.transform.gameObject, false, false, 0.4f );
        }
    }

    /// <summary>
    /// DungeonTry marks that the battle was started from the dungeon. With no minions, a single
    /// fallback card is added so the battle has an enemy, and that card stays in Minions afterward.
    /// The deck is a new list, so later changes to the deck's membership do not alter Minions.
    /// </summary>
    public void EnterDungeon()
    {
        DungeonTry = true;

        if (Minions.Count == 0)
        {
            Minions.Add((int)CardManager.ALL_CARDS.SPECTRE_LVL_1);
        }

        PlayerManager.instance.EnemyCards_Deck = new List<int>(Minions);
        GameManager.instance.StartNewBattle();
    }

    /// <summary>
    /// Pays out the run. Each non-zero currency total goes to the player in a single call with one
    /// effect; the effect's argument slot differs by currency: gems first, dust third, tickets
    /// fourth, gold fifth, XP sixth. Card totals are awarded one random card per unit, each with
    /// its own effect. Then the run is closed.
    /// </summary>
    public void GivePlayerDungeonTreasure()
    {
        if( Gold_Total > 0 )
        {
            PlayerManager.instance.AddGold(Gold_Total);
            GUIManager.instance.AddEffect(0, 0, 0, 0, Gold_Total, 0, 0, 0,
            CardManager.ALL_CARDS.NONE);
        }

        if (XP_Total > 0)
        {
            PlayerManager.instance.Exp += XP_Total;
            GUIManager.instance.AddEffect(0, 0, 0, 0, 0, XP_Total, 0, 0,
            CardManager.ALL_CARDS.NONE);
        }

        if (Dust_Total > 0)
        {
            PlayerManager.instance.AddDust(Dust_Total);
            GUIManager.instance.AddEffect(0, 0, Dust_Total, 0, 0, 0, 0, 0,
            CardManager.ALL_CARDS.NONE);
        }

        if (Gems_Total > 0)
        {
            PlayerManager.instance.AddGems(Gems_Total);
            GUIManager.instance.AddEffect(Gems_Total, 0, 0, 0, 0, 0, 0, 0,
            CardManager.ALL_CARDS.NONE);
        }

        if (Ticket_Total > 0)
        {
            PlayerManager.instance.AddTicket(Ticket_Total);
            GUIManager.instance.AddEffect(0, 0, 0, Ticket_Total, 0, 0, 0, 0,
            CardManager.ALL_CARDS.NONE);
        }

        // The loop bound compares the int counter with an ObscuredInt total. A Rare_Total of 3
        // means three separate random draws from the rare pool, each shown as its own effect.
        for (int cnt = 0; cnt < Common_Total; cnt++)
        {
            CardManager.ALL_CARDS card = CardManager.instance.AwardRandomCard(CardManager.CARD_POOL.COMMON_ALL, false, true);
            GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, card);
        }

        for (int cnt = 0; cnt < Uncommon_Total; cnt++)
        {
            CardManager.ALL_CARDS card = CardManager.instance.AwardRandomCard(CardManager.CARD_POOL.UNCOMMON_ALL, false, true);
            GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, card);
        }

        for (int cnt = 0; cnt < Rare_Total; cnt++)
        {
            CardManager.ALL_CARDS card = CardManager.instance.AwardRandomCard(CardManager.CARD_POOL.RARE_ALL, false, true);
            GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, card);
        }

        for (int cnt = 0; cnt < Epic_Total; cnt++)
        {
            CardManager.ALL_CARDS card = CardManager.instance.AwardRandomCard(CardManager.CARD_POOL.EPIC_ALL, false, true);
            GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, card);
        }

        for (int cnt = 0; cnt < Legendary_Total; cnt++)
        {
            CardManager.ALL_CARDS card = CardManager.instance.AwardRandomCard(CardManager.CARD_POOL.LEGENDARY_ALL, false, true);
            GUIManager.instance.AddEffect(0, 0, 0, 0, 0, 0, 0, 0, card);
        }

        // Clearing the flag means the next entry costs gems again.
        PlayerManager.instance.IsDungeonForFree = false;

        // Cards are saved here because the card loops above changed the collection. ResetDungeon
        // then saves the emptied dungeon state.
        PlayfabManager.instance.SaveCards();
        GUIManager.instance.ShowRewards();

        // Runs last because the payout above reads the totals before they are zeroed.
        ResetDungeon();
    }

    /// <summary>
    /// Shows exactly one of the two main-menu entry objects, depending on whether the next entry is
    /// free.
    /// </summary>
    public void SetupEnterDungeonButtonOnMainMenu()
    {
        GUIManager.instance.DungeonFree_GO.SetActive(PlayerManager.instance.IsDungeonForFree);
        GUIManager.instance.DungeonNotFree_GO.SetActive( !PlayerManager.instance.IsDungeonForFree);
    }

    /// <summary>
    /// Refreshes the prize ranges for the current level before entry. A free entry opens the
    /// dungeon canvas directly. Otherwise the gem confirmation is shown, and its button only works
    /// when the player has enough diamonds for the entry fee.
    /// </summary>
    public void DungeonButtonClicked()
    {
        SetupPrizes();

        if (PlayerManager.instance.IsDungeonForFree)
        {
            UI_DungeonCanvas.SetActive(true);
            UI_MMCanvas.SetActive(false);
            RefreshUI();
        } else { // do you want to spend gems??
            ReallyEnter_Gems.SetActive(true);
            ReallyEnter_Button.interactable = PlayerManager.instance.Diamonds >= PlayerManager.instance.DUNGEON_ENTRY_FEE;
        }
    }

    /// <summary>
    /// Hides the dialog in every case, then re-checks the balance, since it may have changed while
    /// the dialog was open. Paying sets IsDungeonForFree, which marks the run as paid until
    /// GivePlayerDungeonTreasure clears it.
    /// </summary>
    public void DungeonButtonReallyEnter_Gems()
    {
        ReallyEnter_Gems.SetActive(false);
        if (PlayerManager.instance.Diamonds >= PlayerManager.instance.DUNGEON_ENTRY_FEE)
        {
            PlayerManager.instance.SubGems( PlayerManager.instance.DUNGEON_ENTRY_FEE );
            PlayerManager.instance.IsDungeonForFree = true;
            UI_DungeonCanvas.SetActive(true);
            UI_MMCanvas.SetActive(false);
            RefreshUI();
        }
    }

    public void LeaveDungeonClicked()
    {
    }

    /// <summary>
    /// Rebuilds Minions from the string last assigned through Dungeon_Minions_string. Empty tokens
    /// are skipped, so the getter's trailing semicolon round-trips: "12;7;" splits into "12", "7"
    /// and "", and gives [12, 7]. The string must have been assigned first, because Split on a null
    /// field throws. A token that is not an integer makes int.Parse throw.
    /// </summary>
    public void LoadupMinionsListsFromStrings()
    {
        Minions.Clear();
        string[] MinionsTokens = dungeon_Minions_string.Split(';');
        foreach (string MinionToken in MinionsTokens)
        {
            if (MinionToken != string.Empty)
                Minions.Add(int.Parse(MinionToken));
        }      
    }                    
}

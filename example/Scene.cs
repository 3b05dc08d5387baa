// The scenes: one GameObject per component, named after its class. Fields that a scene file would assign in the
// Inspector are filled by Fill: a scene object that carries the field's type, else a child named after the field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	public static void Build(string[] args)
	{
		StandInLoop.BeginScene();
		prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		if (args.Length > 0 && args[0] == "admin") BuildAdmin(args.Skip(1).ToArray());
		else BuildMain();
		foreach (var c in UnityEngine.Object.FindObjectsOfType<Component>().ToList()) Fill(c, 0);
		if (args.Length == 0 || args[0] != "admin") SetRows();
		StandInLoop.EndScene();
	}

	// Prefabs that the code instantiates, and the component that it looks up on the copy.
	static readonly Dictionary<string, Type> prefabTypes = new Dictionary<string, Type>
	{
		{ "Ranking_Entry", typeof(Ranking_Entry) }, { "ParagonRanking_Entry", typeof(Ranking_Entry) },
		{ "ChatEntryPrebaf", typeof(Chat_Entry) }, { "ChatStatusEntryPrebaf", typeof(ChatStatus_Entry) },
		{ "ChatStatusEntryPrebaf_Guild", typeof(Chat_Entry) }, { "FriendEntry_Prefab", typeof(FriendEntry) },
		{ "FriendEventEntry_Prefab", typeof(FriendEventEntry) }, { "CardPrefab", typeof(Card) },
		{ "Guild_RankingEntry", typeof(Guild_Ranking_Entry) }, { "Volunteer_RankingEntry", typeof(Volunteer_Ranking_Entry) },
		{ "GuildMember_RankingEntry", typeof(GuildMember_Ranking_Entry) }, { "GuildRank_Entry", typeof(GuildMember_Ranking_Entry) },
		{ "Rank_Entry", typeof(Admin_RankEntry) }, { "ShardPrefab", typeof(Shard) },
	};
	static GameObject prefabs;

	static void BuildMain()
	{
		Add<Languages>();
		var cheats = Add<KeyPhraseTypedTrigger>("Cheats", t => t.keyPhrase = "cheatPhrase");
		cheats.gameObject.AddComponent<RefreshLocalizationCheat>();
		cheats.gameObject.AddComponent<ShowCheatInfo>();
		var splash = Add<SplashLoader>("Splash");
		Add<EasyTween>("SplashDone", t => t.Target = splash.gameObject);
		var displayer = splash.GetComponent<SplashDisplayer>();
		displayer.doneTarget = GameObject.Find("SplashDone");
		displayer.doneTargetMethod = "OpenCloseObjectAnimation";
		Add<ApplicationKiller>();
		Add<WebPageLauncher>(null, w => w.loadURLFromMisc = true);
		Add<Pool>();
		Add<CenterHorizontalLayout>();
		Add<SortingScript>();
		Add<RendererSortingLayer>();
		Add<ActivateOnEnable>();
		Add<ReferencedFrom>();
		Add<LantelinLauncher>();

		Add<PlayfabManager>(null, p => { p.GooglePlayURL = "https://play.example.com/store/apps/security"; p.iOSURL = "https://apps.example.com/security"; });
		Add<PlayerManager>();
		Add<GUIManager>();
		Add<CardManager>();
		Add<GameManager>();
		Add<MapManager>();
		Add<InventoryManager>();
		Add<TutorialManager>();
		Add<ArenaManager>(null, a => { a.OPONENT_SEARCH_RANGE = 10; a.GOLD_WIN_MIN = 100; a.GOLD_WIN_MAX = 300; a.EXP_WIN_MIN = 10; a.EXP_WIN_MAX = 30; RankRewards(a); });
		Add<DungeonManager>();
		Add<GuildManager>(null, g => g.CRUSADE_FOOD_PRICE = 10);
		Add<FriendsManager>();
		Add<ChatClientPhotonManager>(null, c => c.PhotonAppID = "standin-chat");
		Add<TradeManager>();
		Add<ShardManager>();
		Add<ChartboostAdManager>();
		Add<ShowUnityAd>();
		Add<Unibill_RemoveAds>(null, u => u.gemsAmounts = new[] { 100, 250, 600, 1300, 3000, 7000 });
	}

	// The arena's rank rewards, band by band from the top: 10000 gold, 1000 exp and 100 gems divided by the band's
	// number (the bands from 501 on pay no gems).
	static void RankRewards(ArenaManager a)
	{
		string[] bands = { "1", "2", "3", "4_10", "11_25", "26_50", "51_100", "101_200", "201_500", "501_1000", "1001_5000", "5001_BELLOW" };
		for (int i = 0; i < bands.Length; i++)
			foreach (var (what, top) in new[] { ("GOLD", 10000), ("EXP", 1000), ("GEMS", 100) })
				typeof(ArenaManager).GetField("RANK_REWARD_" + what + "_" + bands[i])?.SetValue(a, top / (i + 1));
	}

	// Rows whose Inspector values differ: the daily tasks, the spin wheel, the souvenirs, the referral rewards
	// and the crusade levels.
	static void SetRows()
	{
		var gui = GUIManager.instance;
		Rows(gui.DailyTasks, 3, (DailyTask t, int i) => { t.TaskType = (DailyTask.TASK_TYPE)i; t.ProgressAmountMax = 3; t.Exp = 50; t.Shards = 1; });
		Rows(gui.SpinAwards, 8, (SpinAward a, int i) => { a.Reward = (SpinAward.PRIZE_REWARD)i; a.Reward_ID = i; a.Reward_Amount = a.Reward == SpinAward.PRIZE_REWARD.GOLD ? 1000 : 10; a.Reward_CardID = a.Reward == SpinAward.PRIZE_REWARD.CARD ? CardManager.ALL_CARDS.SKELETON_LVL_1 : CardManager.ALL_CARDS.NONE; });
		Rows(FriendsManager.instance.SouvenirButtons, 5, (SouvenirButton b, int i) => { b.index = i; b.Reward = (SouvenirButton.SOUVENIR_REWARD)i; b.Price_BuddyCoins = 10 * (i + 1); b.RewardAmount = 100; });
		Rows(FriendsManager.instance.ReferalRewards, 5, (ReferralReward r, int i) => { r.ReferralsNeeded = i + 1; r.Reward_Gems = 50 * (i + 1); });
		Rows(GuildManager.instance.CrusadeLevelButtons, 19, (CrusadeLevelButton b, int i) => b.Level = i + 1);
		// One crusade reward text per level, the guild's prices, and the guild inputs that save on end edit.
		var guild = GuildManager.instance;
		Rows(guild.CrusadeReward_Desc_List, 19, (Text t, int i) => { });
		guild.CreateGuildPrice = 1000; guild.GuildChatMessagePrice = 100;
		guild.NewGuildMessage_Input.onEndEdit.AddListener(text => guild.GuildMessageTypingEnded());
		guild.NewChatMessage_Input.onEndEdit.AddListener(text => guild.SaveNewGuildChatMessage());
		Rows(gui.SignUpButtons, 7, (SignUpButton b, int i) => { b.Button_DayNumber = i + 1; b.Reward = (SignUpButton.SINGUP_REWARD)i; b.RewardAmount = 100 * (i + 1); });
		gui.PlayerDeckInfoWindow.gameObject.SetActive(false);
		// The chat and friend lists are open scroll contents, the chat input sends on end edit, and the trade
		// window hides the main menu.
		var chat = ChatClientPhotonManager.instance;
		foreach (var list in new[] { chat.ChatBox, chat.GuildBox, chat.StatusBox, FriendsManager.instance.FriendList_GO, FriendsManager.instance.FriendEventsList_GO }) list.SetActive(true);
		chat.Message_Input.onEndEdit.AddListener(text => chat.MessageEntered());
		var status = chat.ChatStatusEntryPrebaf.GetComponent<ChatStatus_Entry>();
		status.Online_Chatting_Color = Color.green; status.Online_Playing_Color = Color.yellow; status.Offline_Color = Color.gray;
		TradeManager.instance.MainMenuCanvas_GO = PlayfabManager.instance.MainMenuScreen;
	}

	static void Rows<T>(List<T> rows, int count, Action<T, int> set) where T : Component
	{
		for (int i = 0; i < count; i++)
		{
			if (i >= rows.Count) rows.Add(Child(rows.Count > 0 ? rows[0].transform.parent : null, typeof(T).Name + i, typeof(T)) as T);
			set(rows[i], i);
		}
		while (rows.Count > count) { UnityEngine.Object.DestroyImmediate(rows[count].gameObject); rows.RemoveAt(count); }
	}

	static void BuildAdmin(string[] args)
	{
		var admin = Add<Admin>(null, a => { a.Login_Desktop = args.Length > 0 ? args[0] : ""; a.Password_Desktop = args.Length > 1 ? args[1] : ""; a.ARENA_VALOR_RETURN_COUNT = 100; a.GEMS_RETURN_COUNT = 100; });
		Add<CardManager>();
		// The deck view's card slots (a hidden list, which Fill skips).
		for (int i = 0; i < 10; i++) admin.OponentCards_UI.Add((Card)Child(admin.transform, "OponentCards_UI" + i, typeof(Card)));
	}

	static Component Child(Transform parent, string name, Type type)
	{
		var child = new GameObject(name);
		child.transform.SetParent(parent, false);
		var c = child.AddComponent(type);
		Fill(c, 1);
		return c;
	}

	public static T Add<T>(string name = null, Action<T> set = null) where T : Component
	{
		var c = new GameObject(name ?? typeof(T).Name).AddComponent<T>();
		if (set != null) set(c);
		return c;
	}

	// Inspector references: another scene object of the field's type, else a new child named after the field
	// (GameObject fields start hidden, as closed panels do). A new child's own fields are filled the same way.
	static void Fill(Component c, int depth)
	{
		foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => !f.IsDefined(typeof(HideInInspector))))
		{
			if (f.GetValue(c) is UnityEngine.Object o && o) continue;
			Type t = f.FieldType;
			if (f.GetValue(c) is IList slots && slots.Count == 0 && t.IsGenericType && (typeof(Component).IsAssignableFrom(t.GetGenericArguments()[0]) || t.GetGenericArguments()[0] == typeof(GameObject)))
			{
				// Card slots and other lists of scene objects: ten of them, under an object named after the field.
				var holder = new GameObject(f.Name).transform;
				holder.SetParent(c.transform, false);
				Type e = t.GetGenericArguments()[0];
				for (int i = 0; i < 10; i++)
					slots.Add(e == typeof(GameObject) ? new GameObject(f.Name + i) : (object)Child(holder, f.Name + i, e));
				foreach (var g in slots.OfType<GameObject>()) g.transform.SetParent(holder, false);
			}
			else if (f.GetValue(c) == null && (t == typeof(string) || t.IsArray || typeof(IList).IsAssignableFrom(t) && !t.IsInterface))
				f.SetValue(c, t == typeof(string) ? "" : t.IsArray ? Array.CreateInstance(t.GetElementType(), 0) : Activator.CreateInstance(t));
			else if (t == typeof(GameObject) && prefabTypes.ContainsKey(f.Name))
				f.SetValue(c, Child(prefabs.transform, f.Name, prefabTypes[f.Name]).gameObject);
			else if (t == typeof(GameObject) && f.Name == "MyGO")
				f.SetValue(c, c.gameObject);
			else if (t == typeof(GameObject))
			{
				var child = new GameObject(f.Name);
				child.transform.SetParent(c.transform, false);
				child.SetActive(false);
				f.SetValue(c, child);
			}
			else if (t == typeof(Transform) || t == typeof(RectTransform))
			{
				var child = new GameObject(f.Name);
				child.transform.SetParent(c.transform, false);
				f.SetValue(c, child.transform);
			}
			else if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
			{
				var shared = typeof(MonoBehaviour).IsAssignableFrom(t) && t.Assembly != typeof(Text).Assembly
					? UnityEngine.Object.FindObjectsOfType<Component>().FirstOrDefault(x => t.IsInstanceOfType(x) && x.transform.parent == null) : null;
				if (shared != null) { f.SetValue(c, shared); continue; }
				var child = new GameObject(f.Name);
				child.transform.SetParent(c.transform, false);
				var added = child.AddComponent(t);
				f.SetValue(c, added);
				if (depth < 2 && t.Assembly == typeof(Languages).Assembly) Fill(added, depth + 1);
			}
		}
	}
}

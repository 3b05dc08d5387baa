// Stand-in for the PlayFab service behind the SDK calls: a small in-process server for one title. Accounts,
// display names, player data, statistics and leaderboards, virtual currencies, catalog and inventory, shared
// groups, friends, trades, title data and news. Its state is one JSON file (PLAYFAB_STANDIN_FILE, default
// playfab-standin.json in the working folder), read at first use and written after each change, so runs as
// different players share it. The title's settings are PlayFab/title.json beside the stubs assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using PlayFab.ClientModels;
using PlayFab.DataModels;
using PlayFab.GroupsModels;
using PlayFab.Json;

namespace PlayFab.Internal
{
	public static partial class PlayFabStandIn
	{
		static string path;
		static StandInState state;
		static TitleSettings title;
		// The logged-in player: one client per process.
		static string current;

		// Starts over on another state file (tests): loads it and logs the client out.
		public static void Open(string file)
		{
			path = Path.GetFullPath(file);
			current = null;
			Load();
		}

		internal static TitleSettings Title
		{
			get
			{
				if (title == null)
					title = JsonSerializer.Deserialize<TitleSettings>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "PlayFab", "title.json")), StandInJson.Options);
				return title;
			}
		}

		static StandInState State
		{
			get
			{
				if (state == null) Load();
				return state;
			}
		}

		static void Load()
		{
			if (path == null)
			{
				string file = Environment.GetEnvironmentVariable("PLAYFAB_STANDIN_FILE");
				path = Path.GetFullPath(string.IsNullOrEmpty(file) ? "playfab-standin.json" : file);
			}
			state = File.Exists(path) ? JsonSerializer.Deserialize<StandInState>(File.ReadAllText(path), StandInJson.Options) : new StandInState();
			// The title's own shared groups (e.g. the guild connections) always exist.
			foreach (string id in Title.SharedGroups)
				if (!state.SharedGroups.ContainsKey(id)) state.SharedGroups[id] = new SharedGroup();
		}

		static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, JsonSerializer.Serialize(state, StandInJson.Options));
		}

		// Does the work now and hands the result or the error back at the start of the next frame.
		internal static void Call<T>(Func<T> work, Action<T> resultCallback, Action<PlayFabError> errorCallback)
		{
			T result = default(T);
			PlayFabError error = null;
			try { result = work(); }
			catch (StandInError e) { error = e.Error; }
			UnityEngine.StandInLoop.Post(() =>
			{
				if (error != null) { if (errorCallback != null) errorCallback(error); }
				else if (resultCallback != null) resultCallback(result);
			});
		}

		internal class StandInError : Exception
		{
			public readonly PlayFabError Error;
			public StandInError(PlayFabError error) : base(error.ErrorMessage) { Error = error; }
		}

		static StandInError Fail(PlayFabErrorCode code, string message)
		{
			return new StandInError(new PlayFabError { Error = code, ErrorMessage = message, HttpCode = code == PlayFabErrorCode.NotAuthenticated ? 401 : 400 });
		}

		static StandInError Invalid(string field, string message)
		{
			StandInError e = Fail(PlayFabErrorCode.InvalidParams, "Invalid input parameters");
			e.Error.ErrorDetails = new Dictionary<string, List<string>> { { field, new List<string> { message } } };
			return e;
		}

		static string NewId()
		{
			return RandomNumberGenerator.GetHexString(16);
		}

		static T Copy<T>(T o)
		{
			return JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(o, StandInJson.Options), StandInJson.Options);
		}

		static Account Me()
		{
			if (current == null || !State.Accounts.ContainsKey(current)) throw Fail(PlayFabErrorCode.NotAuthenticated, "This call needs a logged-in player");
			return State.Accounts[current];
		}

		// Another player by id (the caller when no id is given).
		static Account Player(string id)
		{
			Account me = Me();
			if (string.IsNullOrEmpty(id)) return me;
			Account a;
			if (!State.Accounts.TryGetValue(id, out a)) throw Fail(PlayFabErrorCode.AccountNotFound, "No player " + id);
			return a;
		}

		// ---- Accounts and logins ----

		static Account NewAccount()
		{
			Account a = new Account { PlayFabId = NewId() };
			State.Accounts[a.PlayFabId] = a;
			Wallet(a);
			return a;
		}

		static LoginResult LoginAs(Account a)
		{
			current = a.PlayFabId;
			Save();
			return new LoginResult { PlayFabId = a.PlayFabId };
		}

		static LoginResult LoginWithDevice(string field, string id, Func<Account, string> idOf, Action<Account> link, bool create)
		{
			if (string.IsNullOrEmpty(id)) throw Invalid(field, field + " is required");
			Account a = State.Accounts.Values.FirstOrDefault(x => idOf(x) == id);
			if (a != null) return LoginAs(a);
			if (!create) throw Fail(PlayFabErrorCode.AccountNotFound, "No player with this " + field);
			a = NewAccount();
			link(a);
			return LoginAs(a);
		}

		internal static LoginResult LoginWithCustomID(LoginWithCustomIDRequest r)
		{
			return LoginWithDevice("CustomId", r.CustomId, a => a.CustomId, a => a.CustomId = r.CustomId, r.CreateAccount == true);
		}

		internal static LoginResult LoginWithAndroidDeviceID(LoginWithAndroidDeviceIDRequest r)
		{
			return LoginWithDevice("AndroidDeviceId", r.AndroidDeviceId, a => a.AndroidDeviceId, a => a.AndroidDeviceId = r.AndroidDeviceId, r.CreateAccount == true);
		}

		static bool ValidEmail(string email)
		{
			int at = email == null ? -1 : email.IndexOf('@');
			return at > 0 && email.IndexOf('.', at) > at + 1 && !email.EndsWith(".");
		}

		static string Hash(string playFabId, string password)
		{
			return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(playFabId + ":" + password)));
		}

		static Account ByEmail(string email)
		{
			return State.Accounts.Values.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));
		}

		// Registering logs the client in as the new player, as the service does.
		internal static RegisterPlayFabUserResult RegisterPlayFabUser(RegisterPlayFabUserRequest r)
		{
			if (r.Username == null || r.Username.Length < 3 || r.Username.Length > 20 || !r.Username.All(char.IsLetterOrDigit)) throw Invalid("Username", "Username must be 3 to 20 letters or digits");
			if (r.Password == null || r.Password.Length < 6 || r.Password.Length > 100) throw Invalid("Password", "Password must be 6 to 100 characters");
			if (!ValidEmail(r.Email)) throw Invalid("Email", "Email address is not valid");
			if (State.Accounts.Values.Any(a => string.Equals(a.Username, r.Username, StringComparison.OrdinalIgnoreCase))) throw Fail(PlayFabErrorCode.UsernameNotAvailable, "Username not available");
			if (ByEmail(r.Email) != null) throw Fail(PlayFabErrorCode.EmailAddressNotAvailable, "Email address not available");
			Account a = NewAccount();
			a.Username = r.Username;
			a.Email = r.Email;
			a.PasswordHash = Hash(a.PlayFabId, r.Password);
			LoginAs(a);
			return new RegisterPlayFabUserResult();
		}

		internal static LoginResult LoginWithEmailAddress(LoginWithEmailAddressRequest r)
		{
			if (!ValidEmail(r.Email)) throw Invalid("Email", "Email address is not valid");
			if (string.IsNullOrEmpty(r.Password)) throw Invalid("Password", "Password is required");
			Account a = ByEmail(r.Email);
			if (a == null) throw Fail(PlayFabErrorCode.AccountNotFound, "No player with this email address");
			if (a.PasswordHash != Hash(a.PlayFabId, r.Password)) throw Fail(PlayFabErrorCode.InvalidPassword, "Wrong password");
			return LoginAs(a);
		}

		static UserAccountInfo Info(Account a)
		{
			return new UserAccountInfo { PlayFabId = a.PlayFabId, TitleInfo = new UserTitleInfo { DisplayName = a.DisplayName } };
		}

		internal static GetAccountInfoResult GetAccountInfo(GetAccountInfoRequest r)
		{
			return new GetAccountInfoResult { AccountInfo = Info(Player(r.PlayFabId)) };
		}

		// Display names are unique within the title, whatever their case.
		internal static UpdateUserTitleDisplayNameResult UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest r)
		{
			Account me = Me();
			if (r.DisplayName == null || r.DisplayName.Length < 3 || r.DisplayName.Length > 25) throw Invalid("DisplayName", "Display name must be 3 to 25 characters");
			if (State.Accounts.Values.Any(a => a != me && string.Equals(a.DisplayName, r.DisplayName, StringComparison.OrdinalIgnoreCase))) throw Fail(PlayFabErrorCode.NameNotAvailable, "Name not available");
			me.DisplayName = r.DisplayName;
			Save();
			return new UpdateUserTitleDisplayNameResult();
		}

		// The player by id, else by display name, else the caller.
		internal static GetUserCombinedInfoResult GetUserCombinedInfo(GetUserCombinedInfoRequest r)
		{
			Account me = Me();
			Account a = me;
			if (!string.IsNullOrEmpty(r.PlayFabId)) a = Player(r.PlayFabId);
			else if (!string.IsNullOrEmpty(r.TitleDisplayName))
			{
				a = State.Accounts.Values.FirstOrDefault(x => string.Equals(x.DisplayName, r.TitleDisplayName, StringComparison.OrdinalIgnoreCase));
				if (a == null) throw Fail(PlayFabErrorCode.AccountNotFound, "No player named " + r.TitleDisplayName);
			}
			return new GetUserCombinedInfoResult
			{
				PlayFabId = a.PlayFabId,
				AccountInfo = r.GetAccountInfo != false ? Info(a) : null,
				Data = r.GetUserData != false ? ReadData(a, a == me, r.UserDataKeys) : null
			};
		}

		// No Facebook sign-in can be checked from here.
		internal static LinkFacebookAccountResult LinkFacebookAccount(LinkFacebookAccountRequest r)
		{
			Me();
			if (string.IsNullOrEmpty(r.AccessToken)) throw Invalid("AccessToken", "AccessToken is required");
			throw Fail(PlayFabErrorCode.FacebookAPIError, "Facebook could not be reached to check the access token");
		}

		// ---- Player data and statistics ----

		// Another player sees only the Public records.
		static Dictionary<string, UserDataRecord> ReadData(Account a, bool own, List<string> keys)
		{
			Dictionary<string, UserDataRecord> data = new Dictionary<string, UserDataRecord>();
			foreach (KeyValuePair<string, UserDataRecord> kv in a.Data)
				if ((own || kv.Value.Permission == UserDataPermission.Public) && (keys == null || keys.Count == 0 || keys.Contains(kv.Key)))
					data[kv.Key] = Copy(kv.Value);
			return data;
		}

		internal static GetUserDataResult GetUserData(GetUserDataRequest r)
		{
			Account a = Player(r.PlayFabId);
			return new GetUserDataResult { Data = ReadData(a, a == Me(), r.Keys) };
		}

		// A null value deletes the key.
		internal static UpdateUserDataResult UpdateUserData(UpdateUserDataRequest r)
		{
			Account me = Me();
			if (r.Data == null) throw Invalid("Data", "No data given");
			foreach (KeyValuePair<string, string> kv in r.Data)
			{
				if (kv.Value == null) me.Data.Remove(kv.Key);
				else me.Data[kv.Key] = new UserDataRecord { Value = kv.Value, LastUpdated = DateTime.UtcNow, Permission = r.Permission ?? UserDataPermission.Private };
			}
			Save();
			return new UpdateUserDataResult();
		}

		internal static UpdateUserStatisticsResult UpdateUserStatistics(UpdateUserStatisticsRequest r)
		{
			Account me = Me();
			if (r.UserStatistics == null || r.UserStatistics.Count == 0) throw Invalid("UserStatistics", "No statistics given");
			foreach (KeyValuePair<string, int> kv in r.UserStatistics) me.Statistics[kv.Key] = kv.Value;
			Save();
			return new UpdateUserStatisticsResult();
		}

		// Everyone with a value for the statistic, highest first; Position counts from 0.
		static List<PlayerLeaderboardEntry> Board(string statistic)
		{
			List<Account> rows = State.Accounts.Values.Where(a => a.Statistics.ContainsKey(statistic))
				.OrderByDescending(a => a.Statistics[statistic]).ThenBy(a => a.PlayFabId, StringComparer.Ordinal).ToList();
			return rows.Select((a, i) => new PlayerLeaderboardEntry { PlayFabId = a.PlayFabId, DisplayName = a.DisplayName, StatValue = a.Statistics[statistic], Position = i }).ToList();
		}

		static int MaxResults(string statistic, int? count)
		{
			if (string.IsNullOrEmpty(statistic)) throw Invalid("StatisticName", "StatisticName is required");
			int max = count ?? 10;
			if (max < 1 || max > 100) throw Invalid("MaxResultsCount", "MaxResultsCount must be 1 to 100");
			return max;
		}

		internal static GetLeaderboardResult GetLeaderboard(GetLeaderboardRequest r)
		{
			Me();
			int max = MaxResults(r.StatisticName, r.MaxResultsCount);
			if (r.StartPosition < 0) throw Invalid("StartPosition", "StartPosition must not be negative");
			return new GetLeaderboardResult { Leaderboard = Board(r.StatisticName).Skip(r.StartPosition).Take(max).ToList() };
		}

		// The entries around the caller; a caller without a value is at the bottom with 0.
		internal static GetLeaderboardAroundCurrentUserResult GetLeaderboardAroundCurrentUser(GetLeaderboardAroundCurrentUserRequest r)
		{
			Account me = Me();
			int max = MaxResults(r.StatisticName, r.MaxResultsCount);
			List<PlayerLeaderboardEntry> board = Board(r.StatisticName);
			int mine = board.FindIndex(e => e.PlayFabId == me.PlayFabId);
			if (mine < 0)
			{
				mine = board.Count;
				board.Add(new PlayerLeaderboardEntry { PlayFabId = me.PlayFabId, DisplayName = me.DisplayName, StatValue = 0, Position = mine });
			}
			int start = Math.Max(0, Math.Min(mine - max / 2, board.Count - max));
			return new GetLeaderboardAroundCurrentUserResult { Leaderboard = board.Skip(start).Take(max).ToList() };
		}

		// ---- Currencies, catalog and inventory ----

		// Balances, with the title's starting balance for any currency the player hasn't had yet.
		static Dictionary<string, int> Wallet(Account a)
		{
			foreach (KeyValuePair<string, int> c in Title.VirtualCurrencies)
				if (!a.VirtualCurrency.ContainsKey(c.Key)) a.VirtualCurrency[c.Key] = c.Value;
			return a.VirtualCurrency;
		}

		// Balances may go below zero.
		static ModifyUserVirtualCurrencyResult Modify(string code, int amount, int sign)
		{
			Account me = Me();
			if (code == null || !Title.VirtualCurrencies.ContainsKey(code)) throw Invalid("VirtualCurrency", "No virtual currency " + code);
			if (amount < 0) throw Invalid("Amount", "Amount must not be negative");
			Wallet(me)[code] += sign * amount;
			Save();
			return new ModifyUserVirtualCurrencyResult { VirtualCurrency = code, Balance = me.VirtualCurrency[code] };
		}

		internal static ModifyUserVirtualCurrencyResult AddUserVirtualCurrency(AddUserVirtualCurrencyRequest r)
		{
			return Modify(r.VirtualCurrency, r.Amount, 1);
		}

		internal static ModifyUserVirtualCurrencyResult SubtractUserVirtualCurrency(SubtractUserVirtualCurrencyRequest r)
		{
			return Modify(r.VirtualCurrency, r.Amount, -1);
		}

		internal static GetUserInventoryResult GetUserInventory(GetUserInventoryRequest r)
		{
			Account me = Me();
			return new GetUserInventoryResult { Inventory = Copy(me.Inventory), VirtualCurrency = new Dictionary<string, int>(Wallet(me)) };
		}

		static CatalogItem Catalog(string itemId)
		{
			CatalogItem c = Title.Catalog.FirstOrDefault(i => i.ItemId == itemId);
			if (c == null) throw Fail(PlayFabErrorCode.ItemNotFound, "No catalog item " + itemId);
			return c;
		}

		// A bundle turns into its contents at once; any other item goes into the inventory.
		internal static void Grant(Account a, string itemId, string parent, List<ItemInstance> granted, Dictionary<string, int> currencies)
		{
			CatalogItem c = Catalog(itemId);
			if (c.Bundle != null)
			{
				AddContents(a, c.Bundle, parent, granted, currencies);
				return;
			}
			ItemInstance item = new ItemInstance { ItemId = c.ItemId, ItemInstanceId = NewId(), RemainingUses = c.UsageCount, BundleParent = parent };
			a.Inventory.Add(item);
			granted.Add(Copy(item));
		}

		static void AddContents(Account a, CatalogContents contents, string parent, List<ItemInstance> granted, Dictionary<string, int> currencies)
		{
			if (contents.VirtualCurrency != null)
			{
				foreach (KeyValuePair<string, int> vc in contents.VirtualCurrency)
				{
					Wallet(a)[vc.Key] += vc.Value;
					int sum;
					currencies.TryGetValue(vc.Key, out sum);
					currencies[vc.Key] = sum + vc.Value;
				}
			}
			if (contents.ItemContents != null)
				foreach (string id in contents.ItemContents) Grant(a, id, parent, granted, currencies);
		}

		// Uses up a consumable; an item with no uses left leaves the inventory.
		static void Use(Account a, ItemInstance item, int count)
		{
			if (item.RemainingUses == null) return;
			item.RemainingUses -= count;
			if (item.RemainingUses <= 0) a.Inventory.Remove(item);
		}

		// ContainerItemId is the container's catalog item id.
		internal static UnlockContainerItemResult UnlockContainerItem(UnlockContainerItemRequest r)
		{
			Account me = Me();
			ItemInstance box = me.Inventory.FirstOrDefault(i => i.ItemId == r.ContainerItemId && Catalog(i.ItemId).Container != null);
			if (box == null) throw Fail(PlayFabErrorCode.ItemNotFound, "No container " + r.ContainerItemId + " in the inventory");
			Use(me, box, 1);
			List<ItemInstance> granted = new List<ItemInstance>();
			Dictionary<string, int> currencies = new Dictionary<string, int>();
			AddContents(me, Catalog(box.ItemId).Container, box.ItemInstanceId, granted, currencies);
			Save();
			return new UnlockContainerItemResult { UnlockedItemInstanceId = box.ItemInstanceId, GrantedItems = granted, VirtualCurrency = currencies.ToDictionary(kv => kv.Key, kv => (uint)kv.Value) };
		}

		internal static ConsumeItemResult ConsumeItem(ConsumeItemRequest r)
		{
			Account me = Me();
			ItemInstance item = me.Inventory.FirstOrDefault(i => i.ItemInstanceId == r.ItemInstanceId);
			if (item == null) throw Fail(PlayFabErrorCode.ItemNotFound, "No item " + r.ItemInstanceId + " in the inventory");
			if (r.ConsumeCount < 1) throw Invalid("ConsumeCount", "ConsumeCount must be at least 1");
			if (item.RemainingUses == null || item.RemainingUses < r.ConsumeCount) throw Fail(PlayFabErrorCode.NoRemainingUses, "Not enough uses left on " + item.ItemId);
			Use(me, item, r.ConsumeCount);
			Save();
			return new ConsumeItemResult { ItemInstanceId = item.ItemInstanceId, RemainingUses = item.RemainingUses.Value };
		}

		// The offered items leave the inventory and are held by the trade.
		internal static OpenTradeResponse OpenTrade(OpenTradeRequest r)
		{
			Account me = Me();
			List<string> offeredIds = r.OfferedInventoryInstanceIds ?? new List<string>();
			List<string> requested = r.RequestedCatalogItemIds ?? new List<string>();
			if (offeredIds.Count == 0 && requested.Count == 0) throw Invalid("OfferedInventoryInstanceIds", "A trade needs offered or requested items");
			List<ItemInstance> offered = new List<ItemInstance>();
			foreach (string id in offeredIds)
			{
				ItemInstance item = me.Inventory.FirstOrDefault(i => i.ItemInstanceId == id);
				if (item == null) throw Fail(PlayFabErrorCode.ItemNotFound, "No item " + id + " in the inventory");
				offered.Add(item);
			}
			foreach (string id in requested) Catalog(id);
			foreach (ItemInstance item in offered) me.Inventory.Remove(item);
			TradeInfo trade = new TradeInfo
			{
				TradeId = NewId(), OfferingPlayerId = me.PlayFabId,
				OfferedCatalogItemIds = offered.Select(i => i.ItemId).ToList(), RequestedCatalogItemIds = new List<string>(requested)
			};
			State.Trades.Add(trade);
			Save();
			return new OpenTradeResponse { Trade = Copy(trade) };
		}

		internal static GetPlayerTradesResponse GetPlayerTrades(GetPlayerTradesRequest r)
		{
			Account me = Me();
			return new GetPlayerTradesResponse { OpenedTrades = Copy(State.Trades.Where(t => t.OfferingPlayerId == me.PlayFabId).ToList()), AcceptedTrades = new List<TradeInfo>() };
		}

		// ---- Shared groups ----

		internal static SharedGroup Group(string id, PlayFabErrorCode code)
		{
			SharedGroup g;
			if (id == null || !State.SharedGroups.TryGetValue(id, out g)) throw Fail(code, "No shared group " + id);
			return g;
		}

		// A null value deletes the key.
		internal static void SetGroupData(SharedGroup g, string key, string value, UserDataPermission permission)
		{
			if (value == null) g.Data.Remove(key);
			else g.Data[key] = new SharedGroupDataRecord { Value = value, LastUpdated = DateTime.UtcNow, Permission = permission };
		}

		// The creator is the first member.
		internal static CreateSharedGroupResult CreateSharedGroup(CreateSharedGroupRequest r)
		{
			Account me = Me();
			string id = string.IsNullOrEmpty(r.SharedGroupId) ? NewId() : r.SharedGroupId;
			if (State.SharedGroups.ContainsKey(id)) throw Fail(PlayFabErrorCode.InvalidSharedGroupId, "Shared group " + id + " already exists");
			SharedGroup g = new SharedGroup();
			g.Members.Add(me.PlayFabId);
			State.SharedGroups[id] = g;
			Save();
			return new CreateSharedGroupResult();
		}

		// Private records are shown to members only; Members only when asked for.
		internal static GetSharedGroupDataResult GetSharedGroupData(GetSharedGroupDataRequest r)
		{
			Account me = Me();
			SharedGroup g = Group(r.SharedGroupId, PlayFabErrorCode.InvalidSharedGroupId);
			bool member = g.Members.Contains(me.PlayFabId);
			Dictionary<string, SharedGroupDataRecord> data = new Dictionary<string, SharedGroupDataRecord>();
			foreach (KeyValuePair<string, SharedGroupDataRecord> kv in g.Data)
				if ((member || kv.Value.Permission == UserDataPermission.Public) && (r.Keys == null || r.Keys.Count == 0 || r.Keys.Contains(kv.Key)))
					data[kv.Key] = Copy(kv.Value);
			return new GetSharedGroupDataResult { Data = data, Members = r.GetMembers == true ? new List<string>(g.Members) : null };
		}

		internal static UpdateSharedGroupDataResult UpdateSharedGroupData(UpdateSharedGroupDataRequest r)
		{
			Me();
			SharedGroup g = Group(r.SharedGroupId, PlayFabErrorCode.InvalidSharedGroupId);
			if (r.Data == null) throw Invalid("Data", "No data given");
			foreach (KeyValuePair<string, string> kv in r.Data)
				SetGroupData(g, kv.Key, kv.Value, r.Permission ?? UserDataPermission.Private);
			Save();
			return new UpdateSharedGroupDataResult();
		}

		static List<string> Players(List<string> ids)
		{
			if (ids == null || ids.Count == 0) throw Invalid("PlayFabIds", "No players given");
			foreach (string id in ids) Player(id);
			return ids;
		}

		internal static AddSharedGroupMembersResult AddSharedGroupMembers(AddSharedGroupMembersRequest r)
		{
			Me();
			SharedGroup g = Group(r.SharedGroupId, PlayFabErrorCode.InvalidSharedGroupId);
			foreach (string id in Players(r.PlayFabIds))
				if (!g.Members.Contains(id)) g.Members.Add(id);
			Save();
			return new AddSharedGroupMembersResult();
		}

		internal static RemoveSharedGroupMembersResult RemoveSharedGroupMembers(RemoveSharedGroupMembersRequest r)
		{
			Me();
			SharedGroup g = Group(r.SharedGroupId, PlayFabErrorCode.InvalidSharedGroupId);
			foreach (string id in Players(r.PlayFabIds)) g.Members.Remove(id);
			Save();
			return new RemoveSharedGroupMembersResult();
		}

		// ---- Friends ----

		// Friendship goes one way: it is in the list of the player who added it.
		internal static AddFriendResult AddFriend(AddFriendRequest r)
		{
			Account me = Me();
			if (string.IsNullOrEmpty(r.FriendPlayFabId)) throw Invalid("FriendPlayFabId", "No friend given");
			Account friend = Player(r.FriendPlayFabId);
			if (me.Friends.Contains(friend.PlayFabId)) return new AddFriendResult { Created = false };
			me.Friends.Add(friend.PlayFabId);
			Save();
			return new AddFriendResult { Created = true };
		}

		internal static RemoveFriendResult RemoveFriend(RemoveFriendRequest r)
		{
			Account me = Me();
			if (string.IsNullOrEmpty(r.FriendPlayFabId)) throw Invalid("FriendPlayFabId", "No friend given");
			me.Friends.Remove(r.FriendPlayFabId);
			Save();
			return new RemoveFriendResult();
		}

		// No Facebook or Steam friends: neither is linked here.
		internal static GetFriendsListResult GetFriendsList(GetFriendsListRequest r)
		{
			Account me = Me();
			List<FriendInfo> friends = new List<FriendInfo>();
			foreach (string id in me.Friends)
			{
				Account f;
				if (State.Accounts.TryGetValue(id, out f))
					friends.Add(new FriendInfo { FriendPlayFabId = f.PlayFabId, TitleDisplayName = f.DisplayName });
			}
			return new GetFriendsListResult { Friends = friends };
		}

		// ---- Title data, news and the rest ----

		internal static GetTitleDataResult GetTitleData(GetTitleDataRequest r)
		{
			Me();
			return new GetTitleDataResult { Data = Title.TitleData.Where(kv => r.Keys == null || r.Keys.Count == 0 || r.Keys.Contains(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value) };
		}

		// Newest first.
		internal static GetTitleNewsResult GetTitleNews(GetTitleNewsRequest r)
		{
			Me();
			return new GetTitleNewsResult { News = Copy(Title.News.OrderByDescending(n => n.Timestamp).Take(r.Count ?? 10).ToList()) };
		}

		internal static GetPhotonAuthenticationTokenResult GetPhotonAuthenticationToken(GetPhotonAuthenticationTokenRequest r)
		{
			Me();
			return new GetPhotonAuthenticationTokenResult { PhotonCustomAuthenticationToken = NewId() + NewId() };
		}

		// What a push to a player's device would show.
		internal static void Push(string playFabId, string text)
		{
			UnityEngine.Debug.Log("[push] " + playFabId + ": " + text);
		}

		internal static AndroidDevicePushNotificationRegistrationResult AndroidDevicePushNotificationRegistration(AndroidDevicePushNotificationRegistrationRequest r)
		{
			Account me = Me();
			if (string.IsNullOrEmpty(r.DeviceToken)) throw Invalid("DeviceToken", "DeviceToken is required");
			me.PushDeviceToken = r.DeviceToken;
			Save();
			if (r.SendPushNotificationConfirmation == true) Push(me.PlayFabId, r.ConfirmationMessege);
			return new AndroidDevicePushNotificationRegistrationResult();
		}

		// Reports go to the shared group that the admin scene lists: reported player -> comment.
		internal static ReportPlayerClientResult ReportPlayer(ReportPlayerClientRequest r)
		{
			Me();
			if (string.IsNullOrEmpty(r.ReporteeId)) throw Invalid("ReporteeId", "No player given");
			Account bad = Player(r.ReporteeId);
			SharedGroup reports;
			if (!State.SharedGroups.TryGetValue(ReportsGroup, out reports)) State.SharedGroups[ReportsGroup] = reports = new SharedGroup();
			SetGroupData(reports, bad.PlayFabId, r.Comment ?? "", UserDataPermission.Public);
			Save();
			return new ReportPlayerClientResult();
		}

		const string ReportsGroup = "ReportedPlayers_SharedGroup";

		// The app store alone can vouch for a receipt, and it can't be reached: every receipt is refused.
		internal static ValidateGooglePlayPurchaseResult ValidateGooglePlayPurchase(ValidateGooglePlayPurchaseRequest r)
		{
			Me();
			throw Fail(PlayFabErrorCode.InvalidReceipt, "Google Play did not confirm the purchase");
		}

		internal static ValidateIOSReceiptResult ValidateIOSReceipt(ValidateIOSReceiptRequest r)
		{
			Me();
			throw Fail(PlayFabErrorCode.InvalidReceipt, "The App Store did not confirm the receipt");
		}
	}
}

namespace PlayFab.DataModels
{
	// The stand-in service's stored state.
	internal class StandInState
	{
		public Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
		public Dictionary<string, SharedGroup> SharedGroups = new Dictionary<string, SharedGroup>();
		public List<TradeInfo> Trades = new List<TradeInfo>();
	}

	internal class Account
	{
		public string PlayFabId, CustomId, AndroidDeviceId, Username, Email, PasswordHash, DisplayName, PushDeviceToken;
		public Dictionary<string, UserDataRecord> Data = new Dictionary<string, UserDataRecord>();
		public Dictionary<string, int> Statistics = new Dictionary<string, int>();
		public Dictionary<string, int> VirtualCurrency = new Dictionary<string, int>();
		public List<ItemInstance> Inventory = new List<ItemInstance>();
		public List<string> Friends = new List<string>();
	}

	// title.json
	internal class TitleSettings
	{
		public string TitleId;
		public Dictionary<string, int> VirtualCurrencies = new Dictionary<string, int>();
		public List<CatalogItem> Catalog = new List<CatalogItem>();
		public Dictionary<string, string> TitleData = new Dictionary<string, string>();
		public List<TitleNewsItem> News = new List<TitleNewsItem>();
		public List<string> SharedGroups = new List<string>();
	}

	// UsageCount makes an item consumable; a Bundle is opened when granted, a Container when unlocked.
	internal class CatalogItem
	{
		public string ItemId;
		public int? UsageCount;
		public CatalogContents Bundle, Container;
	}

	internal class CatalogContents
	{
		public List<string> ItemContents;
		public Dictionary<string, int> VirtualCurrency;
	}
}

namespace PlayFab.GroupsModels
{
	internal class SharedGroup
	{
		public List<string> Members = new List<string>();
		public Dictionary<string, SharedGroupDataRecord> Data = new Dictionary<string, SharedGroupDataRecord>();
	}
}

namespace PlayFab.Json
{
	internal static class StandInJson
	{
		public static readonly JsonSerializerOptions Options = new JsonSerializerOptions
		{
			IncludeFields = true, WriteIndented = true, Converters = { new JsonStringEnumConverter() }
		};
	}
}

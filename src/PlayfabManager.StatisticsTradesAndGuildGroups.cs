/*
 * Sends PlayFab client requests for player statistics (leaderboards), title news, trades,
 * inventory items and guild shared groups, and applies each result to the game's singletons. Most
 * methods follow one pattern: show SavingScreen, build a request from PlayerManager.instance or
 * GuildManager.instance values, send it with OnPlayFabError as the error handler, and hide the
 * screen in the matching callback. Several callbacks start the next request, forming chains such
 * as guild creation, crusade level increments, member removal and leadership transfer. A guild's
 * shared group is addressed as the owner's PlayfabID plus "_guild". Members are stored in it under
 * Name_, CrusadeReached_, Donate_ and Honor_ keys followed by their player ID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


using PlayFab;
using PlayFab.ClientModels;

public partial class PlayfabManager: MonoBehaviour, IPlayFabLoginParticipantTitle, IPlayFabLoginParticipantUser
{
		/// <summary>
		/// Writes the player's Valor under the statistic name held in
		/// PlayerManager.instance.Arena_Leadderboard_Name. The statistic is the arena leaderboard
		/// value.
		/// </summary>
		public void SaveValorToLeaderboards ()
		{
				var request = new UpdateUserStatisticsRequest ();
				var requestAll = new Dictionary<string, int> ();
        
				// Each statistic save builds a one-entry dictionary, so Add cannot hit a duplicate
				// key here.
				requestAll.Add (PlayerManager.instance.Arena_Leadderboard_Name, PlayerManager.instance.Valor);
				request.UserStatistics = requestAll;
        
				SavingScreen.SetActive (true);

				Debug.Log (request.UserStatistics.Count);
				Debug.Log (PlayerManager.instance.Valor.ToString ());
        
				PlayFabClientAPI.UpdateUserStatistics (request, SaveValorToLeaderboardsCallback, OnPlayFabError);
		}
    
		/// <summary>
		/// Only hides the saving screen. A failed update goes to OnPlayFabError instead, which then
		/// decides whether the screen stays up.
		/// </summary>
		private void SaveValorToLeaderboardsCallback (UpdateUserStatisticsResult result)
		{
				SavingScreen.SetActive (false);
		}
    
		void SaveParagonLevelToLeaderboards ()
		{
				var request = new UpdateUserStatisticsRequest ();
				var requestAll = new Dictionary<string, int> ();
        
				// The key is a fixed statistic name, so every player's Paragon level lands on the
				// same leaderboard.
				requestAll.Add ("ParagonLevelLeaderBoards", PlayerManager.instance.ParagonLevel);
				request.UserStatistics = requestAll;
				
				SavingScreen.SetActive (true);
				
				PlayFabClientAPI.UpdateUserStatistics (request, SaveParagonLevelToLeaderboardsCallback, OnPlayFabError);
		}
    
		private void SaveParagonLevelToLeaderboardsCallback (UpdateUserStatisticsResult result)
		{
				SavingScreen.SetActive (false);
		}
    
		/// <summary>
		/// Unity invokes this as the application quits. The connect-error loading screen is shown
		/// unless GUIManager reports that an ad is currently launched.
		/// </summary>
		public void OnApplicationQuit ()
		{
				if (!GUIManager.instance.AdLaunched) {
						GUIManager.instance.ConnectErrorShowLoadingScreen ();
				}
		}
    
		void SaveGemsToLeaderboards ()
		{
				var updateata = new Dictionary<string, int> ();
				// Diamonds from PlayerManager are published under the "Player_Gems" statistic.
				updateata.Add ("Player_Gems", PlayerManager.instance.Diamonds);
				
				var request = new UpdateUserStatisticsRequest ();
				request.UserStatistics = updateata;

				SavingScreen.SetActive (true);
				
				PlayFabClientAPI.UpdateUserStatistics (request, SaveGemsToLeaderboardsCallback, OnPlayFabError);
		}
    
		private void SaveGemsToLeaderboardsCallback (UpdateUserStatisticsResult result)
		{
				SavingScreen.SetActive (false);
		}
    
		public void GetNews ()
		{
				
				var request = new GetTitleNewsRequest ();
				// Only the single newest title news item is requested.
				request.Count = 1;
				SavingScreen.SetActive (true);
				
				PlayFabClientAPI.GetTitleNews (request, GetNewsCallback, OnPlayFabError);
		}
    
		private void GetNewsCallback (GetTitleNewsResult result)
		{
				SavingScreen.SetActive (false);
				// With no news nothing is shown. Otherwise the first item is stored in News before
				// GUIManager.ShowNews runs, so ShowNews can read it.
				if (result.News.Count > 0) {
						News = result.News [0];
						GUIManager.instance.ShowNews ();
				}
		}
    
		/// <summary>
		/// Offers owned item instances (by instance ID) in exchange for catalog items (by catalog
		/// ID). Both lists must hold at least one element, because the logging below reads index 0
		/// before the request is built. An empty list throws there and no request is sent.
		/// </summary>
		public void OpenTrade (List<string> OfferedItemInstanceIDs,List<string> RequestedItemIDs)
		{
				Debug.Log ("OfferedItemInstanceIDs[0] : " + OfferedItemInstanceIDs [0]);
				Debug.Log ("RequestedItemIDs[0] : " + RequestedItemIDs [0]);
       
				var request = new OpenTradeRequest ();
				request.OfferedInventoryInstanceIds = OfferedItemInstanceIDs;

				request.RequestedCatalogItemIds = RequestedItemIDs;

				SavingScreen.SetActive (true);
				PlayFabClientAPI.OpenTrade (request, OpenTradeCallback, OnPlayFabError);
		}
    
		/// <summary>
		/// Logs the created trade's ID, offering player and the first offered and requested catalog
		/// IDs, then hides the saving screen.
		/// </summary>
		private void OpenTradeCallback (OpenTradeResponse result)
		{
				Debug.Log ("Trade otevren!");
				Debug.Log ("result.Trade.TradeId : " + result.Trade.TradeId);
				Debug.Log ("result.Trade.OfferingPlayerId : " + result.Trade.OfferingPlayerId);
				Debug.Log ("result.Trade.OfferedCatalogItemIds[0] : " + result.Trade.OfferedCatalogItemIds [0]);
				Debug.Log ("result.Trade.RequestedCatalogItemIds[0] : " + result.Trade.RequestedCatalogItemIds [0]);

				SavingScreen.SetActive (false);
		}
    
		public void GetTrades ()
		{
				var request = new GetPlayerTradesRequest ();

				SavingScreen.SetActive (true);
				PlayFabClientAPI.GetPlayerTrades (request, GetTradesCallback, OnPlayFabError);
		}
    
		private void GetTradesCallback (GetPlayerTradesResponse result)
		{
				SavingScreen.SetActive (false);
		}

		// Ziskani informaci o daru kteri mi hraci poslali
		public void GetUserGifts ()
		{
				// The request has no filters, so the whole inventory of the current user is
				// fetched. Gifts from other players are found inside that inventory.
				var request = new GetUserInventoryRequest ();

				SavingScreen.SetActive (true);
				PlayFabClientAPI.GetUserInventory (request, GetUserGiftsCallback, OnPlayFabError);
		}
    
		private void GetUserGiftsCallback (GetUserInventoryResult result)
		{
				SavingScreen.SetActive (false);
        
				// InventoryManager rebuilds its view from the full inventory result.
				InventoryManager.instance.RefreshInventory (result);
		}

		// Pokud dotchnu na free chest v inventoru tak ho otevru
		public void UnlockContainer (string containerID)
		{
				var request = new UnlockContainerItemRequest ();

				Debug.Log ("containerID : " + containerID);
				// The ID identifies the container item to open. PlayFab returns whatever the
				// container grants.
				request.ContainerItemId = containerID;

				SavingScreen.SetActive (true);
				PlayFabClientAPI.UnlockContainerItem (request, UnlockContainerCallback, OnPlayFabError);
		}
    
		private void UnlockContainerCallback (UnlockContainerItemResult result)
		{
				Debug.Log ("Oteviram Container: ");

				SavingScreen.SetActive (false);

				Debug.Log ("UnlockedItemInstanceId " + result.UnlockedItemInstanceId);

				// VirtualCurrency and GrantedItems may each be null when the container grants
				// nothing of that kind, so both are checked before they are iterated.
				if (result.VirtualCurrency == null) {
						Debug.Log ("To je vpytli");
				}

				if (result.VirtualCurrency != null) {
						foreach (KeyValuePair<string, uint> VC in result.VirtualCurrency) {
								Debug.Log ("VC :" + VC.Key + " - " + VC.Value.ToString ());
						}
				} else {
						Debug.Log ("zadne VC tam nejsou ");
				}


				if (result.GrantedItems != null) {
						foreach (var item in result.GrantedItems) {
								Debug.Log ("item.Annotation" + item.Annotation);
								Debug.Log ("item.BundleParent" + item.BundleParent);
								Debug.Log ("item.ItemId" + item.ItemId);
								Debug.Log ("item.ItemInstanceId" + item.ItemInstanceId);
								Debug.Log ("item.RemainingUses" + item.RemainingUses);

						}
				} else {
						Debug.Log ("zadne Itemy tam nejsou ");
				}
				
				// InventoryManager is notified after logging, whether or not the container granted
				// anything.
				InventoryManager.instance.ContainerUnlocked ();
		}
    
		public void ConsumeItem (string itemInstanceID)
		{
				var request = new ConsumeItemRequest ();
				Debug.Log ("itemInstanceID : " + itemInstanceID);

				// Exactly one use is consumed per call. An item with several uses needs one call
				// per use.
				request.ConsumeCount = 1;
				request.ItemInstanceId = itemInstanceID;
				
				SavingScreen.SetActive (true);
				PlayFabClientAPI.ConsumeItem (request, ConsumeItemCallback, OnPlayFabError);
		}
    
		private void ConsumeItemCallback (ConsumeItemResult result)
		{
				SavingScreen.SetActive (false);
				
				Debug.Log ("InstanceID : " + result.ItemInstanceId.ToString () + " consumed. Remaining uses :  " + result.RemainingUses.ToString ());

				// The instance ID and the server's remaining use count go back to
				// InventoryManager, which updates the local item.
				InventoryManager.instance.ItemConsumed (result.ItemInstanceId, result.RemainingUses);
		}
    
		public void SaveGuildCrusadeLevelToLeaderboards ()
		{
				var request = new UpdateUserStatisticsRequest ();
				var requestAll = new Dictionary<string, int> ();
        
				// Guild_CrusadeLevel is the PlayerManager property. Other methods here write the
				// lowercase guild_CrusadeLevel directly instead.
				requestAll.Add ("Guild_Crusade", PlayerManager.instance.Guild_CrusadeLevel);
				request.UserStatistics = requestAll;
				
				SavingScreen.SetActive (true);
				
				PlayFabClientAPI.UpdateUserStatistics (request, SaveGuildCrusadeLevelToLeaderboardsCallback, OnPlayFabError);
		}
    
		private void SaveGuildCrusadeLevelToLeaderboardsCallback (UpdateUserStatisticsResult result)
		{
				SavingScreen.SetActive (false);
				
				// The shared group's Guild_Crusade copy is written only after the statistic update
				// succeeds, so the group never runs ahead of the leaderboard.
				SaveGuildCrusadeLevelToSharedLeaderboards ();
		}
    
		/// <summary>
		/// Unlike the other statistic saves, the value comes from the caller rather than from
		/// PlayerManager.
		/// </summary>
		public void SaveGuildHonorToLeaderboards (int honorAmount)
		{
				var request = new UpdateUserStatisticsRequest ();
				var requestAll = new Dictionary<string, int> ();
				
				requestAll.Add ("Guild_Honor", honorAmount);
				request.UserStatistics = requestAll;
				
				SavingScreen.SetActive (true);
				
				PlayFabClientAPI.UpdateUserStatistics (request, SaveGuildHonorToLeaderboardsCallback, OnPlayFabError);
		}
    
		private void SaveGuildHonorToLeaderboardsCallback (UpdateUserStatisticsResult result)
		{
				SavingScreen.SetActive (false);
		}
    
		public void SaveGuildCrusadeLevelToSharedLeaderboards ()
		{
				UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest ();
				// The target is always the caller's own guild group, so this only reaches the
				// guild that this player created.
				request.SharedGroupId = PlayfabID + "_guild";

				request.Permission = UserDataPermission.Public;
				request.Data = new Dictionary<string, string> ();
				request.Data.Add ("Guild_Crusade", PlayerManager.instance.Guild_CrusadeLevel.ToString ());
				
				SavingScreen.SetActive (true);
				
				PlayFabClientAPI.UpdateSharedGroupData (request, SaveGuildCrusadeLevelToSharedLeaderboardsCallback, OnPlayFabError);
		}
    
		private void SaveGuildCrusadeLevelToSharedLeaderboardsCallback (UpdateSharedGroupDataResult result)
		{
				SavingScreen.SetActive (false);
		}
    
		public void AddGuildCrusadeLevel ()
		{
				GetUserDataRequest request_GuildCruusade = new GetUserDataRequest ();
				request_GuildCruusade.Keys = new List<string> ();
				// Only the stored crusade level is read, so the increment below starts from the
				// server's value.
				request_GuildCruusade.Keys.Add ("Guild_CrusadeLevel");
				
				SavingScreen.SetActive (true);
				PlayFabClientAPI.GetUserData (request_GuildCruusade, AddGuildCrusadeLevelCallback, OnPlayFabError);
		}
    
		private void AddGuildCrusadeLevelCallback (GetUserDataResult result)
		{
				SavingScreen.SetActive (false);
				if (result.Data.ContainsKey ("Guild_CrusadeLevel")) {
						// A stored value overwrites the local one. For example, a stored "4"
						// becomes 4 and is incremented to 5. If the key is missing, the local
						// level is incremented instead. A non-numeric stored value makes int.Parse
						// throw before the increment.
						PlayerManager.instance.guild_CrusadeLevel = int.Parse (result.Data ["Guild_CrusadeLevel"].Value);
				}
				PlayerManager.instance.Guild_CrusadeLevel++;
				// The guild's board and shared group get the new level, and the new crusade's donations start at 0.
				SaveGuildCrusadeLevelToLeaderboards ();
				ResetGuildDonateAmounts ();
		}
    
		/// <summary>
		/// Creates the shared group that acts as this player's guild. Its ID is built from the
		/// player's own PlayfabID, so one player can own at most one such group at a time.
		/// </summary>
		public void CreateGuildSharedGroup ()
		{
				CreateSharedGroupRequest request_CreateIt = new CreateSharedGroupRequest ();
				request_CreateIt.SharedGroupId = PlayfabID + "_guild";
				
				SavingScreen.SetActive (true);
				PlayFabClientAPI.CreateSharedGroup (request_CreateIt, CreateGuildSharedGroupCallback, OnPlayFabError);
		}
    
		private void CreateGuildSharedGroupCallback (CreateSharedGroupResult result)
		{
				SavingScreen.SetActive (false);
				
				// After the group exists, setup requests are sent one after another without
				// waiting for each other. They link the player, add them as the first member, seed
				// their member keys, set the guild name, message and chat, and reset the crusade
				// level.
				AddPlayerToMyGuildConnection (PlayfabID);
        
				AddGuildMemberSharedGroup (PlayfabID);
				// The owner's Donate_ and Honor_ entries start at "0", like any other new member.
				SaveStartingGuildMemberInfo (PlayfabID, PlayerManager.instance.Name, PlayerManager.instance.CrusadeReached.ToString ());
        
				SaveGuildNameSharedGroup ();
        
				// A new guild starts at crusade level 0. The leaderboard save then chains on to
				// write Guild_Crusade "0" into the shared group.
				PlayerManager.instance.guild_CrusadeLevel = 0;
				instance.SaveGuildCrusadeLevel ();
				instance.SaveGuildCrusadeLevelToLeaderboards ();
		}
    
		public void SaveGuildNameSharedGroup ()
		{
				UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest ();
				request.SharedGroupId = PlayfabID + "_guild";

				request.Permission = UserDataPermission.Public;
				request.Data = new Dictionary<string, string> ();
				// The default name is the creator's name plus "'s Guild".
				request.Data.Add ("Guild_Name", PlayerManager.instance.Name + "'s Guild");
				request.Data.Add ("Guild_Message", "Welcome guildmates! Please donate to the guild as much as you can efford! Have a nice day!");
				// The chat is seeded with one line in the format SaveGuildChat appends to, using
				// the green guildmaster tag.
				request.Data.Add ("Guild_Chat", "[<color=green>" + PlayerManager.instance.Name + "</color>] Welcome to the guild!");
				
				SavingScreen.SetActive (true);
				PlayFabClientAPI.UpdateSharedGroupData (request, SaveGuildNameSharedGroupCallback, OnPlayFabError);
		}
    
		private void SaveGuildNameSharedGroupCallback (UpdateSharedGroupDataResult result)
		{
				SavingScreen.SetActive (false);
		}
    
		/// <summary>
		/// First step of a leadership transfer: creates the new leader's own guild group. Its
		/// result goes to the same-named overload below.
		/// </summary>
		public void CreateGuildSharedGroup_ForTransferLeadership ()
		{
				CreateSharedGroupRequest request_CreateIt = new CreateSharedGroupRequest ();
				request_CreateIt.SharedGroupId = PlayfabID + "_guild";
				
				SavingScreen.SetActive (true);
				// The method group resolves to the overload taking CreateSharedGroupResult,
				// because that overload matches the callback's parameter type.
				PlayFabClientAPI.CreateSharedGroup (request_CreateIt, CreateGuildSharedGroup_ForTransferLeadership, OnPlayFabError);
		}
    
		/// <summary>
		/// The new group exists at this point, so the former guild's data can be copied into it.
		/// </summary>
		private void CreateGuildSharedGroup_ForTransferLeadership (CreateSharedGroupResult result)
		{
				Debug.Log ("Nova guilda(shared groupa)vytvorena!");
				CopyFormerGuildToMyNewGuild ();
		}
    
		/// <summary>
		/// Copies GuildManager.instance.result_tmp, the former guild's shared data fetched earlier,
		/// into the new leader's group. The guild name is rebuilt from the new leader's name, and
		/// LeadershipOffered is reset to "0".
		/// </summary>
		public void CopyFormerGuildToMyNewGuild ()
		{
				UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest ();
				SavingScreen.SetActive (true);
				request.SharedGroupId = PlayfabID + "_guild";

				request.Permission = UserDataPermission.Public;
				request.Data = new Dictionary<string, string> ();
				request.Data.Add ("Guild_Name", PlayerManager.instance.Name + "'s Guild");
				// The keys set above are removed from result_tmp before the copy loop. Otherwise
				// Add would throw on a duplicate key. This also changes result_tmp itself.
				GuildManager.instance.result_tmp.Data.Remove ("Guild_Name");

				request.Data.Add ("LeadershipOffered", "0");
				GuildManager.instance.result_tmp.Data.Remove ("LeadershipOffered");

				foreach (KeyValuePair<string, SharedGroupDataRecord> shareddata in GuildManager.instance.result_tmp.Data) {
						request.Data.Add (shareddata.Key, shareddata.Value.Value);
				}
				
				// If the former guild had a crusade level, the new leader adopts it locally and
				// saves it through SaveGuildCrusadeLevel, so the level carries over.
				if (GuildManager.instance.result_tmp.Data.ContainsKey ("Guild_Crusade")) {
						Debug.Log ("Guild crusade guildy kterou prevadim je : " + GuildManager.instance.result_tmp.Data ["Guild_Crusade"].Value);
						PlayerManager.instance.guild_CrusadeLevel = int.Parse (GuildManager.instance.result_tmp.Data ["Guild_Crusade"].Value);
						SaveGuildCrusadeLevel ();
				}
				
				PlayFabClientAPI.UpdateSharedGroupData (request, CopyFormerGuildToMyNewGuildCallback, OnPlayFabError);
		}
    
		private void CopyFormerGuildToMyNewGuildCallback (UpdateSharedGroupDataResult result)
		{
				SavingScreen.SetActive (false);
				Debug.Log ("Stara guilda zkopirovana do nove!");

				// Records that no leadership offer is pending anymore.
				SaveGuildLeadershipOffered ("0");

				// When the former guildmaster is someone else, their old group is deleted and
				// their honor leader points are cleared. When the former guildmaster is the
				// caller, these steps are skipped so the group just written is not deleted.
				if (GuildManager.instance.formerGMPlayerID != PlayfabID) {
						DeleteSharedGroup (GuildManager.instance.formerGMPlayerID + "_guild");
						ClearPlayerHonorLeaderPoints (GuildManager.instance.formerGMPlayerID);
				}

				// Each member key from guildMembersRecords_Name is added to the new group.
				// AddGuildMemberSharedGroup always targets this player's own group.
				foreach (KeyValuePair<string, string> guildrecord in GuildManager.instance.guildMembersRecords_Name) {
						AddGuildMemberSharedGroup (guildrecord.Key);
				}
				
				// The transfer screen is hidden once the member additions have been sent, not when
				// they complete.
				instance.GuildTransferSavingScreen.SetActive (false);
		}
    
		public void SaveGuildMessageToSharedGroup (string message)
		{
				UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest ();
				request.SharedGroupId = PlayfabID + "_guild";

				request.Permission = UserDataPermission.Public;
				request.Data = new Dictionary<string, string> ();
				request.Data.Add ("Guild_Message", message);
				
				SavingScreen.SetActive (true);
				PlayFabClientAPI.UpdateSharedGroupData (request, SaveGuildMessageToSharedGroupCallback, OnPlayFabError);
		}
    
		private void SaveGuildMessageToSharedGroupCallback (UpdateSharedGroupDataResult result)
		{
				SavingScreen.SetActive (false);
		}

		/// <summary>
		/// Fetches only the current chat text, so the new message is appended to the latest stored
		/// version.
		/// </summary>
		public void UpdateGuildChat ()
		{
				GetSharedGroupDataRequest request = new GetSharedGroupDataRequest ();
				request.SharedGroupId = GuildManager.instance.MyGuildGroupID;
				request.GetMembers = false;
				request.Keys = new List<string> ();
				request.Keys.Add ("Guild_Chat");	
				
				SavingScreen.SetActive (true);
				PlayFabClientAPI.GetSharedGroupData (request, UpdateGuildChatCallback, OnPlayFabError);
		}
    
		private void UpdateGuildChatCallback (GetSharedGroupDataResult result)
		{
				SavingScreen.SetActive (false);
				// Covers the cases separately. A missing key starts a new chat from an empty
				// string. A present key with a null value, or null Data, sends nothing.
				if (result.Data != null) {
						if (result.Data.ContainsKey ("Guild_Chat")) {
								if (result.Data ["Guild_Chat"].Value != null) {
										SaveGuildChat (result.Data ["Guild_Chat"].Value);
								}
						} else {
								SaveGuildChat (string.Empty);
						}
				}
		}
    
		/// <summary>
		/// Appends GuildChat_NewMessage to the chat and writes the result back to the guild's
		/// shared group. Nothing happens if the message is empty or the player has less gold than
		/// GuildChatMessagePrice.
		/// </summary>
		private void SaveGuildChat (string oldGuildChat)
		{
				int maxGuildChatCharacters = 2000;
				
				if (GuildManager.instance.GuildChat_NewMessage != string.Empty && PlayerManager.instance.Gold >= GuildManager.instance.GuildChatMessagePrice) {
						// The price is deducted locally before the write is sent.
						PlayerManager.instance.SubGold (GuildManager.instance.GuildChatMessagePrice);
						
						UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest ();
						request.SharedGroupId = GuildManager.instance.MyGuildGroupID;

						request.Permission = UserDataPermission.Public;
						request.Data = new Dictionary<string, string> ();
						// Trimming starts only above 2001 characters. At exactly 2001, the text is
						// kept whole.
						if (oldGuildChat.Length > maxGuildChatCharacters + 1) {
								// Keeps the last 2000 characters. The length argument works out to
								// maxGuildChatCharacters. For example, 2600 characters give
								// Substring(600, 2000).
								oldGuildChat = oldGuildChat.Substring (oldGuildChat.Length - maxGuildChatCharacters, oldGuildChat.Length - (oldGuildChat.Length - maxGuildChatCharacters));
                
								int iterator = 0;
								// Finds the first '[' in the trimmed text, which opens the next
								// entry's name tag.
								for (iterator = 0; iterator < oldGuildChat.Length; iterator++) {
										if (oldGuildChat [iterator] == '[')
										{
												int NumberOFStringCharactersToCut = iterator;
												Debug.Log ("ok asi sem nasel . Pocet charakteru keter mazu: " + NumberOFStringCharactersToCut);
												break;
										}
								}
								
								int NumberOFStringCharactersZbyvajici = oldGuildChat.Length - iterator - 1;
								// Drops the partial entry before that tag. If '[' is at index 37,
								// the first 37 characters go. If no '[' is found, iterator equals
								// Length and the whole old text is removed. At index 0, nothing is
								// removed.
								if (iterator > 0) {
										oldGuildChat = oldGuildChat.Remove (0, iterator);
								}
								
								Debug.Log ("Zkraceny string ma tedy ted :  " + oldGuildChat.Length.ToString ());
						}
						
						// Guildmaster names are tagged green and other members orange. Each entry
						// ends with a newline.
						if (PlayerManager.instance.IsGuildmaster) {
								request.Data.Add ("Guild_Chat", oldGuildChat + "[<color=green>" + PlayerManager.instance.Name + "</color>] " + GuildManager.instance.GuildChat_NewMessage + "\n");
						} else {
								request.Data.Add ("Guild_Chat", oldGuildChat + "[<color=orange>" + PlayerManager.instance.Name + "</color>] " + GuildManager.instance.GuildChat_NewMessage + "\n");
						}
						// The full new chat text is cached locally before the write completes.
						GuildManager.instance.GuildChat_OldChat = request.Data ["Guild_Chat"];
						Debug.Log ("Guild chat character count : " + GuildManager.instance.GuildChat_OldChat.Length.ToString ());
						
						SavingScreen.SetActive (true);
						PlayFabClientAPI.UpdateSharedGroupData (request, SaveGuildChatCallback, OnPlayFabError);
				}
		}
    
		private void SaveGuildChatCallback (UpdateSharedGroupDataResult result)
		{
				SavingScreen.SetActive (false);
		}
    
		/// <summary>
		/// Second step of a kick: removes the selected player from the shared group's members.
		/// </summary>
		private void RemoveGuildMemberSharedGroup ()
		{
				RemoveSharedGroupMembersRequest request_Remove = new RemoveSharedGroupMembersRequest ();
				request_Remove.SharedGroupId = GuildManager.instance.MyGuildGroupID;
				request_Remove.PlayFabIds = new List<string> ();
				// GuildMember_Selected_PlayerID is read again at each step of the chain, so it
				// must not change until the chain finishes.
				request_Remove.PlayFabIds.Add (GuildManager.instance.GuildMember_Selected_PlayerID);
				
				SavingScreen.SetActive (true);
				PlayFabClientAPI.RemoveSharedGroupMembers (request_Remove, RemoveGuildMemberSharedGroupCallback, OnPlayFabError);
		}
    
		/// <summary>
		/// Final step of a kick: removes the selected player's guild connection.
		/// </summary>
		private void RemoveGuildMemberSharedGroupCallback (RemoveSharedGroupMembersResult result)
		{
				SavingScreen.SetActive (false);
				
				RemovePlayerFromGuildConnection (GuildManager.instance.GuildMember_Selected_PlayerID);
		}

		/// <summary>
		/// First step of a kick: clears the selected member's four per-member keys, the same keys
		/// that SaveStartingGuildMemberInfo creates.
		/// </summary>
		public void RemovePlayerStatsFromGuild ()
		{
				Debug.Log ("vyhazuju hrace s ID z guildy : " + GuildManager.instance.GuildMember_Selected_PlayerID);
				
				UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest ();
				request.SharedGroupId = GuildManager.instance.MyGuildGroupID;
				
				request.Permission = UserDataPermission.Public;
				request.Data = new Dictionary<string, string> ();
				// The values are null, which PlayFab treats as deleting those keys from the shared
				// group.
				request.Data.Add ("Name_" + GuildManager.instance.GuildMember_Selected_PlayerID, null);
				request.Data.Add ("CrusadeReached_" + GuildManager.instance.GuildMember_Selected_PlayerID, null);
				request.Data.Add ("Donate_" + GuildManager.instance.GuildMember_Selected_PlayerID, null);
				request.Data.Add ("Honor_" + GuildManager.instance.GuildMember_Selected_PlayerID, null);
				

				SavingScreen.SetActive (true);
				PlayFabClientAPI.UpdateSharedGroupData (request, RemovePlayerStatsFromGuildCallback, OnPlayFabError);
		}
		/// <summary>
		/// Membership is removed only after the stats are cleared.
		/// </summary>
		private void RemovePlayerStatsFromGuildCallback (UpdateSharedGroupDataResult result)
		{
				SavingScreen.SetActive (false);
				RemoveGuildMemberSharedGroup ();
		}
		public void AddGuildMemberSharedGroup (string PlayerIDToAdd)
		{
				AddSharedGroupMembersRequest request_Add = new AddSharedGroupMembersRequest ();
				// Always targets the caller's own "_guild" group, so only that group's owner can
				// add members through this method.
				request_Add.SharedGroupId = PlayfabID + "_guild";
				request_Add.PlayFabIds = new List<string> ();
				request_Add.PlayFabIds.Add (PlayerIDToAdd);
				SavingScreen.SetActive (true);

				PlayFabClientAPI.AddSharedGroupMembers (request_Add, AddGuildMemberSharedGroupCallback, OnPlayFabError);
		}
    
		private void AddGuildMemberSharedGroupCallback (AddSharedGroupMembersResult result)
		{
				SavingScreen.SetActive (false);
		}
		// Ulozi dany honor do shared guildy
		public void SaveMyHonor (string guildID)
		{
				// The target group comes from GuildManager.instance.MyGuildGroupID.
				UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest ();
				request.SharedGroupId = GuildManager.instance.MyGuildGroupID;

				request.Permission = UserDataPermission.Public;
				request.Data = new Dictionary<string, string> ();
				// The player's honor is taken from GuildManager.instance.HonorTemp, which must be
				// set before this call.
				request.Data.Add ("Honor_" + PlayfabID, GuildManager.instance.HonorTemp.ToString ());
				
				SavingScreen.SetActive (true);
				PlayFabClientAPI.UpdateSharedGroupData (request, SaveMyHonorCallback, OnPlayFabError);
		}
    
		/// <summary>
		/// The guild panel is refreshed so it shows the saved honor.
		/// </summary>
		private void SaveMyHonorCallback (UpdateSharedGroupDataResult result)
		{
				SavingScreen.SetActive (false);
				
				GuildManager.instance.RefreshMyGuildPanel ();
		}
    
		/// <summary>
		/// Seeds the four per-member keys in the caller's own guild group. The player ID is part of
		/// each key, so members never overwrite each other.
		/// </summary>
		public void SaveStartingGuildMemberInfo (string AddedPlayer_PlayerID, string AddedPlayer_PlayerName, string AddedPlayer_CrusadeReached)
		{
				UpdateSharedGroupDataRequest request = new UpdateSharedGroupDataRequest ();
				request.SharedGroupId = PlayfabID + "_guild";

				request.Permission = UserDataPermission.Public;
				request.Data = new Dictionary<string, string> ();
				request.Data.Add ("Name_" + AddedPlayer_PlayerID, AddedPlayer_PlayerName);
				request.Data.Add ("CrusadeReached_" + AddedPlayer_PlayerID, AddedPlayer_CrusadeReached);
				// A new member starts with 0 donations and 0 honor.
				request.Data.Add ("Donate_" + AddedPlayer_PlayerID, "0");
				request.Data.Add ("Honor_" + AddedPlayer_PlayerID, "0");
				
				SavingScreen.SetActive (true);
				PlayFabClientAPI.UpdateSharedGroupData (request, SaveStartingGuildMemberInfoCallback, OnPlayFabError);
		}
    
		/// <summary>
		/// The guild screen is loaded after the member keys exist, so it can read them.
		/// </summary>
		private void SaveStartingGuildMemberInfoCallback (UpdateSharedGroupDataResult result)
		{
				SavingScreen.SetActive (false);
        
				GuildManager.instance.LoadGuildScreen ();
		}
    // Ulozi donate do shared guildy
    public void DonateToMyGuild(string guildID)
		{

			// Reads this player's current donation total from the given guild before it is
			// changed. DonateToMyGuildCallback receives the result.
			GetSharedGroupDataRequest request = new GetSharedGroupDataRequest ();
			
			request.SharedGroupId = guildID;
				request.GetMembers = false;
				request.Keys = new List<string> ();
				// The key has the same Donate_ plus player ID form that
				// SaveStartingGuildMemberInfo creates for each member.
				request.Keys.Add ("Donate_" + PlayfabID);
				
				Debug.Log ("Chci updatovat Donate udaj: Donate_" + PlayfabID + " v guilde : " + guildID);
				
				SavingScreen.SetActive (true);
				PlayFabClientAPI.GetSharedGroupData (request, DonateToMyGuildCallback, OnPlayFabError);
		}
}

// Stand-in for the title's server scripts on the PlayFab service (legacy CloudScript: GetCloudScriptUrl and
// RunCloudScript). Each ActionId that the game and the admin scene send makes the data change that its name
// and parameters state, and nothing more. A failing script, or an unknown ActionId, answers JavascriptException.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using PlayFab.ClientModels;
using PlayFab.DataModels;
using PlayFab.GroupsModels;

namespace PlayFab.Internal
{
	public static partial class PlayFabStandIn
	{
		const string GuildConnections = "GuildConnections_Shared";

		internal static GetCloudScriptUrlResult GetCloudScriptUrl(GetCloudScriptUrlRequest r)
		{
			Me();
			// The result comes back empty here, while PlayFab's legacy GetCloudScriptUrl result
			// carries the script endpoint in its Url field.
			return new GetCloudScriptUrlResult();
		}

		internal static RunCloudScriptResult RunCloudScript(RunCloudScriptRequest r)
		{
			Me();
			Dictionary<string, string> p = Params(r.ParamsEncoded);
			switch (r.ActionId)
			{
				// Guild connections: member id -> guildmaster id.
				case "AddPlayerToGuildConnection":
					SetGroupData(ScriptGroup(GuildConnections), Arg(p, "PlayerIdToAdd"), Arg(p, "PlayerIdGuildmaster"), UserDataPermission.Public);
					break;
				case "RemovePlayerFromGuildConnection":
					SetGroupData(ScriptGroup(GuildConnections), Arg(p, "playerIDToRemove"), null, UserDataPermission.Public);
					break;

				// Statistics of another player.
				case "RemovePlayerFromVolunteers":
					ScriptPlayer(Arg(p, "PlayerID")).Statistics["Volunteer_List"] = -1;
					break;
				case "ClearPlayerHonorLeaderPoints":
					ScriptPlayer(Arg(p, "PlayerID")).Statistics["Guild_Honor"] = -1;
					break;
				case "ResetGuildmasterHonor":
					ScriptPlayer(Arg(p, "PlayerID")).Statistics["Guild_Honor"] = 0;
					break;

				// Guild shared groups.
				case "DeleteSharedGroup":
					ScriptGroup(Arg(p, "GroupID"));
					State.SharedGroups.Remove(Arg(p, "GroupID"));
					break;
				case "SaveCrusadeLevel":
					SetGroupData(ScriptGroup(Arg(p, "GuildGroupID")), "Guild_Crusade", Arg(p, "GuildCrusade"), UserDataPermission.Public);
					break;
				case "SaveGuildName":
					SetGroupData(ScriptGroup(Arg(p, "GuildGroupID")), "Guild_Name", Arg(p, "GuildName"), UserDataPermission.Public);
					break;
				case "SaveOfferedLeadership":
					SetGroupData(ScriptGroup(Arg(p, "GuildGroupID")), "LeadershipOffered", Arg(p, "IsOffered"), UserDataPermission.Public);
					break;
				case "SaveGuildMessage":
					SetGroupData(ScriptGroup(Arg(p, "GuildGroupID")), "Guild_Message", Arg(p, "MessageText"), UserDataPermission.Public);
					break;
				case "SavePlayerGuildDonate":
					SetGroupData(ScriptGroup(Arg(p, "GuildGroupID")), Arg(p, "DonateName"), Arg(p, "DonateAmount"), UserDataPermission.Public);
					break;
				case "RemoveKeyFromSharedGroup":
					SetGroupData(ScriptGroup(Arg(p, "GuildGroupID")), Arg(p, "Key"), null, UserDataPermission.Public);
					break;
				case "RemovePlayerRecordsFromGuildSharedGroup":
				{
					SharedGroup g = ScriptGroup(Arg(p, "GuildGroupID"));
					foreach (string key in new[] { "PlayerName", "CrusadeReached", "Donate", "Honor" })
						SetGroupData(g, Arg(p, key), null, UserDataPermission.Public);
					break;
				}
				// The record keys come as parameters; a new member has donated nothing yet.
				case "AddPlayerRecordsToGuild":
				{
					SharedGroup g = ScriptGroup(Arg(p, "GuildGroupID"));
					SetGroupData(g, Arg(p, "PlayerName"), Arg(p, "PlayerNameOnly"), UserDataPermission.Public);
					SetGroupData(g, Arg(p, "CrusadeReached"), Arg(p, "CrusadeReachedOnly"), UserDataPermission.Public);
					SetGroupData(g, Arg(p, "Donate"), "0", UserDataPermission.Public);
					break;
				}
				// Player0..PlayerN name the honor records to remove.
				case "RemoveGuildHonorRecords":
				{
					SharedGroup g = ScriptGroup(Arg(p, "GuildGroupID"));
					foreach (KeyValuePair<string, string> kv in p)
						if (kv.Key.StartsWith("Player")) SetGroupData(g, kv.Value, null, UserDataPermission.Public);
					break;
				}
				case "AddGuildMemberToGuild":
				{
					SharedGroup g = ScriptGroup(Arg(p, "GuildGroupID"));
					string id = ScriptPlayer(Arg(p, "PlayerIDToAdd")).PlayFabId;
					if (!g.Members.Contains(id)) g.Members.Add(id);
					break;
				}
				case "RemoveGuildMemberFromGuildSharedGroup":
					ScriptGroup(Arg(p, "GuildGroupID")).Members.Remove(Arg(p, "PlayerID"));
					break;

				// Items granted into another player's inventory.
				case "GrantItemToPlayer":
					ScriptGrant(ScriptPlayer(Arg(p, "PlayerID")), Arg(p, "ItemId"));
					break;
				case "Grant3ItemsToPlayer":
				{
					Account a = ScriptPlayer(Arg(p, "PlayerID"));
					foreach (string key in new[] { "ItemId1", "ItemId2", "ItemId3" }) ScriptGrant(a, Arg(p, key));
					break;
				}

				// Friend events: key "<sender>;<type>;" = "<name>;..." in the friend's group, which the friend's
				// game made (a player on an older version has none).
				case "StoreInfoInFriendSharedGroup":
					SetGroupData(ScriptGroup(Arg(p, "FriendPlayfabID")), Arg(p, "PlayfabID"), Arg(p, "Props"), UserDataPermission.Public);
					break;

				case "SendPushNotification":
					Push(ScriptPlayer(Arg(p, "PlayfabID")).PlayFabId, Arg(p, "Subject") + ": " + Arg(p, "Message"));
					break;

				default:
					throw ScriptFail("no handler for ActionId " + r.ActionId);
			}
			Save();
			// The result is empty: the Results, ResultsEncoded, ActionLog and timing fields that
			// PlayFab's RunCloudScriptResult fills are absent, so no script return value reaches
			// the caller.
			return new RunCloudScriptResult();
		}

		static StandInError ScriptFail(string message)
		{
			return Fail(PlayFabErrorCode.JavascriptException, "CloudScript error: " + message);
		}

		// The parameters as name -> text.
		static Dictionary<string, string> Params(string encoded)
		{
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(string.IsNullOrEmpty(encoded) ? "{}" : encoded))
					return doc.RootElement.EnumerateObject().ToDictionary(e => e.Name, e => e.Value.ValueKind == JsonValueKind.String ? e.Value.GetString() : e.Value.GetRawText());
			}
			catch (Exception e) when (e is JsonException || e is InvalidOperationException)
			{
				throw ScriptFail("ParamsEncoded is not a JSON object: " + e.Message);
			}
		}

		static string Arg(Dictionary<string, string> p, string name)
		{
			string value;
			if (!p.TryGetValue(name, out value)) throw ScriptFail("missing parameter " + name);
			return value;
		}

		static SharedGroup ScriptGroup(string id)
		{
			SharedGroup g;
			if (!State.SharedGroups.TryGetValue(id, out g)) throw ScriptFail("no shared group " + id);
			return g;
		}

		static Account ScriptPlayer(string id)
		{
			Account a;
			if (!State.Accounts.TryGetValue(id, out a)) throw ScriptFail("no player " + id);
			return a;
		}

		static void ScriptGrant(Account a, string itemId)
		{
			if (!Title.Catalog.Any(i => i.ItemId == itemId)) throw ScriptFail("no catalog item " + itemId);
			Grant(a, itemId, null, new List<ItemInstance>(), new Dictionary<string, int>());
		}
	}
}

using PlayFab.ClientModels;

// What the login hands to those who registered with BrivaVia.Lantelin.Account.Login, before it
// reports success.

public interface IPlayFabLoginParticipantTitle
{
	void TitleDataReceived(GetTitleDataResult result);
}

public interface IPlayFabLoginParticipantUser
{
	void UserDataReceived(GetUserDataResult result);
}

public interface IPlayFabLoginParticipantInventory
{
	void InventoryReceived(GetUserInventoryResult result);
}

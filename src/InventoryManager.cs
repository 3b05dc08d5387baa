using System.Collections.Generic;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's PlayFab items (chests, gifts), listed one per line as "ItemId (uses left)".
/// </summary>
public class InventoryManager : MonoBehaviour
{
	public List<ItemInstance> Items = new List<ItemInstance>();

	public Text Inventory_Text;

	static InventoryManager _instance;
	public static InventoryManager instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<InventoryManager>();
			}

			return _instance;
		}
	}

	public void RefreshInventory(GetUserInventoryResult result)
	{
		Items = new List<ItemInstance>(result.Inventory);
		RefreshDisplay();
	}

	// A container turns into its contents on the server: items and currencies are read again.
	public void ContainerUnlocked()
	{
		PlayfabManager.instance.GetUserInventory();
	}

	public void ItemConsumed(string itemInstanceID, int remainingUses)
	{
		ItemInstance item = Items.Find(i => i.ItemInstanceId == itemInstanceID);
		if (item != null)
		{
			item.RemainingUses = remainingUses;
			if (remainingUses <= 0)
			{
				Items.Remove(item);
			}
		}
		RefreshDisplay();
	}

	void RefreshDisplay()
	{
		string text = string.Empty;
		foreach (ItemInstance item in Items)
		{
			text = text + item.ItemId + (item.RemainingUses.HasValue ? " (" + item.RemainingUses.Value + ")" : "") + "\n";
		}
		Inventory_Text.text = text;
	}
}

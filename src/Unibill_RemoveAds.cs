/*
 * Switches between an init panel and an error panel based on the result of a billing product
 * request, and grants gems for a chosen purchase option. AwardGems adds a gem bonus and a referral
 * bonus to the base amount for that option. It doubles the total once per option and doubles again
 * on the player's first ever purchase. It then updates the player's gems and the reward display.
 */
using System.Collections;
using UnityEngine;

public class Unibill_RemoveAds : MonoBehaviour {

	public GameObject initPanel;
	public GameObject errorPanel;

	public string[] productIds;
	public string[] dolarPrices;
	public int[] gemsAmounts;

	void OnDisable() 
	{
	}
	
	void Start()
	{
	}
	/// <summary>
	/// A null or empty error counts as success, showing the init panel and hiding the error panel;
	/// any other error does the reverse.
	/// </summary>
	private void BillingProductsRequestFinishedEvent(IList _regProductsList, string _error)
	{
		if (string.IsNullOrEmpty(_error))
		{
			Debug.Log("Received Billing Products Request Event " + _regProductsList.Count);

			initPanel.SetActive(true);
			errorPanel.SetActive(false);
		}
		else
		{
			Debug.LogError("Error = " + _error);
			
			initPanel.SetActive(false);
			errorPanel.SetActive(true);
		}
	}
	private void TransactionFinishedEvent(IList _finishedTransactions)
	{
	}

	public void BuyGems(int alternative)
	{
		GUIManager.instance.AdLaunched = true; //to avoid the inactivity thingy

	}

	public void AwardGems(int alternative)
	{
		int amountOriginal = gemsAmounts[alternative];
		// BonusGems works as a multiplier, so only the extra counts: 100 gems with BonusGems 1.2
		// gives (int)120 - 100 = 20.
		int amountGemsBonus = (int)(gemsAmounts[alternative] * PlayerManager.instance.BonusGems) - gemsAmounts[alternative];
		// Each referral reached adds 5 percent: 100 gems with 3 referrals gives (int)115 - 100 =
		// 15.
		int amountReferralBonus = (int)(gemsAmounts[alternative] * (1f + PlayerManager.instance.FriendReferralReached * .05f)) - gemsAmounts[alternative];
		int amount = amountOriginal + amountGemsBonus + amountReferralBonus;

		Debug.Log("amountOriginal: " + amountOriginal + " amountGemsBonus: " + amountGemsBonus + " amountReferralBonus: " + amountReferralBonus);

		Debug.Log("PlayerManager.instance.OneTimeInapps[alternative] : " + PlayerManager.instance.OneTimeInapps[alternative]);
		//one time double gem obelisk
		if (PlayerManager.instance.OneTimeInapps[alternative] == 0)
		{
			// The flag is set and saved before the doubling, so each option's double reward is
			// granted only once.
			PlayerManager.instance.OneTimeInapps[alternative] = 1;
			PlayfabManager.instance.SaveOneTimeInapps();
			amount *= 2;
			GUIManager.instance.RefreshOneTimeInappsDisplay();
		}

		Debug.Log("Rewarding " + amount + " Gems... ");
		

		if (!PlayerManager.instance.AlreadyMadePurchase) //Double gems if it's your first time ever
		{
			// This doubles an amount that may already be doubled, so 100 base gems can become 400.
			PlayerManager.instance.AddGems(amount * 2);
			PlayerManager.instance.AlreadyMadePurchase = true;
			GUIManager.instance.AddEffect(amount * 2, 0, 0, 0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);
			GUIManager.instance.ShowRewards();
			GUIManager.instance.RefreshGemBonusText();
		}
		else
		{
			PlayerManager.instance.AddGems(amount);
			GUIManager.instance.AddEffect(amount, 0, 0, 0, 0, 0, 0, 0, CardManager.ALL_CARDS.NONE);
			GUIManager.instance.ShowRewards();
			GUIManager.instance.RefreshGemBonusText();
		}
		

	}
}

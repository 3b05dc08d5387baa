/*
 * Checks small utilities on the built scene: the cheat-gated localization reload, splash timing,
 * the error-driven quit countdown, the object pool, row layout, random drawing and card-row
 * lookup.
 */
using System;
using System.IO;
using System.Linq;
using BrivaVia;
using Google2u;
using UnityEngine;
using Xunit;

public class UtilsTests : SceneTest
{
	/// <summary>
	/// Receives the notification by method name and counts the calls.
	/// </summary>
	class Observer : MonoBehaviour
	{
		public int changes;
		void LocalizationChanged(NotificationCenter.Notification n) { changes++; }
	}

	[Fact]
	public void CheatPhraseThenF1ReloadsLocalization()
	{
		var observer = new GameObject("Observer").AddComponent<Observer>();
		NotificationCenter.DefaultCenter.AddObserver(observer.gameObject, "LocalizationChanged");
		// F1 does nothing until the cheat phrase is typed; after that it reloads, reports 4 words
		// and notifies observers once.
		Run("keys {f1}");
		Assert.Equal(0, observer.changes);
		Assert.Contains("Cheats/cheatLabelGameObject", Run("keys cheats", "show Cheats"));
		Assert.Contains("word count: 4", Run("keys {f1}"));
		Assert.Equal(1, observer.changes);
		Assert.Equal("Play", Languages.Instance.GetLocalizedValue("menu_play"));

		// A data folder without the language file: every key reads as not found.
		Environment.SetEnvironmentVariable("UNITY_DATA_PATH", Path.Combine(Path.GetTempPath(), "no-such-data"));
		Start("player-1");
		Environment.SetEnvironmentVariable("UNITY_DATA_PATH", null);
		Assert.Equal("Localization not found. Key: menu_play", Languages.Instance.GetLocalizedValue("menu_play"));
	}

	[Fact]
	public void SplashShowsThenSendsDone()
	{
		Assert.Contains("Splash/meshRenderer (texture splash)", Run("show Splash"));
		Run("wait 5");
		Assert.False(GameObject.Find("SplashDone").GetComponent<EasyTween>().Target.activeSelf);
	}

	[Fact]
	public void UnexpectedErrorQuitsAfterCountdownExpectedDoesNot()
	{
		// An error containing an expected text is ignored; any other error starts a 10-second
		// countdown that requests quit once it runs out.
		Find<ApplicationKiller>().expectedErrors = new[] { "known" };
		Debug.LogError("a known problem");
		Run("wait 11");
		Assert.False(StandInLoop.QuitRequested);
		Debug.LogError("boom");
		Assert.Contains("Restarting game in: 10", Run("show ApplicationKiller"));
		Run("wait 11");
		Assert.True(StandInLoop.QuitRequested);
	}

	[Fact]
	public void QuittingOpensQuitUrl()
	{
		Assert.Contains("[url] https://example.com/", Run("quit"));
	}

	[Fact]
	public void PoolHandsOutInactiveClonesThenNull()
	{
		var pool = Find<Pool>();
		pool.CreatePool(new GameObject("Item"), 2);
		var a = pool.GetObject();
		var b = pool.GetObject();
		Assert.True(a.activeSelf && b.activeSelf && a != b);
		// Two objects were made, so the third request returns null; both handed out are active and
		// distinct.
		Assert.Null(pool.GetObject());
	}

	[Fact]
	public void LayoutCentresShortLastRow()
	{
		var layout = Find<CenterHorizontalLayout>();
		layout.maxObjectsOnRow = 2;
		for (int i = 0; i < 3; i++) layout.AddTargetObject(new GameObject("T" + i).transform);
		layout.UpdateLayout();
		var xs = layout.targetObjects.Select(t => t.localPosition.x).ToArray();
		var ys = layout.targetObjects.Select(t => t.localPosition.y).ToArray();
		// With two per row and unit spacing, the full row sits at x ±0.5 and y 0.5, and the short
		// last row is centred at x 0, y −0.5.
		Assert.Equal(new[] { -0.5f, 0.5f, 0f }, xs);
		Assert.Equal(new[] { 0.5f, 0.5f, -0.5f }, ys);
	}

	[Fact]
	public void RandomDeckDrawsEachOnceAndWeightsPickOnlyWeighted()
	{
		var deck = RandomDeck.FromDeckSize(5, false);
		var drawn = Enumerable.Range(0, 5).Select(i => deck.Next()).OrderBy(i => i).ToArray();
		// Every index comes out once, and an exhausted deck then draws −1; a size of 0 gives no
		// deck.
		Assert.Equal(new[] { 0, 1, 2, 3, 4 }, drawn);
		Assert.Equal(-1, deck.Next());
		Assert.Null(RandomDeck.FromDeckSize(0, true));
		var random = new WeightedRandom<string>();
		random.AddWeight("never", 0f);
		random.AddWeight("always", 1f);
		// A zero weight is never drawn in 50 tries.
		Assert.All(Enumerable.Range(0, 50), i => Assert.Equal("always", random.Next()));
	}

	[Fact]
	public void CardRowByIdAndByName()
	{
		var byId = Cards.Instance.GetRow(Cards.rowIds.SKELETON_LVL_1);
		Assert.Same(byId, Cards.Instance.GetRow("SKELETON_LVL_1"));
		// The row has 30 columns, and an unknown name returns null.
		Assert.Equal(30, ((IGoogle2uRow)byId).Length);
		Assert.Null(Cards.Instance.GetRow("NO_SUCH_CARD"));
	}
}

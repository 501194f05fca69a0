/*
 * Each test starts the menu through Program.Begin, then uses the Play helpers to wait, click named
 * objects and reload scenes. It then checks PlayerPrefs, the audio volume, logged lines and which
 * objects are shown. Billing subscriptions are read by reflection so the tests can check that a
 * menu reload leaves exactly one listener. GoogleIAB.paidByTest switches purchases from refused to
 * paid.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class StoreTests
{
	const string NoAdsSku = "com.daldalor.helicopterflightsimulator3d.noads";

	/// <summary>
	/// Reads the non-public static delegate field with this name from GoogleIABManager. When no
	/// listener is attached the field is null, so an empty array is returned instead of calling
	/// GetInvocationList on it.
	/// </summary>
	static Delegate[] Listeners (string billingEvent)
	{
		Delegate d = (Delegate)typeof(GoogleIABManager).GetField (billingEvent, BindingFlags.NonPublic | BindingFlags.Static).GetValue (null);
		return d == null ? new Delegate[0] : d.GetInvocationList ();
	}

	static void OpenStore ()
	{
		Program.Begin ();
		Play.Wait (1);
		Play.Click ("storeGui");
		Play.Wait (1);
	}

	[Fact]
	public void SettingsSoundButtonSwitchesSoundAndVolume ()
	{
		Program.Begin ();
		Play.Wait (1);
		Play.Click ("settGui");
		Play.Wait (1);
		Assert.True (Play.Shown ("soundGui"));
		Assert.Equal ("On", PlayerPrefs.GetString ("Sound"));
		Play.Click ("soundGui");
		Assert.Equal ("Off", PlayerPrefs.GetString ("Sound"));
		Assert.Equal (0, AudioListener.volume);
		Play.Click ("soundGui");
		Assert.Equal ("On", PlayerPrefs.GetString ("Sound"));
		Assert.Equal (1, AudioListener.volume);
		Play.Click ("settCloseGui");
		Play.Wait (1);
		Assert.False (Play.Shown ("soundGui"));
		Assert.False (Play.Shown ("moreGui"));
		Assert.True (Play.Shown ("playGui"));
	}

	[Fact]
	public void StoreAsksBillingWhichRefusesAndOwnedItemsHideTheirButtons ()
	{
		OpenStore ();
		Play.Click ("buy1");
		Assert.True (Play.Logged ("purchase requested for " + NoAdsSku + ", refused"));
		Assert.Equal ("", PlayerPrefs.GetString (gameEnum.NoAds));
		// Exactly one failure listener exists, and its target is a JStore.
		Assert.Single (Listeners ("purchaseFailedEvent"), d => d.Target is JStore);
		Play.Click ("storeCloseGui");
		Play.Wait (1);
		Assert.False (Play.Shown ("buy1"));
		Assert.True (Play.Shown ("playGui"));

		// Marks every item as owned: ads removed, helicopters 1 to 5 unlocked and 10 levels. After
		// the menu reloads, the store builds no buy buttons.
		PlayerPrefs.SetString (gameEnum.NoAds, "true");
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetString ("IsHeliLock" + i, "false");
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 10);
		Play.Load ("Menu");
		// The reload must not leave a second subscriber behind.
		Assert.Single (Listeners ("purchaseFailedEvent"));
		Assert.Null (Play.Find ("buy1"));
		Assert.Null (Play.Find ("buy2"));
		Assert.Null (Play.Find ("buy3"));
	}

	[Fact]
	public void PaidPurchasesRemoveAdsAndUnlockHelicoptersAndLevels ()
	{
		OpenStore ();
		GoogleIAB.paidByTest = true;
		// The finally block resets the flag even when an assert fails, so later tests still see
		// refusals.
		try {
			Play.Click ("buy2");
			Assert.True (Enumerable.Range (1, 5).All (i => PlayerPrefs.GetString ("IsHeliLock" + i) == "false"));
			Assert.Equal (1, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
			Play.Click ("buy3");
			Assert.Equal (10, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
			Play.Click ("buy1");
			Assert.Equal ("true", PlayerPrefs.GetString (gameEnum.NoAds));
		} finally {
			GoogleIAB.paidByTest = false;
		}
		// Clearing the log first means the "ad shown" check only sees lines from the new load.
		Debug.lines.Clear ();
		Play.Load ("Menu");
		Assert.Single (Listeners ("purchaseSucceededEvent"));
		Assert.False (Play.Logged ("ad shown"));
	}

	[Fact]
	public void MoreGamesAndAdsReachThePlugIns ()
	{
		Program.Begin ();
		Play.Wait (1);
		Assert.True (Play.Logged ("ad shown for MENU"));
		Play.Click ("settGui");
		Play.Wait (1);
		Play.Click ("moreGui");
		Assert.True (Play.Logged ("more games shown"));
		// Clearing here ensures the second "more games shown" comes from Mg_Store, not from
		// moreGui.
		Debug.lines.Clear ();
		Play.Click ("settCloseGui");
		Play.Click ("storeGui");
		Play.Wait (1);
		Play.Click ("Mg_Store");
		Assert.True (Play.Logged ("more games shown"));
	}
}

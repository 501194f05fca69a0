/*
 * xUnit loads the result scenes directly with PlayerPrefs preset. It then checks the totals they
 * store and draw, the calls they log, and where their buttons lead in Menu.
 */
using UnityEngine;
using Xunit;

public class ResultTests
{
	[Fact]
	public void LevelCompleteAddsScoreUnlocksAndPlayGoesToTheNextHelicopterPage ()
	{
		Program.Begin ();
		PlayerPrefs.SetInt ("Level", 2);
		// Level 2 with 2 unlocked: TotalScore becomes 100 + 30 = 130, the unlocked count rises to
		// 3, helicopter 2's lock is cleared, and play opens level 3's helicopter page.
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 2);
		PlayerPrefs.SetInt ("Score", 30);
		PlayerPrefs.SetInt ("TotalScore", 100);
		Play.Load ("LevelComplete");
		Assert.Equal (130, PlayerPrefs.GetInt ("TotalScore"));
		Assert.Equal (3, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Assert.Equal ("false", PlayerPrefs.GetString ("IsHeliLock2"));
		Assert.True (Play.Drew ("': 30'") && Play.Drew ("': 130'"));
		Play.Click ("moreGui");
		Play.Click ("shareGui");
		Assert.True (Play.Logged ("more games shown") && Play.Logged ("share requested"));
		Assert.True (Play.Logged ("ad shown for LEVEL_COMPLETE"));

		Play.Click ("playGui");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.Equal (3, PlayerPrefs.GetInt ("Level"));
		Play.Wait (1);
		Assert.True (Play.Shown ("nextH"));
		Assert.False (Play.Shown ("storeGui"));
		Play.Click ("backGui");
		Play.Wait (1);
		Assert.True (Play.Shown ("Level1"));

		Play.Load ("LevelComplete");
		Play.Click ("HomeGui");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelFailAddsScoreAndRetryGoesToTheSameLevelsHelicopterPage ()
	{
		Program.Begin ();
		// LevelFail adds Score as well, 10 + 5 = 15, but keeps Level at 4, so retry reopens level
		// 4's helicopter page.
		PlayerPrefs.SetInt ("Level", 4);
		PlayerPrefs.SetInt ("Score", 5);
		PlayerPrefs.SetInt ("TotalScore", 10);
		Play.Load ("LevelFail");
		Assert.Equal (15, PlayerPrefs.GetInt ("TotalScore"));
		Assert.True (Play.Drew ("': 5'") && Play.Drew ("': 15'"));
		Play.Click ("moreGui");
		Assert.True (Play.Logged ("more games shown") && Play.Logged ("ad shown for LEVEL_FAIL"));

		Play.Click ("retryGui");
		Assert.Equal ("Menu", Application.loadedLevelName);
		Play.Wait (1);
		Assert.True (Play.Shown ("nextH"));
		Assert.Equal (4, PlayerPrefs.GetInt ("Level"));

		Play.Load ("LevelFail");
		Play.Click ("HomeGui");
		Play.Wait (1);
		Assert.True (Play.Shown ("playGui"));
	}

	[Fact]
	public void LevelCompleteKeepsProgressOnReplayAndCrownsTheLastLevel ()
	{
		Program.Begin ();
		PlayerPrefs.SetInt ("Level", 8);
		// Replaying level 8 with 9 unlocked keeps 9 rather than lowering it. Completing level 10
		// raises the count to 11 and shows gameWinGui in place of levelCompleteGui.
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 9);
		Play.Load ("LevelComplete");
		Assert.Equal (9, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Assert.Equal ("false", PlayerPrefs.GetString ("IsHeliLock5"));
		Assert.NotNull (Play.Find ("levelCompleteGui"));

		PlayerPrefs.SetInt ("Level", 10);
		Play.Load ("LevelComplete");
		Assert.Equal (11, PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Assert.Null (Play.Find ("levelCompleteGui"));
		Assert.NotNull (Play.Find ("gameWinGui"));
	}
}

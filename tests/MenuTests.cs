/*
 * xUnit walks through the Menu scene as a player would. It covers the level-select pages of five
 * levels, paged with nextGuiS and preGuiS, where only open levels lead on to the helicopter page,
 * and then the helicopter choice, the store page and the back buttons. Each test begins with
 * Program.Begin and waits after clicks so that screens can move into place, which Shown checks by
 * whether a GUITexture's centre lies on the screen.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>Menu to the helicopter page of level 1, as a player gets there.</summary>
	static void ToHelicopterPage ()
	{
		Program.Begin ();
		Play.Wait (1);
		Play.Click ("playGui");
		Play.Wait (1);
		Play.Click ("Level1");
		Play.Wait (2);
	}

	[Fact]
	public void LevelPagesPageThroughAndOnlyOpenLevelsLeadOn ()
	{
		Program.Begin ();
		Play.Wait (1);
		Play.Click ("playGui");
		Play.Wait (1);
		Assert.True (Play.Shown ("Level5"));
		Assert.Equal ("lockLTexture", Play.Find ("Level2").guiTexture.texture.name);
		// Level2 is locked at the start, so clicking it stores no level and the helicopter page
		// never appears.
		Play.Click ("Level2");
		Play.Wait (1.5f);
		Assert.Equal (0, PlayerPrefs.GetInt ("Level"));
		Assert.False (Play.Shown ("nextH"));

		Play.Click ("nextGuiS");
		Play.Wait (1);
		Assert.True (Play.Shown ("Level6"));
		Assert.False (Play.Shown ("Level1"));
		Play.Click ("preGuiS");
		Play.Wait (1);
		Assert.True (Play.Shown ("Level1"));
		Play.Click ("BackBtn_SL");
		Play.Wait (1);
		Assert.False (Play.Shown ("Level1"));
		Assert.True (Play.Shown ("playGui"));

		Play.Click ("playGui");
		Play.Wait (1);
		Play.Click ("Level1");
		// An open level stores its number at once, but nextH only comes onto the screen between
		// one and two seconds later.
		Assert.Equal (1, PlayerPrefs.GetInt ("Level"));
		Play.Wait (1);
		Assert.False (Play.Shown ("nextH"));
		Play.Wait (1);
		Assert.True (Play.Shown ("nextH"));
		Play.Click ("backGui");
		Play.Wait (1);
		Assert.True (Play.Shown ("BackBtn_SL"));
		Play.Click ("BackBtn_SL");
		Play.Wait (1);
		Assert.True (Play.Shown ("playGui"));
	}

	[Fact]
	public void HelicopterChoiceStepsAndOnlyAnOpenOneLoads ()
	{
		ToHelicopterPage ();
		float view1 = Play.Find ("Main Camera").transform.position.x;
		Play.Click ("nextH");
		Play.Wait (1);
		Assert.Equal (Play.Find ("View2").transform.position, Play.Find ("Main Camera").transform.position);
		// Helicopter 2, viewed from View2, does not load a level when selected: the click stays in
		// Menu and opens the store page.
		Play.Click ("selectGui");
		Play.Wait (1);
		Assert.Equal ("Menu", Application.loadedLevelName);
		Assert.True (Play.Shown ("storePageGui"));
		Play.Click ("storeCloseGui");
		Play.Wait (1);
		Assert.True (Play.Shown ("nextH"));
		Play.Click ("preH");
		Play.Click ("preH");
		Play.Wait (1);
		Assert.Equal (view1, Play.Find ("Main Camera").transform.position.x);

		Play.Click ("backGui");
		Play.Wait (1);
		Assert.True (Play.Shown ("Level1"));
		Play.Click ("BackBtn_SL");
		Play.Wait (1);
		Play.Click ("storeGui");
		Play.Wait (1);
		Play.Click ("storeCloseGui");
		Play.Wait (1);
		Assert.True (Play.Shown ("playGui"));
		Play.Click ("playGui");
		Play.Wait (1);
		Play.Click ("Level1");
		Play.Wait (2);
		Play.Click ("selectGui");
		Assert.Equal ("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void NextStopsAtTheLastLevelPage ()
	{
		Program.Begin ();
		Play.Wait (1);
		Play.Click ("playGui");
		Play.Wait (1);
		Play.Click ("nextGuiS");
		// Three nextGuiS clicks still end on the Level10 page, and one preGuiS returns to Level1,
		// so paging stops at the last page.
		Play.Click ("nextGuiS");
		Play.Click ("nextGuiS");
		Play.Wait (1);
		Assert.True (Play.Shown ("Level10"));
		Play.Click ("preGuiS");
		Play.Wait (1);
		Assert.True (Play.Shown ("Level1"));
	}
}

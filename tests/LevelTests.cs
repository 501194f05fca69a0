/*
 * xUnit scenarios that play one level through Play's commands and then check the loaded scene,
 * PlayerPrefs, transforms, and what GUI drew or Debug logged. Each begins with Program.Begin,
 * directly or through Play.StartLevel, which stores the level number and loads Loading. The task
 * box then holds time at zero until task_bg is clicked, and the engine button together with the
 * touch slider at x 1182 make the helicopter fly. Time, PlayerPrefs and statics such as
 * InputControllerHeli.vSliderValue and AutoCam.zval are shared, so Play's assembly attribute turns
 * off parallel runs.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LoadingShowsTheStoredLevelsTaskThenLoadsIt ()
	{
		// The level number is stored before Loading starts. By one second Loading shows level 3's
		// task with the wheel drawn rotated, and by two seconds it has loaded Level3.
		Program.Begin ();
		PlayerPrefs.SetInt ("Level", 3);
		Application.LoadLevel ("Loading");
		Play.Wait (1);
		Assert.Contains ("Collect 8 RINGS", Play.Find ("taskText").GetComponent<GUIText> ().text);
		Assert.True (Play.Drew ("texture wheelTexture") && Play.Drew ("rotated"));
		Play.Wait (1);
		Assert.Equal ("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void TaskBoxHoldsTheLevelUntilTapped ()
	{
		Play.StartLevel (1);
		Assert.Equal (0, Time.timeScale);
		Assert.False (Play.Find ("TimeManager").GetComponent<TimeManager> ().enabled);
		Assert.NotNull (Play.Find ("TaskText(Clone)"));
		Play.Click ("task_bg");
		Assert.Equal (1, Time.timeScale);
		Assert.Null (Play.Find ("TaskBox(Clone)"));
		Assert.Null (Play.Find ("TaskText(Clone)"));
		Play.Wait (0.5f);
		Assert.True (Play.Drew ("'00:39'"));
	}

	[Fact]
	public void EngineSliderAndAxesFlyTheHelicopter ()
	{
		Play.StartLevel (1);
		Play.Click ("task_bg");
		// With the engine still off, full axes for 0.3 s leave the height at 10 and the yaw at 0,
		// though the Animator's speed parameter already reads -2.
		Play.Do ("axis Vertical 1", "axis Horizontal 1", "wait 0.3");
		Assert.Equal (10, Play.Heli.position.y);
		Assert.Equal (0, Play.Heli.eulerAngles.y, 2);
		Assert.Equal (-2, Play.Heli.GetComponent<Animator> ().GetInteger ("speed"));

		// Once the engine runs, 0.3 s of full axes gives a climb of 0.5 to 0.7 and a turn of 20 to
		// 35 degrees; releasing the axes sets speed back to 0.
		Play.Click ("EngineOnOff");
		Play.Do ("wait 0.3", "axis Vertical 0", "axis Horizontal 0", "wait 0.02");
		Assert.InRange (Play.Heli.position.y, 10.5f, 10.7f);
		Assert.InRange (Play.Heli.eulerAngles.y, 20, 35);
		Assert.Equal (0, Play.Heli.GetComponent<Animator> ().GetInteger ("speed"));
		Assert.Equal (0, InputControllerHeli.vSliderValue);

		// Dragging touch 1 at x 1182 from y 110 to y 300 holds the slider at 1 and moves the
		// helicopter forward; ending the touch resets the slider.
		Play.Do ("touch 1 1182 110 began", "touch 1 1182 300 moved", "wait 1");
		Assert.Equal (1, InputControllerHeli.vSliderValue, 2);
		Assert.InRange (Play.Heli.position.z, 0.3f, 1);
		Play.Do ("touch 1 1182 300 ended", "wait 0.1");
		Assert.Equal (0, InputControllerHeli.vSliderValue);
	}

	[Fact]
	public void RingsGoOneByOneAndTheLastStoresTheTimeLeft ()
	{
		Play.StartLevel (1);
		Play.TakeOff ();
		Play.Wait (4);
		Assert.Null (Play.Find ("Ring1"));
		Assert.NotNull (Play.Find ("Ring5"));
		Play.Wait (12);
		Assert.Equal ("LevelComplete", Application.loadedLevelName);
		Assert.InRange (PlayerPrefs.GetInt ("Score"), 20, 30);
	}

	[Fact]
	public void CrashesDropTheHelicopterOrFailTheLevel ()
	{
		Play.StartLevel (1);
		Play.Click ("task_bg");
		Play.Click ("EngineOnOff");
		Play.Do ("axis Vertical 1", "wait 3", "axis Vertical 0");
		Assert.True (Play.Heli.GetComponent<Rigidbody> ().useGravity);
		Assert.NotNull (Play.Find ("Explosion(Clone)"));
		Play.Wait (1);
		Assert.True (Play.Heli.position.y < 10);
		Play.Wait (3);
		Assert.Equal ("LevelFail", Application.loadedLevelName);

		Play.StartLevel (1);
		Play.Click ("task_bg");
		Play.Click ("EngineOnOff");
		// Turning right and then flying forward fails the level. LevelFail is logged while Level1
		// is still loaded, the scene changes two seconds later, and Score is 0.
		Play.Do ("axis Horizontal 1", "wait 1", "axis Horizontal 0", "touch 1 1182 110 began", "touch 1 1182 300 moved", "wait 6");
		Assert.True (Play.Logged ("LevelFail"));
		Assert.Equal ("Level1", Application.loadedLevelName);
		Play.Wait (2);
		Assert.Equal ("LevelFail", Application.loadedLevelName);
		Assert.Equal (0, PlayerPrefs.GetInt ("Score"));
	}

	[Fact]
	public void TimerRunsOutIntoLevelFail ()
	{
		Play.StartLevel (1);
		Play.Click ("task_bg");
		// Clicks while it counts down leave its pace alone.
		for (int i = 0; i < 50; i++) Play.Do ("click 640 500");
		Play.Wait (36.5f);
		Assert.Equal ("Level1", Application.loadedLevelName);
		Assert.True (Play.Drew ("'00:01'"));
		Play.Wait (1.5f);
		Assert.Equal ("LevelFail", Application.loadedLevelName);
	}

	[Fact]
	public void ArrowsFollowTheLowestRingLeft ()
	{
		Play.StartLevel (1);
		Transform arrow = Play.Find ("ArrowP").transform;
		Play.TakeOff ();
		Play.Wait (0.1f);
		// Compares the arrow's forward axis with the unit direction to the ring, allowing a
		// distance of 0.01. The target moves from Ring1 to Ring2 once Ring1 has been passed.
		Vector3 toRing = (Play.Find ("Ring1").transform.position - arrow.position).normalized;
		Assert.True (Vector3.Distance (arrow.rotation * Vector3.forward, toRing) < 0.01f);
		Assert.True (Play.Drew ("texture texture") && Play.Drew ("rotated " + arrow.position.y.ToString ("0.##")));
		Play.Wait (3);
		toRing = (Play.Find ("Ring2").transform.position - arrow.position).normalized;
		Assert.True (Vector3.Distance (arrow.rotation * Vector3.forward, toRing) < 0.01f);
	}

	[Fact]
	public void CameraFollowsBehindAndAboveAndComesInFrontOfTheWall ()
	{
		Play.StartLevel (1);
		Play.TakeOff ();
		Play.Wait (1);
		Transform cam = Play.Find ("Main Camera").transform;
		// The pivot is 5 above the helicopter. After 1 s the camera is behind the pivot and above
		// it, within 4.5; after 10 s it sits 5 from the pivot to one decimal place.
		Vector3 pivot = Play.Heli.position + new Vector3 (0, 5, 0);
		Assert.True (cam.position.z < Play.Heli.position.z && cam.position.y > pivot.y);
		Assert.InRange (Vector3.Distance (cam.position, pivot), 0.5f, 4.5f);
		Play.Wait (9);
		pivot = Play.Heli.position + new Vector3 (0, 5, 0);
		Assert.Equal (5, Vector3.Distance (cam.position, pivot), 1);
	}

	[Fact]
	public void TurnTriggerTurnsTheHelicopterAndSetsTheCameraValue ()
	{
		Play.StartLevel (1);
		Play.Click ("task_bg");
		Play.Click ("EngineOnOff");
		Play.Do ("axis Horizontal -1", "wait 1", "axis Horizontal 0", "wait 0.02");
		// Since 0.3 s at +1 gave 20 to 35 degrees, a second at -1 gives about -90 degrees, which
		// eulerAngles reports wrapped as 270.
		Assert.Equal (270, Play.Heli.eulerAngles.y, 1);
		Play.Do ("touch 1 1182 110 began", "touch 1 1182 300 moved", "wait 6");
		Assert.Equal (0, Play.Heli.rotation.eulerAngles.y, 1);
		Assert.Equal (-6, AutoCam.zval);
	}

	[Fact]
	public void HookSnapsToTheJoinerAndStaysWithIt ()
	{
		Play.StartLevel (1);
		Play.Click ("task_bg");
		Play.Click ("EngineOnOff");
		Play.Do ("axis Vertical -1", "wait 0.5", "axis Vertical 1", "wait 0.3");
		Transform hook = Play.Find ("Hook").transform;
		// Descending for 0.5 s and then climbing for 0.3 s attaches the Hook as a child of Joiner
		// at Joiner's exact position. The ResetMass message sent on the way finds no receiver, so
		// SendMessage logs it.
		Assert.Equal ("Joiner", hook.parent.name);
		Assert.Equal (Play.Find ("Joiner").transform.position, hook.position);
		Assert.True (Play.Logged ("SendMessage ResetMass has no receiver!"));
	}

	[Fact]
	public void PausePopUpClosesRetriesAndGoesHome ()
	{
		Play.StartLevel (1);
		Play.Click ("task_bg");
		Play.Click ("pauseGui");
		Assert.True (Play.Shown ("closeGui"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Play.Click ("moreGameGui");
		Assert.True (Play.Logged ("more games shown"));
		Play.Click ("closeGui");
		Assert.False (Play.Shown ("closeGui"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);

		Play.Click ("pauseGui");
		Play.Click ("retryGui");
		Assert.Equal ("Loading", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		Play.Wait (2);
		Play.Click ("pauseGui");
		Play.Click ("homeGui");
		Assert.Equal ("Menu", Application.loadedLevelName);
	}
}

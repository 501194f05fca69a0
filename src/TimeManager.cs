/*
 * Runs a per-level countdown held in static fields so other scripts can read it. ResetTimer picks
 * the starting seconds from the "Level" pref, and OnGUI subtracts frame time on each repaint and
 * draws the remainder as mm:ss. At zero it stops, sets the "Attack" pref to 0 and sends
 * "LevelFail" to the GameManager object; TimerFalse freezes it early.
 */
using System;
using UnityEngine;

public class TimeManager : MonoBehaviour
{
	private void Start()
	{
		TimeManager.instance = this;
		TimeManager.ResetTimer();
		this.ControlFontSize(this.TimeSkin);
		this.GameM = GameObject.Find("GameManager");
	}

	private void Update()
	{
	}

	public static void ResetTimer()
	{
		TimeManager.startTime = Time.time;
		int level = PlayerPrefs.GetInt("Level");
		// Levels outside 1 to 10, including 0 when the pref is missing, leave guiTime as it was:
		// 60 at first load, or whatever a previous scene left in the static.
		switch (level)
		{
		case 1:
			TimeManager.guiTime = 40f;
			return;
		case 2:
			TimeManager.guiTime = 60f;
			return;
		case 3:
			TimeManager.guiTime = 80f;
			return;
		case 4:
			TimeManager.guiTime = 120f;
			return;
		case 5:
			TimeManager.guiTime = 120f;
			return;
		case 6:
			TimeManager.guiTime = 180f;
			return;
		case 7:
			TimeManager.guiTime = 180f;
			return;
		case 8:
			TimeManager.guiTime = 180f;
			return;
		case 9:
			TimeManager.guiTime = 180f;
			return;
		case 10:
			TimeManager.guiTime = 180f;
			return;
		default:
			return;
		}
	}

	private void IncreaseTime()
	{
		TimeManager.guiTime += 10f;
	}

	public string GetTime()
	{
		return TimeManager.text;
	}

	public float GetTimeFloat()
	{
		return TimeManager.guiTime;
	}

	private void TimerFalse()
	{
		this.timerfalse = true;
	}

	private void OnGUI()
	{
		GUI.skin = this.TimeSkin;
		// The countdown runs only inside OnGUI, once a frame on its repaint. It holds while
		// HelpShowing is "true" or after TimerFalse.
		if (Event.current.type == EventType.Repaint && !this.timerfalse && PlayerPrefs.GetString("HelpShowing") != "true")
		{
			TimeManager.guiTime -= Time.deltaTime;
			// countDownSeconds stays 0 while running, so restSeconds is minus the remaining time.
			// For example, guiTime 75.4 gives -75.4, CeilToInt gives -75, and Abs of %60 and /60
			// yields 15 and 1, shown as "01:15".
			TimeManager.restSeconds = this.countDownSeconds - TimeManager.guiTime;
			// True only on the frame that crosses 60 seconds, so the message prints once.
			if (TimeManager.guiTime <= 60f && TimeManager.guiTime + Time.deltaTime > 60f)
			{
				MonoBehaviour.print("One Minute Left");
			}
			TimeManager.roundedRestSeconds = Mathf.CeilToInt(TimeManager.restSeconds);
			this.displaySeconds = Math.Abs(TimeManager.roundedRestSeconds % 60);
			this.displayMinutes = Math.Abs(TimeManager.roundedRestSeconds / 60);
			GUI.color = Color.white;
			TimeManager.text = string.Format("{0:00}:{1:00}", this.displayMinutes, this.displaySeconds);
			GUI.Label(new Rect(Screen.width / 2.1f, this.timePos, Screen.width / 3, Screen.height / 3), TimeManager.text);
			GUI.Label(new Rect(Screen.width / 2.1f, this.timePos, Screen.width / 3, Screen.height / 3), TimeManager.text);
			if (TimeManager.guiTime <= 0f)
			{
				this.countDownSeconds = 0;
				TimeManager.restSeconds = 0f;
				TimeManager.guiTime = 0f;
				// Setting timerfalse stops this whole block from running again, so LevelFail is
				// sent once.
				this.timerfalse = true;
				PlayerPrefs.SetInt("Attack", 0);
				this.GameM.SendMessage("LevelFail");
			}
		}
	}

	private void ControlFontSize(GUISkin gSkin)
	{
		// Both branches set width/48, e.g. 40 on a 1920-wide screen.
		if (Screen.width > 1024)
		{
			gSkin.label.fontSize = Screen.width / 48;
			gSkin.box.fontSize = Screen.width / 48;
			return;
		}
		gSkin.label.fontSize = Screen.width / 48;
		gSkin.box.fontSize = Screen.width / 48;
	}

	public static TimeManager instance;

	public GUISkin TimeSkin;

	private GUIStyle myStyle = new GUIStyle();

	private GameObject GameM;

	public static float startTime;

	public static float restSeconds;

	public static int roundedRestSeconds;

	private int displaySeconds;

	private int displayMinutes;

	private int countDownSeconds;

	public static string text;

	private Font myFont;

	private bool start;

	public static bool isnotReset = true;

	private float timePos;

	private bool timerfalse;

	public static float guiTime = 60f;
}

/*
 * Runs the level-complete screen. On Start it scales the GUITexture elements from a 1280x800
 * design to the current screen, adds the level score to a stored total, unlocks levels and
 * helicopters in PlayerPrefs, and tweens the panels in. Timed Invokes show an ad, play a second
 * sound and reveal the score labels drawn in OnGUI. Update polls the buttons every frame.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{
	
		public GUITexture Score_GUi ;
		public GUITexture playGui ;
		public GUITexture moreGui ;
		public GUITexture ScoreBoard_GUi ;
		public GUITexture shareGui ;
	public GUITexture resultGui ;
	public GUITexture congratulationGui ;
	public GUITexture levelCompleteGui ;
	public GUITexture gameWinGui;
	public GUITexture HomeGui ;

	public GUIStyle guiStyle;	

		private bool ShowResults;

		private float buildTexPageWidth = 1280;   //define the  width of the texture in design
		private float buildTexPageHeight = 800;   //define the height of the texture in design
		void Start ()
		{
			ShowResults = false;
			guiStyle.fontStyle = FontStyle.Bold;
			guiStyle.fontSize = Screen.width/35;
       		SetTexture ();
       		TweenPage ();
			Invoke ("ActiveResult", 1.5f);
			Invoke("LevelComAd",.35f);
			Invoke("acchivement",1.0f);
			// Both methods read the finished level from the Level key, which the play button only
			// increments later.
			UnlockHeli();
			UnLockLevel();

		}

	void UnLockLevel()
	{
		// This can only raise the unlocked count, to Level+1; e.g. Level 3 with 2 unlocked stores
		// 4, while 5 unlocked stays 5.
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) <= PlayerPrefs.GetInt ("Level")) {
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,PlayerPrefs.GetInt("Level")+1);
		}
	}

	void UnlockHeli()
	{
		// Only even levels from 2 to 8 unlock a helicopter, each writing its own lock key; other
		// levels change nothing.
		switch(PlayerPrefs.GetInt("Level") )
		{
		case 2:
			PlayerPrefs.SetString("IsHeliLock2","false");
			break;
		case 4:
			PlayerPrefs.SetString("IsHeliLock3","false");
			break;
		case 6:
			PlayerPrefs.SetString("IsHeliLock4","false");
			break;
		case 8:
			PlayerPrefs.SetString("IsHeliLock5","false");
			break;
		}

	}

	void acchivement()
	{


	}

		void SetTexture ()
		{
			Texture tempTest = Score_GUi.texture;
			Debug.Log (tempTest.width);
			Debug.Log (tempTest.height);
			GuiTextureSizer (Score_GUi, 640, 207);
			GuiTextureSizer (ScoreBoard_GUi, 640, 207);
			GuiTextureSizer (playGui,160,93);
			GuiTextureSizer (HomeGui,160,93);
			GuiTextureSizer (moreGui,160,93);
			GuiTextureSizer (shareGui,160,93);
		GuiTextureSizer (resultGui, 319.2f,42f);
		GuiTextureSizer (congratulationGui, 575.1f,42f);
		GuiTextureSizer (levelCompleteGui, 206f, 101f);
		GuiTextureSizer (gameWinGui, 404.4f, 42f);


			Debug.Log (Score_GUi.texture.width);

		// Each Start of this screen adds the current Score to TotalScore once, and OnGUI then
		// shows the new total.
		int totalscore=PlayerPrefs.GetInt("TotalScore")+PlayerPrefs.GetInt("Score");
		PlayerPrefs.SetInt("TotalScore",totalscore);

		// From level 10 on, the game-win banner replaces the level-complete one; TweenPage still
		// moves both.
		if (PlayerPrefs.GetInt ("Level") >= 10) {
			levelCompleteGui.gameObject.SetActive (false);
			gameWinGui.gameObject.SetActive(true);
		}


		Invoke("SecondSound",1.5f);

		}

		void SecondSound()
		{
			AudioSource.PlayClipAtPoint((Resources.Load("LevelUP2") as AudioClip),GameObject.FindWithTag("MainCamera").transform.position);	
		
		}

		void Update ()
		{
				ButtonEvent ();
		}

		void ActiveResult ()
		{
				ShowResults = true;
		}

		void OnGUI ()
		{
				if (ShowResults) {

			// Rotates all later GUI drawing in this OnGUI call by -13 degrees around the point
			// (160, 30).
			GUIUtility.RotateAroundPivot(-13,new Vector2(160f,30));

						// Positions are screen fractions, e.g. on a screen 1280 wide the x is
						// about 197 pixels, while the 100x100 size stays fixed.
						GUI.Label (new Rect (Screen.width / 6.5f, Screen.height / 2.225f, 100, 100), ": " + PlayerPrefs.GetInt ("Score").ToString (), guiStyle);
						GUI.Label (new Rect (Screen.width / 6.5f, Screen.height / 1.78f, 100, 100), ": " + PlayerPrefs.GetInt ("TotalScore"), guiStyle);
				}
		}
	
		void ButtonEvent ()
		{
				if (playGui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
					Debug.Log ("Load Upgrade");
						AudioSource.PlayClipAtPoint((Resources.Load("BUTTON") as AudioClip),GameObject.FindWithTag("MainCamera").transform.position);	

						// Play stores the next level and marks the menu load with ComeFrom set to
						// Lcom; Home loads the same scene without either.
						PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 1);
						PlayerPrefs.SetString ("ComeFrom", "Lcom");
						Application.LoadLevel ("Menu");
						
					
				}
			if (HomeGui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
				
				Application.LoadLevel("Menu");			
			}
				if (moreGui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
					PromiseAdsManager.Instance.ShowMoreGamesNew();
			}
				if (shareGui.GetScreenRect ().Contains (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
						IntegerMoreGames.Share();
				}
		}

	void LevelComAd()
	{
		print (" add in Level Fail");

		PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		
	}
		void TweenPage ()
		{
		// For a GUITexture the GameObject position is in viewport fractions, so x 0.84 places the
		// buttons near the right edge.
		iTween.MoveTo (levelCompleteGui.gameObject, iTween.Hash ("x", 0.12, "y", 0.59, "time", 0.5, "delay", 0.1, "easetype", "linear"));
			iTween.MoveTo (gameWinGui.gameObject, iTween.Hash ("x", 0.12, "y", 0.59, "time", 0.5, "delay", 0.1, "easetype", "linear"));

				iTween.MoveTo (Score_GUi.gameObject, iTween.Hash ("x", 0.05, "y", 0.43f, "time", 0.75, "delay", 0.3, "easetype", iTween.EaseType.easeInOutSine));

				iTween.MoveTo (ScoreBoard_GUi.gameObject, iTween.Hash ("x",  0.065f, "y", 0.32f, "time", 0.75, "delay", 0.6, "easetype", iTween.EaseType.easeInOutSine));
				iTween.MoveTo(HomeGui.gameObject,iTween.Hash ("x", 0.03,"y", 0.04,"time",0.5,"delay",0.1,"easetype",iTween.EaseType.easeInOutSine));
				iTween.MoveTo(playGui.gameObject,iTween.Hash ("x",  0.84f, "y",0.34f, "time", 0.5, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));
			iTween.MoveTo(shareGui.gameObject,iTween.Hash ("x",  0.84f, "y", 0.19f, "time", 0.5, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));
			iTween.MoveTo(moreGui.gameObject,iTween.Hash ("x",  0.84f, "y",0.04f, "time", 0.5, "delay", 0.1, "easetype", iTween.EaseType.easeInOutSine));
		}
	void GuiTextureSizer(GUITexture guitextureName,float textureWidth,float textureHeight)
	{
		// Scales design pixels by the ratio of the screen to 1280x800 on each axis; e.g. 160x93 on
		// a 1920x1080 screen gives a 240 by 125.55 inset at the texture's origin.
		guitextureName.pixelInset = new Rect (0f, 0f, Screen.width *(textureWidth/buildTexPageWidth),Screen.height *(textureHeight/buildTexPageHeight));

	}
}

/*
 * Drives a main-menu scene built from GUITexture buttons. Start seeds PlayerPrefs defaults, scales
 * every texture against a 1280x800 reference layout, places the pages and marks locked levels.
 * Each frame, Update runs ButtonEvent, which hit-tests a mouse press against each button's pixel
 * rect and switches pages. It does so by calling paired Tween/DeTween methods, which use iTween to
 * slide elements to on-screen or off-screen viewport positions. Shared state is levelindex (the
 * visible level page), ComeFrom_Heli_Sel (where the store returns to) and currentClickBtn (the
 * button to un-darken on release). The selected level is stored in PlayerPrefs, and camera changes
 * are sent as messages to "Main Camera".
 */
using UnityEngine;
using System;
using System.Text;

public class MenuManager : MonoBehaviour {
	
	/// <summary>
	/// Stretched to the full screen size in SetMenuTexture instead of being scaled from the
	/// reference layout.
	/// </summary>
	public GUITexture menuBg;

	public GUITexture playGui;
	public GUITexture moreGui;
	public GUITexture storeGui;
	public GUITexture settGui;
	public GUITexture titileGui;
	
	/// <summary>
	/// Static, so the count outlives this component and scene reloads within the process; TweenMenu
	/// increments it on every call.
	/// </summary>
	public static int showedtimes;
	
	/// <summary>
	/// Set to true by OpenStore and cleared when the store's close button is pressed, so the close
	/// knows whether to return to the helicopter page or the main menu.
	/// </summary>
	private bool ComeFrom_Heli_Sel;
	
	public Texture lockLTexture;
	
	public GUITexture settingPageGui;
	public GUITexture settCloseGui ;
	public GUITexture soundGui;
	
	public GUITexture storePageGui;
	public GUITexture storeCloseGui;
	public GUITexture buy1, buy2, buy3;
	public GUITexture Mg_Store;
	
	/// <summary>
	/// ButtonEvent puts this color back on the last pressed button when the mouse is released.
	/// </summary>
	private Color defaultColor = new Color(0.5F, 0.5F, 0.5F,0.5F);
	/// <summary>
	/// Darker tint applied to a button on mouse-down, as press feedback.
	/// </summary>
	private Color clickColor = new Color(0.15F, 0.15F, 0.15F,0.5F);
	
	/// <summary>
	/// Remembers the tinted button so the mouse-up branch of ButtonEvent knows which one to
	/// restore; it stays null until the first tinted press.
	/// </summary>
	private GUITexture currentClickBtn;
	
	
	/// <summary>
	/// Indices 1 to 10 are the level buttons, and each index is the number written to the "Level"
	/// key. Element 0 is skipped by the sizing and click loops but can still be reached by
	/// CheckLevelLock's range. ButtonEvent and TweenSelectionPage index up to 10, so the array
	/// needs at least 11 elements.
	/// </summary>
	public GUITexture[] levels;
	
	public GUITexture nextGuiS;
	public GUITexture preGuiS;
	
	public GUITexture BackBtn_SL;
	public GUITexture selectLevelTGui;
	
	/// <summary>
	/// 0 hides all level buttons, 1 shows levels 1 to 5 and 2 shows levels 6 to 10. It starts at 0
	/// because int fields default to zero.
	/// </summary>
	private int levelindex;
	
	public GUITexture nextH;
	public GUITexture preH;
	public GUITexture backGui;
	
	public GUITexture selectHeliTGui;
	
	
	public GameObject settPageobj;
	public GameObject storePageobj;
	
	
	 /// <summary>
	 /// Reference resolution the pixel sizes passed to GuiTextureSizer were laid out for; both axes
	 /// are scaled by the current screen against these values.
	 /// </summary>
	 float buildTexPageWidth = 1280;
	 float buildTexPageHeight = 800;
	
	
	/// <summary>
	/// Order matters here: defaults are written before anything reads them, and textures are sized
	/// before the tweens and lock check run.
	/// </summary>
	void Start(){
		
		// GetInt returns 0 for a missing key, so a first run ends up with level 1 unlocked; stored
		// values of 1 or more are left alone.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)<1)
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}
		
		// GetString returns an empty string for a missing key, so this only seeds the sound
		// setting on a first run and keeps a saved "Off".
		if(PlayerPrefs.GetString("Sound")=="")
		{
			PlayerPrefs.SetString("Sound","On");
		}
		
		ComeFrom_Heli_Sel = false;
		
		Debug.Log(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		
		// Written on every Start, so whatever value was stored before is replaced each time the
		// menu loads.
		PlayerPrefs.SetString("IsHeliLock1","false");
		Debug.Log(PlayerPrefs.GetString("IsHeliLock1"));
		SetMenuTexture();
		SetSettingTexture();
		SetStoreTexture();
		SetLevelTextures();
		
		
		// levelindex is still 0 here, so this runs the case that parks every level button off the
		// right edge of the screen.
		TweenSelectionPage();
		SetHeliSelectionPage();
		
		
		// Brings the title and the main buttons in; the "Lcom" branch below then immediately sends
		// them back out.
		TweenMenu();
		// "Lcom" in ComeFrom means the scene was entered from a finished level, so the menu opens
		// straight on the helicopter-selection page and hides the main menu and level-selection
		// header. "Menu" is written back once read.
		if (PlayerPrefs.GetString("ComeFrom")=="Lcom"){
			PlayerPrefs.SetString("ComeFrom", "Menu");
			TweenHeliPage();
			DeTweenSelectionPage();
			// SendMessage with default options needs a component on "Main Camera" that has this
			// method name, or Unity logs an error.
			GameObject.Find("Main Camera").SendMessage("SwitchCamPositive");
			
			DeTweenMenu();
			
			
			iTween.FadeTo(selectLevelTGui.gameObject, iTween.Hash("alpha",  0, "time", 0.1, "delay", 0.4, "easetype",  "easeOutQuint"));
			
			
		}
		
		// Invoke looks the method up by name, so renaming MenuAds also means changing this string.
		Invoke("MenuAds",0.7f);
		
		CheckLevelLock();

	}
		
	
	
		
	
	void LevelComAd() {
		print (" add in Level Fail");
	}

	
	/// <summary>
	/// Walks down from the last index while it is above the unlocked count, swapping in the lock
	/// texture. With 11 elements and 3 unlocked, i runs 10 to 4, so levels 4 to 10 lock and 1 to 3
	/// keep their own textures. The click loop in ButtonEvent detects a locked button by comparing
	/// texture names with lockLTexture.
	/// </summary>
	void CheckLevelLock(){
		Debug.Log("Checking Lock");
		for(int i = levels.Length-1; i>PlayerPrefs.GetInt(gameEnum.LevelsUnlocked); i--){
			
			Debug.Log("Executing"+i);
			levels[i].guiTexture.texture = lockLTexture;
			
		}
	}

	
	
	
	
	
	void MenuAds() {
		PromiseAdsManager.Instance.ShowAd(GameState.MENU);
	}
	
	/// <summary>
	/// Opens the store from the helicopter page and records that origin so the store's close button
	/// returns there.
	/// </summary>
	void OpenStore(){
		TweenStore();
		DeTweenHeliPage();
		ComeFrom_Heli_Sel = true;
	}
	
	/// <summary>
	/// The background uses the full screen pixel size; the buttons and title go through
	/// GuiTextureSizer.
	/// </summary>
	void SetMenuTexture(){
		Texture bgtexture = menuBg.texture;
		
		menuBg.pixelInset = new  Rect(0f,0f,  Screen.width ,Screen.height);
		
		GuiTextureSizer(playGui, 160, 93);
		GuiTextureSizer(moreGui, 160, 93);
		GuiTextureSizer(storeGui, 160, 93);
		GuiTextureSizer(settGui, 160, 93);
		GuiTextureSizer(titileGui, 477, 217);
	}
	
	void SetSettingTexture(){
		
		
		GuiTextureSizer(settingPageGui, 550, 340);
		GuiTextureSizer(settCloseGui, 160, 93);
		GuiTextureSizer(soundGui, 160, 93);
	
	}
	
	void SetStoreTexture(){
		
		
		GuiTextureSizer(storePageGui, 1201, 562);
		GuiTextureSizer(storeCloseGui, 160, 93);
		
		GuiTextureSizer(Mg_Store, 160, 97);
		GuiTextureSizer(buy1, 160, 97);
		GuiTextureSizer(buy2, 160, 97);
		GuiTextureSizer(buy3, 160, 97);
		
	
	}
	
	
	void Update(){
		
		ButtonEvent();
	}
	
	/// <summary>
	/// Input.mousePosition and GetScreenRect are both in screen pixels, so the rect test works
	/// without conversion. Every check is an independent if, so overlapping rects could fire
	/// several handlers on the same press, even ones on off-screen pages if they overlap the
	/// cursor.
	/// </summary>
	void ButtonEvent(){
		if(Input.GetMouseButtonUp(0)){
			if(currentClickBtn!=null)
				currentClickBtn.color = defaultColor;
		}
		
		// Settings hides every other page (menu, heli, store, level selection) before sliding the
		// settings page in.
		if(settGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			// The message name must match the receiving method's spelling on the camera exactly,
			// since SendMessage resolves it by string.
			GameObject.Find("Main Camera").SendMessage("SitchCamZero");
			DeTweenMenu();
			DeTweenHeliPage();
			TweenSetting();
			DeTweenStore();
			DeTweenSelectionPage();
			settGui.color = clickColor;
			currentClickBtn = settGui;
		}
		
		// Back on the helicopter page returns to level selection: it restores the level-page
		// arrows and back button, then shows page 1.
		if(backGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
						AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			GameObject.Find("Main Camera").SendMessage("SitchCamZero");
			DeTweenHeliPage();
			iTween.MoveTo(nextGuiS.gameObject, iTween.Hash("x", .4, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(preGuiS.gameObject, iTween.Hash("x", .1, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(BackBtn_SL.gameObject, iTween.Hash("x", .84, "y", .04, "time", 0.5, "delay", 0.1, "easetype", "linear"));
			
			DeTweenStore();
			DeTweenSetting();
			// Must be set before TweenSelectionPage so the switch takes case 1 and brings levels 1
			// to 5 in.
			levelindex = 1;
			
			
			backGui.color = clickColor;
			currentClickBtn = backGui;
			TweenSelectionPage();
		}
		
		
		if(settCloseGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
						AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			DeTweenSetting();
			TweenMenu();
			settCloseGui.color = clickColor;
			currentClickBtn = settCloseGui;
		}
		
		
		// Flips the stored setting and sets the global AudioListener volume to match. The click
		// sound above is started first, so it plays at the old volume, or is muted when the toggle
		// turns sound on.
		if(soundGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			if(PlayerPrefs.GetString("Sound")=="On"){
				PlayerPrefs.SetString("Sound","Off");
				AudioListener.volume = 0;
			}else{
				PlayerPrefs.SetString("Sound","On");
				AudioListener.volume = 1;
			}
			soundGui.color = clickColor;
			currentClickBtn = soundGui;
		}
		
		// The store is opened from the main menu here without setting ComeFrom_Heli_Sel, so its
		// close button returns to the main menu.
		if(storeGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			
			DeTweenHeliPage();
			GameObject.Find("Main Camera").SendMessage("SitchCamZero");
			DeTweenMenu();
			DeTweenSelectionPage();
			TweenStore();
			DeTweenSetting();
			
			
			storeGui.color = clickColor;
			currentClickBtn = storeGui;
		}
		
		if(storeCloseGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			// Closing the store returns to wherever it was opened from; OpenStore sets
			// ComeFrom_Heli_Sel so the close goes back to the helicopter page rather than the main
			// menu. The close clears it.
			if (ComeFrom_Heli_Sel){
				ComeFrom_Heli_Sel = false;
				AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
				DeTweenStore();
				TweenHeliPage();
				
				storeCloseGui.color = clickColor;
				currentClickBtn = storeCloseGui;
			}else{
				
				AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
				
				DeTweenStore();
				TweenMenu();
				storeCloseGui.color = clickColor;
				currentClickBtn = storeCloseGui;
				}
		}
		
		// Both the store's button and the main menu's "more" button call the same ads-manager
		// method.
		if(Mg_Store.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			Debug.Log("moregame");
			
			
			Mg_Store.color = clickColor;
			currentClickBtn = Mg_Store;
			PromiseAdsManager.Instance.ShowMoreGamesNew();
			
		}
		
		if(moreGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			

			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			Debug.Log("moregame");
			moreGui.color = clickColor;
			currentClickBtn = moreGui;
			PromiseAdsManager.Instance.ShowMoreGamesNew();
			
		}
		
		// The helicopter arrows are not tinted and do not set currentClickBtn; they only play two
		// sounds and tell the camera to step forward or back.
		if(nextH.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			AudioSource.PlayClipAtPoint(Resources.Load("HeliSwitch") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			GameObject.Find("Main Camera").SendMessage("SwitchCamPositive");
		}
		
		if(preH.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			
			AudioSource.PlayClipAtPoint(Resources.Load("HeliSwitch") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			GameObject.Find("Main Camera").SendMessage("SwitchCamNegative");
		}
		
		// Example: starting on page 1, one press sets levelindex to 2 and slides levels 6 to 10
		// in; further presses leave it at 2 and only play the sound.
		if(nextGuiS.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			nextGuiS.color = clickColor;
			currentClickBtn = nextGuiS;
			// Page 2 is the last page TweenSelectionPage has.
			if(levelindex<2){
				levelindex++;
				TweenSelectionPage();
				
			}
			Debug.Log(levelindex);
			
		}
		
		// Floors at page 1, so the back arrow never reaches case 0, which would hide every level
		// button.
		if(preGuiS.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			
			Debug.Log("moregame");
			preGuiS.color = clickColor;
			currentClickBtn = preGuiS;
			if(levelindex>1){
				levelindex--;
				TweenSelectionPage();
			}
		}
		
		// Play hides the menu, store and settings, brings the level-page arrows and back button
		// in, fades the title out and the level-select header in, then shows page 1.
		if(playGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			DeTweenMenu();
			DeTweenStore();
			DeTweenSetting();
			
			iTween.MoveTo(nextGuiS.gameObject, iTween.Hash("x", .4, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(preGuiS.gameObject, iTween.Hash("x", .1, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(BackBtn_SL.gameObject, iTween.Hash("x", .84, "y", .04, "time", 0.5, "delay", 0.1, "easetype", "linear"));
			
			Debug.Log("moregame");
			levelindex = 1;
			
			
			
			iTween.FadeTo(titileGui.gameObject, iTween.Hash("alpha",  0, "time", 0.1, "delay", 0.4, "easetype",  "easeOutQuint"));
			
			
			iTween.FadeTo(selectLevelTGui.gameObject, iTween.Hash("alpha",  .5F, "time", 0.1, "delay", 0.4, "easetype",  "easeOutQuint"));
			
			
			
			TweenSelectionPage();
			playGui.color = clickColor;
			currentClickBtn = playGui;
			// Runs LevelComAd 0.35 seconds later by name; that method only prints a message.
			Invoke("LevelComAd",0.35f);
			
			
		}
		
		// Returns from level selection to the main menu; unlike the other buttons it plays no
		// sound and applies no tint.
		if(BackBtn_SL.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)){
			TweenMenu();
			DeTweenSelectionPage();
		}
		
		// The fixed range 1 to 10 matches the ten buttons TweenSelectionPage positions. A button
		// counts as locked when its texture name equals lockLTexture's name, as set by
		// CheckLevelLock.
		for(int i =1 ;i<11 ; i++){
			if(levels[i].GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0) && levels[i].texture.name!=lockLTexture.name){
				AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
				// The array index is stored as the chosen level number, so level button i starts
				// level i.
				PlayerPrefs.SetInt("Level", i);
				DeTweenSelectionPage();
				// Viewport x of 1 puts the button's left edge on the right screen edge, and with a
				// pixel inset starting at 0 it is drawn fully off screen.
				playGui.transform.position = new Vector3(1f, .5f, 5f);
				
				// The 1.2 second delay gives the level buttons time to slide out before the
				// helicopter page appears.
				Invoke("TweenHWithDelay",1.2f);
			}
		}
	}
	
	
	void TweenHWithDelay(){
		TweenHeliPage();
		GameObject.Find("Main Camera").SendMessage("SwitchCamPositive");
	}
	/// <summary>
	/// Fades the helicopter header in and brings its arrows and back button on screen;
	/// DeTweenHeliPage reverses each of these moves.
	/// </summary>
	void TweenHeliPage(){
		
		iTween.FadeTo(selectHeliTGui.gameObject, iTween.Hash("alpha",  .5F, "time", 0.1, "delay", 0.4, "easetype",  "easeOutQuint"));


		iTween.MoveTo(nextH.gameObject, iTween.Hash("x",  .45, "y", .05, "time", 0.4, "delay", 0.1, "easetype", "spring"));
		iTween.MoveTo(preH.gameObject, iTween.Hash("x",  .1, "y", .05, "time", 0.4, "delay", 0.1, "easetype", "spring"));
		iTween.MoveTo(backGui.gameObject, iTween.Hash("x",  .84, "y", .04, "time", 0.4, "delay", 0.1, "easetype", "spring"));

	}
	void DeTweenHeliPage(){
		iTween.FadeTo(selectHeliTGui.gameObject, iTween.Hash("alpha",  0, "time", 0.1, "delay", 0.4, "easetype",  "easeOutQuint"));


		iTween.MoveTo(nextH.gameObject, iTween.Hash("x",  -1, "time", 0.4, "delay", 0.1, "easetype", "spring"));
		iTween.MoveTo(preH.gameObject, iTween.Hash("x",  -1, "time", 0.4, "delay", 0.1, "easetype", "spring"));
		iTween.MoveTo(backGui.gameObject, iTween.Hash("x",  1.5, "time", 0.4, "delay", 0.1, "easetype", "spring"));

	}
	
	/// <summary>
	/// Bringing the menu back counts one more showing in the static counter, including the call
	/// from Start.
	/// </summary>
	void TweenMenu(){
		
		showedtimes++;
		//Tweening the tittle
		iTween.FadeTo(titileGui.gameObject, iTween.Hash("alpha",  .5F, "time", 0.1, "delay", 0.4, "easetype",  "easeOutQuint"));
		// A GUITexture with zero transform scale is sized by its pixel inset alone. Scaling the
		// title to 0 keeps the GuiTextureSizer size and avoids adding a screen-fraction size on
		// top of it.
		iTween.ScaleTo(titileGui.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.4, "easetype", "easeOutQuint"));
		
		// The three buttons stack in a column at x 0.84, with y 0.34, 0.19 and 0.04 from top to
		// bottom.
		iTween.MoveTo(playGui.gameObject, iTween.Hash("x",  .84f, "y", .34f, "time", 0.5, "delay", 0.1, "easetype", "linear"));
		iTween.MoveTo(settGui.gameObject, iTween.Hash("x",  .84f, "y", .19f, "time", 0.5, "delay", 0.1, "easetype", "linear"));
		iTween.MoveTo(storeGui.gameObject, iTween.Hash("x",  .84f, "y", .04f, "time", 0.5, "delay", 0.1, "easetype", "linear"));
	}
	
	//Level Selection Codes
	
	void SetLevelTextures(){
		
		
		GuiTextureSizer(nextGuiS, 56, 74);
		GuiTextureSizer(preGuiS, 56, 74);
		GuiTextureSizer(BackBtn_SL, 160, 93);
		GuiTextureSizer(selectLevelTGui, 300, 122);
		
		
		// Starts at 1 to match the click loop and TweenSelectionPage, which both ignore element 0.
		for (int i = 1; i<levels.Length; i++){
			GuiTextureSizer(levels[i], 160, 93);
		}
		
	}
	
	/// <summary>
	/// Resets levelindex to 0 and reuses TweenSelectionPage's case 0 to push every level button off
	/// the right edge, so the next showing starts from a known state.
	/// </summary>
	void DeTweenSelectionPage(){
		
		iTween.FadeTo(selectLevelTGui.gameObject, iTween.Hash("alpha",  0, "time", 0.1, "delay", 0.4, "easetype",  "easeOutQuint"));

		iTween.MoveTo(nextGuiS.gameObject, iTween.Hash("x",  -1, "time", 0.4, "delay", 0.1, "easetype", "spring"));
		iTween.MoveTo(preGuiS.gameObject, iTween.Hash("x",  -1, "time", 0.4, "delay", 0.1, "easetype", "spring"));
		iTween.MoveTo(BackBtn_SL.gameObject, iTween.Hash("x",  -1, "time", 0.4, "delay", 0.1, "easetype", "spring"));
		levelindex = 0;
		
		TweenSelectionPage();
	}
	
	/// <summary>
	/// Each visible page lays its five buttons out in two rows: three at y 0.37 with x 0.1, 0.27
	/// and 0.44, then two at y 0.2 with x 0.18 and 0.35.
	/// </summary>
	void TweenSelectionPage(){
		
		
		// levelindex picks the visible level page. 0 pushes all level buttons off the right edge,
		// 1 shows levels 1 to 5 and parks 6 to 10 offscreen, and 2 moves 1 to 5 off to the left
		// and brings 6 to 10 in. Any other value matches no case and moves nothing.
		switch(levelindex){
		case 0:


			iTween.MoveTo(levels[1].gameObject, iTween.Hash("x",  1.7, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[2].gameObject, iTween.Hash("x",  1.37, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[3].gameObject, iTween.Hash("x",  1.7, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[4].gameObject, iTween.Hash("x",  1.3, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[5].gameObject, iTween.Hash("x",  1.7, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[6].gameObject, iTween.Hash("x",  1.3, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[7].gameObject, iTween.Hash("x",  1.7, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[8].gameObject, iTween.Hash("x",  1.3, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[9].gameObject, iTween.Hash("x",  1.7, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[10].gameObject, iTween.Hash("x",  1.3, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			break;
		case 1:

			
			// On page 1 the next arrow fades in and moves on screen, while the previous arrow
			// fades out with no delay because there is no earlier page.
			iTween.FadeTo(selectLevelTGui.gameObject, iTween.Hash("alpha",  .5F, "time", 0.1, "delay", 0.4, "easetype",  "easeOutQuint"));

			
			iTween.FadeTo(nextGuiS.gameObject, iTween.Hash("alpha",  .5F, "time", 0.1, "delay", 0.4, "easetype",  "easeOutQuint"));
			iTween.FadeTo(preGuiS.gameObject, iTween.Hash("alpha",  0F, "time", 0.1,"delay", 0, "easetype", "easeOutQuint"));
			iTween.MoveTo(nextGuiS.gameObject, iTween.Hash("x",  .64, "time", 0.4, "delay", 0.1, "easetype", "spring"));
			
			iTween.MoveTo(levels[1].gameObject, iTween.Hash("x",  .1, "y", .37, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[2].gameObject, iTween.Hash("x",  .27, "y", .37, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[3].gameObject, iTween.Hash("x",  .44, "y", .37, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[4].gameObject, iTween.Hash("x",  .18, "y", .2, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[5].gameObject, iTween.Hash("x",  .35, "y", .2, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			
			iTween.MoveTo(levels[6].gameObject, iTween.Hash("x",  1.7, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[7].gameObject, iTween.Hash("x",  1.37, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[8].gameObject, iTween.Hash("x",  1.7, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[9].gameObject, iTween.Hash("x",  1.37, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[10].gameObject, iTween.Hash("x",  1.7, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			break;
		case 2:
			// Page 2 mirrors page 1: the previous arrow fades in and moves to the lower left, and
			// the next arrow fades out because this is the last page.
			iTween.FadeTo(preGuiS.gameObject, iTween.Hash("alpha",  .5F, "time", 0.1, "delay", 0.4, "easetype",  "easeOutQuint"));
			
			iTween.MoveTo(preGuiS.gameObject, iTween.Hash("x",  .07f, "y", .15f,"time", 0.4, "delay", 0.1, "easetype", "spring"));
			
			iTween.FadeTo(nextGuiS.gameObject, iTween.Hash("alpha",  0F, "time", 0.1,"delay", 0, "easetype", "easeOutQuint"));
			
			// Levels 1 to 5 keep their row heights while moving to x of -1, so they leave to the
			// left and can slide back in on the same rows.
			iTween.MoveTo(levels[1].gameObject, iTween.Hash("x",  -1, "y", .37, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[2].gameObject, iTween.Hash("x",  -1, "y", .37, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[3].gameObject, iTween.Hash("x",  -1, "y", .37, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[4].gameObject, iTween.Hash("x",  -1, "y", .2, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[5].gameObject, iTween.Hash("x",  -1, "y", .2, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			
			iTween.MoveTo(levels[6].gameObject, iTween.Hash("x",  .1, "y", .37, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[7].gameObject, iTween.Hash("x",  .27, "y", .37, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[8].gameObject, iTween.Hash("x",  .44, "y", .37, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[9].gameObject, iTween.Hash("x",  .18, "y", .2, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			iTween.MoveTo(levels[10].gameObject, iTween.Hash("x",  .35, "y", .2, "time", 0.5, "delay", 0.1, "easetype", "spring"));
			break;
		}
	}
	
	//HELI SELCTION CODE
	
	
	
	void SetHeliSelectionPage(){
		
		GuiTextureSizer(selectHeliTGui, 217, 101);
		
		
		
		GuiTextureSizer(nextH, 56, 74);
		GuiTextureSizer(preH, 56, 74);
		
		GuiTextureSizer(backGui, 160, 93);
		
	}
	
	/// <summary>
	/// Moving the buttons to x of 1 places them just past the right edge; the title fades to zero
	/// alpha rather than moving.
	/// </summary>
	void DeTweenMenu(){
		
		iTween.FadeTo(titileGui.gameObject, iTween.Hash("alpha",  0, "time", 0.1, "delay", 0.4, "easetype",  "easeOutQuint"));
		iTween.ScaleTo(titileGui.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.4, "easetype", "easeOutQuint"));
		
		iTween.MoveTo(playGui.gameObject, iTween.Hash("x",  1f, "y", .34f, "time", 0.5, "delay", 0.1, "easetype", "linear"));
		iTween.MoveTo(settGui.gameObject, iTween.Hash("x",  1f, "y", .19f, "time", 0.5, "delay", 0.1, "easetype", "linear"));
		// No y is given for storeGui, so it keeps its current height while sliding out.
		iTween.MoveTo(storeGui.gameObject, iTween.Hash("x",  1f, "time", 0.5, "delay", 0.1, "easetype", "linear"));
	}
	
	
		/// <summary>
		/// Brings the settings page to x 0 and moves moreGui into the x 0.84, y 0.19 slot that
		/// settGui leaves when DeTweenMenu runs.
		/// </summary>
		void TweenSetting(){
		
		// Resets the "ComeFrom" key so a later Start does not open on the helicopter page.
		PlayerPrefs.SetString("ComeFrom", "Menu");
		
		iTween.MoveTo(settPageobj.gameObject, iTween.Hash("x", 0F, "time", 0.5, "delay", 0.1, "easetype", "linear"));
		
		iTween.MoveTo(moreGui.gameObject, iTween.Hash("x",  .84f, "y", .19f, "time", 0.5, "delay", 0.1, "easetype", "linear"));
	}
		
	void DeTweenSetting(){
		
		
		PlayerPrefs.SetString("ComeFrom", "Menu");
		
		// The page moves back to x of -2 and moreGui to x of 1, both off screen.
		iTween.MoveTo(settPageobj.gameObject, iTween.Hash("x", -2F, "time", 0.5, "delay", 0.1, "easetype", "linear"));
		iTween.MoveTo(moreGui.gameObject, iTween.Hash("x",  1f, "y", .19f, "time", 0.5, "delay", 0.1, "easetype", "linear"));
	}
	
	void TweenStore(){
		
		iTween.MoveTo(storePageobj.gameObject, iTween.Hash("x", 0F, "time", 0.5, "delay", 0.1, "easetype", "linear"));
	}
		
	/// <summary>
	/// Also resets "ComeFrom" to "Menu"; the store page is parked further out, at x of -4.
	/// </summary>
	void DeTweenStore(){
		
		
		PlayerPrefs.SetString("ComeFrom", "Menu");
		
		iTween.MoveTo(storePageobj.gameObject, iTween.Hash("x", -4F, "time", 0.5, "delay", 0.1, "easetype", "linear"));
		
	}
	
	/// <summary>
	/// Scales each axis on its own by the screen-to-reference ratio, so aspect ratio follows the
	/// screen's. Example: on a 1920x1080 screen, 160x93 becomes 1920*160/1280 = 240 by 1080*93/800
	/// = 125.55 pixels. The inset starts at 0,0, so the texture's lower-left corner sits on the
	/// transform position.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
	guitextureName.pixelInset = new Rect (0f, 0f, 
	Screen.width * (textureWidth/buildTexPageWidth), 
	Screen.height * (textureHeight/buildTexPageHeight));
	}






}

/*
 * Drives a pause popup made of GUITexture buttons: Start scales each texture to the screen, and
 * Update polls for a left click on each button rect. Home loads "Menu", retry loads "Loading",
 * close moves this object to pauseObjPos and sends "HidePausePopUp" to the GameManager object, and
 * more-games calls the ads manager. The first three also set timeScale back to 1 and, if the
 * "Sound" pref is "On", restore the listener volume.
 */
using System;
using UnityEngine;

public class PauseHandler : MonoBehaviour
{
	private void Start()
	{
		this.GameM = GameObject.Find("GameManager");
		GuiTextureSizer(this.BoardGui, 667f, 422f);
		GuiTextureSizer(this.pauseTitle, 236f, 100f);
		GuiTextureSizer(this.homeGui, 160f, 93f);
		GuiTextureSizer(this.moreGameGui, 160f, 93f);
		GuiTextureSizer(this.retryGui, 160f, 93f);
		GuiTextureSizer(this.closeGui, 100f, 58f);
	}

	private void Update()
	{
		this.ButtonEvent();
	}

	private void ButtonEvent()
	{
		// Each check is separate, so a click on overlapping rects would run several branches in
		// the same frame.
		if (this.homeGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Time.timeScale = 1f;
			Debug.Log("Home");
			Application.LoadLevel("Menu");
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			this.EnableSound();
		}
		if (this.retryGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Application.LoadLevel("Loading");
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			Debug.Log("Retry");
			this.EnableSound();
			Time.timeScale = 1f;
		}
		if (this.closeGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			Time.timeScale = 1f;
			this.EnableSound();
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
			Debug.Log("Close");
			base.transform.position = this.pauseObjPos;
			this.GameM.SendMessage("HidePausePopUp");
		}
		if (this.moreGameGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
		{
			PromiseAdsManager.Instance.ShowMoreGamesNew();
		}
	}

	private void EnableSound()
	{
		if (PlayerPrefs.GetString("Sound") == "On")
		{
			AudioListener.volume = 1f;
		}
	}

	private void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		// Sizes are given for a 1280x800 layout and scaled per axis, so 667x422 on a 1920x1080
		// screen becomes about 1000.5x569.7 pixels, anchored at the inset's origin.
		guitextureName.pixelInset = new Rect(0f, 0f, Screen.width * (textureWidth / this.buildTexPageWidth), Screen.height * (textureHeight / this.buildTexPageHeight));
	}

	public GUITexture homeGui;

	public GUITexture retryGui;

	public GUITexture moreGameGui;

	public GUITexture BoxGui;

	private Vector3 pauseObjPos = new Vector3(-5f, 0f, 0f);

	public GUITexture panelPause;

	public GUITexture pauseTitle;

	public GUITexture closeGui;

	public GUITexture BoardGui;

	private float buildTexPageWidth = 1280f;

	private float buildTexPageHeight = 800f;

	private GameObject GameM;
}

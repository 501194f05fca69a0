/*
 * Runs the level-failed screen. Start sizes the GUI textures against a 1280×800 reference layout
 * and adds the last Score into the stored TotalScore. It then slides the score panels and buttons
 * in with iTween, and schedules the ad call at 0.35 s and the score labels at 1.5 s. After that,
 * Update polls the three buttons each frame, and OnGUI draws both PlayerPrefs values once
 * ActiveResult has set ShowResults.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

public class LevelFail : MonoBehaviour
{
  public GUITexture menuBg;
  
  public GUITexture clouds;

  public GUITexture HomeGui;

  public GUITexture retryGui;

  public GUITexture moreGui;

  public GUITexture levelCompleteGui;

  public GUITexture score_Gui;

  public GUITexture Tscore_Gui;

  public GUIStyle guiStyle;

  /// <summary>
  /// Gates the OnGUI labels so they appear at 1.5 s, after the last panel tween (0.6 s delay plus
  /// 0.75 s) has finished at 1.35 s.
  /// </summary>
  private bool ShowResults;

  /// <summary>
  /// Reference resolution that GuiTextureSizer divides by, so sizes below are given in 1280×800
  /// pixels.
  /// </summary>
  private float buildTexPageWidth = 1280;
  private float buildTexPageHeight = 800;


  void Start()
  {
    this.ShowResults = false;
    this.guiStyle.fontStyle = FontStyle.Bold;
    // Integer division, so a 1280-wide screen gives a font size of 36.
    this.guiStyle.fontSize = Screen.width/35;
    this.SetTexture();
    this.TweenPage();
    this.Invoke("ActiveResult",1.5f);
    this.Invoke("LevelFailAd",0.35f);


  }

 
  void SetTexture()
  {
    Debug.Log(menuBg.texture.height);
    menuBg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
    this.GuiTextureSizer(this.clouds, 1280, 561);
    this.GuiTextureSizer(this.retryGui, 160, 93);
    this.GuiTextureSizer(this.moreGui, 160, 93);
    this.GuiTextureSizer(HomeGui, 160, 93);
    this.GuiTextureSizer(levelCompleteGui, 206, 101);
    this.GuiTextureSizer(this.score_Gui, 640, 207);
    this.GuiTextureSizer(this.Tscore_Gui, 640, 207);
    Debug.Log(menuBg.texture.width);

    // Saving total score
    int totalScore = PlayerPrefs.GetInt("TotalScore") + PlayerPrefs.GetInt("Score");
    PlayerPrefs.SetInt("TotalScore", totalScore);
  }
  private void LevelFailAd()
  {
          PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
  }
  void Update()
  {
    this.ButtonEvent();
  }
  void ActiveResult()
  {
    this.ShowResults = true;
  }
  void OnGUI()
  {
    if (this.ShowResults)
    {
      // The rotation stays on GUI.matrix for the rest of this call, so both labels are tilted by
      // -13 degrees around (160, 30).
      GUIUtility.RotateAroundPivot(-13, new Vector2(160, 30));
      GUI.Label(new Rect(Screen.width / 6.5f, Screen.height / 2.225f, 100, 100), ": " + PlayerPrefs.GetInt("Score").ToString(), this.guiStyle);
      GUI.Label(new Rect(Screen.width / 6.5f, Screen.height / 1.78f, 100, 100), ": " + PlayerPrefs.GetInt("TotalScore"), this.guiStyle);
    }
  }
  private void ButtonEvent()
  {
    // A button fires only on the frame the left mouse button goes down while the pointer is inside
    // that texture's screen rectangle.
    if (retryGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
      {
        Debug.Log("Loading");
      AudioSource.PlayClipAtPoint((Resources.Load("BUTTON") as AudioClip), GameObject.FindWithTag("MainCamera").transform.position);
      // Retry differs from Home only by writing ComeFrom before loading the Menu scene.
      PlayerPrefs.SetString("ComeFrom", "Lcom");
      Application.LoadLevel("Menu");
      }
    if (HomeGui.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0))
      {
      Application.LoadLevel("Menu");
      AudioSource.PlayClipAtPoint((Resources.Load("BUTTON") as AudioClip), GameObject.FindWithTag("MainCamera").transform.position);
      }
    if (moreGui.GetScreenRect().Contains(Input.mousePosition)  && Input.GetMouseButtonDown(0))
      {
          PromiseAdsManager.Instance.ShowMoreGamesNew();
      }
  }
  void TweenPage()
  {
    // Targets are 0–1 screen fractions. The score panels land at the left, and the buttons stack
    // down the right at x 0.83 with staggered delays.
    iTween.MoveTo(score_Gui.gameObject,iTween.Hash("x",0.05,"y",0.43f,"time",0.75,"delay",0.3,"easetype",iTween.EaseType.easeInOutSine));
    iTween.MoveTo(Tscore_Gui.gameObject,iTween.Hash("x",0.065f,"y",0.32f,"time",0.75,"delay",0.6,"easetype",iTween.EaseType.easeInOutSine));

    iTween.MoveTo(retryGui.gameObject,iTween.Hash("x",0.83,"y",0.4,"time",0.75,"delay",0.1,"easetype",iTween.EaseType.easeInOutSine));
    iTween.MoveTo(moreGui.gameObject,iTween.Hash("x",0.83,"y",0.23,"time",0.75,"delay",0.3,"easetype",iTween.EaseType.easeInOutSine));
    iTween.MoveTo(HomeGui.gameObject,iTween.Hash("x",0.83,"y",0.05,"time",0.75,"delay",0.6,"easetype",iTween.EaseType.easeInOutSine));

  }
  
    void GuiTextureSizer (GUITexture guitextureName, float textureWidth , float textureHeight ) {//function to size GUI textures to look good on most devices
           // For example, a 160×93 button on a 1920×1080 screen gets 240 by 125.55 pixels. The
           // zero inset origin anchors it at its transform position.
           guitextureName.pixelInset = new Rect (0,0,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
      
  }
 
}

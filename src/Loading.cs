/*
 * Shows the loading screen for the level stored in PlayerPrefs. Start fits the background and
 * title to the screen, fades and shrinks the title with iTween, and fills taskText with that
 * level's goal. After 1.8 s it loads the scene named "Level" plus the number. Update advances an
 * angle that OnGUI applies around the wheel rectangle, restoring GUI.matrix afterwards.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
  public GUITexture menuBg;

  public GUITexture titileGui;

  public GUIText Loadtext;

  private Rect wheelPosition;

  /// <summary>
  /// Same point as the wheel rectangle's centre, but with y flipped to a bottom-left screen origin.
  /// </summary>
  private Vector2 wheelCenter;

  public GUIText taskText;

  /// <summary>
  /// Rotation in degrees, growing by 100 per second in Update.
  /// </summary>
  private float angle = 10f;

  private Vector2 deltaPivot = Vector2.zero;

  private float buildTexPageWidth = 1280;
  private float buildTexPageHeight = 800;

  void Start()
  {
    menuBg.pixelInset = new Rect(0,0,Screen.width,Screen.height);
    this.GuiTextureSizer(titileGui, 481.5f, 154.8f);
    // Both tweens wait 0.4 s. The title drops to half alpha in 0.1 s and scales to zero over 0.4
    // s.
    iTween.FadeTo(titileGui.gameObject,iTween.Hash("alpha",0.5,"time",0.1,"delay",0.4,"easetype","easeOutQuint"));
    iTween.ScaleTo(titileGui.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.4, "easetype", "easeOutQuint"));
    // The wheel's y and its size both derive from screen width; the size uses integer division,
    // e.g. 1280 / 7 gives 182.
    this.wheelPosition = new Rect(Screen.width/1.4f, Screen.width/3.8f, Screen.width/7, Screen.width/7);
    // On 1280×800 the rect is at x 914.29, y 336.84, size 182. That puts the centre at 1005.29 and
    // 800 − 336.84 − 91 = 372.16.
    this.wheelCenter = new Vector2(this.wheelPosition.x + this.wheelPosition.width * 0.5f, Screen.height - this.wheelPosition.y - this.wheelPosition.height * 0.5f);
    this.LoadTask();
    // The task text stays on screen for 1.8 s before the level scene loads.
    this.Invoke("LoadLevel",1.8f);
    this.taskText.fontSize = Screen.width/25;
    this.Loadtext.fontSize = Screen.width/25;
  }

  private void LoadLevel()
  {
    // Level 3 loads the scene "Level3", so scene names must follow this pattern.
    Application.LoadLevel("Level" + PlayerPrefs.GetInt("Level").ToString());
  }
  private void LoadTask()
  {
    // Values outside 1–10, including the 0 returned for a missing key, match no case and leave
    // taskText unchanged.
    switch (PlayerPrefs.GetInt("Level"))
      {
      case 1:
          this.taskText.text = "TASK :\nCollect 5 RINGS . \nTime Limit : 60 Sec";
          break;
      case 2:
          this.taskText.text = "TASK :\nCollect 8 RINGS . \nTime Limit : 60 Sec";
          break;
      case 3:
          this.taskText.text = "TASK :\nCollect 8 RINGS . \nTime Limit : 60 Sec";
          break;
      case 4:
          this.taskText.text = "TASK :\nCollect 10 RINGS . \nTime Limit : 1 Min ";
          break;
      case 5:
          this.taskText.text = "TASK :\nCollect 10 RINGS . \nTime Limit : 1 Min";
          break;
      case 6:
          this.taskText.text = "TASK :\nCollect 10 RINGS . \nTime Limit : 1 Min 20 Sec";
          break;
      case 7:
          this.taskText.text = "TASK :\nCollect 12 RINGS . \nTime Limit : 1 Min 20 Sec";
          break;
      case 8:
          this.taskText.text = "TASK :\nCollect 12 RINGS . \nTime Limit : 1 Min 40 Sec";
          break;
      case 9:
          this.taskText.text = "TASK :\nCollect 15 RINGS . \nTime Limit : 1 Min 40 Sec";
          break;
      case 10:
          this.taskText.text = "TASK :\nCollect 15 RINGS . \nTime Limit : 2 Min ";
          break;
      }
  }

 
  void Update()
  {
    this.angle += 100 * Time.deltaTime;
  }

  private void OnGUI()
  {
    Matrix4x4 matrix = GUI.matrix;
    GUIUtility.RotateAroundPivot(this.angle, this.wheelPosition.center);
    // Restoring the saved matrix keeps the rotation from affecting any GUI drawn after this call.
    GUI.matrix = matrix;
  }
  
    void GuiTextureSizer (GUITexture guitextureName, float textureWidth , float textureHeight ) {//function to size GUI textures to look good on most devices
           // Scales against the 1280×800 reference. The 481.5-wide title becomes 722.25 pixels
           // wide on a 1920-wide screen.
           guitextureName.pixelInset = new Rect (0,0,Screen.width*(textureWidth/buildTexPageWidth),Screen.height*(textureHeight/buildTexPageHeight));
      
  }
 
}

/*
 * Scales three GUI textures to the screen, then closes the task popup on a left click over its
 * background by destroying the popup objects, setting time scale back to 1, playing a click sound
 * and re-enabling TimeManager.
 */
using UnityEngine;

public class TaskHandler : MonoBehaviour {

	public GUITexture task_bg;
	public GUITexture task_tit;
	public GUITexture task_close;
	 GameObject TimeM;
	 GameObject TaskBox;
	 /// <summary>
	 /// Reference resolution; sizes given in Start are pixels at 1280x800.
	 /// </summary>
	 float buildTexPageWidth = 1280f;
	 float buildTexPageHeight = 800f;
	// Use this for initialization
	
	void Start () {
		GuiTextureSizer(task_bg,667,442);
		TimeM = GameObject.Find("TimeManager");
		TaskBox = GameObject.Find("TaskBox(Clone)");
		
		GuiTextureSizer(task_tit,188,94);
		GuiTextureSizer(task_close,100,58);
	}
	
	//Methods
	void Update () {
		if (task_bg.guiTexture.GetScreenRect().Contains(Input.mousePosition) == true) {
            if (Input.GetMouseButtonDown(0) == true) {
				//Destroy TaskContainer
				Destroy(TaskBox.gameObject);
				//Destroy TaskText
				GameObject g = GameObject.Find("TaskText(Clone)");
				Destroy(g);
				//UNPAUSE THE GAME
				Time.timeScale = 1;
				AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip , GameObject.FindWithTag("MainCamera").transform.position);
				TimeM.GetComponent<TimeManager>().enabled = true;
            }
       }
	}
	
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight){
		// On a 1920x1200 screen, 667x442 becomes 1000.5x663.
		guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth/buildTexPageWidth) , Screen.height * (textureHeight/buildTexPageHeight)); 
	}
}

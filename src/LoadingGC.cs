/*
 * Shows a loading screen: Start sizes the background and GUITextures to the screen, fades and
 * shrinks the title with iTween, and schedules LoadLevel after 1.8 seconds. Meanwhile Update
 * advances the angle, and OnGUI draws the wheel rotated by that angle.
 */
using UnityEngine;

public class LoadingGC : MonoBehaviour {
    public GUITexture menuBg;

    public GUITexture titileGui;
    public GUITexture LoadingGui;

    float buildTexPageWidth = 1280;
    float buildTexPageHeight = 800;

    public Texture2D wheelTexture;
    private Rect wheelPosition;
    private Vector2 wheelCenter;  // ホイールを回転させるときの中心座標


    float angle = 10;
    Vector2 deltaPivot = Vector2.zero;

    public GUIText taskText;

    //** 回転スピードは回転角速度[deg/sec]から、これを求めます。
    //    回転角速度は、fpsによってふり幅が変わるため、
    //    時間を気にする場合は、Time.deltaTimeを掛けます。
    void Start () {
        menuBg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        GuiTextureSizer(titileGui, 481.5f, 154.8f);
        GuiTextureSizer(LoadingGui, 649f, 50);

        iTween.FadeTo(titileGui.gameObject, iTween.Hash("alpha", 0.5, "time", 0.1, "delay", 0.4, "easetype", "easeOutQuint"));
        iTween.ScaleTo(titileGui.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.4, "delay", 0.4, "easetype", "easeOutQuint"));

        // Width and height both come from Screen.width, so the wheel stays square on any aspect
        // ratio.
        wheelPosition = new Rect(Screen.width/1.4f,Screen.width/3.8f, Screen.width/7, Screen.width/7); 
        wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
        Invoke("LoadLevel", 1.8f);
    }

    void LoadLevel() {
        // GetInt returns 0 when the key is missing, so this would load "Level0".
        Application.LoadLevel("Level" + PlayerPrefs.GetInt("Level").ToString()) ;
    }

    void Update() {
        // This is 100 degrees per second, whatever the frame rate.
        angle += 100f * Time.deltaTime;
    }

    void OnGUI() {
        // 現在のマトリクスを保存（いじるので）
        Matrix4x4 matrixBackup = GUI.matrix;

        // ホイールの中心座標を軸に、マトリクスを回転させる
        GUIUtility.RotateAroundPivot(angle, wheelPosition.center);

        GUI.DrawTexture(wheelPosition, wheelTexture);

        // いじったマトリクスを、元に戻す
        GUI.matrix = matrixBackup;
    }

    //GUITextureサイズを調整--GUITextureNmaes、GUITexture加工時元Width、GUITexture加工時元Height
    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight) {
        // Scales the size at 1280x800 to the current screen; for example, the title on a 1920x1200
        // screen becomes 722.25 by 232.2 pixels.
        guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
    }

}

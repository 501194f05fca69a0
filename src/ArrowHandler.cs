/*
 * Draws a texture as a screen-space arrow, rotated by an angle read each GUI pass from the world Y
 * position of the scene object named "ArrowP". The rect, pivot and angle are rebuilt before every
 * draw, and the object is searched for again while it is missing.
 */
using UnityEngine;

public class ArrowHandler : MonoBehaviour
{
    public Texture2D texture;
    public float angle;
    public Vector2 size;
    public Vector2 pos;

    private Rect rect;
    private Vector2 pivot;
    private GameObject follow3DArrow;

    void Start()
    {
        UpdateSettings();
        Find3DArrow();
    }

    void UpdateSettings()
    {
        // Width and height are fractions of the screen, while the offsets subtract raw size values
        // from pos; for example, size (0.2, 0.1) on a 1000x500 screen gives a 200x50 rect.
        rect = new Rect(pos.x - size.x *0.1f, pos.y - size.y * 0.5f, Screen.width * size.x, Screen.height * size.y);
        // The pivot is the rect's centre, so a rect at (0, 0, 200, 50) rotates about (100, 25).
        pivot = new Vector2(rect.xMin + rect.width * 0.5f, rect.yMin + rect.height * 0.5f);
        if (follow3DArrow) { angle = follow3DArrow.gameObject.transform.position.y; }
        else Find3DArrow();
    }

    void OnGUI()
    {
        UpdateSettings();

        Matrix4x4 backupMatrix = GUI.matrix;

        GUIUtility.RotateAroundPivot(angle, pivot);
         GUI.DrawTexture(rect, texture);

        // Restoring the saved matrix keeps the rotation from affecting later GUI drawing.
        GUI.matrix = backupMatrix;
    }
    void Find3DArrow()
    {
        if (GameObject.Find("ArrowP"))
        {
            follow3DArrow = GameObject.Find("ArrowP");
            Debug.Log("Follow3dArrow Found");
        }
    }
}

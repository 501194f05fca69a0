/*
 * Runs the in-app store screen. A tap inside one of three button textures starts the purchase
 * whose product ID sits at index 0, 1 or 2 of IntegerInApps.Instance.allSkus. At start, buttons
 * are hidden when saved preferences show their content is already owned. While enabled, the
 * component listens for purchase failures, and the failure handler clears the onTimeclick flag
 * that every button checks before reacting.
 */
using UnityEngine;

public class JStore : MonoBehaviour {
    GUITexture Store_Text, noads, unlockguns, unlockgunslevels, Exit_BT, Buy1, Buy2, Buy3;
    public GUITexture btn1, btn2,btn3;
    Vector3 Store_Textpos = new Vector3(0.4f, 0.85f, 2f);
    Vector3 noadspos = new Vector3(0.06f, 0.19f, 1f);
    Vector3 unlockgunspos = new Vector3(0.36f, 0.19f, 1f);
    Vector3 unlockgunslevelspos = new Vector3(0.66f, 0.19f, 1f);
    Vector3 Exit_BTpos = new Vector3(0.0f, 0.0f, 2f);
    Vector3 Buy1pos = new Vector3(0.11f, 0.15f, 1f);
    Vector3 Buy2pos = new Vector3(0.42f, 0.15f, 1f);
    Vector3 Buy3pos = new Vector3(0.71f, 0.15f, 1f);
    Color defaultColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    /// <summary>
    /// Darker tint applied to a button when it is tapped.
    /// </summary>
    Color clickColor = new Color(0.15f, 0.15f, 0.15f, 0.5f);
    /// <summary>
    /// When true, taps on all three buttons are ignored.
    /// </summary>
    bool onTimeclick;
    bool mgamesclicked;
    GUITexture currentClickBtn;
    public GameObject storeObj;
    void Start() {
        checkLocks();
        onTimeclick = false;
        string[] appKeys = { "com.daldalor.helicopterflightsimulator3d.noads", "com.daldalor.helicopterflightsimulator3d.unlockallhelicopters", "com.daldalor.helicopterflightsimulator3d.unlockallhelicoptersandlevels" };
    }
    void OnEnable() {
        // This subscription is paired with the removal in OnDisable, so the handler runs only
        // while the store is enabled.
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
    }
    void OnDisable() {
        GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
    }
    void checkLocks()
    {
        // PlayerPrefs returns an empty string for a missing key, so an unset key leaves the button
        // visible.
        if (PlayerPrefs.GetString(gameEnum.NoAds) == "true")
        {
            btn1.gameObject.SetActive(false);
        }

        // This button is hidden only when all five helicopter lock keys read exactly "false". A
        // missing key keeps it shown.
        if (PlayerPrefs.GetString("IsHeliLock1") == "false" && PlayerPrefs.GetString("IsHeliLock2") == "false" && PlayerPrefs.GetString("IsHeliLock3") == "false" && PlayerPrefs.GetString("IsHeliLock4") == "false" && PlayerPrefs.GetString("IsHeliLock5") == "false")
        {
            btn2.gameObject.SetActive(false);
        }

        // This check adds one rule to the previous one: the stored unlocked-level count must be at
        // least 10. A count of 9 keeps btn3 visible.
        if (PlayerPrefs.GetString("IsHeliLock1") == "false" && PlayerPrefs.GetString("IsHeliLock2") == "false" && PlayerPrefs.GetString("IsHeliLock3") == "false" && PlayerPrefs.GetString("IsHeliLock4") == "false" && PlayerPrefs.GetString("IsHeliLock5") == "false" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10)
        {
            btn3.gameObject.SetActive(false);
        }

        
    }

    void purchaseFailedEvent(string error)
    {
        // Clearing the flag lets the buttons accept taps again after a failed purchase.
        onTimeclick = false;

        string[] appKeys = { "com.daldalor.helicopterflightsimulator3d.noads", "com.daldalor.helicopterflightsimulator3d.unlockallhelicopters", "com.daldalor.helicopterflightsimulator3d.unlockallhelicoptersandlevels" };
    }

    void queryInventoryFailedEvent(string error)
    {

    }
    void Update() {

        if (Input.GetMouseButtonDown(0))
        {
            MovingControls(Input.mousePosition);
        }
    }

    void MovingControls(Vector2 position)
    {

        // GetScreenRect is in pixels with a bottom-left origin, the same space as
        // Input.mousePosition. The three checks are separate ifs, so every rect containing the
        // point starts its own purchase.
        if (btn1.GetScreenRect().Contains(position) && onTimeclick == false)
        {
            AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
            Debug.Log("Btn Click1");
            GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
            btn1.color = clickColor;
            // This records which button was tapped most recently.
            currentClickBtn = btn1;


        }
        if (btn2.GetScreenRect().Contains(position) && onTimeclick == false)
        {
            AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
            Debug.Log("Btn Click2");
            GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);
            btn2.color = clickColor;
            currentClickBtn = btn2;

        }

        if (btn3.GetScreenRect().Contains(position) && onTimeclick == false)
        {
            AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
            Debug.Log("Btn Click3");
            GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[2]);
            btn3.color = clickColor;
            currentClickBtn = btn3;

        }



    }
  

}

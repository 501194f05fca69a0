/*
 * Turns this object every frame to face a scene object named Ring1 through Ring12. It takes the
 * lowest-numbered one that exists and picks a new target only when none is held or the held one
 * has been destroyed.
 */
using UnityEngine;

public class ArrowLookAt : MonoBehaviour {
    GameObject lookatObj;

	void Start () {
        LookTheArrow();
	}

    /// <summary>
    /// The names are tried in numeric order, and the first match wins. If Ring1 is gone and Ring2
    /// and Ring5 exist, Ring2 is chosen. If none exists, lookatObj is left unchanged.
    /// </summary>
    void LookTheArrow()
    {
        if (GameObject.Find("Ring1") != null)
        {
            lookatObj = GameObject.Find("Ring1");

        }
        else if (GameObject.Find("Ring2") != null)
        {
            lookatObj = GameObject.Find("Ring2");
           
        }
        else if (GameObject.Find("Ring3") != null)
        {
            lookatObj = GameObject.Find("Ring3");
            
        }
        else if (GameObject.Find("Ring4") != null)
        {
            lookatObj = GameObject.Find("Ring4");
          
        }
        else if (GameObject.Find("Ring5") != null)
        {
            lookatObj = GameObject.Find("Ring5");
            
        }
        else if (GameObject.Find("Ring6") != null)
        {
            lookatObj = GameObject.Find("Ring6");
           
        }
        else if (GameObject.Find("Ring7") != null)
        {
            lookatObj = GameObject.Find("Ring7");
          
        }
        else if (GameObject.Find("Ring8") != null)
        {
            lookatObj = GameObject.Find("Ring8");
            
        }
        else if (GameObject.Find("Ring9") != null)
        {
            lookatObj = GameObject.Find("Ring9");

        }
        else if (GameObject.Find("Ring10") != null)
        {
            lookatObj = GameObject.Find("Ring10");
           
        }
        else if (GameObject.Find("Ring11") != null)
        {
            lookatObj = GameObject.Find("Ring11");

        }
        else if (GameObject.Find("Ring12") != null)
        {
            lookatObj = GameObject.Find("Ring12");

        }

    }

	void Update () {
        // Unity treats a destroyed object as false here, so losing the current ring makes the next
        // frame search again. While no ring exists, that search repeats on every frame.
        if(lookatObj) transform.LookAt(lookatObj.transform);
        else LookTheArrow();

	}
}

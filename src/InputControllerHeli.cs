/*
 * Flies the helicopter on each physics step. An engine flag gates stick steering and climbing, and
 * a speed value creeps toward a shared slider target to push the craft forward. The horizontal
 * stick also picks a banking animation. Tagged collisions trigger a crash, a level failure or a
 * ring pickup, and the last two are reported to the GameManager object found in Start.
 */
using UnityEngine;

public class InputControllerHeli : MonoBehaviour {

	public float speed ;
	public float turnSpeed ;
	private GameObject gameM;
	public GameObject planeObj;

	public float boundaryRight;
	public  float boundaryLeft;
	public float boundaryUp;
	public float boundaryDown;
	public GameObject boundaryObj;
	public  GameObject stateBoundary;
	public  GameObject rightBoundary;
	
	public float fSpeed = 2;
	public float tiltAngle = 30;
	public	float smooth = 2; 

	public static bool isRight = false;
	public Animator anim;
	private float speedSlider;

	/// <summary>
	/// Target forward speed; speedSlider moves toward it by fixed steps in every FixedUpdate.
	/// </summary>
	public static float vSliderValue;

	void Start ()
	{
		gameM=GameObject.Find("GameManager");
	}

	void Update ()
	{
	}

	void FixedUpdate()
	{

		ControlInputsFront ();
	}

	void SetBoundary()
	{
		boundaryRight=boundaryObj.transform.position.x+18;
		boundaryLeft=boundaryObj.transform.position.x-18;
	}

	void ControlInputsFront()
	{
		float moveRight=0;
		float moveUp=0;
		
		if (EngineOnOff.isEngineStart) {
				moveRight = CrossPlatformInput.GetAxis ("Horizontal") * turnSpeed * Time.deltaTime;
				moveUp = CrossPlatformInput.GetAxis ("Vertical") * speed * Time.deltaTime;

		}
		// Ramps speedSlider up by 0.3 and down by 0.5 per step; when the two values are equal both
		// branches run, e.g. target 1 and speed 1 give 1.3, then 0.8.
		if(vSliderValue>=speedSlider)
		{
				speedSlider=speedSlider+0.3f;

		}
		if(vSliderValue<=speedSlider && speedSlider > 0 )
		{
			speedSlider = speedSlider - 0.5f;
		}

		// Forward motion sits outside the engine check, so it depends only on speedSlider.
		transform.Translate (Vector3.forward * speedSlider * Time.deltaTime);
		transform.Translate (Vector3.up * moveUp);
		transform.Rotate (Vector3.up * moveRight);

		float tiltAroundZ =  CrossPlatformInput.GetAxis("Horizontal")* tiltAngle;
		Quaternion target = Quaternion.Euler (0, 0, tiltAroundZ);
		
		// Between -4 and 4 degrees, except exactly 0, none of these branches runs and the animator
		// keeps its previous value.
		if (tiltAroundZ > 4) {
			anim.SetInteger("speed", -2);
				}

		if (tiltAroundZ == 0) {
			anim.SetInteger("speed", 0);
				}

		if (tiltAroundZ < -4) {
			anim.SetInteger("speed", 2);
				}

	}
	
	void OnCollisionEnter(Collision col)
	{
		// An obstacle hit stores the pause flag as a string and turns on gravity so the body
		// falls; only a ring hit removes the other object.
		if(col.gameObject.tag =="Obsticle")
		{
			PlayerPrefs.SetString("isGamePause","true");
			rigidbody.useGravity=true;
			Debug.Log("Game OVer");
			Instantiate(Resources.Load("Explosion"), transform.position, transform.rotation);
			AudioSource.PlayClipAtPoint((Resources.Load("CRASH") as AudioClip),GameObject.FindWithTag("MainCamera").transform.position);

			
		}else if(col.gameObject.tag =="BlastEffect")
		{
			gameM.SendMessage("LevelFailByTime");
			Debug.Log("LevelFail");
			Instantiate(Resources.Load("Explosion"), transform.position, transform.rotation);

		}
		else if(col.gameObject.tag =="WaterEffect")
		{
			gameM.SendMessage("LevelFailByTime");
			Debug.Log("LevelFail");
			Instantiate(Resources.Load("WaterEffect"), transform.position, transform.rotation);
			AudioSource.PlayClipAtPoint((Resources.Load("WaterCrash") as AudioClip),GameObject.FindWithTag("MainCamera").transform.position);

			
		}
		else if(col.gameObject.tag =="Ring")
		{
			Destroy(col.gameObject);
			gameM.SendMessage("CheckLevelComplete");
			Debug.Log("Coins Collected");
			AudioSource.PlayClipAtPoint((Resources.Load("Collect") as AudioClip),GameObject.FindWithTag("MainCamera").transform.position);
			
		}
		
	}
}

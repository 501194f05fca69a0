using UnityEngine;

public class JoinnerHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag =="Hook")
		{
			// ResetMass goes to the hook's current parent before the hook is re-parented here.
			col.transform.parent.SendMessage("ResetMass");
			col.transform.position=transform.position;
			col.transform.parent=transform;
		}
	}
}

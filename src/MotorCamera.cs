/*
 * Keeps the camera behind the object tagged "Player" each frame. It eases its yaw and pitch toward
 * the target's with SmoothDampAngle, then sets it at a pivot height above the target and pulls it
 * in along its back direction when a raycast finds an obstacle closer than distance. Start
 * publishes the instance statically and throws if no "Player" object exists.
 */
using UnityEngine;

public class MotorCamera : MonoBehaviour
{
	private void Start()
	{
		MotorCamera.instance = this;
		this.target = GameObject.FindWithTag("Player").transform;
	}

	private void Update()
	{
		this.follow();
	}

	private void follow()
	{
		if (this.target != null)
		{
			float yAngle = Mathf.SmoothDampAngle(base.transform.eulerAngles.y, this.target.eulerAngles.y + this.backAngle, ref this.yVelocity, this.smooth);
			float xAngle = Mathf.SmoothDampAngle(base.transform.eulerAngles.x, this.target.eulerAngles.x + this.Angle, ref this.xVelocity, this.smooth);
			Vector3 position = this.target.position;
			position += Quaternion.Euler(0f, yAngle, 0f) * new Vector3(0f, 0f, this.distance);
			base.transform.position = position;
			base.transform.eulerAngles = new Vector3(xAngle, yAngle, 0f);
			Vector3 backDirection = base.transform.rotation * -Vector3.forward;
			// Example: distance 5 and a hit 3 units behind the pivot give 3, so the camera sits in
			// front of the obstacle instead of behind it.
			float distance = this.AdjustLineOfSight(this.target.position + new Vector3(0f, this.height, 0f), backDirection);
			base.transform.position = this.target.position + new Vector3(0f, this.height, 0f) + backDirection * distance;
		}
	}

	private float AdjustLineOfSight(Vector3 target, Vector3 direction)
	{
		RaycastHit raycastHit;
		if (Physics.Raycast(target, direction, out raycastHit, this.distance, this.lineOfSightMask.value))
		{
			return raycastHit.distance;
		}
		return this.distance;
	}

	public Transform target;

	public float smooth = 0.3f;

	public float distance = 5f;

	public float height = 5f;

	public float Angle = 20f;

	private float yVelocity;

	private float xVelocity;

	private float backAngle;

	public static MotorCamera instance;

	public LayerMask lineOfSightMask = 0;
}

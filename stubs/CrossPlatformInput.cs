// Stand-in for Unity's CrossPlatformInput: answers the engine stand-in's axis values.
using UnityEngine;

public static class CrossPlatformInput
{
	public static float GetAxis (string name) { return Input.GetAxis (name); }
}

// The scenes, built in code as the editor would have laid them out; missing art is a blank texture
// or clip named after its field.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Program
{
	static void Register ()
	{
	}
}

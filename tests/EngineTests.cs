using UnityEngine;
using Xunit;

public class EngineTests
{
	[Fact]
	public void UnknownSceneIsRefusedWithUnitysError ()
	{
		Program.Begin ();
		Application.LoadLevel ("Nowhere");
		Assert.True (Play.Logged ("Level 'Nowhere' (-1) couldn't be loaded"));
	}
}

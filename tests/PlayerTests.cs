using UnityEngine;
using Xunit;

public class PlayerTests : Play
{
	Controller Player ()
	{
		Controller player = Object ("Player").AddComponent<Controller> ();
		player.eyes = Object ("Eyes");
		return player;
	}

	[Fact]
	public void WalksAlongItsFacingAndSprintsWithShift ()
	{
		Controller player = Player ();
		player.transform.Rotate (0, 90, 0);
		Engine.SetAxis ("Vertical", 1);
		Engine.Frame (10);
		Assert.Equal (2 * 10 * Time.deltaTime, player.transform.position.x, 4);
		Engine.Hold (KeyCode.LeftShift);
		Engine.Frame (10);
		Assert.Equal (7 * 10 * Time.deltaTime, player.transform.position.x, 4);
		Engine.Release (KeyCode.LeftShift);
		Engine.Frame (10);
		Assert.Equal (9 * 10 * Time.deltaTime, player.transform.position.x, 4);
		Assert.Equal (0, player.transform.position.z, 4);
	}
}

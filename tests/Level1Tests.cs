/*
 * Runs two level-one scripts through the engine's frames on objects placed along x: the tutorial
 * objects hide once the wall nears its end point, and R sets a skybox that depends on how far the
 * player is from the lamp.
 */
using UnityEngine;
using Xunit;

public class Level1Tests : Play
{
	[Fact]
	public void TutorialIsHiddenOnceTheWallReachesTheEnd ()
	{
		DestroyWall tutorial = Object ("Tutorial").AddComponent<DestroyWall> ();
		tutorial.Wall = At (5);
		tutorial.EndPoint = At (0);
		tutorial.Text = Object ("Text");
		tutorial.Detector = Object ("Detector");
		tutorial.Entrance = Object ("Entrance");
		tutorial.End = Object ("End");
		Engine.Frame ();
		Assert.True (Shown (tutorial.Text, tutorial.Detector, tutorial.Entrance, tutorial.End));
		// At distance 5 from the end point everything stayed shown; at distance 1 all four objects
		// hide within one frame.
		tutorial.Wall.position = new Vector3 (1, 0, 0);
		Engine.Frame ();
		Assert.True (Hidden (tutorial.Text, tutorial.Detector, tutorial.Entrance, tutorial.End));
	}

	[Fact]
	public void RNearTheLampChangesTheSkybox ()
	{
		EasterEgg egg = Object ("Egg").AddComponent<EasterEgg> ();
		egg.Skybox1 = new Material ();
		egg.Skybox2 = new Material ();
		egg.Player = At (0);
		egg.Lamp = At (5);
		Engine.Press (KeyCode.R);
		Assert.Same (egg.Skybox1, RenderSettings.skybox);
		// At distance 5 from the lamp, R left Skybox1 in place; at distance 2, R switches to
		// Skybox2.
		egg.Player.position = new Vector3 (3, 0, 0);
		Engine.Press (KeyCode.R);
		Assert.Same (egg.Skybox2, RenderSettings.skybox);
	}
}

/*
 * Runs the player, camera, pause, cursor and menu scripts through held keys, axes and frames.
 * Distances are checked against Time.deltaTime, which is 0.02 while the game runs. A script's
 * Update runs in the order its object was created, and that order decides what moves in the frame
 * of a key press.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerTests : Play
{
	[Fact]
	public void WalksAlongItsFacingAndSprintsWithShift ()
	{
		Controller player = Player ();
		player.transform.Rotate (0, 90, 0);
		Engine.SetAxis ("Vertical", 1);
		Engine.Frame (10);
		// A 90 degree turn about Y makes forward +x. The player walks 2 units a second, so ten
		// frames give 0.4; sprinting adds 5 a second (1.0 more); walking again adds 0.4, for 1.8
		// in all.
		Assert.Equal (2 * 10 * Time.deltaTime, player.transform.position.x, 4);
		Engine.Hold (KeyCode.LeftShift);
		Engine.Frame (10);
		Assert.Equal (7 * 10 * Time.deltaTime, player.transform.position.x, 4);
		Engine.Release (KeyCode.LeftShift);
		Engine.Frame (10);
		Assert.Equal (9 * 10 * Time.deltaTime, player.transform.position.x, 4);
		Assert.Equal (0, player.transform.position.z, 4);
	}

	//Either Shift shows the running object and hides the walking one while held
	static void ShiftSwaps (GameObject running, GameObject walking)
	{
		foreach (KeyCode shift in new[] { KeyCode.LeftShift, KeyCode.RightShift }) {
			Engine.Hold (shift);
			Engine.Frame ();
			Assert.True (Shown (running) && Hidden (walking));
			Engine.Release (shift);
			Engine.Frame ();
			Assert.True (Shown (walking) && Hidden (running));
		}
	}

	[Fact]
	public void BreathesFastWhileSprinting ()
	{
		BreathingDetector breathing = Object ("Player").AddComponent<BreathingDetector> ();
		breathing.fastBreath = Object ("Fast");
		breathing.slowBreath = Object ("Slow");
		breathing.slowBreath.SetActive (false);
		Engine.Frame ();
		// The first frame already swaps the two breaths, whatever they were set to.
		Assert.True (Shown (breathing.slowBreath) && Hidden (breathing.fastBreath));
		ShiftSwaps (breathing.fastBreath, breathing.slowBreath);
	}

	[Fact]
	public void ChangesCameraWhileSprinting ()
	{
		CameraChanger changer = Object ("Player").AddComponent<CameraChanger> ();
		changer.Camera1 = Object ("Walking");
		changer.Camera2 = Object ("Running");
		changer.Camera2.SetActive (false);
		ShiftSwaps (changer.Camera2, changer.Camera1);
	}

	[Fact]
	public void MouseTurnsPlayerAndTiltsEyesUpToSixtyDegrees ()
	{
		Controller player = Player ();
		Engine.SetAxis ("Mouse X", 30);
		Engine.SetAxis ("Mouse Y", 100);
		Engine.Frame ();
		// A Mouse X of 30 turns the body 30 degrees, so forward.x is sin 30 = 0.5. A Mouse Y of
		// 100 pitches the eyes only to the 60 degree limit, so forward.y is sin 60 = 0.866, and
		// -300 stops at -60.
		Assert.Equal (0.5, player.transform.forward.x, 4);
		Assert.Equal (0.866, player.eyes.transform.forward.y, 3);
		Engine.SetAxis ("Mouse X", 0);
		Engine.SetAxis ("Mouse Y", -300);
		Engine.Frame ();
		Assert.Equal (0.5, player.transform.forward.x, 4);
		Assert.Equal (-0.866, player.eyes.transform.forward.y, 3);
	}

	[Fact]
	public void BillboardTurnsUprightToFaceTheCamera ()
	{
		Object ("Camera").AddComponent<Camera> ().transform.position = new Vector3 (3, 5, 4);
		Transform billboard = Object ("Sign").AddComponent<CameraFacing> ().transform;
		Engine.Frame ();
		// With the camera at (3, 5, 4), the 3-4-5 triangle on the ground gives a forward of (0.6,
		// 0, 0.8). The height of 5 is ignored, so up stays (0, 1, 0).
		Assert.Equal (0.6, billboard.forward.x, 4);
		Assert.Equal (0.8, billboard.forward.z, 4);
		Assert.Equal (1, billboard.up.y, 4);
	}

	[Fact]
	public void EscapePausesAndResumes ()
	{
		Controller player = Player ();
		PauseDetector pause = Object ("Pause").AddComponent<PauseDetector> ();
		pause.PauseScreen = Object ("Pause Screen");
		pause.Player = player.gameObject;
		Engine.SetAxis ("Vertical", 1);
		Engine.Press (KeyCode.Escape);
		Engine.Frame (10);
		Assert.True (Shown (pause.PauseScreen) && !player.enabled);
		Assert.Equal (0, Time.timeScale);
		// The player's object was made first, so it walks one frame (0.04) in the Escape frame
		// before being disabled. In the resume frame the list of behaviours leaves it out, and it
		// walks again only on the following frame.
		Assert.Equal (0.04, player.transform.position.z, 4);
		Engine.Press (KeyCode.Escape);
		Engine.Frame ();
		Assert.True (Hidden (pause.PauseScreen) && player.enabled);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (0.08, player.transform.position.z, 4);
	}

	[Fact]
	public void CursorShowsOnlyWhilePaused ()
	{
		CursorHider hider = Object ("Pause").AddComponent<CursorHider> ();
		hider.PauseMenu = Object ("Pause Menu");
		hider.PauseMenu.SetActive (false);
		Engine.Frame ();
		// The cursor follows the pause menu: hidden while the menu is hidden, shown while it is
		// shown.
		Assert.False (Cursor.visible);
		hider.PauseMenu.SetActive (true);
		Engine.Frame ();
		Assert.True (Cursor.visible);
	}

	[Fact]
	public void PauseMenuButtonsResumeAndQuit ()
	{
		int quits = 0;
		Application.quitting += () => quits++;
		PauseScreenClick click = Object ("Buttons").AddComponent<PauseScreenClick> ();
		click.PauseMenu = Object ("Pause Menu");
		click.Unpause ();
		Assert.True (Hidden (click.PauseMenu));
		Assert.Equal (0, quits);
		click.Exit ();
		Assert.Equal (1, quits);
	}

	[Fact]
	public void MenuScreensShowTheCursor ()
	{
		Object ("Menu").AddComponent<ShowCursor> ();
		Cursor.visible = false;
		Engine.Frame ();
		Assert.True (Cursor.visible);
	}

	[Fact]
	public void ButtonsLoadScenes ()
	{
		Object ("Start").AddComponent<Level1> ().LoadScene ();
		Assert.Equal ("Maze", SceneManager.GetActiveScene ().name);
		Object ("Back").AddComponent<MainMenu> ().Main ();
		Assert.Equal ("Main Menu", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void QuitButtonsAndDeathQuit ()
	{
		int quits = 0;
		Application.quitting += () => quits++;
		Object ("Quit").AddComponent<Quit> ().Close ();
		Object ("Quit").AddComponent<Quit2> ().Quit ();
		Object ("Death").AddComponent<ExitGame> ();
		// Both buttons quit as soon as they are called, but ExitGame does not quit when it is
		// added; it quits on its first frame.
		Assert.Equal (2, quits);
		Engine.Frame ();
		Assert.Equal (3, quits);
	}

	[Fact]
	public void FlycamLooksMovesClimbsAndTogglesCursorLock ()
	{
		Transform cam = Object ("Flycam").AddComponent<ExtendedFlycam> ().transform;
		Engine.SetAxis ("Vertical", 1);
		Engine.Frame ();
		Assert.True (Screen.lockCursor);
		Engine.Hold (KeyCode.LeftShift);
		Engine.Frame ();
		Engine.Release (KeyCode.LeftShift);
		Engine.Hold (KeyCode.RightControl);
		Engine.Frame ();
		// Moving forward covers 0.2 in a plain frame, three times that (0.6) with Shift, and a
		// quarter of it (0.05) with Control.
		Assert.Equal (0.2 + 0.6 + 0.05, cam.position.z, 4);
		Engine.SetAxis ("Vertical", 0);
		Engine.Press (KeyCode.Q);
		// With Vertical at 0, Q raises the camera 0.08 in one frame and E lowers it by the same
		// amount.
		Assert.Equal (0.08, cam.position.y, 4);
		Engine.Press (KeyCode.E);
		Assert.Equal (0, cam.position.y, 4);
		Engine.SetAxis ("Mouse X", 50);
		Engine.SetAxis ("Mouse Y", 25);
		Engine.Press (KeyCode.End);
		// Mouse X 50 and Mouse Y 25 in one frame turn the camera 45 degrees right and 45 degrees
		// up. End unlocks the cursor that the first frame locked.
		Assert.Equal (0.7071, cam.forward.x, 4);
		Assert.Equal (0.7071, cam.forward.y, 4);
		Assert.False (Screen.lockCursor);
	}
}

// A short example that plays the engine's part: it builds in code the objects that each scene would
// hold (the scenes are not written), wires the scripts' fields as the inspector would, and runs the
// engine's frames with a player's input. Its one argument: how many frames the player walks.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// With the default 100, walking at 0.04 a frame reaches z 4 and the 50 sprint frames at 0.1 add 5,
// so the player stands about 1 short of the pedestal at z 10 before Escape.
int walk = args.Length > 0 ? int.Parse (args [0]) : 100;
Controller player = null;
BreathingDetector breathing = null;
CameraChanger cameras = null;
PauseDetector pause = null;
Application.quitting += () => Console.WriteLine ("the quit button quits the game");

//Main Menu: the start button
SceneManager.LoadScene ("Main Menu");
Level1 start = new GameObject ("Start Button").AddComponent<Level1> ();
Engine.Frame ();
Show ("main menu");
// This stands for a click. LoadScene marks every object made so far for destroy at the end of the
// next frame, so the maze objects below must be built after it to survive.
start.LoadScene ();

//Maze: the player, the pause screen and, 10 ahead of the player, the final pedestal
player = new GameObject ("Player").AddComponent<Controller> ();
player.eyes = new GameObject ("Walking Camera");
player.eyes.AddComponent<Camera> ();
breathing = player.gameObject.AddComponent<BreathingDetector> ();
breathing.fastBreath = new GameObject ("Fast Breath");
breathing.slowBreath = new GameObject ("Slow Breath");
cameras = player.gameObject.AddComponent<CameraChanger> ();
cameras.Camera1 = player.eyes;
cameras.Camera2 = new GameObject ("Running Camera");
cameras.Camera2.SetActive (false);
pause = new GameObject ("Pause").AddComponent<PauseDetector> ();
pause.PauseScreen = new GameObject ("Pause Screen");
pause.Player = player.gameObject;
pause.gameObject.AddComponent<CursorHider> ().PauseMenu = pause.PauseScreen;
Puzzle3Code final = new GameObject ("Final Pedestal").AddComponent<Puzzle3Code> ();
final.Player = player.transform;
final.Pedestal1 = new GameObject ("Pedestal").transform;
final.Pedestal1.position = new Vector3 (0, 0, 10);
Engine.Frame ();
Show ("start clicked");

Engine.SetAxis ("Vertical", 1);
Engine.Frame (walk);
Show ("walked " + walk + " frames");
Engine.Hold (KeyCode.LeftShift);
Engine.Frame (50);
Show ("sprinted 50 frames");
Engine.Release (KeyCode.LeftShift);
Engine.Press (KeyCode.Escape);
Engine.Frame (50);
Show ("Escape, 50 frames");
Engine.Press (KeyCode.Escape);
Show ("Escape again");
Engine.Press (KeyCode.E);
Show ("E at the pedestal");

//You Win: the quit button
if (SceneManager.GetActiveScene ().name == "You Win")
	new GameObject ("Quit Button").AddComponent<Quit2> ().Quit ();

void Show (string step)
{
	string line = step.PadRight (20) + "scene: " + SceneManager.GetActiveScene ().name;
	// The player is still null at the main menu, and breathing, cameras and pause are set along
	// with it, so this one check covers them all.
	if (player != null && player.gameObject.activeInHierarchy)
		line += ", player at z " + player.transform.position.z.ToString ("0.00")
			+ (breathing.fastBreath.activeInHierarchy ? ", fast" : ", slow") + " breath"
			+ (cameras.Camera2.activeInHierarchy ? ", running" : ", walking") + " camera"
			+ (pause.PauseScreen.activeInHierarchy ? ", paused" : ", playing");
	Console.WriteLine (line + ", cursor " + (Cursor.visible ? "shown" : "hidden"));
}

/*
 * Runs level-two puzzle scripts through frames and key presses, each on objects built in the test
 * and placed along x. Most checks move a point and press E there through UseAt, then read which
 * objects show and where transforms have moved. The block's Next flag is what links BlockMove to
 * NewPath, NextStage and OpenDoor, which are handed the block's object and react only after it has
 * been pushed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Level2Tests : Play
{
	[Fact]
	public void PaintingRiddleOpensWithEAndClosesWithX ()
	{
		Controller player = Player ();
		PaintingText painting = Object ("Painting").AddComponent<PaintingText> ();
		painting.Player = player.transform;
		painting.Painting = At (5);
		painting.PlayerController = player.gameObject;
		painting.ReadText = Object ("Read");
		painting.Riddle = Object ("Riddle");
		Engine.Frame ();
		Assert.True (Hidden (painting.ReadText));
		// At distance 5 from the painting the prompt stays hidden; at distance 1 it shows.
		player.transform.position = new Vector3 (4, 0, 0);
		Engine.Frame ();
		Assert.True (Shown (painting.ReadText));
		Engine.Press (KeyCode.E);
		// Opening the riddle hides the prompt, disables the controller and stops time; X reverses
		// all three.
		Assert.True (Shown (painting.Riddle) && Hidden (painting.ReadText) && !player.enabled);
		Assert.Equal (0, Time.timeScale);
		Engine.Press (KeyCode.X);
		Assert.True (Hidden (painting.Riddle) && player.enabled);
		Assert.Equal (1, Time.timeScale);
	}

	//The grinding block, its key 10 along and the block 20 along
	static BlockMove Block ()
	{
		BlockMove block = Object ("Grind Detector").AddComponent<BlockMove> ();
		block.Player = At (0);
		block.Key = At (10);
		block.Cube = At (20);
		block.Audio = Object ("Grinding");
		block.Text = Object ("Text");
		block.TextDetector = Object ("Text Detector");
		return block;
	}

	[Fact]
	public void BlockMovesOnlyWithTheKey ()
	{
		BlockMove block = Block ();
		// E at the block without the key first leaves the grinding off and the hint texts up.
		UseAt (block.Player, 20);
		Assert.True (Hidden (block.Audio) && Shown (block.Text, block.TextDetector));
		Assert.False (block.Next);
		UseAt (block.Player, 10);
		UseAt (block.Player, 20);
		Assert.True (Shown (block.Audio) && Hidden (block.Text, block.TextDetector));
		Assert.True (block.Next);
	}

	[Fact]
	public void PushingTheBlockOpensTheWay ()
	{
		BlockMove block = Block ();
		NewPath path = Object ("Path").AddComponent<NewPath> ();
		path.GrindDetector = block.gameObject;
		path.NewPassage = Object ("Passage");
		path.Audio = Object ("Audio");
		NextStage stage = Object ("Stage").AddComponent<NextStage> ();
		stage.GrindDetector = block.gameObject;
		stage.Pedestal = At (0);
		OpenDoor door = Object ("Door").AddComponent<OpenDoor> ();
		door.GrindDetector = block.gameObject;
		door.Wall = Object ("Wall");
		// Five frames before the push leave everything in place.
		Engine.Frame (5);
		Assert.True (Hidden (path.NewPassage, path.Audio));
		Assert.Equal (0, stage.Pedestal.position.y);
		Assert.Equal (0, door.Wall.transform.position.y);
		UseAt (block.Player, 10);
		UseAt (block.Player, 20);
		// The block's object was made first, so its Update runs first in each frame, and the
		// others can already see Next in the press frame. That makes ten frames of movement, and
		// the asserted 0.2 is 0.02 (one deltaTime) per frame: the pedestal goes down and the wall
		// goes up.
		Engine.Frame (9);
		Assert.True (Shown (path.NewPassage, path.Audio));
		Assert.Equal (-0.2, stage.Pedestal.position.y, 4);
		Assert.Equal (0.2, door.Wall.transform.position.y, 4);
	}

	[Fact]
	public void KeyDestroysTheLockOnlyWhenNear ()
	{
		Key key = Object ("Key").AddComponent<Key> ();
		key.Player = At (0);
		key.Cube = At (10);
		key.Unlock = Object ("Lock");
		// E at distance 10 from the lock leaves it in place; at distance 4 it is destroyed.
		Engine.Press (KeyCode.E);
		Assert.True (Shown (key.Unlock));
		UseAt (key.Player, 6);
		Assert.True (Hidden (key.Unlock));
	}

	[Fact]
	public void KeyFloatsUpAtPoint1AndDownAtPoint2 ()
	{
		KeyFloat floating = Object ("Float").AddComponent<KeyFloat> ();
		floating.Key = At (0);
		floating.Point1 = At (0);
		floating.Point2 = At (0, 10);
		Engine.Frame ();
		// At Point1 the key rises 2 units a second, 0.04 in one 0.02 frame; at Point2 (y 10) it
		// falls by the same amount.
		Assert.Equal (2 * Time.deltaTime, floating.Key.position.y, 4);
		floating.Key.position = new Vector3 (0, 10, 0);
		Engine.Frame ();
		Assert.Equal (10 - 2 * Time.deltaTime, floating.Key.position.y, 4);
	}

	[Fact]
	public void PressEPromptShowsNearTheKeyUntilUsed ()
	{
		PressE prompt = Object ("Prompt").AddComponent<PressE> ();
		prompt.Player = At (5);
		prompt.Key = At (0);
		prompt.Text = Object ("Press E");
		Engine.Frame ();
		Assert.True (Hidden (prompt.Text));
		prompt.Player.position = new Vector3 ();
		Engine.Frame ();
		Assert.True (Shown (prompt.Text));
		// After E, the prompt stays hidden on the next frame, although the player is still at the
		// key.
		Engine.Press (KeyCode.E);
		Engine.Frame ();
		Assert.True (Hidden (prompt.Text));
	}

	[Fact]
	public void CacklePlaysOnceWhenNear ()
	{
		LaughDetector laugh = Object ("Laugh").AddComponent<LaughDetector> ();
		laugh.Player = At (5);
		laugh.AudioDetector = At (0);
		laugh.Audio = Object ("Cackle");
		Engine.Frame ();
		Assert.True (Hidden (laugh.Audio));
		laugh.Player.position = new Vector3 (1, 0, 0);
		Engine.Frame ();
		Assert.True (Shown (laugh.Audio));
		// Once the cackle has played and been switched off, it does not come back while the player
		// stays near.
		laugh.Audio.SetActive (false);
		Engine.Frame ();
		Assert.True (Hidden (laugh.Audio));
	}

	[Fact]
	public void PedestalTextChangesOnceTheKeyIsTaken ()
	{
		Pedestal pedestal = Object ("Pedestal").AddComponent<Pedestal> ();
		pedestal.Player = At (0);
		pedestal.Exit = At (0);
		pedestal.Key = At (10);
		pedestal.Text1 = Object ("Locked");
		pedestal.Text2 = Object ("Unlocked");
		Engine.Frame ();
		Assert.True (Shown (pedestal.Text1) && Hidden (pedestal.Text2));
		// E at the key (x 10) and then at the exit (x 0) swaps Text1 for Text2.
		UseAt (pedestal.Player, 10);
		UseAt (pedestal.Player, 0);
		Assert.True (Shown (pedestal.Text2) && Hidden (pedestal.Text1));
	}

	[Fact]
	public void LiftRisesUntilItLeavesTheEnd ()
	{
		PedestalBottom lift = Object ("Lift").AddComponent<PedestalBottom> ();
		lift.Pedestal = At (0);
		lift.End = At (0, 0.8f);
		lift.UpwardsForce = 0.5f;
		Engine.Frame ();
		// The pedestal rises by UpwardsForce on each frame, not scaled by deltaTime. Over the next
		// ten frames it stops at y 2, with End at y 0.8.
		Assert.Equal (0.5, lift.Pedestal.position.y, 4);
		Engine.Frame (10);
		Assert.Equal (2, lift.Pedestal.position.y, 4);
	}

	[Fact]
	public void PedestalNoisePlaysOnlyWhileATextShows ()
	{
		PedestalNoise noise = Object ("Noise").AddComponent<PedestalNoise> ();
		noise.Audio = Object ("Audio");
		GameObject[] texts = { noise.Text1 = Object ("1"), noise.Text2 = Object ("2"), noise.Text3 = Object ("3"), noise.Text4 = Object ("4") };
		foreach (GameObject text in texts)
			text.SetActive (false);
		// With all four texts hidden, E keeps the noise off; with any one text shown, E starts it.
		Engine.Press (KeyCode.E);
		Assert.True (Hidden (noise.Audio));
		noise.Text3.SetActive (true);
		Engine.Press (KeyCode.E);
		Assert.True (Shown (noise.Audio));
	}

	//Each text shows only while the player is near its own point, 10 apart
	static void ShowsNear (Transform player, params GameObject[] texts)
	{
		for (int i = 0; i < texts.Length; i++) {
			// Point i sits at x 10·i, so at x 20 only the third text should show.
			player.position = new Vector3 (10 * i, 0, 0);
			Engine.Frame ();
			for (int j = 0; j < texts.Length; j++)
				Assert.Equal (i == j, texts [j].activeInHierarchy);
		}
	}

	[Fact]
	public void AnswerTextsShowNearTheirPedestals ()
	{
		AnswerText answers = Object ("Answers").AddComponent<AnswerText> ();
		answers.Player = At (0);
		answers.Pedestal1 = At (0);
		answers.Pedestal2 = At (10);
		answers.Pedestal3 = At (20);
		ShowsNear (answers.Player, answers.Text1 = Object ("1"), answers.Text2 = Object ("2"), answers.Text3 = Object ("3"));
	}

	[Fact]
	public void CubeTextsShowNearTheirCubes ()
	{
		Puzzle2Text cubes = Object ("Cubes").AddComponent<Puzzle2Text> ();
		cubes.Player = At (0);
		cubes.RedCube = At (0);
		cubes.GreenCube = At (10);
		cubes.BlueCube = At (20);
		cubes.YellowCube = At (30);
		ShowsNear (cubes.Player, cubes.Text1 = Object ("1"), cubes.Text2 = Object ("2"), cubes.Text3 = Object ("3"), cubes.Text4 = Object ("4"));
	}

	[Fact]
	public void CubesPressedInOrderLowerTheWall ()
	{
		Puzzle2 puzzle = Object ("Puzzle").AddComponent<Puzzle2> ();
		puzzle.Player = At (0);
		puzzle.YellowCube = At (0);
		puzzle.BlueCube = At (10);
		puzzle.GreenCube = At (20);
		puzzle.RedCube = At (30);
		puzzle.Wall = At (100);
		puzzle.WallEnd = At (100, -3);
		puzzle.NextStageText = Object ("Next Stage");
		puzzle.Noise = Object ("Noise");
		GameObject[] texts = { puzzle.Text1 = Object ("1"), puzzle.Text2 = Object ("2"), puzzle.Text3 = Object ("3"), puzzle.Text4 = Object ("4"), puzzle.TextDetector = Object ("Detector") };
		// The order yellow, green, blue, green, red fails and leaves the hints up. The right
		// order, yellow, blue, green, red at x 0, 10, 20, 30, still works after that mistake.
		foreach (float cube in new float[] { 0, 20, 10, 20, 30 })
			UseAt (puzzle.Player, cube);
		Assert.True (Hidden (puzzle.Noise, puzzle.NextStageText) && Shown (texts));
		foreach (float cube in new float[] { 0, 10, 20, 30 })
			UseAt (puzzle.Player, cube);
		Assert.True (Shown (puzzle.Noise, puzzle.NextStageText) && Hidden (texts));
		// The wall has started down within the last press frame.
		Assert.True (puzzle.Wall.position.y < 0);
		Engine.Frame (100);
		Assert.True (Hidden (puzzle.NextStageText));
		// After 100 more frames the next-stage text is gone, and the wall rests near y -1 (one
		// decimal place) rather than at WallEnd's -3.
		Assert.Equal (-1, puzzle.Wall.position.y, 1);
	}

	[Fact]
	public void EAtTheFinalPedestalWins ()
	{
		Puzzle3Code final = Object ("Final").AddComponent<Puzzle3Code> ();
		final.Player = At (0);
		final.Pedestal1 = At (5);
		Engine.Press (KeyCode.E);
		// E at distance 5 changes nothing, so the scene name is still the null left by Reset; at
		// distance 1 it loads You Win.
		Assert.Null (SceneManager.GetActiveScene ().name);
		UseAt (final.Player, 4);
		Assert.Equal ("You Win", SceneManager.GetActiveScene ().name);
	}
}

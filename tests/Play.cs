using System.Linq;
using UnityEngine;
using Xunit;

//The tests share the engine's static state
[assembly: CollectionBehavior (DisableTestParallelization = true)]

//Each test begins from an empty scene and builds the objects that it needs, as a scene would hold them
public abstract class Play
{
	/// <summary>
	/// The reset is in the constructor because xUnit builds a new instance for each test, so every
	/// test starts from empty static state.
	/// </summary>
	protected Play () { Engine.Reset (); }

	protected static GameObject Object (string name, float x = 0, float y = 0)
	{
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, 0);
		return o;
	}

	/// <summary>
	/// This is a bare object used only as a position, on the x axis unless y is given.
	/// </summary>
	protected static Transform At (float x, float y = 0) { return Object ("Point", x, y).transform; }

	protected static Controller Player ()
	{
		Controller player = Object ("Player").AddComponent<Controller> ();
		player.eyes = Object ("Eyes");
		return player;
	}

	protected static void UseAt (Transform player, float x)
	{
		player.position = new Vector3 (x, 0, 0);
		Engine.Press (KeyCode.E);
	}

	protected static bool Shown (params GameObject[] objects) { return objects.All (o => o.activeInHierarchy); }

	protected static bool Hidden (params GameObject[] objects) { return !objects.Any (o => o.activeInHierarchy); }
}

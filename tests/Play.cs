using UnityEngine;
using Xunit;

//The tests share the engine's static state
[assembly: CollectionBehavior (DisableTestParallelization = true)]

//Each test begins from an empty scene and builds the objects that it needs, as a scene would hold them
public abstract class Play
{
	protected Play () { Engine.Reset (); }

	protected static GameObject Object (string name, float x = 0, float z = 0)
	{
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, 0, z);
		return o;
	}

	protected static Transform At (float x, float z = 0) { return Object ("Point", x, z).transform; }

	protected static void Press (KeyCode key)
	{
		Engine.Hold (key);
		Engine.Frame ();
		Engine.Release (key);
		Engine.Frame ();
	}
}

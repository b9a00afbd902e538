using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What the tests read of the scene that the host runs.</summary>
public abstract class GameTest
{
	protected static GameObject Find(string name) => GameObject.Find(name);
	protected static Vector3 Position(string name) => Find(name).transform.position;
	protected static Vector3 Velocity(string name) => Find(name).rigidbody.velocity;

	/// <summary>A static int of a script, such as Level3.score1.</summary>
	protected static int Static(string type, string field) => (int)typeof(Level1).Assembly.GetType(type).GetField(field).GetValue(null);
}

/*
 * Builds small scenes from scratch after Engine.Reset and steps the engine to check two scene
 * tools. One is a spawner that clones its obstacle on a timer. The other is a mesh combiner that
 * merges its children's meshes into its own MeshFilter, hides the children and moves itself.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ToolTests : GameTest
{
	[Fact]
	public void TheSpawnerCopiesItsObstacleAtTwoSecondsThenEveryFive()
	{
		Engine.Reset();
		GameObject obstacle = Engine.Prefab(new GameObject("Rock"));
		new GameObject("Spawner").AddComponent<Instantiater>().obstacle = obstacle;
		Engine.Run(1.9f);
		// After 1.9 seconds the first copy must not have appeared yet.
		Assert.Null(GameObject.Find("Rock(Clone)"));
		Engine.Run(0.2f);
		Assert.Equal(new Vector3(7f, 0.2561473f, 0.1f), GameObject.Find("Rock(Clone)").transform.position);
		Engine.Run(5f);
		// At 7.1 seconds the spawner has fired at 2 and 7 seconds, so exactly two clones exist.
		Assert.Equal(2, Engine.SceneObjects().Count(g => g.name == "Rock(Clone)"));
	}

	[Fact]
	public void TheCombinerJoinsTheChildrenMeshesHidesThemAndPlacesItself()
	{
		Engine.Reset();
		GameObject combined = new GameObject("Asteroids");
		combined.AddComponent<MeshCombinerScript>();
		combined.transform.position = new Vector3(5f, 0f, 0f);
		for (int i = 0; i < 3; i++) {
			var part = new GameObject("Part" + i);
			part.AddComponent<MeshFilter>().mesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.one } };
			part.transform.position = new Vector3(10f * i, 0f, 0f);
			part.transform.parent = combined.transform;
		}
		Engine.Step();
		Vector3[] vertices = combined.GetComponent<MeshFilter>().mesh.vertices;
		Assert.Equal(6, vertices.Length);
		// Part 2 sits at x 20, so its (1,1,1) vertex lies at world (21,1,1). Subtracting the
		// combiner's x of 5 gives (16,1,1), which shows the vertices are stored relative to the
		// combiner.
		Assert.Contains(new Vector3(16f, 1f, 1f), vertices);
		Assert.True(combined.activeSelf);
		Assert.All(Enumerable.Range(0, 3), i => Assert.False(combined.transform.GetChild(i).gameObject.activeSelf));
		Assert.Equal(new Vector3(23f, -3.2f, -5.75f), combined.transform.localPosition);
	}
}

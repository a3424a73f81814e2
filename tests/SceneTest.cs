using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays the host: a new empty scene, no saved preferences, nothing tapped yet.</summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.NewScene();
		PlayerPrefs.DeleteAll();
		PointGo2.hit = default;
	}

	protected static Camera MainCamera()
	{
		return new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
	}
}

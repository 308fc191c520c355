// Test helper: every test starts from an empty scene, the scripts' static fields at their initial
// values, an empty save file of its own, no reports and nothing paid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Fresh
{
	static Dictionary<FieldInfo, object> initial;

	public static GameScene Scene()
	{
		Engine.Reset();
		// Taken before any test changes them: the values each run of the game starts with.
		initial ??= typeof(Gameplay).Assembly.GetTypes()
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		foreach (KeyValuePair<FieldInfo, object> field in initial)
			field.Key.SetValue(null, field.Value);
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		Social.reports.Clear();
		Unibiller.SetPurchaseCountForTest("unlockships", 0);
		var scene = new GameScene();
		Engine.RunFrames(1);
		return scene;
	}

	public static int Count(string tag) => Engine.LiveObjects.Count(o => o.tag == tag);

	public static int Named(string name) => Engine.LiveObjects.Count(o => o.name == name);

	/// <summary>Makes one of the game's prefabs, lets it place itself, then puts it at x, y.</summary>
	public static GameObject Place(GameObject prefab, float x, float y)
	{
		GameObject go = UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
		Engine.RunFrames(1);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}
}

using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a level as the example host does: the host's level table, a fresh GameManager, an empty log.
static class Play
{
	/// <summary>
	/// 30 frames a second.
	/// </summary>
	public const float Frame = 1f / 30f;

	public static GameObject Level(int level)
	{
		// Clears GameManager's private static instance so each test starts with a new one; the
		// field name must match.
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Engine.Reset();
		Engine.LevelBuilder = Program.BuildLevel;
		Application.LoadLevel(level);
		// No time passes on this zero-length frame.
		Engine.Frame(0f);
		return GameObject.Find(Program.Levels[level].root);
	}

	// A scene object the job needs, as the level's scene would hold it.
	public static GameObject Scene(string name, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		return o;
	}

	// A sprite the level's scene holds hidden until the game shows it.
	public static void Hidden(string name, string tag = "Untagged")
	{
		Scene(name, tag).AddComponent<SpriteRenderer>().enabled = false;
	}
}

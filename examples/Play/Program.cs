// The example host does Unity's part and no more: the build list of levels (each a root object with its scene
// script), the first level to load, and frames of game time; a player's taps and drops come from stdin:
//   wait S             run S seconds of game time
//   send MESSAGE [ARG] a button's tap or a drop's message to the level's root
//   quit               (or end of input)
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The order is the build index: Application.LoadLevel(n) builds Levels[n], so DiggingScript's
	/// LoadLevel(9) opens TruckStart. Inserting or reordering entries changes which level every
	/// numbered load opens.
	/// </summary>
	public static readonly (string root, Type script)[] Levels =
	{
		("Home", typeof(HomeScript)),
		("MelonSelection", typeof(MelonSelectionScript)),
		("LandMaintanence", typeof(LandMaintanenceScript)),
		("PlantRemoving", typeof(PlantRemovingScript)),
		("LandBalancing", typeof(LandBalancingScript)),
		("Lining", typeof(LiningScript)),
		("WaterSystem", typeof(WaterSystemScript)),
		("Covering", typeof(CoveringScript)),
		("Digging", typeof(DiggingScript)),
		("TruckStart", typeof(TruckStartScript)),
		("MiniGame", typeof(MiniGameScript)),
		("PlantLoading", typeof(PlantLoadingScript)),
		("Market", typeof(MarketScript)),
		("Ending", typeof(EndingScript)),
		("PlantPlacing", typeof(PlantPlacingScript)),
		("MelonGrowth", typeof(MelonGrowthScript)),
		("MelonUnloading", typeof(MelonUnloadingScript)),
		("MelonPacking", typeof(MelonPackingScript)),
		("PackageLoading", typeof(PackageLoadingScript)),
		("MarketParking", typeof(MarketParkingScript)),
		("Loading", typeof(LoadingScript)),
	};

	// The level's root object with its scene script.
	public static void BuildLevel(int level)
	{
		Console.WriteLine("== level " + level + ": " + Levels[level].root);
		new GameObject(Levels[level].root).AddComponent(Levels[level].script);
	}

	public static void Main(string[] args)
	{
		// Set before the first LoadLevel so that this load can build its root.
		Engine.LevelBuilder = BuildLevel;
		Application.LoadLevel(args.Length > 0 ? int.Parse(args[0]) : 0);
		Engine.Frame(0f);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Runs of spaces count as one separator, and a blank line gives no words and is
			// skipped.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			if (words[0] == "quit")
			{
				break;
			}
			if (words[0] == "wait" && words.Length == 2)
			{
				// InvariantCulture makes "0.5" parse the same in any locale. A malformed number
				// throws and ends the run.
				Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
			}
			else if (words[0] == "send" && words.Length >= 2)
			{
				// Without ARG the message carries null. Words after ARG are ignored.
				GameObject.Find(Levels[Application.loadedLevel].root).SendMessage(words[1], words.Length > 2 ? words[2] : null);
			}
			else
			{
				Console.WriteLine("? wait S | send MESSAGE [ARG] | quit");
			}
		}
	}
}

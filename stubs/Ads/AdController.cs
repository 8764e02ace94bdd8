// Stands in for Leadbolt's ad controller (AdController): nothing is fetched; loading an ad is logged.
using UnityEngine;

public static class AdController
{
	public const string TYPE_DISPLAY = "display";

	static string sectionId;
	static string adType;

	public static void initAdWithSectionId(string id, string type)
	{
		sectionId = id;
		adType = type;
	}

	public static void loadAd()
	{
		Debug.Log("Leadbolt: loading a " + adType + " ad for section " + sectionId);
	}
}

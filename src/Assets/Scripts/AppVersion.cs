using System;
using UnityEngine;

// The game's newest version as the version file gives it, e.g. {"v":"17"}.
[Serializable]
public class AppVersion
{
	public string v;

	public static AppVersion CreateFromJSON (string jsonString)
	{
		return JsonUtility.FromJson<AppVersion> (jsonString);
	}
}

using System;
using UnityEngine;

// The game's newest version as the version file gives it, e.g. {"v":"17"}; none (v null) if the file is not JSON.
[Serializable]
public class AppVersion
{
	public string v;

	public static AppVersion CreateFromJSON (string jsonString)
	{
		try {
			return JsonUtility.FromJson<AppVersion> (jsonString);
		} catch (Exception) {
			// Any parse failure gives an empty AppVersion instead of an exception.
			return new AppVersion ();
		}
	}
}
